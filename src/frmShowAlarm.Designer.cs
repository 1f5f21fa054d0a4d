namespace PersonalAlarms
{
    partial class frmShowAlarm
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
            this.components = new System.ComponentModel.Container();
            this.SnoozeLink = new System.Windows.Forms.LinkLabel();
            this.EditLink = new System.Windows.Forms.LinkLabel();
            this.AlarmText = new System.Windows.Forms.TextBox();
            this.AcceptReschedule = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // SnoozeLink
            // 
            this.SnoozeLink.ActiveLinkColor = System.Drawing.Color.Black;
            this.SnoozeLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SnoozeLink.AutoSize = true;
            this.SnoozeLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SnoozeLink.ForeColor = System.Drawing.Color.Black;
            this.SnoozeLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SnoozeLink.LinkColor = System.Drawing.Color.Black;
            this.SnoozeLink.Location = new System.Drawing.Point(123, 86);
            this.SnoozeLink.Name = "SnoozeLink";
            this.SnoozeLink.Size = new System.Drawing.Size(43, 13);
            this.SnoozeLink.TabIndex = 1;
            this.SnoozeLink.TabStop = true;
            this.SnoozeLink.Text = "Snooze";
            this.SnoozeLink.VisitedLinkColor = System.Drawing.Color.Black;
            this.SnoozeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SnoozeLink_LinkClicked);
            // 
            // EditLink
            // 
            this.EditLink.ActiveLinkColor = System.Drawing.Color.Black;
            this.EditLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.EditLink.AutoSize = true;
            this.EditLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditLink.ForeColor = System.Drawing.Color.Black;
            this.EditLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.EditLink.LinkColor = System.Drawing.Color.Black;
            this.EditLink.Location = new System.Drawing.Point(206, 86);
            this.EditLink.Name = "EditLink";
            this.EditLink.Size = new System.Drawing.Size(54, 13);
            this.EditLink.TabIndex = 2;
            this.EditLink.TabStop = true;
            this.EditLink.Text = "Edit Alarm";
            this.EditLink.VisitedLinkColor = System.Drawing.Color.Black;
            this.EditLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EditLink_LinkClicked);
            // 
            // AlarmText
            // 
            this.AlarmText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AlarmText.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AlarmText.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.AlarmText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlarmText.Location = new System.Drawing.Point(8, 9);
            this.AlarmText.Multiline = true;
            this.AlarmText.Name = "AlarmText";
            this.AlarmText.ReadOnly = true;
            this.AlarmText.Size = new System.Drawing.Size(239, 73);
            this.AlarmText.TabIndex = 3;
            this.AlarmText.TabStop = false;
            this.AlarmText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseMove);
            this.AlarmText.Click += new System.EventHandler(this.AlarmText_Click);
            this.AlarmText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmText_MouseClick);
            this.AlarmText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseDown);
            this.AlarmText.Enter += new System.EventHandler(this.AlarmText_Click);
            this.AlarmText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseUp);
            // 
            // AcceptReschedule
            // 
            this.AcceptReschedule.ActiveLinkColor = System.Drawing.Color.Black;
            this.AcceptReschedule.AutoSize = true;
            this.AcceptReschedule.ForeColor = System.Drawing.Color.Black;
            this.AcceptReschedule.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.AcceptReschedule.LinkColor = System.Drawing.Color.Black;
            this.AcceptReschedule.Location = new System.Drawing.Point(19, 86);
            this.AcceptReschedule.Name = "AcceptReschedule";
            this.AcceptReschedule.Size = new System.Drawing.Size(64, 13);
            this.AcceptReschedule.TabIndex = 4;
            this.AcceptReschedule.TabStop = true;
            this.AcceptReschedule.Text = "Reschedule";
            this.AcceptReschedule.VisitedLinkColor = System.Drawing.Color.Black;
            this.AcceptReschedule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AcceptReschedule_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::PersonalAlarms.Properties.Resources.information;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(248, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 29);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // frmShowAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(278, 106);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.AcceptReschedule);
            this.Controls.Add(this.AlarmText);
            this.Controls.Add(this.EditLink);
            this.Controls.Add(this.SnoozeLink);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowAlarm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alarm";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowAlarm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowAlarm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel EditLink;
        private System.Windows.Forms.TextBox AlarmText;
        private System.Windows.Forms.LinkLabel AcceptReschedule;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.LinkLabel SnoozeLink;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
