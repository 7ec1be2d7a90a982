namespace WPADChecker{
    partial class About{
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
            this.L_Name = new System.Windows.Forms.Label();
            this.L_Version = new System.Windows.Forms.Label();
            this.L_Copyright = new System.Windows.Forms.Label();
            this.B_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // L_Name
            // 
            this.L_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.L_Name.Location = new System.Drawing.Point(12, 12);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new System.Drawing.Size(360, 26);
            this.L_Name.TabIndex = 0;
            this.L_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_Version
            // 
            this.L_Version.Location = new System.Drawing.Point(12, 44);
            this.L_Version.Name = "L_Version";
            this.L_Version.Size = new System.Drawing.Size(360, 26);
            this.L_Version.TabIndex = 1;
            this.L_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_Copyright
            // 
            this.L_Copyright.Location = new System.Drawing.Point(12, 76);
            this.L_Copyright.Name = "L_Copyright";
            this.L_Copyright.Size = new System.Drawing.Size(360, 26);
            this.L_Copyright.TabIndex = 2;
            this.L_Copyright.Text = "Copyright © Northwind Labs 2021";
            this.L_Copyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(147, 114);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(90, 34);
            this.B_OK.TabIndex = 3;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 160);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.L_Copyright);
            this.Controls.Add(this.L_Version);
            this.Controls.Add(this.L_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label L_Name;
        private System.Windows.Forms.Label L_Version;
        private System.Windows.Forms.Label L_Copyright;
        private System.Windows.Forms.Button B_OK;
    }
}
