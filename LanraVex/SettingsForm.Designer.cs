namespace LanraVex
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button SaveSettingsBtn;
        private System.Windows.Forms.CheckBox OfflineContactCheck;
        private System.Windows.Forms.CheckBox NoAgentChatCheck;
        private System.Windows.Forms.CheckBox NewVisCheck;
        private System.Windows.Forms.CheckBox SignedInCheck;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label StatusLB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox AccountCombo;
        private System.Windows.Forms.Button ClearSettings;
        private System.Windows.Forms.Label UserNameLB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label VersionLB;
        private System.Windows.Forms.Button ChangeUsrBtn;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ChangeUsrBtn = new System.Windows.Forms.Button();
            this.UserNameLB = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ClearSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.AccountCombo = new System.Windows.Forms.ComboBox();
            this.StatusLB = new System.Windows.Forms.Label();
            this.SaveSettingsBtn = new System.Windows.Forms.Button();
            this.OfflineContactCheck = new System.Windows.Forms.CheckBox();
            this.NoAgentChatCheck = new System.Windows.Forms.CheckBox();
            this.NewVisCheck = new System.Windows.Forms.CheckBox();
            this.SignedInCheck = new System.Windows.Forms.CheckBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.VersionLB = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(91)))), ((int)(((byte)(144)))));
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.ForeColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
            this.splitContainer1.Panel1MinSize = 80;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.VersionLB);
            this.splitContainer1.Panel2.Controls.Add(this.ChangeUsrBtn);
            this.splitContainer1.Panel2.Controls.Add(this.UserNameLB);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.ClearSettings);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.AccountCombo);
            this.splitContainer1.Panel2.Controls.Add(this.StatusLB);
            this.splitContainer1.Panel2.Controls.Add(this.SaveSettingsBtn);
            this.splitContainer1.Panel2.Controls.Add(this.OfflineContactCheck);
            this.splitContainer1.Panel2.Controls.Add(this.NoAgentChatCheck);
            this.splitContainer1.Panel2.Controls.Add(this.NewVisCheck);
            this.splitContainer1.Panel2.Controls.Add(this.SignedInCheck);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(328, 268);
            this.splitContainer1.SplitterDistance = 80;
            this.splitContainer1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::LanraVex.Properties.Resources.SelmeviaLogo;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(260, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ChangeUsrBtn
            // 
            this.ChangeUsrBtn.Location = new System.Drawing.Point(224, 6);
            this.ChangeUsrBtn.Name = "ChangeUsrBtn";
            this.ChangeUsrBtn.Size = new System.Drawing.Size(91, 23);
            this.ChangeUsrBtn.TabIndex = 11;
            this.ChangeUsrBtn.Text = "Change User";
            this.ChangeUsrBtn.UseVisualStyleBackColor = true;
            this.ChangeUsrBtn.Click += new System.EventHandler(this.ChangeUsrBtn_Click);
            // 
            // UserNameLB
            // 
            this.UserNameLB.AutoSize = true;
            this.UserNameLB.Location = new System.Drawing.Point(65, 11);
            this.UserNameLB.Name = "UserNameLB";
            this.UserNameLB.Size = new System.Drawing.Size(47, 13);
            this.UserNameLB.TabIndex = 10;
            this.UserNameLB.Text = "Account";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "User";
            // 
            // ClearSettings
            // 
            this.ClearSettings.Location = new System.Drawing.Point(10, 186);
            this.ClearSettings.Name = "ClearSettings";
            this.ClearSettings.Size = new System.Drawing.Size(93, 23);
            this.ClearSettings.TabIndex = 8;
            this.ClearSettings.Text = "Clear Settings";
            this.ClearSettings.UseVisualStyleBackColor = true;
            this.ClearSettings.Click += new System.EventHandler(this.ClearSettings_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Account";
            // 
            // AccountCombo
            // 
            this.AccountCombo.DisplayMember = "Value";
            this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountCombo.FormattingEnabled = true;
            this.AccountCombo.Location = new System.Drawing.Point(65, 33);
            this.AccountCombo.Name = "AccountCombo";
            this.AccountCombo.Size = new System.Drawing.Size(250, 21);
            this.AccountCombo.TabIndex = 6;
            this.AccountCombo.ValueMember = "Key";
            // 
            // StatusLB
            // 
            this.StatusLB.AutoSize = true;
            this.StatusLB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.StatusLB.Location = new System.Drawing.Point(96, 157);
            this.StatusLB.Name = "StatusLB";
            this.StatusLB.Size = new System.Drawing.Size(0, 13);
            this.StatusLB.TabIndex = 5;
            // 
            // SaveSettingsBtn
            // 
            this.SaveSettingsBtn.Location = new System.Drawing.Point(15, 153);
            this.SaveSettingsBtn.Name = "SaveSettingsBtn";
            this.SaveSettingsBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveSettingsBtn.TabIndex = 4;
            this.SaveSettingsBtn.Text = "Save";
            this.SaveSettingsBtn.UseVisualStyleBackColor = true;
            this.SaveSettingsBtn.Click += new System.EventHandler(this.SaveSettingsBtn_Click);
            // 
            // OfflineContactCheck
            // 
            this.OfflineContactCheck.AutoSize = true;
            this.OfflineContactCheck.Location = new System.Drawing.Point(15, 129);
            this.OfflineContactCheck.Name = "OfflineContactCheck";
            this.OfflineContactCheck.Size = new System.Drawing.Size(206, 17);
            this.OfflineContactCheck.TabIndex = 3;
            this.OfflineContactCheck.Text = "Alert when an offline contact is posted";
            this.OfflineContactCheck.UseVisualStyleBackColor = true;
            // 
            // NoAgentChatCheck
            // 
            this.NoAgentChatCheck.AutoSize = true;
            this.NoAgentChatCheck.Location = new System.Drawing.Point(15, 106);
            this.NoAgentChatCheck.Name = "NoAgentChatCheck";
            this.NoAgentChatCheck.Size = new System.Drawing.Size(252, 17);
            this.NoAgentChatCheck.TabIndex = 2;
            this.NoAgentChatCheck.Text = "Alert when a visitor is waiting for an agent to join";
            this.NoAgentChatCheck.UseVisualStyleBackColor = true;
            // 
            // NewVisCheck
            // 
            this.NewVisCheck.AutoSize = true;
            this.NewVisCheck.Location = new System.Drawing.Point(15, 83);
            this.NewVisCheck.Name = "NewVisCheck";
            this.NewVisCheck.Size = new System.Drawing.Size(198, 17);
            this.NewVisCheck.TabIndex = 1;
            this.NewVisCheck.Text = "Alert when a new visitor is on my site";
            this.NewVisCheck.UseVisualStyleBackColor = true;
            // 
            // SignedInCheck
            // 
            this.SignedInCheck.AutoSize = true;
            this.SignedInCheck.Location = new System.Drawing.Point(15, 60);
            this.SignedInCheck.Name = "SignedInCheck";
            this.SignedInCheck.Size = new System.Drawing.Size(179, 17);
            this.SignedInCheck.TabIndex = 0;
            this.SignedInCheck.Text = "Stay signed in (available to chat)";
            this.SignedInCheck.UseVisualStyleBackColor = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Selmevia Chat Alerts";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // VersionLB
            // 
            this.VersionLB.AutoSize = true;
            this.VersionLB.Location = new System.Drawing.Point(246, 163);
            this.VersionLB.Name = "VersionLB";
            this.VersionLB.Size = new System.Drawing.Size(79, 13);
            this.VersionLB.TabIndex = 12;
            this.VersionLB.Text = "Verson: 1.0.0.2";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(328, 300);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selmevia Alert Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.Resize += new System.EventHandler(this.SettingsForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
