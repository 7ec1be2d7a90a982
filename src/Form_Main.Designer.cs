namespace WPADChecker{
    partial class Form_Main{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.TB_WPAD_DHCP = new System.Windows.Forms.TextBox();
            this.L_WPAD_DHCP = new System.Windows.Forms.Label();
            this.B_WPAD_Autodetect = new System.Windows.Forms.Button();
            this.L_WPAD_DNS = new System.Windows.Forms.Label();
            this.TB_WPAD_DNS = new System.Windows.Forms.TextBox();
            this.B_Get_DHCP_WPAD = new System.Windows.Forms.Button();
            this.B_Get_DNS_WPAD = new System.Windows.Forms.Button();
            this.TB_OUT = new System.Windows.Forms.TextBox();
            this.TB_Test_URL = new System.Windows.Forms.TextBox();
            this.B_Check_DHCP = new System.Windows.Forms.Button();
            this.B_Check_DNS = new System.Windows.Forms.Button();
            this.TB_Check_Result = new System.Windows.Forms.TextBox();
            this.CB_WPAD_Use_System_proxy = new System.Windows.Forms.CheckBox();
            this.L_About = new System.Windows.Forms.Label();
            this.B_Add_HTTP = new System.Windows.Forms.Button();
            this.B_Clear_URL = new System.Windows.Forms.Button();
            this.TB_System_Proxy = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TB_WPAD_DHCP
            // 
            this.TB_WPAD_DHCP.Enabled = false;
            this.TB_WPAD_DHCP.Location = new System.Drawing.Point(12, 462);
            this.TB_WPAD_DHCP.Name = "TB_WPAD_DHCP";
            this.TB_WPAD_DHCP.Size = new System.Drawing.Size(762, 26);
            this.TB_WPAD_DHCP.TabIndex = 1;
            // 
            // L_WPAD_DHCP
            // 
            this.L_WPAD_DHCP.Location = new System.Drawing.Point(8, 435);
            this.L_WPAD_DHCP.Name = "L_WPAD_DHCP";
            this.L_WPAD_DHCP.Size = new System.Drawing.Size(114, 23);
            this.L_WPAD_DHCP.TabIndex = 3;
            this.L_WPAD_DHCP.Text = "WPAD DHCP";
            this.L_WPAD_DHCP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // B_WPAD_Autodetect
            // 
            this.B_WPAD_Autodetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_WPAD_Autodetect.Location = new System.Drawing.Point(290, 417);
            this.B_WPAD_Autodetect.Name = "B_WPAD_Autodetect";
            this.B_WPAD_Autodetect.Size = new System.Drawing.Size(270, 34);
            this.B_WPAD_Autodetect.TabIndex = 0;
            this.B_WPAD_Autodetect.Text = "Autodetect WPAD location";
            this.B_WPAD_Autodetect.UseVisualStyleBackColor = true;
            this.B_WPAD_Autodetect.Click += new System.EventHandler(this.B_WPAD_Autodetect_Click);
            // 
            // L_WPAD_DNS
            // 
            this.L_WPAD_DNS.Location = new System.Drawing.Point(8, 494);
            this.L_WPAD_DNS.Name = "L_WPAD_DNS";
            this.L_WPAD_DNS.Size = new System.Drawing.Size(114, 23);
            this.L_WPAD_DNS.TabIndex = 6;
            this.L_WPAD_DNS.Text = "WPAD DNS";
            this.L_WPAD_DNS.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TB_WPAD_DNS
            // 
            this.TB_WPAD_DNS.Enabled = false;
            this.TB_WPAD_DNS.Location = new System.Drawing.Point(12, 520);
            this.TB_WPAD_DNS.Name = "TB_WPAD_DNS";
            this.TB_WPAD_DNS.Size = new System.Drawing.Size(762, 26);
            this.TB_WPAD_DNS.TabIndex = 2;
            // 
            // B_Get_DHCP_WPAD
            // 
            this.B_Get_DHCP_WPAD.Enabled = false;
            this.B_Get_DHCP_WPAD.Location = new System.Drawing.Point(12, 557);
            this.B_Get_DHCP_WPAD.Name = "B_Get_DHCP_WPAD";
            this.B_Get_DHCP_WPAD.Size = new System.Drawing.Size(270, 29);
            this.B_Get_DHCP_WPAD.TabIndex = 3;
            this.B_Get_DHCP_WPAD.Text = "Get WPAD from DHCP";
            this.B_Get_DHCP_WPAD.UseVisualStyleBackColor = true;
            this.B_Get_DHCP_WPAD.Click += new System.EventHandler(this.B_Get_DHCP_WPAD_Click);
            // 
            // B_Get_DNS_WPAD
            // 
            this.B_Get_DNS_WPAD.Enabled = false;
            this.B_Get_DNS_WPAD.Location = new System.Drawing.Point(290, 557);
            this.B_Get_DNS_WPAD.Name = "B_Get_DNS_WPAD";
            this.B_Get_DNS_WPAD.Size = new System.Drawing.Size(270, 31);
            this.B_Get_DNS_WPAD.TabIndex = 4;
            this.B_Get_DNS_WPAD.Text = "Get WPAD from DNS";
            this.B_Get_DNS_WPAD.UseVisualStyleBackColor = true;
            this.B_Get_DNS_WPAD.Click += new System.EventHandler(this.B_Get_DNS_WPAD_Click);
            // 
            // TB_OUT
            // 
            this.TB_OUT.Location = new System.Drawing.Point(12, 57);
            this.TB_OUT.Multiline = true;
            this.TB_OUT.Name = "TB_OUT";
            this.TB_OUT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_OUT.Size = new System.Drawing.Size(762, 347);
            this.TB_OUT.TabIndex = 9;
            // 
            // TB_Test_URL
            // 
            this.TB_Test_URL.Location = new System.Drawing.Point(105, 597);
            this.TB_Test_URL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TB_Test_URL.Name = "TB_Test_URL";
            this.TB_Test_URL.Size = new System.Drawing.Size(572, 26);
            this.TB_Test_URL.TabIndex = 7;
            this.TB_Test_URL.Text = "http://www.microsoft.com";
            // 
            // B_Check_DHCP
            // 
            this.B_Check_DHCP.Enabled = false;
            this.B_Check_DHCP.Location = new System.Drawing.Point(12, 638);
            this.B_Check_DHCP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.B_Check_DHCP.Name = "B_Check_DHCP";
            this.B_Check_DHCP.Size = new System.Drawing.Size(270, 35);
            this.B_Check_DHCP.TabIndex = 9;
            this.B_Check_DHCP.Text = "Check URL DHCP WPAD";
            this.B_Check_DHCP.UseVisualStyleBackColor = true;
            this.B_Check_DHCP.Click += new System.EventHandler(this.B_Check_DHCP_Click);
            // 
            // B_Check_DNS
            // 
            this.B_Check_DNS.Enabled = false;
            this.B_Check_DNS.Location = new System.Drawing.Point(290, 638);
            this.B_Check_DNS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.B_Check_DNS.Name = "B_Check_DNS";
            this.B_Check_DNS.Size = new System.Drawing.Size(270, 35);
            this.B_Check_DNS.TabIndex = 10;
            this.B_Check_DNS.Text = "Check URL DNS WPAD";
            this.B_Check_DNS.UseVisualStyleBackColor = true;
            this.B_Check_DNS.Click += new System.EventHandler(this.B_Check_DNS_Click);
            // 
            // TB_Check_Result
            // 
            this.TB_Check_Result.Location = new System.Drawing.Point(12, 683);
            this.TB_Check_Result.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TB_Check_Result.Multiline = true;
            this.TB_Check_Result.Name = "TB_Check_Result";
            this.TB_Check_Result.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_Check_Result.Size = new System.Drawing.Size(762, 104);
            this.TB_Check_Result.TabIndex = 12;
            this.TB_Check_Result.Text = "--- check result ---";
            // 
            // CB_WPAD_Use_System_proxy
            // 
            this.CB_WPAD_Use_System_proxy.AutoSize = true;
            this.CB_WPAD_Use_System_proxy.Checked = true;
            this.CB_WPAD_Use_System_proxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_WPAD_Use_System_proxy.Location = new System.Drawing.Point(584, 562);
            this.CB_WPAD_Use_System_proxy.Name = "CB_WPAD_Use_System_proxy";
            this.CB_WPAD_Use_System_proxy.Size = new System.Drawing.Size(159, 24);
            this.CB_WPAD_Use_System_proxy.TabIndex = 5;
            this.CB_WPAD_Use_System_proxy.Text = "Use system proxy";
            this.CB_WPAD_Use_System_proxy.UseVisualStyleBackColor = true;
            // 
            // L_About
            // 
            this.L_About.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.L_About.Location = new System.Drawing.Point(8, 798);
            this.L_About.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_About.Name = "L_About";
            this.L_About.Size = new System.Drawing.Size(768, 26);
            this.L_About.TabIndex = 20;
            this.L_About.Text = "Copyright © Northwind Labs 2021";
            this.L_About.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.L_About.DoubleClick += new System.EventHandler(this.L_About_DoubleClick);
            // 
            // B_Add_HTTP
            // 
            this.B_Add_HTTP.Location = new System.Drawing.Point(12, 595);
            this.B_Add_HTTP.Name = "B_Add_HTTP";
            this.B_Add_HTTP.Size = new System.Drawing.Size(86, 35);
            this.B_Add_HTTP.TabIndex = 6;
            this.B_Add_HTTP.Text = "http://>";
            this.B_Add_HTTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.B_Add_HTTP.UseVisualStyleBackColor = true;
            this.B_Add_HTTP.Click += new System.EventHandler(this.B_Add_HTTP_Click);
            // 
            // B_Clear_URL
            // 
            this.B_Clear_URL.Location = new System.Drawing.Point(684, 595);
            this.B_Clear_URL.Name = "B_Clear_URL";
            this.B_Clear_URL.Size = new System.Drawing.Size(75, 34);
            this.B_Clear_URL.TabIndex = 8;
            this.B_Clear_URL.Text = "Clear";
            this.B_Clear_URL.UseVisualStyleBackColor = true;
            this.B_Clear_URL.Click += new System.EventHandler(this.B_Clear_URL_Click);
            // 
            // TB_System_Proxy
            // 
            this.TB_System_Proxy.Enabled = false;
            this.TB_System_Proxy.Location = new System.Drawing.Point(12, 12);
            this.TB_System_Proxy.Name = "TB_System_Proxy";
            this.TB_System_Proxy.ReadOnly = true;
            this.TB_System_Proxy.Size = new System.Drawing.Size(762, 26);
            this.TB_System_Proxy.TabIndex = 13;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 828);
            this.Controls.Add(this.TB_System_Proxy);
            this.Controls.Add(this.B_Clear_URL);
            this.Controls.Add(this.B_Add_HTTP);
            this.Controls.Add(this.L_About);
            this.Controls.Add(this.CB_WPAD_Use_System_proxy);
            this.Controls.Add(this.TB_Check_Result);
            this.Controls.Add(this.B_Check_DNS);
            this.Controls.Add(this.B_Check_DHCP);
            this.Controls.Add(this.TB_Test_URL);
            this.Controls.Add(this.TB_OUT);
            this.Controls.Add(this.B_Get_DNS_WPAD);
            this.Controls.Add(this.B_Get_DHCP_WPAD);
            this.Controls.Add(this.L_WPAD_DNS);
            this.Controls.Add(this.TB_WPAD_DNS);
            this.Controls.Add(this.B_WPAD_Autodetect);
            this.Controls.Add(this.L_WPAD_DHCP);
            this.Controls.Add(this.TB_WPAD_DHCP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WPADChecker";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TB_WPAD_DHCP;
        private System.Windows.Forms.Label L_WPAD_DHCP;
        private System.Windows.Forms.Button B_WPAD_Autodetect;
        private System.Windows.Forms.Label L_WPAD_DNS;
        private System.Windows.Forms.TextBox TB_WPAD_DNS;
        private System.Windows.Forms.Button B_Get_DHCP_WPAD;
        private System.Windows.Forms.Button B_Get_DNS_WPAD;
        private System.Windows.Forms.TextBox TB_OUT;
        private System.Windows.Forms.TextBox TB_Test_URL;
        private System.Windows.Forms.Button B_Check_DHCP;
        private System.Windows.Forms.Button B_Check_DNS;
        private System.Windows.Forms.TextBox TB_Check_Result;
        private System.Windows.Forms.CheckBox CB_WPAD_Use_System_proxy;
        private System.Windows.Forms.Label L_About;
        private System.Windows.Forms.Button B_Add_HTTP;
        private System.Windows.Forms.Button B_Clear_URL;
        private System.Windows.Forms.TextBox TB_System_Proxy;
    }
}
