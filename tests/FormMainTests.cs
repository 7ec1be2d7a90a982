/*
 * Drives the main form end to end: PacServer supplies a PAC script over loopback HTTP, while
 * controls are looked up by name, buttons are clicked, and the environment variables http_proxy,
 * DHCLIENT_LEASES and LOCALDOMAIN steer what the form reports. Because those variables belong to
 * the whole process, the assembly attribute turns off parallel test runs so one test's settings
 * cannot leak into another. Each test opens and disposes its own form and restores, in a finally
 * block, any variable it set.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WPADChecker.Tests {
    /// <summary>
    /// Serves one PAC file at /wpad.dat on 127.0.0.1; every other path answers 404.
    /// </summary>
    sealed class PacServer : IDisposable {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Kept public so tests can compare what the form shows with exactly what was served.
        /// </summary>
        public readonly string Body;
        public readonly string Url;

        public PacServer(string body) {
            Body = body;
            // Binding to port 0 makes the OS choose a free port; the probe is stopped so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // Starts the accept loop; each request is handled on a thread-pool callback.
            listener.BeginGetContext(Answer, null);
        }

        /// <summary>
        /// Re-arms BeginGetContext before answering so the next request can be accepted; once the
        /// listener is closed, EndGetContext throws and the catch ends the loop.
        /// </summary>
        private void Answer(IAsyncResult ar) {
            HttpListenerContext context;
            try {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
            } catch(Exception) {
                return;
            }
            // Only the exact path matches, so ".../missing" gets a 404 with an empty body;
            // anything else keeps the default status 200.
            if(context.Request.Url.AbsolutePath == "/wpad.dat") {
                byte[] data = Encoding.UTF8.GetBytes(Body);
                context.Response.OutputStream.Write(data, 0, data.Length);
            } else {
                context.Response.StatusCode = 404;
            }
            // Closing the response sends it to the client.
            context.Response.Close();
        }

        public void Dispose() {
            listener.Close();
        }
    }

    /// <summary>
    /// Drives Form_Main as the program shows it: controls found by name, buttons clicked.
    /// </summary>
    public class FormMainTests {
        /// <summary>
        /// Hosts under the corp domain get one proxy followed by DIRECT, hosts under the lab domain
        /// get two proxies, and every other host gets DIRECT.
        /// </summary>
        private const string Pac = "function FindProxyForURL(url, host) {\n"
            + "    if (dnsDomainIs(host, \".corp.wpadchecker.test\"))\n"
            + "        return \"PROXY proxy.wpadchecker.test:3128; DIRECT\";\n"
            + "    if (dnsDomainIs(host, \".lab.wpadchecker.test\"))\n"
            + "        return \"PROXY proxy.wpadchecker.test:3128; PROXY backup.wpadchecker.test:3128\";\n"
            + "    return \"DIRECT\";\n"
            + "}\n";

        private static Form_Main Open() {
            Form_Main form = new Form_Main();
            // Showing the form creates its window so clicks and events behave as they do at run
            // time.
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches only the form's top-level Controls by Name; a missing name yields null, and a
        /// different control type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control {
            return (T)form.Controls[name];
        }

        private static void Click(Form form, string name) {
            Button button = Find<Button>(form, name);
            // PerformClick raises Click only when the button can be selected, so the button is
            // enabled first even if the form left it disabled.
            button.Enabled = true;
            button.PerformClick();
        }

        [Fact]
        public void Start_ShowsTheSystemProxy() {
            using(Form_Main form = Open()) {
                // With http_proxy unset, the form is expected to report that no proxy is used.
                Assert.Equal("System proxy: is null; no proxy will be used", Find<TextBox>(form, "TB_System_Proxy").Text);
            }
            Environment.SetEnvironmentVariable("http_proxy", "http://proxy.wpadchecker.test:3128");
            try {
                using(Form_Main form = Open()) {
                    // The expected text ends in a trailing slash that the value set above lacks.
                    Assert.Equal("System proxy: http://proxy.wpadchecker.test:3128/", Find<TextBox>(form, "TB_System_Proxy").Text);
                }
            } finally {
                Environment.SetEnvironmentVariable("http_proxy", null);
            }
        }

        [Fact]
        public void GetWpad_ShowsTheFileOrTheError() {
            using(PacServer server = new PacServer(Pac))
            using(Form_Main form = Open()) {
                Button get = Find<Button>(form, "B_Get_DNS_WPAD");
                foreach(string path in new[] { "wpad.dat", "missing" }) {
                    Find<TextBox>(form, "TB_WPAD_DNS").Text = server.Url + path;
                    Click(form, "B_Get_DNS_WPAD");
                    // The fetch runs asynchronously with the button disabled, so the loop pumps
                    // messages every 10 ms until the button is re-enabled or 10 seconds pass.
                    DateTime deadline = DateTime.Now.AddSeconds(10);
                    while(!get.Enabled && DateTime.Now < deadline) {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.True(get.Enabled);
                    // The DHCP fetch button is expected to stay disabled throughout a DNS fetch.
                    Assert.False(Find<Button>(form, "B_Get_DHCP_WPAD").Enabled);
                    if(path == "wpad.dat") {
                        Assert.Equal(server.Body, Find<TextBox>(form, "TB_OUT").Text);
                    } else {
                        // The 404 from the missing path must surface as error text, not as an
                        // empty file.
                        Assert.Contains("404", Find<TextBox>(form, "TB_OUT").Text);
                    }
                }
            }
        }

        [Fact]
        public void TestUrl_IsEditedAndChecked() {
            using(Form_Main form = Open()) {
                TextBox url = Find<TextBox>(form, "TB_Test_URL");
                url.Text = "www.example.test";
                Click(form, "B_Add_HTTP");
                Click(form, "B_Add_HTTP");
                Assert.Equal("http://www.example.test", url.Text);
                Click(form, "B_Clear_URL");
                Assert.Equal("", url.Text);
                Click(form, "B_Check_DNS");
                Assert.Equal("URL is empty.", Find<TextBox>(form, "TB_Check_Result").Text);
            }
            // Without a scheme, a host with a path, with or without a port, is rejected.
            Assert.Equal("It is not valid URL to check", Form_Main.check_url("www.example.test/page", "http://localhost/wpad.dat"));
            Assert.Equal("It is not valid URL to check", Form_Main.check_url("www.example.test:8080/page", "http://localhost/wpad.dat"));
        }

        [Fact]
        public void DoubleClickOnCopyright_OpensAbout() {
            using(Form_Main form = Open())
            using(System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
                bool opened = false;
                timer.Interval = 50;
                timer.Tick += (sender, e) => {
                    About about = Application.OpenForms.OfType<About>().FirstOrDefault();
                    if(about != null) {
                        opened = true;
                        about.Close();
                    }
                };
                timer.Start();
                // OnDoubleClick is protected, so reflection raises it; the test relies on About
                // being modal, so the timer's ticks run inside its message loop, close it and let
                // Invoke return with opened set.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Find<Label>(form, "L_About"), new object[] { EventArgs.Empty });
                Assert.True(opened);
            }
        }

        [Fact]
        public void Autodetect_FillsOrDisablesTheWpadBoxes() {
            string[] buttons = { "B_Get_DNS_WPAD", "B_Check_DNS", "B_Get_DHCP_WPAD", "B_Check_DHCP" };
            // A fresh temp path that does not exist yet, so the first autodetect finds no leases.
            string leases = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".leases");
            Environment.SetEnvironmentVariable("DHCLIENT_LEASES", leases);
            Environment.SetEnvironmentVariable("LOCALDOMAIN", null);
            try {
                using(Form_Main form = Open()) {
                    Find<Button>(form, "B_WPAD_Autodetect").PerformClick();
                    Assert.Equal("Nothing in DNS", Find<TextBox>(form, "TB_WPAD_DNS").Text);
                    Assert.Equal("Nothing in DHCP", Find<TextBox>(form, "TB_WPAD_DHCP").Text);
                    // With neither source found, all four fetch and check buttons must be
                    // disabled.
                    Assert.All(buttons, name => Assert.False(Find<Button>(form, name).Enabled, name));

                    // Two leases are written, and the later one's wpad option is the one expected
                    // in the DHCP box.
                    File.WriteAllText(leases, "lease {\n  option wpad \"http://old.wpadchecker.test/wpad.dat\";\n}\n"
                        + "lease {\n  option wpad \"http://dhcp.wpadchecker.test/proxy.pac\";\n}\n");
                    Environment.SetEnvironmentVariable("LOCALDOMAIN", "wpadchecker.test");
                    Find<Button>(form, "B_WPAD_Autodetect").PerformClick();
                    Assert.Equal("http://wpad.wpadchecker.test/wpad.dat", Find<TextBox>(form, "TB_WPAD_DNS").Text);
                    Assert.Equal("http://dhcp.wpadchecker.test/proxy.pac", Find<TextBox>(form, "TB_WPAD_DHCP").Text);
                    Assert.All(buttons, name => Assert.True(Find<Button>(form, name).Enabled, name));
                }
            } finally {
                Environment.SetEnvironmentVariable("DHCLIENT_LEASES", null);
                Environment.SetEnvironmentVariable("LOCALDOMAIN", null);
                // File.Delete does not throw when the file was never created.
                File.Delete(leases);
            }
        }

        [Fact]
        public void CheckUrl_ShowsTheProxyThePacPicks() {
            using(PacServer server = new PacServer(Pac))
            using(Form_Main form = Open()) {
                TextBox pac = Find<TextBox>(form, "TB_WPAD_DNS");
                TextBox url = Find<TextBox>(form, "TB_Test_URL");
                TextBox result = Find<TextBox>(form, "TB_Check_Result");
                pac.Text = server.Url + "wpad.dat";
                url.Text = "http://intranet.corp.wpadchecker.test/";
                Click(form, "B_Check_DNS");
                // For a corp host the PAC returns "PROXY proxy...:3128; DIRECT", and only the
                // proxy, followed by a newline, is expected.
                Assert.Equal("Found Proxy: proxy.wpadchecker.test:3128" + Environment.NewLine, result.Text);

                url.Text = "http://build.lab.wpadchecker.test/";
                Click(form, "B_Check_DNS");
                // Two PROXY entries are expected joined by ";" with no space.
                Assert.Equal("Found Proxy: proxy.wpadchecker.test:3128;backup.wpadchecker.test:3128" + Environment.NewLine, result.Text);

                url.Text = "http://www.example.test/";
                Click(form, "B_Check_DNS");
                // A DIRECT-only answer is expected to read as no proxy found.
                Assert.StartsWith("Proxy Not Found.", result.Text);

                pac.Text = server.Url + "missing";
                url.Text = "http://intranet.corp.wpadchecker.test/";
                Click(form, "B_Check_DNS");
                // A PAC URL that returns 404 also ends in "Proxy Not Found." rather than an
                // exception.
                Assert.StartsWith("Proxy Not Found.", result.Text);
            }
        }
    }
}
