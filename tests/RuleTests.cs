/*
 * Checks the rules the jobs rest on: the layout of an empty and of a long list, discarding a new
 * alarm, the warning-day window, note placement past one column, the colour cycle, tooltip wording
 * and the date arithmetic of rescheduling. Note builds notes directly with chosen colour and
 * position ids, so placement can be tested for any position without a server run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PersonalAlarms.Tests
{
	/// <summary>
	/// The rules that the jobs rest on, where a fault would hide behind a working job.
	/// </summary>
	public class RuleTests : FormsTest
	{
		static frmShowAlarm Note(int colorID, int positionID, string recurType, string recurEvery, string warnDays)
		{
			// Text, id 7 and date 2099-01-15 are fixed; only colour, position and the three
			// recurrence strings vary.
			return new frmShowAlarm(colorID, positionID, "Alarm", "7", "2099-01-15", recurType, recurEvery, warnDays);
		}

		static string ToolTipOf(frmShowAlarm note)
		{
			return Get<ToolTip>(note, "toolTip1").GetToolTip(Get<PictureBox>(note, "pictureBox1"));
		}

		[Fact]
		public void List_EmptyTurnsEditingOff_AndGrowsPastSixAlarms()
		{
			frmMain empty = Run("read", "");
			Assert.Equal("No alarms found", Get<TextBox>(empty, "Description").Text);
			Assert.False(Get<Button>(empty, "btnEdit").Enabled);
			Assert.False(Get<Button>(empty, "btnDelete").Enabled);
			empty.Dispose();
			for (int i = 1; i <= 8; i++) {
				AddAlarm(Day(i), "Alarm " + i, 0, 1, 0);
			}
			frmMain full = Run("read", "");
			Assert.Equal("(8)", Get<Label>(full, "labelAlarmsCount").Text);
			// Eight alarms add 2 × 21 pixels: 270 + 42 = 312 for the form and 147 + 42 = 189 for
			// the grid.
			Assert.Equal(270 + 2 * 21, full.MaximumSize.Height);
			Assert.Equal(147 + 2 * 21, Get<DataGridView>(full, "AlarmsList").MaximumSize.Height);
		}

		[Fact]
		public void Add_DiscardingTheNewAlarm_ReturnsToReadMode()
		{
			AddAlarm("2027-01-15", "Pay rent", 2, 1, 0);
			frmMain main = Run("read", "");
			// OK with the description left empty discards without asking
			Click(main, "btnAdd_Click");
			Click(main, "btnOK_Click");
			Assert.Equal("read", Get<string>(main, "mode"));
			// OK, then No
			Click(main, "btnAdd_Click");
			Get<TextBox>(main, "Description").Text = "Dentist";
			Call(main, "ResetForm");
			Assert.Equal("read", Get<string>(main, "mode"));
			Assert.Equal(new[] { "1|2027-01-15|Pay rent|2|1|0" }, Alarms());
		}

		[Fact]
		public void DueRule_ShowsAnAlarmItsWarningDaysBeforeItsDate()
		{
			// With 3 warning days, an alarm three days away is due today and one four days away is
			// not. Milk, tomorrow with no warning days, is not due.
			AddAlarm(Day(3), "Due from today", 0, 1, 3);
			AddAlarm(Day(4), "Due from tomorrow", 0, 1, 3);
			AddAlarm(Day(1), "Milk", 0, 1, 0);
			Run("server", "");
			Assert.Equal(new[] { "Due from today" }, Notes().Select(note => Get<TextBox>(note, "AlarmText").Text));
		}

		[Fact]
		public void Notes_WrapToASecondColumn_AndColoursCycle()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			// perColumn is how many 106-pixel steps fit in the working height, 9 for 1040.
			// Position 10 then starts a second column 278 further left at the bottom, and position
			// 18 is at its top, 1040 - 954 - 3 = 83.
			int perColumn = area.Height / 106;
			int left = area.Width - 2 - 2 * 278;
			Assert.Equal(new Point(left, area.Height - 106 - 3), Note(1, perColumn + 1, "1", "1", "0").Location);
			Assert.Equal(new Point(left, area.Height - perColumn * 106 - 3), Note(1, 2 * perColumn, "1", "1", "0").Location);
			// Colour id 5 gives the same shade as the first server note in Job7, so the colours
			// repeat.
			Assert.Equal(new[] { Color.FromArgb(227, 237, 185), Color.FromArgb(253, 235, 239), Color.FromArgb(250, 250, 182) },
				new[] { 3, 4, 5 }.Select(color => Note(color, 1, "1", "1", "0").BackColor));
		}

		[Fact]
		public void ToolTip_WordsRecurrenceAndWarning()
		{
			// Type 0 reads "Not recurring" whatever the every value; 0 warning days reads "on this
			// date".
			Assert.Equal("Alarm ID: 7\n\nDate: 2099-01-15\nNot recurring\nShow alarm on this date\n", ToolTipOf(Note(1, 1, "0", "1", "0")));
			// Weekly ends with "on this day", monthly and yearly with "on this date"; a count of 1
			// takes the singular.
			Assert.EndsWith(" week on this day\nShow alarm 1 day in advance\n", ToolTipOf(Note(1, 1, "1", "1", "1")));
			Assert.EndsWith("Recurs every 3 months on this date\nShow alarm 5 days in advance\n", ToolTipOf(Note(1, 1, "2", "3", "5")));
			Assert.EndsWith(" year on this date\nShow alarm on this date\n", ToolTipOf(Note(1, 1, "3", "1", "0")));
		}

		[Fact]
		public void Reschedule_MovesByEachRecurrence_AndDeletesAnAlarmThatDoesNotRecur()
		{
			AddAlarm("2027-01-31", "Weekly", 1, 3, 0);
			AddAlarm("2027-01-31", "Monthly", 2, 1, 0);
			AddAlarm("2028-02-29", "Yearly", 3, 2, 0);
			AddAlarm("2027-01-31", "Once", 0, 1, 0);
			for (int id = 1; id <= 4; id++) {
				Run("reschedulealarm", id.ToString());
			}
			// Month ends clamp. Jan 31 2027 plus one month gives Feb 28, Feb 29 2028 plus two
			// years gives Feb 28 2030, and three weeks from Jan 31 gives Feb 21. The one-off alarm
			// is deleted.
			Assert.Equal(new[] { "1|2027-02-21|Weekly|1|3|0", "2|2027-02-28|Monthly|2|1|0", "3|2030-02-28|Yearly|3|2|0" }, Alarms());
		}
	}
}
