using System;

namespace PersonalAlarms
{
	partial class frmMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.labelDescription = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.TextBox();
			this.labelNextAlarmDate = new System.Windows.Forms.Label();
			this.NextAlarmDate = new System.Windows.Forms.DateTimePicker();
			this.labelRecurring = new System.Windows.Forms.Label();
			this.RecurType = new System.Windows.Forms.ComboBox();
			this.labelWarn = new System.Windows.Forms.Label();
			this.DaysInAdvance = new System.Windows.Forms.NumericUpDown();
			this.labelDaysInAdvance = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.labelSavedAlarms = new System.Windows.Forms.Label();
			this.labelAlarmsCount = new System.Windows.Forms.Label();
			this.AlarmsList = new System.Windows.Forms.DataGridView();
			this.lblRecursEvery = new System.Windows.Forms.Label();
			this.RecursEvery = new System.Windows.Forms.NumericUpDown();
			this.lblEveryPeriod = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.DaysInAdvance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlarmsList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RecursEvery)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnAdd.Location = new System.Drawing.Point(7, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(64, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(85, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(64, 23);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnOK.Location = new System.Drawing.Point(399, 186);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(54, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelDescription
			// 
			this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelDescription.AutoSize = true;
			this.labelDescription.Enabled = false;
			this.labelDescription.Location = new System.Drawing.Point(4, 42);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(63, 13);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "Description:";
			// 
			// Description
			// 
			this.Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.Description.Enabled = false;
			this.Description.Location = new System.Drawing.Point(7, 58);
			this.Description.MaxLength = 40;
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(220, 20);
			this.Description.TabIndex = 4;
			this.Description.TextChanged += new System.EventHandler(this.Description_TextChanged);
			// 
			// labelNextAlarmDate
			// 
			this.labelNextAlarmDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelNextAlarmDate.AutoSize = true;
			this.labelNextAlarmDate.Enabled = false;
			this.labelNextAlarmDate.Location = new System.Drawing.Point(115, 136);
			this.labelNextAlarmDate.Name = "labelNextAlarmDate";
			this.labelNextAlarmDate.Size = new System.Drawing.Size(87, 13);
			this.labelNextAlarmDate.TabIndex = 6;
			this.labelNextAlarmDate.Text = "Next Alarm Date:";
			// 
			// NextAlarmDate
			// 
			this.NextAlarmDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.NextAlarmDate.CustomFormat = "yyyy/MM/dd";
			this.NextAlarmDate.Enabled = false;
			this.NextAlarmDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.NextAlarmDate.Location = new System.Drawing.Point(118, 152);
			this.NextAlarmDate.Name = "NextAlarmDate";
			this.NextAlarmDate.Size = new System.Drawing.Size(108, 20);
			this.NextAlarmDate.TabIndex = 5;
			this.NextAlarmDate.Value = new System.DateTime(2009, 11, 10, 0, 0, 0, 0);
			// 
			// labelRecurring
			// 
			this.labelRecurring.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelRecurring.AutoSize = true;
			this.labelRecurring.Enabled = false;
			this.labelRecurring.Location = new System.Drawing.Point(4, 88);
			this.labelRecurring.Name = "labelRecurring";
			this.labelRecurring.Size = new System.Drawing.Size(56, 13);
			this.labelRecurring.TabIndex = 8;
			this.labelRecurring.Text = "Recurring:";
			// 
			// RecurType
			// 
			this.RecurType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.RecurType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RecurType.Enabled = false;
			this.RecurType.FormattingEnabled = true;
			this.RecurType.Items.AddRange(new object[] {
									"Not Recurring",
									"Weekly - This day of week",
									"Monthly - This day of month",
									"Yearly - This day of year"});
			this.RecurType.Location = new System.Drawing.Point(7, 104);
			this.RecurType.Name = "RecurType";
			this.RecurType.Size = new System.Drawing.Size(220, 21);
			this.RecurType.TabIndex = 6;
			this.RecurType.SelectedIndexChanged += new System.EventHandler(this.RecurType_SelectedIndexChanged);
			// 
			// labelWarn
			// 
			this.labelWarn.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelWarn.AutoSize = true;
			this.labelWarn.Enabled = false;
			this.labelWarn.Location = new System.Drawing.Point(4, 191);
			this.labelWarn.Name = "labelWarn";
			this.labelWarn.Size = new System.Drawing.Size(33, 13);
			this.labelWarn.TabIndex = 10;
			this.labelWarn.Text = "Warn";
			// 
			// DaysInAdvance
			// 
			this.DaysInAdvance.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.DaysInAdvance.Enabled = false;
			this.DaysInAdvance.Location = new System.Drawing.Point(38, 189);
			this.DaysInAdvance.Maximum = new decimal(new int[] {
									30,
									0,
									0,
									0});
			this.DaysInAdvance.Name = "DaysInAdvance";
			this.DaysInAdvance.Size = new System.Drawing.Size(45, 20);
			this.DaysInAdvance.TabIndex = 7;
			this.DaysInAdvance.ValueChanged += new System.EventHandler(this.DaysInAdvance_ValueChanged);
			// 
			// labelDaysInAdvance
			// 
			this.labelDaysInAdvance.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelDaysInAdvance.AutoSize = true;
			this.labelDaysInAdvance.Enabled = false;
			this.labelDaysInAdvance.Location = new System.Drawing.Point(86, 191);
			this.labelDaysInAdvance.Name = "labelDaysInAdvance";
			this.labelDaysInAdvance.Size = new System.Drawing.Size(85, 13);
			this.labelDaysInAdvance.TabIndex = 12;
			this.labelDaysInAdvance.Text = "days in advance";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(163, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(64, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(174, 186);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(54, 23);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(460, 186);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(54, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// labelSavedAlarms
			// 
			this.labelSavedAlarms.AutoSize = true;
			this.labelSavedAlarms.Location = new System.Drawing.Point(244, 8);
			this.labelSavedAlarms.Name = "labelSavedAlarms";
			this.labelSavedAlarms.Size = new System.Drawing.Size(72, 13);
			this.labelSavedAlarms.TabIndex = 16;
			this.labelSavedAlarms.Text = "Saved Alarms";
			// 
			// labelAlarmsCount
			// 
			this.labelAlarmsCount.AutoSize = true;
			this.labelAlarmsCount.Location = new System.Drawing.Point(316, 8);
			this.labelAlarmsCount.Name = "labelAlarmsCount";
			this.labelAlarmsCount.Size = new System.Drawing.Size(19, 13);
			this.labelAlarmsCount.TabIndex = 17;
			this.labelAlarmsCount.Text = "(0)";
			this.labelAlarmsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AlarmsList
			// 
			this.AlarmsList.AllowUserToAddRows = false;
			this.AlarmsList.AllowUserToDeleteRows = false;
			this.AlarmsList.AllowUserToResizeColumns = false;
			this.AlarmsList.AllowUserToResizeRows = false;
			this.AlarmsList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
			this.AlarmsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.AlarmsList.ColumnHeadersHeight = 21;
			this.AlarmsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.AlarmsList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.AlarmsList.Location = new System.Drawing.Point(247, 25);
			this.AlarmsList.MaximumSize = new System.Drawing.Size(267, 147);
			this.AlarmsList.MinimumSize = new System.Drawing.Size(267, 147);
			this.AlarmsList.MultiSelect = false;
			this.AlarmsList.Name = "AlarmsList";
			this.AlarmsList.RowHeadersVisible = false;
			this.AlarmsList.RowHeadersWidth = 4;
			this.AlarmsList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.AlarmsList.RowTemplate.Height = 21;
			this.AlarmsList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.AlarmsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.AlarmsList.ShowEditingIcon = false;
			this.AlarmsList.Size = new System.Drawing.Size(267, 147);
			this.AlarmsList.TabIndex = 0;
			this.AlarmsList.TabStop = false;
			this.AlarmsList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AlarmsList_CellDoubleClick);
			this.AlarmsList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AlarmsList_CellContentClick);
			this.AlarmsList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AlarmsList_CellContentClick);
			// 
			// lblRecursEvery
			// 
			this.lblRecursEvery.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblRecursEvery.AutoSize = true;
			this.lblRecursEvery.Location = new System.Drawing.Point(4, 136);
			this.lblRecursEvery.Name = "lblRecursEvery";
			this.lblRecursEvery.Size = new System.Drawing.Size(73, 13);
			this.lblRecursEvery.TabIndex = 18;
			this.lblRecursEvery.Text = "Recurs every:";
			// 
			// RecursEvery
			// 
			this.RecursEvery.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.RecursEvery.Location = new System.Drawing.Point(7, 152);
			this.RecursEvery.Maximum = new decimal(new int[] {
									12,
									0,
									0,
									0});
			this.RecursEvery.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.RecursEvery.Name = "RecursEvery";
			this.RecursEvery.Size = new System.Drawing.Size(38, 20);
			this.RecursEvery.TabIndex = 19;
			this.RecursEvery.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.RecursEvery.ValueChanged += new System.EventHandler(this.RecursEvery_ValueChanged);
			// 
			// lblEveryPeriod
			// 
			this.lblEveryPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblEveryPeriod.AutoSize = true;
			this.lblEveryPeriod.Location = new System.Drawing.Point(47, 154);
			this.lblEveryPeriod.Name = "lblEveryPeriod";
			this.lblEveryPeriod.Size = new System.Drawing.Size(33, 13);
			this.lblEveryPeriod.TabIndex = 20;
			this.lblEveryPeriod.Text = "week";
			// 
			// frmMain
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(524, 222);
			this.Controls.Add(this.lblEveryPeriod);
			this.Controls.Add(this.RecursEvery);
			this.Controls.Add(this.lblRecursEvery);
			this.Controls.Add(this.AlarmsList);
			this.Controls.Add(this.labelAlarmsCount);
			this.Controls.Add(this.labelSavedAlarms);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.labelDaysInAdvance);
			this.Controls.Add(this.DaysInAdvance);
			this.Controls.Add(this.labelWarn);
			this.Controls.Add(this.NextAlarmDate);
			this.Controls.Add(this.labelNextAlarmDate);
			this.Controls.Add(this.Description);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.RecurType);
			this.Controls.Add(this.labelRecurring);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(540, 260);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(540, 260);
			this.Name = "frmMain";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Personal Alarms";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
			this.Resize += new System.EventHandler(this.Main_Resize);
			((System.ComponentModel.ISupportInitialize)(this.DaysInAdvance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlarmsList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RecursEvery)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox Description;
		private System.Windows.Forms.Label labelNextAlarmDate;
		private System.Windows.Forms.DateTimePicker NextAlarmDate;
		private System.Windows.Forms.Label labelRecurring;
		private System.Windows.Forms.ComboBox RecurType;
		private System.Windows.Forms.Label labelWarn;
		private System.Windows.Forms.NumericUpDown DaysInAdvance;
		private System.Windows.Forms.Label labelDaysInAdvance;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelSavedAlarms;
		private System.Windows.Forms.Label labelAlarmsCount;
		private System.Windows.Forms.DataGridView AlarmsList;
		private System.Windows.Forms.Label lblRecursEvery;
		private System.Windows.Forms.NumericUpDown RecursEvery;
		private System.Windows.Forms.Label lblEveryPeriod;
	}
}
