namespace WG_Agent
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.account_StatusCtrl1 = new WG_Agent.Account_StatusCtrl();
            this.SuspendLayout();
            // 
            // account_StatusCtrl1
            // 
            this.account_StatusCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.account_StatusCtrl1.Location = new System.Drawing.Point(0, 0);
            this.account_StatusCtrl1.Name = "account_StatusCtrl1";
            this.account_StatusCtrl1.TabIndex = 0;
            this.account_StatusCtrl1.OnLogout += new WG_Agent.Account_StatusCtrl.LogoutHandler(this.account_StatusCtrl1_OnLogout);
            this.account_StatusCtrl1.OnLogout_ReTry += new WG_Agent.Account_StatusCtrl.LogoutHandler(this.account_StatusCtrl1_OnLogout_ReTry);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 470);
            this.Controls.Add(this.account_StatusCtrl1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WG-Communication-Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Account_StatusCtrl account_StatusCtrl1;
    }
}
