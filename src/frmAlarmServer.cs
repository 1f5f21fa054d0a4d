/*
 * Reads every alarm from the local SQLite database, opens a note form for each alarm whose warning
 * period has begun, and then closes its own hidden form. GetAlarms copies each due row into the
 * shared fields, and LaunchAlarm hands those fields to a new frmShowAlarm, so the fields must be
 * filled before each LaunchAlarm call. ColorID and PositionID carry over from row to row, so each
 * note gets the next colour and the next stacking slot. When no alarm is due, or reading fails,
 * every process named PersonalAlarms is ended.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace PersonalAlarms
{
    public partial class frmAlarmServer : Form
    {

        /// <summary>
        /// These fields hold the current row only between its read in GetAlarms and the LaunchAlarm
        /// call that follows.
        /// </summary>
        string AlarmID;
        string AlarmText;
        string passAlarmDate;
        string RecurType;
        string RecurEvery;
        string WarnDays;
        int ColorID = 1;
        int PositionID = 1;


        public frmAlarmServer()
        {
            InitializeComponent();
        }

        public void GetAlarms()
        {
            SQLiteConnection conn;

            try
            {
                conn = new SQLiteConnection("Data Source=personalalarms.s3db");
                conn.Open();

                string selectAlarms;
                // The reads below go by column position: 0 id, 1 date, 2 description, 3 recur
                // type, 4 recur every, 5 warning days.
                selectAlarms = "select * from alarms order by alarm_date, alarm_desc, alarm_id";

                SQLiteCommand cmd = new SQLiteCommand(selectAlarms, conn);

                SQLiteDataReader reader;
                reader = cmd.ExecuteReader();

                int Count;
                Count = 0;

                do
                {

                    while (reader.Read())
                    {
                        DateTime getAlarmDate = Convert.ToDateTime(reader[1]);
                        int ShowDays = Convert.ToInt32(reader[5]);
                        // Example: an alarm dated the 10th with 3 warning days gives a compare
                        // date of the 7th, so it shows from the 7th on, and on any later day.
                        DateTime compareDate = getAlarmDate.AddDays(-ShowDays);

                        if (compareDate <= DateTime.Today)
                        {
                            Count = Count + 1;
                            AlarmID = reader[0].ToString();
                            passAlarmDate = Convert.ToString(reader[1]);
                            AlarmText = reader[2].ToString();
                            RecurType = reader[3].ToString();
                            RecurEvery = reader[4].ToString();
                            WarnDays = reader[5].ToString();

                            LaunchAlarm();


                            // Colours cycle 1, 2, 3, 4, 1. PositionID only grows, and frmShowAlarm
                            // turns it into a screen slot.
                            ++ColorID;
                            if (ColorID > 4) ColorID = 1;
                            ++PositionID;

                        }





                    }
                } while (reader.NextResult());

                reader.Close();

                conn.Close();

                // Count covers only the due rows, so zero means no note was opened.
                if (Count == 0)
                {

                    foreach (var process in Process.GetProcessesByName("PersonalAlarms"))
                    {
                        process.Kill();
                    }

                }

            }
            catch
            {
                MessageBox.Show("A problem occurred in reading from the database.", "Personal Alarms");
                foreach (var process in Process.GetProcessesByName("PersonalAlarms"))
                {
                    process.Kill();
                }
            }
        }

        public void LaunchAlarm()
        {
            var frm = new frmShowAlarm(ColorID, PositionID, AlarmText, AlarmID, passAlarmDate, RecurType, RecurEvery, WarnDays);
            frm.Show();
        }

        #region Open form/close form handlers
        public void AlarmServer_Load(object sender, EventArgs e)
        {
            GetAlarms();
            // Runs after GetAlarms has opened every due note. The notes stay open as forms of
            // their own.
            this.Close();
        }
        #endregion
    }
}
