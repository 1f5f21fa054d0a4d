/*
 * Keeps a list of alarms in the alarms table of the SQLite file personalalarms.s3db and lets the
 * user add, edit, delete and reschedule them in one window. The constructor's mode argument picks
 * a start-up path, and after that the string field mode decides what every button handler does,
 * moving through states such as add, edit, editalarm, closeafteredit, delete and
 * closeafterreschedule. DisplayAlarms reloads the grid from the table, and CountAlarms,
 * SetMaxVerticalSize and SetColumnWidth then size the form to the row count. FillEditForm copies
 * the current row into the editor controls, and SaveNewAlarm, SaveChangedAlarm and DeleteAlarm
 * write them back. When a close is asked for, ShouldIKillMain only hides the form while a
 * frmAlarmServer or frmShowAlarm is open; otherwise it kills every process named PersonalAlarms.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace PersonalAlarms
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Current state, set by the handlers to read, add, edit, editalarm, reschedulealarm,
		/// delete, closeafteredit, closeaftercancel or closeafterreschedule; btnCancel_Click treats
		/// null the same as read.
		/// </summary>
		private string mode;
		/// <summary>
		/// Start-up mode from the constructor; the read path clears it to null, so later checks
		/// only ever match server (SetColumnWidth) or reschedulealarm (DeleteAlarm).
		/// </summary>
		private string runmode;
		/// <summary>
		/// Grid row count as last taken by CountAlarms, or 0 after a load failure; drives form
		/// sizing and whether a first row is selected.
		/// </summary>
		private int NumberOfAlarms;
		/// <summary>
		/// alarm_id of the alarm to select; set from the constructor argument and overwritten by
		/// FillEditForm from column 0 of the current row.
		/// </summary>
		private int AlarmID;
		/// <summary>
		/// Height cap computed by SetMaxVerticalSize; SetColumnWidth compares the form height with
		/// it to choose the description column width.
		/// </summary>
		private int NewMaxHeight;

		/// <summary>
		/// Leaves mode and runmode null and loads no alarms.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
		}
		
		public frmMain(string passedMode, string passedAlarmID)
		{
			InitializeComponent();
			// An empty string leaves AlarmID at 0; any other value must parse as an integer, or
			// the constructor throws.
			if (passedAlarmID != "") {
				AlarmID = Convert.ToInt32(passedAlarmID);
			}
			runmode = passedMode;
			// ResetForm loads and fills the list after Show, and runmode is cleared so later
			// runmode checks see no start-up mode.
			if (runmode == "read") {
				mode = "read";
				runmode = null;
				ShowInTaskbar = true;
				WindowState = FormWindowState.Normal;
				Show();
				ResetForm();
			} else if (runmode == "server") {
				frmAlarmServer frmAlarmServerInstance = new frmAlarmServer();
				frmAlarmServerInstance.Show();
				// Mono lists the server form among the open forms again once Show returns, though it
				// closed itself in its Load; Dispose takes it off, as closing does on .NET.
				frmAlarmServerInstance.Dispose();
				// Hidden with mode read, so a later visibility change sends CheckOpenForms down
				// its read branch, which shows the form.
				Hide();
				mode = "read";
				// Show() and DisplayAlarms() is in frmAlarmServerInstance..
				// ..once all the alarms are loaded
			} else if (runmode == "reschedulealarm") {
				// The form stays hidden; DisplayAlarms picks the row whose id matches AlarmID and
				// fills the editor, so RescheduleAlarm starts from that alarm's stored values.
				mode = "reschedulealarm";
				Hide();
				DisplayAlarms();
				RescheduleAlarm();
			} else if (runmode == "editalarm") {
				mode = "editalarm";
				ShowInTaskbar = true;
				WindowState = FormWindowState.Normal;
				// Show() is in DisplayAlarms() so rest of form is..
				// ..fully loaded first
				DisplayAlarms();
			} else {
				// Same as editalarm except that mode stays null, so DisplayAlarms selects the
				// first row and Show is not called here.
				ShowInTaskbar = true;
				WindowState = FormWindowState.Normal;
				DisplayAlarms();
			}
		}
		void btnAdd_Click(object sender, EventArgs e)
		{
			AddNewAlarm();
		}
		/// <summary>
		/// The grid columns follow the table's column order, and FillEditForm, SaveChangedAlarm and
		/// DeleteAlarm read cells 0 to 5 by position. Any exception, such as a missing table or
		/// fewer than six columns, lands in the catch block, which disables the grid and the Edit
		/// and Delete buttons.
		/// </summary>
		private void DisplayAlarms()
		{
			try {
				SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=personalalarms.s3db");
				string sql = "select * from alarms order by alarm_date";
				SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, sqlite_conn);
				SQLiteCommandBuilder cmdb = new SQLiteCommandBuilder(adapter);
				DataTable dt = new DataTable();
				adapter.Fill(dt);
				BindingSource bSource = new BindingSource();
				bSource.DataSource = dt;
				AlarmsList.DataSource = bSource;
				adapter.Update(dt);
				// Column 0 holds alarm_id; it is hidden but still read to find rows, and hidden
				// columns 3 to 5 feed the recurrence and warning controls.
				AlarmsList.Columns[0].Visible = false;
				AlarmsList.Columns[1].Width = 80;
				AlarmsList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				AlarmsList.Columns[1].Resizable = DataGridViewTriState.False;
				AlarmsList.Columns[1].HeaderText = "Alarm Date";
				AlarmsList.Columns[2].Width = 197;
				AlarmsList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				AlarmsList.Columns[2].Resizable = DataGridViewTriState.False;
				AlarmsList.Columns[2].HeaderText = "Alarm Description";
				AlarmsList.Columns[3].Visible = false;
				AlarmsList.Columns[4].Visible = false;
				AlarmsList.Columns[5].Visible = false;
				AlarmsList.Enabled = true;
				sqlite_conn.Close();
				// Must run after binding so NumberOfAlarms matches the rows just loaded, because
				// the selection and width steps below read it.
				CountAlarms();
				// editalarm and reschedulealarm open the row whose id equals AlarmID for editing;
				// every other mode selects the first row.
				if (mode == "editalarm") {
					// Show is here so no brief flash from calling program to this..
					// ..form and back when working out which alarm to show.
					Show();
					SelectRowToEdit();
				} else if (mode == "reschedulealarm") {
					SelectRowToEdit();
				} else {
					SelectFirstRow();
				}
				SetColumnWidth();
			} catch {
				NumberOfAlarms = 0;
				AlarmsList.Enabled = false;
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
				MessageBox.Show("A problem occurred in populating the list of alarms.");
			}
		}
		/// <summary>
		/// Example with 9 alarms: the list may grow to 147 + (9 - 6) * 21 = 210 pixels, in line
		/// with the 270 + 3 * 21 = 333 form cap from SetMaxVerticalSize. At exactly that height the
		/// description column gets 186; at any other height it gets 169.
		/// </summary>
		private void SetColumnWidth()
		{
			//When too many entries to fit in list, setting width a..
			//..little smaller gets rid of the horizontal scroll bar..
			//..and the last column doesnt get cut off.
			if (runmode == "server") {
				//Do nothing in server mode, form is not visible.
			} else if (NumberOfAlarms <= 6) {
				//Only five rows initially seen, so sixth row check.
				AlarmsList.Columns[2].Width = 186;
				// Also puts the form and its cap back to the designer's 540 by 260, undoing a
				// taller size left from an earlier, larger count.
				this.Size = new Size(540,260);
				this.MaximumSize = new Size(540,260);
				AlarmsList.Height = 147;
			} else {
				// A cap still at 260 means SetMaxVerticalSize has not raised it, so the list is
				// kept at its base height.
				if (MaximumSize.Height == 260) {
					AlarmsList.Height = 147;
				}
				int newListHeight = 147 + ((NumberOfAlarms - 6) * 21);
				AlarmsList.MaximumSize = new Size(267,newListHeight);
				if (this.Height == NewMaxHeight) {
					AlarmsList.Columns[2].Width = 186;
				} else {
					AlarmsList.Columns[2].Width = 169;
				} 
			}
		}
		private void SelectFirstRow()
		{
			// With no rows nothing is selected and the editor fields keep their values.
			if (NumberOfAlarms > 0) {
				AlarmsList.CurrentCell = AlarmsList[1 , 0]; //DataGrid
				btnEdit.Enabled = true;
				btnDelete.Enabled = true;
				FillEditForm();
			}
		}
		/// <summary>
		/// Compares column 0 text with AlarmID row by row. If no row matches, the current row is
		/// left as it was and EditAlarm still runs on it.
		/// </summary>
		private void SelectRowToEdit()
		{
			int i = 0;
			foreach (DataGridViewRow row in AlarmsList.Rows){
				string tempAlarmID = AlarmsList[0,i].Value.ToString();
				if (tempAlarmID == AlarmID.ToString()) {
					AlarmsList.CurrentCell = AlarmsList[1,i];
					break;
				}
				i++;
			}
			EditAlarm();
		}
		private void CountAlarms()
		{
			// Also raises the form's height cap through SetMaxVerticalSize when the count exceeds
			// six.
			NumberOfAlarms = AlarmsList.Rows.Count;
			labelAlarmsCount.Text = "(" + NumberOfAlarms + ")"; //Label
			SetMaxVerticalSize();
			// Added for e.g. Where the last alarm was edited..
			// ..to a non-recurring alarm and it lapsed.
			if (NumberOfAlarms == 0) {
				AlarmsList.Enabled = false;
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
				Description.Text = "No alarms found";
				// Workaround for SQLite issue to start AUTOINCREMENT at 1 again..
				// ..in the situation where there are no rows.
				SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=personalalarms.s3db");
				sqlite_conn.Open();
				// Runs every time the count is zero, which includes each ResetForm on an empty
				// list.
				string sqliteCountSql = "delete from sqlite_sequence where name='alarms'";
				SQLiteCommand sqliteCountCmd = new SQLiteCommand(sqliteCountSql, sqlite_conn);
				sqliteCountCmd.ExecuteNonQuery();
				sqlite_conn.Close();
			}
		}
		private void SetMaxVerticalSize()
		{
			// Sets vertical form size for more than five alarms..
			// ..(must have max size smaller than enough to show..
			// ..these as horiztonal scroll bar is visible at maximum).
			if (NumberOfAlarms > 6) {
				int newMinHeight = 270;
				NewMaxHeight = ((NumberOfAlarms - 6) * 21) + newMinHeight;
				this.MaximumSize = new Size(540,NewMaxHeight);
			}
		}
		
		/// <summary>
		/// DisableButtons also disables the grid, so the selection cannot change during an add.
		/// Save stays off until Description_TextChanged sees non-empty text while mode is add.
		/// </summary>
		private void AddNewAlarm()
		{
			EnableControls();
			ResetFields();
			DisableButtons();
			RecurType.SelectedIndex = 0;
			Description.Focus();
			mode = "add";
		}
		private void ResetFields()
		{
			Description.Text = "";
			// Includes the time of day, but saves keep only the yyyy-MM-dd part.
			NextAlarmDate.Value = DateTime.Now;
			RecurType.SelectedIndex = 0;
			DaysInAdvance.Value = 0;
			RecursEvery.Value = 1;
		}
		/// <summary>
		/// The date is stored as yyyy-MM-dd text, so the alarm_date sort in DisplayAlarms is
		/// chronological, and the recurrence is stored as the combo index 0 to 3. On failure a
		/// message is shown, but the code below still resets state and reloads the list.
		/// </summary>
		private void SaveNewAlarm()
		{
			SQLiteConnection sqlite_conn = null;
			try {
				string newDate = NextAlarmDate.Value.ToString("yyyy-MM-dd");
				string newDesc = Description.Text;
				string newRecur = RecurType.SelectedIndex.ToString();
				string newRecursEvery = RecursEvery.Value.ToString();
				string newWarn = DaysInAdvance.Value.ToString();
				sqlite_conn = new SQLiteConnection("Data Source=personalalarms.s3db");
				sqlite_conn.Open();
				string newAlarmSql = "insert into alarms (alarm_date,alarm_desc,alarm_recur_type,alarm_recur_every,alarm_warn_days) values (@date,@desc,@recur,@recurEvery,@warn)";
				SQLiteCommand newAlarmCmd = new SQLiteCommand(newAlarmSql, sqlite_conn);
				newAlarmCmd.Parameters.AddWithValue("@date", newDate);
				newAlarmCmd.Parameters.AddWithValue("@desc", newDesc);
				newAlarmCmd.Parameters.AddWithValue("@recur", newRecur);
				newAlarmCmd.Parameters.AddWithValue("@recurEvery", newRecursEvery);
				newAlarmCmd.Parameters.AddWithValue("@warn", newWarn);
				newAlarmCmd.ExecuteNonQuery();
				sqlite_conn.Close();
			} catch {
				if (sqlite_conn != null) sqlite_conn.Close();
				MessageBox.Show("A problem occurred in saving the new alarm.");
			}
			mode = "read";
			btnAdd.Enabled = true;
			btnOK.Enabled = true;
			btnSave.Enabled = false;
			DisplayAlarms();
			CountAlarms();
			DisableControls();
		}
		
		/// <summary>
		/// Switches only the editor controls; the grid and the action buttons go through
		/// EnableButtons and DisableButtons.
		/// </summary>
		private void EnableControls()
		{
			labelDescription.Enabled = true;
			labelNextAlarmDate.Enabled = true;
			labelRecurring.Enabled = true;
			labelWarn.Enabled = true;
			labelDaysInAdvance.Enabled = true;
			Description.Enabled = true;
			NextAlarmDate.Enabled = true;
			RecurType.Enabled = true;
			DaysInAdvance.Enabled = true;
			lblEveryPeriod.Enabled = true;
			lblRecursEvery.Enabled = true;
			RecursEvery.Enabled = true;
		}
		private void DisableControls()
		{
			labelDescription.Enabled = false;
			labelNextAlarmDate.Enabled = false;
			labelRecurring.Enabled = false;
			labelWarn.Enabled = false;
			labelDaysInAdvance.Enabled = false;
			Description.Enabled = false;
			NextAlarmDate.Enabled = false;
			RecurType.Enabled = false;
			DaysInAdvance.Enabled = false;
			lblEveryPeriod.Enabled = false;
			lblRecursEvery.Enabled = false;
			RecursEvery.Enabled = false;
		}
		void btnOK_Click(object sender, EventArgs e)
		{
			// In read mode OK exits the application; in add mode an empty description just resets
			// the form.
			if (mode == "read") {
				Application.Exit();
			} else if (mode == "add") {
				if (Description.Text != "") {
					switch (MessageBox.Show("Do you wish to add the new alarm?", "Personal Alarms", MessageBoxButtons.YesNo)) {
						case DialogResult.Yes:
							SaveNewAlarm();
							break;
						case DialogResult.No:
							ResetForm();
							btnAdd.Enabled = true;
							btnSave.Enabled = false;
							break;
					}
				} else {
					ResetForm();
				}
			} else if (mode == "edit" || mode == "editalarm") {
				switch (MessageBox.Show("Do you wish to save the changes?", "Personal Alarms", MessageBoxButtons.YesNo)) {
					case DialogResult.Yes:
						SaveChangedAlarm();
						break;
					case DialogResult.No:
						if (mode == "edit") {
							ResetForm();
						} else {
							ShouldIKillMain();
						}
						break;
				}
				// SaveChangedAlarm sets closeafteredit after saving an alarm opened in editalarm
				// mode; the process ends here unless alarm windows are open.
				if (mode == "closeafteredit") {
					ShouldIKillMain();
				}
			}
		}
		private void ShouldIKillMain() {
			int killMain = 1;
			// Loops over a copied list of the open forms. If a frmAlarmServer or frmShowAlarm is
			// among them the form is only hidden; otherwise every process named PersonalAlarms is
			// killed, this one too when it runs under that name.
			foreach (Form form1 in Application.OpenForms.Cast<Form>().ToList()) {
				if (form1 is frmAlarmServer) {
					this.Hide();
					killMain = 0;
				} else if (form1 is frmShowAlarm) {
					this.Hide();
					killMain = 0;
				}
			}
			if (killMain == 1) {
				//Depending on how it was called and what updates..
				//..if any were made, kill Main from memory..
				//..(only kills if not already frmShowAlarm/Froms open).
				//Also kill any existing Personal Alarm instances.
				Process[] result = Process.GetProcessesByName("PersonalAlarms");
				foreach(Process proc in result){
					proc.Kill();
				}
			}
		}
		void btnCancel_Click(object sender, EventArgs e)
		{
			// read and null go straight to the close check; editalarm and closeafteredit first
			// move to a later close state; add and edit return to read and reload the list.
			if (mode == "read") {
				ShouldIKillMain();
			} else if (mode == null) {
				ShouldIKillMain();
			} else if (mode == "editalarm") {
				mode = "closeafteredit";
				ShouldIKillMain();
			} else if (mode == "closeafteredit") {
				mode = "closeaftercancel";
				ShouldIKillMain();
			} else if (mode == "add" || mode == "edit") {
				mode = "read";
				btnSave.Enabled = false;
				ResetForm();
				CountAlarms();
			} else {
				ResetForm();
				CountAlarms();
			}
		}
		private void EnableButtons() {
			btnAdd.Enabled = true;
			btnEdit.Enabled = true;
			btnDelete.Enabled = true;
		}
		void Description_TextChanged(object sender, EventArgs e)
		{
			// In every mode except read, Save and OK need a non-empty description, so a blank one
			// can be neither saved nor confirmed.
			if (mode != "read") {
				if (Description.Text != "") {
					btnSave.Enabled = true;
					btnOK.Enabled = true;
				} else {
					btnSave.Enabled = false;
					btnOK.Enabled = false;
				}
			}
		}
		void btnSave_Click(object sender, EventArgs e)
		{
			if (mode == "add") {
				SaveNewAlarm();
			} else {
				SaveChangedAlarm();
			}
			// A save made in editalarm mode leaves mode at closeafteredit, so the process may end
			// here.
			if (mode == "closeafteredit") {
				ShouldIKillMain();
			}
		}
		/// <summary>
		/// Worked examples: weekly with RecursEvery 2 adds 14 days, and monthly with 1 calls
		/// AddMonths(1), so a 31st moves to the 30th of a 30-day month. Not recurring deletes the
		/// row, and SaveChangedAlarm then skips its update and only reloads and closes.
		/// </summary>
		public void RescheduleAlarm() {
			int recurEvery = 1;
			switch (RecurType.SelectedIndex) {
				case 0:
					mode = "delete";
					DeleteAlarm();
					break;
				case 1:
					recurEvery = (7 * Convert.ToInt32(RecursEvery.Value));
					NextAlarmDate.Value = NextAlarmDate.Value.AddDays(recurEvery);
					break;
				case 2:
					recurEvery = Convert.ToInt32(RecursEvery.Value);
					NextAlarmDate.Value = NextAlarmDate.Value.AddMonths(recurEvery);
					break;
				case 3:
					recurEvery = Convert.ToInt32(RecursEvery.Value);
					NextAlarmDate.Value = NextAlarmDate.Value.AddYears(recurEvery);
					break;
			}
			SaveChangedAlarm();
		}
		public void SaveChangedAlarm()
		{
			// Takes the id from the current grid row, not from AlarmID, so the grid must not move
			// between filling the editor and saving.
			int index = AlarmsList.CurrentRow.Index;
			string changedID = Convert.ToString(AlarmsList.Rows[index].Cells[0].Value);
			string changedDate = NextAlarmDate.Value.ToString("yyyy-MM-dd");
			string changedDesc = Description.Text;
			string changedRecur = RecurType.SelectedIndex.ToString();
			string changedRecursEvery = RecursEvery.Value.ToString();
			string changedWarn = DaysInAdvance.Value.ToString();
			if (mode != "delete") {
				SQLiteConnection sqlite_conn;
				sqlite_conn = new SQLiteConnection("Data Source=personalalarms.s3db");
				sqlite_conn.Open();
				string updateAlarmSql = "update or replace alarms"
					+ " set alarm_date=@date,"
					+ "alarm_desc=@desc,"
					+ "alarm_recur_type=@recur,"
					+ "alarm_recur_every=@recurEvery,"
					+ "alarm_warn_days=@warn"
					+ " where alarm_id = "
					+ "@id";
				SQLiteCommand updateAlarmCmd = new SQLiteCommand(updateAlarmSql, sqlite_conn);
				updateAlarmCmd.Parameters.AddWithValue("@date", changedDate);
				updateAlarmCmd.Parameters.AddWithValue("@desc", changedDesc);
				updateAlarmCmd.Parameters.AddWithValue("@recur", changedRecur);
				updateAlarmCmd.Parameters.AddWithValue("@recurEvery", changedRecursEvery);
				updateAlarmCmd.Parameters.AddWithValue("@warn", changedWarn);
				updateAlarmCmd.Parameters.AddWithValue("@id", changedID);
				updateAlarmCmd.ExecuteNonQuery();
				sqlite_conn.Close();
			}
			AlarmsList.Enabled = true;
			// This reload runs while mode is still editalarm or reschedulealarm, so it selects the
			// row by AlarmID and calls EditAlarm again before mode changes below.
			DisplayAlarms();
			btnAdd.Enabled = true;
			btnOK.Enabled = true;
			btnSave.Enabled = false;
			// editalarm moves to closeafteredit, and CheckOpenForms then closes the form;
			// reschedulealarm and delete move to closeafterreschedule, which reaches
			// ShouldIKillMain.
			if (mode == "editalarm") {
				mode = "closeafteredit";
				CheckOpenForms();
			} else if (mode == "reschedulealarm") {
				mode = "closeafterreschedule";
				CheckOpenForms();
			} else if (mode == "delete") {
				mode = "closeafterreschedule";
				CheckOpenForms();
			} else {
				mode = "read";
				ResetForm();
			}
		}
		/// <summary>
		/// The designer routes both CellClick and CellContentClick here, so the editor follows the
		/// clicked row.
		/// </summary>
		void AlarmsList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			FillEditForm();
		}
		void btnEdit_Click(object sender, EventArgs e)
		{
			EditAlarm();
		}
		void EditAlarm()
		{
			DisableButtons();
			btnSave.Enabled = true;
			FillEditForm();
			EnableControls();
			Description.Focus();
			// editalarm and reschedulealarm are kept so SaveChangedAlarm can still choose its
			// close path.
			if (mode != "editalarm" && mode != "reschedulealarm") {
				mode = "edit";
			}
		}
		void DisableButtons() {
			btnEdit.Enabled = false;
			btnAdd.Enabled = false;
			btnDelete.Enabled = false;
			// Also freezes the grid, because saving and deleting read CurrentRow.
			AlarmsList.Enabled = false;
		}
		void FillEditForm() {
			int index = AlarmsList.CurrentRow.Index;
			AlarmID = Convert.ToInt32(AlarmsList.Rows[index].Cells[0].Value);
			NextAlarmDate.Value = Convert.ToDateTime(AlarmsList.Rows[index].Cells[1].Value);
			Description.Text = Convert.ToString(AlarmsList.Rows[index].Cells[2].Value);
			// Setting the index fires RecurType_SelectedIndexChanged with the old RecursEvery
			// value; the next line's ValueChanged then corrects the unit label. RecursEvery
			// accepts only 1 to 12 and DaysInAdvance only 0 to 30, so a stored value outside those
			// ranges makes the assignment throw.
			RecurType.SelectedIndex = Convert.ToInt32(AlarmsList.Rows[index].Cells[3].Value);
			RecursEvery.Value = Convert.ToInt32(AlarmsList.Rows[index].Cells[4].Value);
			DaysInAdvance.Value = Convert.ToInt32(AlarmsList.Rows[index].Cells[5].Value);
		}
		void btnDelete_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("Are you sure you wish to delete this alarm?", "Personal Alarms", MessageBoxButtons.YesNo);

			// Anything but Yes leaves the alarm untouched.
			if (result != DialogResult.Yes) return;

			DeleteAlarm();
		}
		void DeleteAlarm() {
			int index = AlarmsList.CurrentRow.Index;
			string deletedID = Convert.ToString(AlarmsList.Rows[index].Cells[0].Value);
			
			SQLiteConnection sqlite_conn;
			sqlite_conn = new SQLiteConnection("Data Source=personalalarms.s3db");
			sqlite_conn.Open();
			string sql = "delete from alarms where alarm_id = @id";
			SQLiteCommand cmd = new SQLiteCommand(sql, sqlite_conn);
			cmd.Parameters.AddWithValue("@id", deletedID);
			cmd.ExecuteNonQuery();
			sqlite_conn.Close();
			
			// Alarm is being rescheduled, do not refresh form
			if (runmode != "reschedulealarm") {
				mode = "read";
				btnAdd.Enabled = true;
				btnOK.Enabled = true;
				btnSave.Enabled = false;
				DisableControls();
				ResetForm();
				ResetFields();
				DisplayAlarms();
				CountAlarms();
				SelectFirstRow();
			}
		}
		void ResetForm() {
			// Only add and edit drop back to read, so the editalarm and close states survive a
			// reset.
			if (mode == "edit" || mode == "add") {
				mode = "read";
			}
			ResetFields();
			DisplayAlarms();
			DisableControls();
			SetMaxVerticalSize();
			if (NumberOfAlarms > 0) {
				AlarmsList.Enabled = true;
				EnableButtons();
			} else {
				btnAdd.Enabled = true;
			}
			// Reselects row 0, so the editor shows the first alarm after a reset.
			SelectFirstRow();
			SetColumnWidth();
			// At the base height, the width and list height go back to their designer values.
			if (this.Height == 260) {
				this.Height = 260;
				this.Width = 540;
				AlarmsList.Height = 147;
			}
		}
		void AlarmsList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			EditAlarm();
		}
		void Main_Resize(object sender, EventArgs e)
		{
			SetColumnWidth();
		}
		/// <summary>
		/// The constructor's Show and Hide calls raise this too, so each visibility change reruns
		/// the mode check.
		/// </summary>
		void frmMain_VisibleChanged(object sender, EventArgs e)
		{
			CheckOpenForms();
		}
		/// <summary>
		/// Any mode other than editalarm, closeafteredit or read, null included, goes to
		/// ShouldIKillMain.
		/// </summary>
		private void CheckOpenForms() {
			//Checks if frmAlarmServer or frmShowAlarm exist before termnating frmMain
			if (mode == "editalarm") {
				//frmAlarmServer and frmShowAlarm do not exist..
				//..Edit called by display.alarm.dll
				Show();
			} else if (mode == "closeafteredit") {
				//Edit called by display.alarm.dll, no frmAlarmServer or frmShowAlarm..
				//..so close form.
				Close();
			} else if (mode == "read") {
				// frmMain run normally with no modifications..
				// Alarm not edited/rescheduled.
				Show();
			} else {
				ShouldIKillMain();
			}
		}
		void RecurType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Change layout depending on recurring alarm selection
			if (RecurType.SelectedIndex == 0) {
				lblRecursEvery.Visible = false;
				lblEveryPeriod.Visible = false;
				RecursEvery.Visible = false;
				labelNextAlarmDate.Location = new Point(4,136);
				NextAlarmDate.Location = new Point(7,152);
				NextAlarmDate.Width = 221;
			} else {
				lblRecursEvery.Visible = true;
				lblEveryPeriod.Visible = true;
				RecursEvery.Visible = true;
				labelNextAlarmDate.Location = new Point(116,136);
				NextAlarmDate.Location = new Point(119,152);
				NextAlarmDate.Width = 108;
				switch (RecurType.SelectedIndex) {
					case 1:
						if (RecursEvery.Value > 1) {
							lblEveryPeriod.Text = "weeks";
						} else {
							lblEveryPeriod.Text = "week";
						}
						break;
					case 2:
						if (RecursEvery.Value > 1) {
							lblEveryPeriod.Text = "months";
						} else {
							lblEveryPeriod.Text = "month";
						}
						break;
					case 3:
						if (RecursEvery.Value > 1) {
							lblEveryPeriod.Text = "years";
						} else {
							lblEveryPeriod.Text = "year";
						}
						break;
				}
			}
		}
		void RecursEvery_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the unit label in step with the interval; at index 0 the label is hidden and
			// left unchanged.
			switch (RecurType.SelectedIndex) {
				case 1:
					if (RecursEvery.Value > 1) {
						lblEveryPeriod.Text = "weeks";
					} else {
						lblEveryPeriod.Text = "week";
					}
					break;
				case 2:
					if (RecursEvery.Value > 1) {
						lblEveryPeriod.Text = "months";
					} else {
						lblEveryPeriod.Text = "month";
					}
					break;
				case 3:
					if (RecursEvery.Value > 1) {
						lblEveryPeriod.Text = "years";
					} else {
						lblEveryPeriod.Text = "year";
					}
					break;
			}
		}
		void DaysInAdvance_ValueChanged(object sender, EventArgs e)
		{
			// Only exactly 1 is singular, so 0 shows days in advance.
			if (DaysInAdvance.Value == 1) {
				labelDaysInAdvance.Text = "day in advance";
			} else {
				labelDaysInAdvance.Text = "days in advance";
			}
		}
	}
}
