namespace LanraVex
{
    partial class NotificationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label TitleLB;
        private System.Windows.Forms.Label DescriptionLB;
        private System.Windows.Forms.LinkLabel URLLink;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.Timer TransitionTimer;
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
            this.TitleLB = new System.Windows.Forms.Label();
            this.DescriptionLB = new System.Windows.Forms.Label();
            this.URLLink = new System.Windows.Forms.LinkLabel();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.TransitionTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TitleLB
            // 
            this.TitleLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.TitleLB.ForeColor = System.Drawing.Color.White;
            this.TitleLB.Location = new System.Drawing.Point(10, 8);
            this.TitleLB.Name = "TitleLB";
            this.TitleLB.Size = new System.Drawing.Size(250, 18);
            this.TitleLB.TabIndex = 0;
            // 
            // DescriptionLB
            // 
            this.DescriptionLB.ForeColor = System.Drawing.Color.White;
            this.DescriptionLB.Location = new System.Drawing.Point(10, 30);
            this.DescriptionLB.Name = "DescriptionLB";
            this.DescriptionLB.Size = new System.Drawing.Size(280, 40);
            this.DescriptionLB.TabIndex = 1;
            // 
            // URLLink
            // 
            this.URLLink.LinkColor = System.Drawing.Color.White;
            this.URLLink.Location = new System.Drawing.Point(10, 74);
            this.URLLink.Name = "URLLink";
            this.URLLink.Size = new System.Drawing.Size(280, 16);
            this.URLLink.TabIndex = 2;
            this.URLLink.TabStop = true;
            this.URLLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.URLLink_LinkClicked);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.ForeColor = System.Drawing.Color.White;
            this.CloseBtn.Location = new System.Drawing.Point(270, 4);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(24, 22);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "X";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // TransitionTimer
            // 
            this.TransitionTimer.Interval = 15;
            this.TransitionTimer.Tick += new System.EventHandler(this.TransitionTimer_Tick);
            // 
            // NotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(91)))), ((int)(((byte)(144)))));
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.URLLink);
            this.Controls.Add(this.DescriptionLB);
            this.Controls.Add(this.TitleLB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NotificationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Selmevia Alert";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
