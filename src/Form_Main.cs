/*
 * Main window logic for inspecting proxy auto-configuration. Autodetect asks WinHTTP, through
 * Proxy, for a PAC address by DNS and by DHCP, and a found address enables that row's text box and
 * its Get and Check buttons. Get downloads the PAC text asynchronously into TB_OUT; both Get
 * buttons stay disabled meanwhile and are restored from State_WPAD when the callback ends. Check
 * runs check_url synchronously, evaluating the chosen PAC for the test URL.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Cache;

namespace WPADChecker {
    public partial class Form_Main : Form {
        private About Ab = new About();

        public One_State State_WPAD = new One_State();
        public One_State State_URL = new One_State();

        /// <summary>
        /// Flags for the DHCP row and the DNS row; State_WPAD holds the Get buttons' enabled
        /// states, saved by Get and restored by Update_B_WPAD.
        /// </summary>
        public class One_State {
            public bool dhcp;
            public bool dns;
            public One_State() {
                dhcp = false;
                dns = false;
            }
        }

        public Form_Main() {
            InitializeComponent();
        }

        /// <summary>
        /// DNS is queried first, then DHCP. A row is enabled only when a non-empty address comes
        /// back; otherwise it gets placeholder text and its buttons are disabled, so the Get and
        /// Check handlers never run on the placeholder.
        /// </summary>
        private void B_WPAD_Autodetect_Click(object sender, EventArgs e) {

            string temp = Proxy.DetectAutoProxyConfigUrl(false);

            if(!String.IsNullOrEmpty(temp)) {
                TB_WPAD_DNS.Text = temp;
                TB_WPAD_DNS.Enabled = true;
                B_Get_DNS_WPAD.Enabled = true;
                B_Check_DNS.Enabled = true;
            } else {
                TB_WPAD_DNS.Text = "Nothing in DNS";
                TB_WPAD_DNS.Enabled = false;
                B_Get_DNS_WPAD.Enabled = false;
                B_Check_DNS.Enabled = false;
            }

            temp = Proxy.DetectAutoProxyConfigUrl(true);

            if(!String.IsNullOrEmpty(temp)) {
                TB_WPAD_DHCP.Text = temp;
                TB_WPAD_DHCP.Enabled = true;
                B_Get_DHCP_WPAD.Enabled = true;
                B_Check_DHCP.Enabled = true;
            } else {
                TB_WPAD_DHCP.Text = "Nothing in DHCP";
                TB_WPAD_DHCP.Enabled = false;
                B_Get_DHCP_WPAD.Enabled = false;
                B_Check_DHCP.Enabled = false;
            }

        }

        /// <summary>
        /// Returns as soon as the request is started, and OnResponse handles the reply. If the
        /// address cannot become a request, it returns before touching the buttons, so State_WPAD
        /// keeps its earlier values.
        /// </summary>
        public void Get(string uri, bool use_proxy) {

            HttpWebRequest wr;
            try {
                wr = (HttpWebRequest)WebRequest.Create(uri);
            } catch(Exception ex) {
                // A malformed or non-HTTP address is reported like a failed request.
                TB_OUT.Text = ex.Message;
                return;
            }

            // A null Proxy sends the request directly instead of through the default system proxy.
            if(!use_proxy) {
                wr.Proxy = null;
            }

            // The enabled states are saved before both buttons are disabled, so a second download
            // cannot start while one is pending and the buttons can be restored exactly as they
            // were.
            State_WPAD.dhcp = B_Get_DHCP_WPAD.Enabled;
            State_WPAD.dns = B_Get_DNS_WPAD.Enabled;
            B_Get_DHCP_WPAD.Enabled = false;
            B_Get_DNS_WPAD.Enabled = false;

            TB_OUT.Text = "Try to get wpad.dat from URL [" + uri + "]" + Environment.NewLine;
            TB_OUT.Text += ((use_proxy) ? "Use system proxy settings" : "Not use system proxy settings") + Environment.NewLine;
            TB_OUT.Text += "Wait to responce...";
            TB_OUT.Refresh();

            wr.AutomaticDecompression = (DecompressionMethods.GZip | DecompressionMethods.Deflate);
            wr.BeginGetResponse(new AsyncCallback(OnResponse), wr);

        }

        /// <summary>
        /// Runs as the BeginGetResponse callback, off the UI thread, so every control update goes
        /// through Invoke. The body text or the error message replaces TB_OUT. An HTTP error status
        /// surfaces here as an exception from EndGetResponse, and the finally block restores the
        /// Get buttons in every case.
        /// </summary>
        protected void OnResponse(IAsyncResult ar) {
            WebResponse response = null;
            string responseStr = String.Empty;
            try {
                response = ((WebRequest)ar.AsyncState).EndGetResponse(ar);

                using(response) {
                    System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                    responseStr = sr.ReadToEnd();
                    Update_TB_OUT(responseStr);
                    sr.Close();
                }

            } catch(Exception ex) {
                Update_TB_OUT(ex.Message); 
            } finally {
                if(response != null) {
                    response.Close();
                }
                Update_B_WPAD();
            }
        }

        /// <summary>
        /// Called from the callback thread, hence Invoke for each button.
        /// </summary>
        private void Update_B_WPAD() {
            // update B_WPAD
            B_Get_DHCP_WPAD.Invoke(new Action(() => {
                B_Get_DHCP_WPAD.Enabled = State_WPAD.dhcp;
            }));
            B_Get_DNS_WPAD.Invoke(new Action(() => {
                B_Get_DNS_WPAD.Enabled = State_WPAD.dns;
            }));

        }

        private void Update_TB_OUT(string Text) {
            TB_OUT.Invoke(new Action(() => {
                TB_OUT.Text = Text;
            }));
        }      

        private void B_Get_DHCP_WPAD_Click(object sender, EventArgs e) {
            if(!String.IsNullOrEmpty(TB_WPAD_DHCP.Text)) {
                Get(TB_WPAD_DHCP.Text, CB_WPAD_Use_System_proxy.Checked);
            }
        }

        private void B_Get_DNS_WPAD_Click(object sender, EventArgs e) {
            if(!String.IsNullOrEmpty(TB_WPAD_DNS.Text)) {
                Get(TB_WPAD_DNS.Text, CB_WPAD_Use_System_proxy.Checked);
            }
        }

        public static string check_url(string url, string pac){
            Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute);
            string return_out = null;
            Uri ur;
            if (Uri.TryCreate(url, UriKind.Absolute, out ur)) {
                WebRequest request;
                try {
                    request = WebRequest.Create(ur);
                } catch(NotSupportedException) {
                    // An address such as "host:8080/page" parses with "host" as its scheme.
                    return "It is not valid URL to check";
                }
                string ProxyUrl = Proxy.GetProxyForUrlUsingPac(url, pac);
                if (ProxyUrl != null){
                    return_out = "Found Proxy: " + ProxyUrl + Environment.NewLine;
                    // WinHTTP lists several proxies as "a:1;b:2"; the first is the one tried first.
                    request.Proxy = new WebProxy(ProxyUrl.Split(';')[0]);
                }else{
                    // return_out is still null here, and appending to null gives just the
                    // right-hand text.
                    return_out += "Proxy Not Found." + Environment.NewLine + "The URL will be received directly." + Environment.NewLine;
                }
            }else{
                return_out = "It is not valid URL to check";
            }
            return return_out;
        }

        /// <summary>
        /// The lookup blocks the UI thread, so the status is repainted before check_url starts,
        /// because the form cannot repaint until it returns.
        /// </summary>
        private void B_Check_DHCP_Click(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(TB_Test_URL.Text)) {
                TB_Check_Result.Text = "Start find proxy for url:  " + TB_Test_URL.Text;
                B_Check_DHCP.Enabled = false;
                TB_Check_Result.Refresh();
                TB_Check_Result.Text =check_url(TB_Test_URL.Text, TB_WPAD_DHCP.Text);
                B_Check_DHCP.Enabled = true;
            } else {
                TB_Check_Result.Text = "URL is empty.";
            }
        }

        /// <summary>
        /// Same steps as the DHCP check, using the PAC address found by DNS.
        /// </summary>
        private void B_Check_DNS_Click(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(TB_Test_URL.Text)) {
                TB_Check_Result.Text = "Start find proxy for url:  " + TB_Test_URL.Text;
                B_Check_DNS.Enabled = false;
                TB_Check_Result.Refresh();
                TB_Check_Result.Text = check_url(TB_Test_URL.Text, TB_WPAD_DNS.Text);
                B_Check_DNS.Enabled = true;
            } else {
                TB_Check_Result.Text = "URL is empty.";
            }
        }

        private void Form_Main_Load(object sender, EventArgs e) {
            String webTestURL = "http://www.microsoft.com/";
            String proxyStr = String.Empty;
            HttpWebRequest testReq = (HttpWebRequest)HttpWebRequest.Create(webTestURL);
            IWebProxy webProxy = WebRequest.GetSystemWebProxy();
            if (webProxy != null) {
                proxyStr = webProxy.GetProxy(testReq.RequestUri).AbsoluteUri;
                if (!String.IsNullOrEmpty(proxyStr) && (proxyStr == webTestURL)) {
                    proxyStr = String.Empty;
                }
            } else {
                proxyStr = String.Empty;
            }

            if (String.IsNullOrEmpty(proxyStr)) {
                proxyStr = "is null; no proxy will be used";
            }

            TB_System_Proxy.Text = "System proxy: " + proxyStr;
        }

        private void L_About_DoubleClick(object sender, EventArgs e) {
            Ab.ShowDialog();
        }

        private void B_Clear_URL_Click(object sender, EventArgs e) {
            TB_Test_URL.Text = String.Empty;
        }

        private void B_Add_HTTP_Click(object sender, EventArgs e) {
            if(!TB_Test_URL.Text.ToLower().StartsWith("http://")) {
                TB_Test_URL.Text = "http://" + TB_Test_URL.Text;
            }
        }
    }
}
