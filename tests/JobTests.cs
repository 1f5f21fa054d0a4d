/*
 * Drives the program's forms one job at a time. Each test seeds the temporary database through
 * AddAlarm, creates a main form with Run in one of its modes ("read", "server", "editalarm",
 * "reschedulealarm"), then calls private click, link and mouse handlers by reflection and checks
 * controls, open notes and the rows that Alarms returns. Where a button first asks a question, the
 * test calls what follows the answer, such as ResetForm or DeleteAlarm. Some jobs start the real
 * program under mono through StartProgram and wait for the process to exit on its own; Job6 also
 * needs xdotool to send keys to the visible window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PersonalAlarms.Tests
{
	/// <summary>
	/// One test for each job in the program, driven through the handlers that its buttons and links
	/// call (after the question, where a button asks one).
	/// </summary>
	public class JobTests : FormsTest
	{
		[Fact]
		public void Job1_OpenList_ShowsAlarmsSortedByDate()
		{
			AddAlarm("2027-05-01", "Dentist", 0, 1, 0);
			AddAlarm("2027-01-15", "Pay rent", 2, 1, 3);
			frmMain main = Run("read", "");
			DataGridView list = Get<DataGridView>(main, "AlarmsList");
			// Rows come back in date order, not insertion order: the January alarm inserted second
			// is listed first. Column 2 holds the description.
			Assert.Equal(new[] { "Pay rent", "Dentist" }, list.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[2].Value));
			// Six columns, of which only date and description are shown, so the id and recurrence
			// values travel in hidden columns.
			Assert.Equal(new[] { false, true, true, false, false, false }, list.Columns.Cast<DataGridViewColumn>().Select(column => column.Visible));
			Assert.Equal("Alarm Date", list.Columns[1].HeaderText);
			Assert.Equal("Alarm Description", list.Columns[2].HeaderText);
			// The count label reads "(n)", and the edit controls show the first row: rent, with
			// recur type 2 and 3 warning days.
			Assert.Equal("(2)", Get<Label>(main, "labelAlarmsCount").Text);
			Assert.Equal("Pay rent", Get<TextBox>(main, "Description").Text);
			Assert.Equal(new DateTime(2027, 1, 15), Get<DateTimePicker>(main, "NextAlarmDate").Value.Date);
			Assert.Equal(2, Get<ComboBox>(main, "RecurType").SelectedIndex);
			Assert.Equal(3, Get<NumericUpDown>(main, "DaysInAdvance").Value);
		}

		[Fact]
		public void Job2_AddAlarm_StoresAndListsIt()
		{
			frmMain main = Run("read", "");
			Click(main, "btnAdd_Click");
			TextBox description = Get<TextBox>(main, "Description");
			// Typing and then clearing fires the text change, so the buttons are checked after an
			// edit that leaves the description empty.
			description.Text = "R";
			description.Text = "";
			Assert.False(Get<Button>(main, "btnSave").Enabled);
			Assert.False(Get<Button>(main, "btnOK").Enabled);
			description.Text = "Renew passport";
			Get<ComboBox>(main, "RecurType").SelectedIndex = 3;
			Get<NumericUpDown>(main, "RecursEvery").Value = 10;
			// The picker gets a time of day, yet the stored row holds only the date, 2027-03-04.
			Get<DateTimePicker>(main, "NextAlarmDate").Value = new DateTime(2027, 3, 4, 15, 30, 0);
			Get<NumericUpDown>(main, "DaysInAdvance").Value = 30;
			Click(main, "btnSave_Click");
			// Columns are id, date, description, recur type, every, warning days; the first insert
			// into the fresh database gets id 1.
			Assert.Equal(new[] { "1|2027-03-04|Renew passport|3|10|30" }, Alarms());
			Assert.Equal("Renew passport", Get<DataGridView>(main, "AlarmsList").Rows[0].Cells[2].Value);
			Assert.Equal("(1)", Get<Label>(main, "labelAlarmsCount").Text);
		}

		[Fact]
		public void Job3_EditAlarm_UpdatesDatabaseAndList()
		{
			AddAlarm("2027-01-15", "Pay rent", 2, 1, 0);
			AddAlarm("2027-05-01", "Dentist", 0, 1, 0);
			frmMain main = Run("read", "");
			DataGridView list = Get<DataGridView>(main, "AlarmsList");
			TextBox description = Get<TextBox>(main, "Description");
			// The current cell is set the way a click would set it, because calling the handler by
			// reflection does not move the selection.
			list.CurrentCell = list[1, 1];
			Call(main, "AlarmsList_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 1));
			description.Text = "Dentist at nine";
			Get<NumericUpDown>(main, "DaysInAdvance").Value = 2;
			Click(main, "btnSave_Click");
			// Row index 1 is id 2; only the description and warning days change, and the
			// recurrence stays as stored.
			Assert.Equal("2|2027-05-01|Dentist at nine|0|1|2", Alarms()[1]);
			Assert.Equal("Dentist at nine", list.Rows[1].Cells[2].Value);
			// OK, then No: the form is reset and nothing is stored
			list.CurrentCell = list[1, 1];
			Click(main, "btnEdit_Click");
			description.Text = "Changed";
			// ResetForm stands for the No answer after OK: the form returns to read mode showing
			// the first row, and the stored row keeps its saved text.
			Call(main, "ResetForm");
			Assert.Equal("read", Get<string>(main, "mode"));
			Assert.Equal("Pay rent", description.Text);
			Assert.Equal("2|2027-05-01|Dentist at nine|0|1|2", Alarms()[1]);
		}

		[Fact]
		public void Job4_DeleteAlarm_RemovesRowAndResetsTheSequence()
		{
			AddAlarm("2027-01-15", "Pay rent", 2, 1, 0);
			AddAlarm("2027-05-01", "Dentist", 0, 1, 0);
			frmMain main = Run("read", "");
			DataGridView list = Get<DataGridView>(main, "AlarmsList");
			list.CurrentCell = list[1, 1];
			// DeleteAlarm is what runs after Yes to the delete question; it removes the current
			// row, Dentist, from both the database and the grid.
			Call(main, "DeleteAlarm");
			Assert.Equal(new[] { "1|2027-01-15|Pay rent|2|1|0" }, Alarms());
			Assert.Equal(1, list.Rows.Count);
			Call(main, "DeleteAlarm");
			Assert.Empty(Alarms());
			// Deleting the last alarm also leaves no sqlite_sequence entry for alarms, so the next
			// insert starts again at id 1.
			Assert.Empty(Query("select * from sqlite_sequence where name='alarms'"));
			Assert.Equal("No alarms found", Get<TextBox>(main, "Description").Text);
		}

		[Fact]
		public void Job5_RecurrenceWording_FollowsTheChoices()
		{
			frmMain main = Run("read", "");
			Click(main, "btnAdd_Click");
			ComboBox recur = Get<ComboBox>(main, "RecurType");
			NumericUpDown every = Get<NumericUpDown>(main, "RecursEvery");
			Label period = Get<Label>(main, "lblEveryPeriod");
			NumericUpDown warn = Get<NumericUpDown>(main, "DaysInAdvance");
			// The period label follows the every value, singular for 1 and plural otherwise, for
			// each recur type.
			recur.SelectedIndex = 1;
			Assert.Equal("week", period.Text);
			every.Value = 2;
			Assert.Equal("weeks", period.Text);
			recur.SelectedIndex = 2;
			Assert.Equal("months", period.Text);
			recur.SelectedIndex = 3;
			Assert.Equal("years", period.Text);
			every.Value = 1;
			Assert.Equal("year", period.Text);
			Assert.True(every.Visible);
			warn.Value = 1;
			Assert.Equal("day in advance", Get<Label>(main, "labelDaysInAdvance").Text);
			warn.Value = 0;
			Assert.Equal("days in advance", Get<Label>(main, "labelDaysInAdvance").Text);
			// Recur type 0 hides the every field and sets the date picker width to 221.
			recur.SelectedIndex = 0;
			Assert.False(every.Visible);
			Assert.Equal(221, Get<DateTimePicker>(main, "NextAlarmDate").Width);
		}

		[Fact]
		public void Job6_CancelEndsTheProgramAndOKExits()
		{
			// Runs as a separate process, so ending the program shows up as the process exiting.
			Process program = StartProgram("");
			// Escape presses Cancel, the form's CancelButton
			for (int i = 0; i < 40 && !program.WaitForExit(500); i++) {
				Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"^Personal Alarms$\" windowfocus key Escape") { UseShellExecute = false }).WaitForExit();
			}
			Assert.True(program.HasExited);
			frmMain main = Run("read", "");
			// Application.Exit closes every form
			Click(main, "btnOK_Click");
			Assert.True(main.IsDisposed);
		}

		[Fact]
		public void Job7_Server_ShowsOneStackedNoteForEachDueAlarm()
		{
			// Two alarms are due, one five days past and one today. Dentist is nine days off with
			// two warning days, so it gets no note.
			AddAlarm(Day(-5), "Pay rent", 2, 1, 0);
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			AddAlarm(Day(9), "Dentist", 0, 1, 2);
			Run("server", "");
			List<frmShowAlarm> notes = Notes();
			// Notes open in id order, and an alarm dated before today is shown with "Snoozed: ",
			// its date and its description.
			Assert.Equal(new[] { "Snoozed: " + Day(-5) + " - Pay rent", "Bins out" }, notes.Select(note => Get<TextBox>(note, "AlarmText").Text));
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			// Notes stack upward from the bottom right of the working area, 278 wide and 106
			// apart, with margins of 1 on the right and 3 at the bottom. With a 1920x1040 area the
			// first note sits at (1641, 931) and the second at (1641, 825).
			Assert.Equal(new Point(area.Width - 1 - 278, area.Height - 3 - 106), notes[0].Location);
			Assert.Equal(new Point(area.Width - 1 - 278, area.Height - 3 - 2 * 106), notes[1].Location);
			// The first two notes get different shades; RuleTests follows the colours further.
			Assert.Equal(Color.FromArgb(250, 250, 182), notes[0].BackColor);
			Assert.Equal(Color.FromArgb(180, 228, 242), notes[1].BackColor);
			string tip = Get<ToolTip>(notes[1], "toolTip1").GetToolTip(Get<PictureBox>(notes[1], "pictureBox1"));
			// The tooltip starts with the id, a blank line and the date, then the recurrence
			// wording.
			Assert.StartsWith("Alarm ID: 2\n\nDate: " + Day(0) + "\nRecurs every ", tip);
		}

		[Fact]
		public void Job7_Server_EndsWhenNothingIsDueOrTheLastNoteCloses()
		{
			AddAlarm(Day(1), "Dentist", 0, 1, 0);
			// Nothing is due (tomorrow, no warning days), so the server process must exit by
			// itself within 20 seconds.
			Assert.True(StartProgram("server").WaitForExit(20000));
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			AddAlarm(Day(0), "Milk", 0, 1, 0);
			frmMain server = Run("server", "");
			// With two notes, closing one keeps the server form alive; closing the last one
			// disposes it.
			Notes()[0].Close();
			Assert.False(server.IsDisposed);
			Notes()[0].Close();
			Assert.True(server.IsDisposed);
		}

		[Fact]
		public void Job8_RescheduleFromNote_MovesOrDeletesTheAlarm()
		{
			AddAlarm(Day(0), "Bins out", 1, 2, 0);
			AddAlarm(Day(0), "Dentist", 0, 1, 0);
			frmMain server = Run("server", "");
			List<frmShowAlarm> notes = Notes();
			// The link text depends on recurrence: a recurring alarm offers Reschedule, a one-off
			// offers Delete Alarm.
			Assert.Equal(new[] { "Reschedule", "Delete Alarm" }, notes.Select(note => Get<LinkLabel>(note, "AcceptReschedule").Text));
			Link(notes[0], "AcceptReschedule_LinkClicked");
			// Every 2 weeks from today moves the date by 14 days; the id and other fields stay.
			Assert.Equal(new[] { "1|" + Day(14) + "|Bins out|1|2|0", "2|" + Day(0) + "|Dentist|0|1|0" }, Alarms());
			Link(notes[1], "AcceptReschedule_LinkClicked");
			// The one-off alarm is deleted, and because its note was the last one the server form
			// is disposed.
			Assert.Equal(new[] { "1|" + Day(14) + "|Bins out|1|2|0" }, Alarms());
			Assert.True(server.IsDisposed);
		}

		[Fact]
		public void Job9_Snooze_ClosesTheNoteAndChangesNothing()
		{
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			AddAlarm(Day(0), "Milk", 0, 1, 0);
			Run("server", "");
			List<string> before = Alarms();
			frmShowAlarm note = Notes()[0];
			Link(note, "SnoozeLink_LinkClicked");
			// The snoozed note is gone from the open forms, and every row is unchanged.
			Assert.DoesNotContain(note, Notes());
			Assert.Equal(before, Alarms());
		}

		[Fact]
		public void Job10_EditFromNote_OpensTheEditorAndSaves()
		{
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			AddAlarm(Day(0), "Milk", 0, 1, 0);
			Run("server", "");
			// Single fails unless exactly one frmMain is in editalarm mode. The second editor
			// shows Milk, so by then Notes()[0] is the Milk note and the first note is no longer
			// open.
			Func<frmMain> openEditor = () => {
				Link(Notes()[0], "EditLink_LinkClicked");
				return Application.OpenForms.OfType<frmMain>().Single(form => Get<string>(form, "mode") == "editalarm");
			};
			// Cancel closes the editor while another note is still open
			frmMain cancelled = openEditor();
			Click(cancelled, "btnCancel_Click");
			Assert.True(cancelled.IsDisposed);
			frmMain editor = openEditor();
			TextBox description = Get<TextBox>(editor, "Description");
			Assert.Equal("Milk", description.Text);
			description.Text = "Milk and eggs";
			Click(editor, "btnSave_Click");
			Assert.Equal("2|" + Day(0) + "|Milk and eggs|0|1|0", Alarms()[1]);
			Assert.True(editor.IsDisposed);
		}

		[Fact]
		public void Job11_EditById_SavesThatAlarmAndCloses()
		{
			AddAlarm(Day(3), "Bins out", 1, 1, 0);
			AddAlarm(Day(5), "Milk", 0, 1, 0);
			// Given mode editalarm and id 2, the form loads that row directly.
			frmMain editor = Run("editalarm", "2");
			TextBox description = Get<TextBox>(editor, "Description");
			Assert.Equal("Milk", description.Text);
			description.Text = "Milk and eggs";
			Click(editor, "btnSave_Click");
			Assert.Equal("2|" + Day(5) + "|Milk and eggs|0|1|0", Alarms()[1]);
			Assert.True(editor.IsDisposed);
		}

		[Fact]
		public void Job12_RescheduleById_MovesTheAlarmAndEnds()
		{
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			// A weekly alarm due today moves by 7 days, and the process exits with no window left
			// open.
			Assert.True(StartProgram("reschedulealarm 1").WaitForExit(20000));
			Assert.Equal(new[] { "1|" + Day(7) + "|Bins out|1|1|0" }, Alarms());
		}

		[Fact]
		public void Job13_NoteFadesInAndFollowsTheMouse()
		{
			AddAlarm(Day(0), "Bins out", 1, 1, 0);
			Run("server", "");
			frmShowAlarm note = Notes()[0];
			// Notes start fully transparent. The loop pumps messages for up to 5 seconds so the
			// fade can reach full opacity.
			Assert.Equal(0, note.Opacity);
			Stopwatch watch = Stopwatch.StartNew();
			while (note.Opacity < 1 && watch.ElapsedMilliseconds < 5000) {
				Application.DoEvents();
				Thread.Sleep(5);
			}
			Assert.Equal(1, note.Opacity);
			Point start = note.Location;
			// Pressing at (10,5) and moving to (40,25) drags the note by the pointer's offset, 30
			// right and 20 down.
			Call(note, "ShowAlarm_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
			Call(note, "ShowAlarm_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 40, 25, 0));
			Assert.Equal(new Point(start.X + 30, start.Y + 20), note.Location);
			Call(note, "ShowAlarm_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 40, 25, 0));
			// After MouseUp, a move with no button pressed leaves the note where it is.
			Call(note, "ShowAlarm_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
			Assert.Equal(new Point(start.X + 30, start.Y + 20), note.Location);
		}
	}
}
