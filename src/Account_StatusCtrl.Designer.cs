namespace WG_Agent
{
    partial class Account_StatusCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.AccountTabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.WGServerLbl = new System.Windows.Forms.Label();
            this.WGServerSt_label = new System.Windows.Forms.Label();
            this.RemovePACBtn = new System.Windows.Forms.Button();
            this.pacNamelbl = new System.Windows.Forms.Label();
            this.LogOutBtn = new System.Windows.Forms.Button();
            this.pacportIDlbl = new System.Windows.Forms.Label();
            this.PORTID_Lbl = new System.Windows.Forms.Label();
            this.Stlbl = new System.Windows.Forms.Label();
            this.ST_Label = new System.Windows.Forms.Label();
            this.PACID_Label = new System.Windows.Forms.Label();
            this.Add_Button = new System.Windows.Forms.Button();
            this.AgentIDGridView = new SuppressDGView();
            this.AccountTabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AgentIDGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // AccountTabCtrl
            // 
            this.AccountTabCtrl.Controls.Add(this.tabPage1);
            this.AccountTabCtrl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.AccountTabCtrl.ItemSize = new System.Drawing.Size(90, 20);
            this.AccountTabCtrl.Location = new System.Drawing.Point(5, 3);
            this.AccountTabCtrl.MaximumSize = new System.Drawing.Size(500, 620);
            this.AccountTabCtrl.Name = "AccountTabCtrl";
            this.AccountTabCtrl.SelectedIndex = 0;
            this.AccountTabCtrl.Size = new System.Drawing.Size(401, 463);
            this.AccountTabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.AccountTabCtrl.TabIndex = 0;
            this.AccountTabCtrl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.AccountTabCtrl_DrawItem);
            this.AccountTabCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AccountTabCtrl_MouseDown);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.AgentIDGridView);
            this.tabPage1.Controls.Add(this.WGServerLbl);
            this.tabPage1.Controls.Add(this.WGServerSt_label);
            this.tabPage1.Controls.Add(this.RemovePACBtn);
            this.tabPage1.Controls.Add(this.pacNamelbl);
            this.tabPage1.Controls.Add(this.LogOutBtn);
            this.tabPage1.Controls.Add(this.pacportIDlbl);
            this.tabPage1.Controls.Add(this.PORTID_Lbl);
            this.tabPage1.Controls.Add(this.Stlbl);
            this.tabPage1.Controls.Add(this.ST_Label);
            this.tabPage1.Controls.Add(this.PACID_Label);
            this.tabPage1.Controls.Add(this.Add_Button);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(393, 435);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Connections";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // WGServerLbl
            // 
            this.WGServerLbl.AutoSize = true;
            this.WGServerLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WGServerLbl.Location = new System.Drawing.Point(147, 112);
            this.WGServerLbl.Name = "WGServerLbl";
            this.WGServerLbl.Size = new System.Drawing.Size(23, 15);
            this.WGServerLbl.TabIndex = 20;
            this.WGServerLbl.Text = "----";
            // 
            // WGServerSt_label
            // 
            this.WGServerSt_label.AutoSize = true;
            this.WGServerSt_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WGServerSt_label.Location = new System.Drawing.Point(7, 112);
            this.WGServerSt_label.Name = "WGServerSt_label";
            this.WGServerSt_label.Size = new System.Drawing.Size(85, 15);
            this.WGServerSt_label.TabIndex = 19;
            this.WGServerSt_label.Text = "Server Status :";
            // 
            // RemovePACBtn
            // 
            this.RemovePACBtn.Location = new System.Drawing.Point(3, 56);
            this.RemovePACBtn.Name = "RemovePACBtn";
            this.RemovePACBtn.Size = new System.Drawing.Size(209, 27);
            this.RemovePACBtn.TabIndex = 18;
            this.RemovePACBtn.Text = "Remove PAC-PORT-ID to detect";
            this.RemovePACBtn.UseVisualStyleBackColor = true;
            this.RemovePACBtn.Click += new System.EventHandler(this.RemovePACBtn_Click);
            // 
            // pacNamelbl
            // 
            this.pacNamelbl.AutoSize = true;
            this.pacNamelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pacNamelbl.Location = new System.Drawing.Point(92, 23);
            this.pacNamelbl.Name = "pacNamelbl";
            this.pacNamelbl.Size = new System.Drawing.Size(27, 15);
            this.pacNamelbl.TabIndex = 17;
            this.pacNamelbl.Text = "-----";
            this.pacNamelbl.Visible = false;
            // 
            // LogOutBtn
            // 
            this.LogOutBtn.Location = new System.Drawing.Point(297, 16);
            this.LogOutBtn.Name = "LogOutBtn";
            this.LogOutBtn.Size = new System.Drawing.Size(87, 27);
            this.LogOutBtn.TabIndex = 16;
            this.LogOutBtn.Text = "Logout";
            this.LogOutBtn.UseVisualStyleBackColor = true;
            this.LogOutBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogOutBtn_MouseClick);
            // 
            // pacportIDlbl
            // 
            this.pacportIDlbl.AutoSize = true;
            this.pacportIDlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pacportIDlbl.Location = new System.Drawing.Point(147, 82);
            this.pacportIDlbl.Name = "pacportIDlbl";
            this.pacportIDlbl.Size = new System.Drawing.Size(23, 15);
            this.pacportIDlbl.TabIndex = 15;
            this.pacportIDlbl.Text = "----";
            this.pacportIDlbl.Visible = false;
            // 
            // PORTID_Lbl
            // 
            this.PORTID_Lbl.AutoSize = true;
            this.PORTID_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PORTID_Lbl.Location = new System.Drawing.Point(7, 82);
            this.PORTID_Lbl.Name = "PORTID_Lbl";
            this.PORTID_Lbl.Size = new System.Drawing.Size(78, 15);
            this.PORTID_Lbl.TabIndex = 14;
            this.PORTID_Lbl.Text = "PAC-Port-ID :";
            this.PORTID_Lbl.Visible = false;
            // 
            // Stlbl
            // 
            this.Stlbl.AutoSize = true;
            this.Stlbl.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Stlbl.Location = new System.Drawing.Point(58, 37);
            this.Stlbl.Name = "Stlbl";
            this.Stlbl.Size = new System.Drawing.Size(23, 13);
            this.Stlbl.TabIndex = 13;
            this.Stlbl.Text = "----";
            this.Stlbl.Visible = false;
            // 
            // ST_Label
            // 
            this.ST_Label.AutoSize = true;
            this.ST_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ST_Label.Location = new System.Drawing.Point(7, 37);
            this.ST_Label.Name = "ST_Label";
            this.ST_Label.Size = new System.Drawing.Size(47, 15);
            this.ST_Label.TabIndex = 12;
            this.ST_Label.Text = "Status :";
            this.ST_Label.Visible = false;
            // 
            // PACID_Label
            // 
            this.PACID_Label.AutoSize = true;
            this.PACID_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PACID_Label.Location = new System.Drawing.Point(5, 22);
            this.PACID_Label.Name = "PACID_Label";
            this.PACID_Label.Size = new System.Drawing.Size(73, 15);
            this.PACID_Label.TabIndex = 11;
            this.PACID_Label.Text = "PAC Name :";
            this.PACID_Label.Visible = false;
            // 
            // Add_Button
            // 
            this.Add_Button.Location = new System.Drawing.Point(3, 17);
            this.Add_Button.Name = "Add_Button";
            this.Add_Button.Size = new System.Drawing.Size(209, 27);
            this.Add_Button.TabIndex = 9;
            this.Add_Button.Text = "Add PAC-Port-ID to detect";
            this.Add_Button.UseVisualStyleBackColor = true;
            this.Add_Button.Click += new System.EventHandler(this.Add_Button_Click);
            // 
            // AgentIDGridView
            // 
            this.AgentIDGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AgentIDGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AgentIDGridView.Location = new System.Drawing.Point(7, 131);
            this.AgentIDGridView.Name = "AgentIDGridView";
            this.AgentIDGridView.RowTemplate.Height = 24;
            this.AgentIDGridView.Size = new System.Drawing.Size(378, 293);
            this.AgentIDGridView.TabIndex = 21;
            this.AgentIDGridView.DoubleClick += new System.EventHandler(this.AgentIDGridView_DoubleClick);
            // 
            // Account_StatusCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.AccountTabCtrl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(583, 700);
            this.MinimumSize = new System.Drawing.Size(412, 470);
            this.Name = "Account_StatusCtrl";
            this.Size = new System.Drawing.Size(416, 470);
            this.Resize += new System.EventHandler(this.Account_StatusCtrl_Resize);
            this.AccountTabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AgentIDGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl AccountTabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button Add_Button;
        private System.Windows.Forms.Label pacportIDlbl;
        private System.Windows.Forms.Label PORTID_Lbl;
        private System.Windows.Forms.Label Stlbl;
        private System.Windows.Forms.Label ST_Label;
        private System.Windows.Forms.Label PACID_Label;
        private System.Windows.Forms.Button LogOutBtn;
        private System.Windows.Forms.Label pacNamelbl;
        private System.Windows.Forms.Button RemovePACBtn;
        private System.Windows.Forms.Label WGServerLbl;
        private System.Windows.Forms.Label WGServerSt_label;
        private SuppressDGView AgentIDGridView;
    }
}
