namespace WG_Agent
{
    partial class Account_Page
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PorID_Lbl = new System.Windows.Forms.Label();
            this.PORTID_Lbl = new System.Windows.Forms.Label();
            this.PACID_Label = new System.Windows.Forms.Label();
            this.DescriptionLbl = new System.Windows.Forms.Label();
            this.UpdateDriverBtn = new System.Windows.Forms.Button();
            this.PAC_Namelbl = new System.Windows.Forms.Label();
            this.progresslbl = new System.Windows.Forms.Label();
            this.progress_Steplbl = new System.Windows.Forms.Label();
            this.RenameBtn = new System.Windows.Forms.Button();
            this.DescriptionTxt = new System.Windows.Forms.RichTextBox();
            this.label_pactype = new System.Windows.Forms.Label();
            this.PacTypeLbl = new System.Windows.Forms.Label();
            this.label_driver_ver = new System.Windows.Forms.Label();
            this.Driver_Verlbl = new System.Windows.Forms.Label();
            this.DescriptionTxtLbl = new System.Windows.Forms.Label();
            this.ModifyBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PorID_Lbl
            // 
            this.PorID_Lbl.AutoSize = true;
            this.PorID_Lbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PorID_Lbl.Location = new System.Drawing.Point(143, 70);
            this.PorID_Lbl.Name = "PorID_Lbl";
            this.PorID_Lbl.Size = new System.Drawing.Size(23, 14);
            this.PorID_Lbl.TabIndex = 20;
            this.PorID_Lbl.Text = "----";
            // 
            // PORTID_Lbl
            // 
            this.PORTID_Lbl.AutoSize = true;
            this.PORTID_Lbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PORTID_Lbl.Location = new System.Drawing.Point(3, 70);
            this.PORTID_Lbl.Name = "PORTID_Lbl";
            this.PORTID_Lbl.Size = new System.Drawing.Size(75, 14);
            this.PORTID_Lbl.TabIndex = 19;
            this.PORTID_Lbl.Text = "PAC-Port-ID :";
            // 
            // PACID_Label
            // 
            this.PACID_Label.AutoSize = true;
            this.PACID_Label.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PACID_Label.Location = new System.Drawing.Point(3, 24);
            this.PACID_Label.Name = "PACID_Label";
            this.PACID_Label.Size = new System.Drawing.Size(66, 14);
            this.PACID_Label.TabIndex = 16;
            this.PACID_Label.Text = "PAC Name :";
            // 
            // DescriptionLbl
            // 
            this.DescriptionLbl.AutoSize = true;
            this.DescriptionLbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionLbl.Location = new System.Drawing.Point(3, 174);
            this.DescriptionLbl.Name = "DescriptionLbl";
            this.DescriptionLbl.Size = new System.Drawing.Size(72, 14);
            this.DescriptionLbl.TabIndex = 21;
            this.DescriptionLbl.Text = "Description :";
            // 
            // UpdateDriverBtn
            // 
            this.UpdateDriverBtn.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateDriverBtn.Location = new System.Drawing.Point(5, 307);
            this.UpdateDriverBtn.Name = "UpdateDriverBtn";
            this.UpdateDriverBtn.Size = new System.Drawing.Size(163, 27);
            this.UpdateDriverBtn.TabIndex = 23;
            this.UpdateDriverBtn.Text = "Update Win-GRAF Driver";
            this.UpdateDriverBtn.UseVisualStyleBackColor = true;
            this.UpdateDriverBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UpdateDriverBtn_MouseClick);
            // 
            // PAC_Namelbl
            // 
            this.PAC_Namelbl.AutoSize = true;
            this.PAC_Namelbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PAC_Namelbl.Location = new System.Drawing.Point(91, 24);
            this.PAC_Namelbl.Name = "PAC_Namelbl";
            this.PAC_Namelbl.Size = new System.Drawing.Size(23, 14);
            this.PAC_Namelbl.TabIndex = 24;
            this.PAC_Namelbl.Text = "----";
            // 
            // progresslbl
            // 
            this.progresslbl.AutoSize = true;
            this.progresslbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progresslbl.Location = new System.Drawing.Point(12, 313);
            this.progresslbl.Name = "progresslbl";
            this.progresslbl.Size = new System.Drawing.Size(91, 14);
            this.progresslbl.TabIndex = 25;
            this.progresslbl.Text = "Updating Driver";
            // 
            // progress_Steplbl
            // 
            this.progress_Steplbl.AutoSize = true;
            this.progress_Steplbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progress_Steplbl.Location = new System.Drawing.Point(127, 313);
            this.progress_Steplbl.Name = "progress_Steplbl";
            this.progress_Steplbl.Size = new System.Drawing.Size(23, 14);
            this.progress_Steplbl.TabIndex = 26;
            this.progress_Steplbl.Text = "----";
            // 
            // RenameBtn
            // 
            this.RenameBtn.Location = new System.Drawing.Point(222, 19);
            this.RenameBtn.Name = "RenameBtn";
            this.RenameBtn.Size = new System.Drawing.Size(87, 27);
            this.RenameBtn.TabIndex = 28;
            this.RenameBtn.Text = "Rename";
            this.RenameBtn.UseVisualStyleBackColor = true;
            this.RenameBtn.Click += new System.EventHandler(this.RenameBtn_Click);
            // 
            // DescriptionTxt
            // 
            this.DescriptionTxt.Location = new System.Drawing.Point(7, 199);
            this.DescriptionTxt.Name = "DescriptionTxt";
            this.DescriptionTxt.Size = new System.Drawing.Size(327, 77);
            this.DescriptionTxt.TabIndex = 29;
            this.DescriptionTxt.Text = "";
            this.DescriptionTxt.Visible = false;
            // 
            // label_pactype
            // 
            this.label_pactype.AutoSize = true;
            this.label_pactype.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pactype.Location = new System.Drawing.Point(5, 103);
            this.label_pactype.Name = "label_pactype";
            this.label_pactype.Size = new System.Drawing.Size(56, 14);
            this.label_pactype.TabIndex = 30;
            this.label_pactype.Text = "PAC Type";
            // 
            // PacTypeLbl
            // 
            this.PacTypeLbl.AutoSize = true;
            this.PacTypeLbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PacTypeLbl.Location = new System.Drawing.Point(143, 106);
            this.PacTypeLbl.Name = "PacTypeLbl";
            this.PacTypeLbl.Size = new System.Drawing.Size(23, 14);
            this.PacTypeLbl.TabIndex = 31;
            this.PacTypeLbl.Text = "----";
            // 
            // label_driver_ver
            // 
            this.label_driver_ver.AutoSize = true;
            this.label_driver_ver.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_driver_ver.Location = new System.Drawing.Point(5, 135);
            this.label_driver_ver.Name = "label_driver_ver";
            this.label_driver_ver.Size = new System.Drawing.Size(135, 14);
            this.label_driver_ver.TabIndex = 32;
            this.label_driver_ver.Text = "Win-GRAF driver version";
            // 
            // Driver_Verlbl
            // 
            this.Driver_Verlbl.AutoSize = true;
            this.Driver_Verlbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Driver_Verlbl.Location = new System.Drawing.Point(218, 139);
            this.Driver_Verlbl.Name = "Driver_Verlbl";
            this.Driver_Verlbl.Size = new System.Drawing.Size(23, 14);
            this.Driver_Verlbl.TabIndex = 33;
            this.Driver_Verlbl.Text = "----";
            // 
            // DescriptionTxtLbl
            // 
            this.DescriptionTxtLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DescriptionTxtLbl.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionTxtLbl.Location = new System.Drawing.Point(9, 202);
            this.DescriptionTxtLbl.Name = "DescriptionTxtLbl";
            this.DescriptionTxtLbl.Size = new System.Drawing.Size(325, 75);
            this.DescriptionTxtLbl.TabIndex = 34;
            this.DescriptionTxtLbl.Text = "label1";
            // 
            // ModifyBtn
            // 
            this.ModifyBtn.Location = new System.Drawing.Point(113, 174);
            this.ModifyBtn.Name = "ModifyBtn";
            this.ModifyBtn.Size = new System.Drawing.Size(87, 23);
            this.ModifyBtn.TabIndex = 35;
            this.ModifyBtn.Text = "Modify";
            this.ModifyBtn.UseVisualStyleBackColor = true;
            this.ModifyBtn.Click += new System.EventHandler(this.ModifyBtn_Click);
            // 
            // Account_Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ModifyBtn);
            this.Controls.Add(this.DescriptionTxtLbl);
            this.Controls.Add(this.Driver_Verlbl);
            this.Controls.Add(this.label_driver_ver);
            this.Controls.Add(this.PacTypeLbl);
            this.Controls.Add(this.label_pactype);
            this.Controls.Add(this.DescriptionTxt);
            this.Controls.Add(this.RenameBtn);
            this.Controls.Add(this.progress_Steplbl);
            this.Controls.Add(this.progresslbl);
            this.Controls.Add(this.PAC_Namelbl);
            this.Controls.Add(this.UpdateDriverBtn);
            this.Controls.Add(this.DescriptionLbl);
            this.Controls.Add(this.PorID_Lbl);
            this.Controls.Add(this.PORTID_Lbl);
            this.Controls.Add(this.PACID_Label);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Account_Page";
            this.Size = new System.Drawing.Size(383, 430);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
