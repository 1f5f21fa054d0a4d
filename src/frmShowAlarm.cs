/*
 * Shows one due alarm as a borderless sticky note. The constructor sets its colour, screen slot,
 * text, link layout and info tooltip, and a timer then fades it in from zero opacity. The user can
 * drag it by the form or by its text, and the three links reschedule or delete it, edit it through
 * frmMain, or snooze it by closing. When a note closes, the application thread ends if only this
 * note and perhaps frmMain remain, unless the note closed to open the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace PersonalAlarms
{
    public partial class frmShowAlarm : Form
    {

        string mode;
        string AlarmID;
        int ColorID;
        int PositionID;
        float Step = 0.1f;

        public string tipAlarmDate;
        public string tipRecurType;
        public string tipRecurEvery;
        public string tipWarnDays;

        public frmShowAlarm()
        {
            InitializeComponent();
        }

        public frmShowAlarm(int passColorID, int passPositionID, string passAlarmText, string passAlarmID, string passAlarmDate, string passRecurType, string passRecurEvery, string passWarnDays)
        {
            // Takes the first ten characters of the date string as the date. A string shorter than
            // that throws here. An alarm dated before today gets its original date prefixed to the
            // text.
            tipAlarmDate = passAlarmDate.Substring(0, 10);
            if (Convert.ToDateTime(tipAlarmDate) < DateTime.Today)
            {
                passAlarmText = "Snoozed: " + tipAlarmDate + " - " + passAlarmText;
            }

            tipRecurType = passRecurType;
            tipRecurEvery = passRecurEvery;
            tipWarnDays = passWarnDays;

            // InitializeComponent has to run before the steps below, because they use the
            // designer's controls and this.Height.
            InitializeComponent();
            ColorID = passColorID;
            SetColorCombo();
            PositionID = passPositionID;
            SetPosition();
            AlarmText.Text = passAlarmText;
            // Recur type "0" marks a one-off alarm. The first link then reads Delete Alarm, and
            // the links are shifted slightly to fit the longer text.
            if (tipRecurType == "0")
            {
                AcceptReschedule.Text = "Delete Alarm";
                AcceptReschedule.Location = new Point(18, 86);
                SnoozeLink.Location = new Point(123, 86);
                EditLink.Location = new Point(204, 86);
            }
            else
            {
                AcceptReschedule.Text = "Reschedule";
                AcceptReschedule.Location = new Point(19, 86);
                SnoozeLink.Location = new Point(123, 86);
                EditLink.Location = new Point(206, 86);
            }
            AlarmID = passAlarmID;
            BackgroundWorker newThread = new BackgroundWorker();
            newThread.RunWorkerAsync();
            SetToolTip();
           
            
        }

        /// <summary>
        /// Builds the hover text on the info icon from the alarm ID, date, recurrence and warning
        /// days. Types "1" to "3" map to weeks, months and years, and a recur-every value of one
        /// or less gives the singular wording.
        /// </summary>
        private void SetToolTip()
        {
            string strDate;
            string strRecurs;
            string strWarning;
        
            // Convert.ToInt32 below throws if the recur-every text is not a number. A type other
            // than "1" to "3" leaves only "Recurs every ".
            strDate = "Date: " + tipAlarmDate + "\n";

            if (tipRecurType == "0")
            {
                strRecurs = "Not recurring\n";
            }
            else
            {
                strRecurs = "Recurs every ";

                if (Convert.ToInt32(tipRecurEvery) > 1)
                {
                    switch (tipRecurType)
                    {
                        case "1":
                            strRecurs += tipRecurEvery + " weeks on this day\n"; break;
                        case "2":
                            strRecurs += tipRecurEvery + " months on this date\n"; break;
                        case "3":
                            strRecurs += tipRecurEvery + " years on this date\n"; break;
                    }
                }
                else
                {
                    switch (tipRecurType)
                    {
                        case "1":
                            strRecurs += " week on this day\n"; break;
                        case "2":
                            strRecurs += " month on this date\n"; break;
                        case "3":
                            strRecurs += " year on this date\n"; break;
                    }
                }
            }


            // Warning days are compared as text, so only the exact strings "0" and "1" get the
            // special wording.
            if (tipWarnDays == "0")
            {
                strWarning = "Show alarm on this date\n";
            }
            else if (tipWarnDays == "1")
            {
                strWarning = "Show alarm " + tipWarnDays + " day in advance\n";
            }
            else
            {
                strWarning = "Show alarm " + tipWarnDays + " days in advance\n";
            }

            string outString = "Alarm ID: " + AlarmID + "\n\n" + strDate + strRecurs + strWarning;

            this.toolTip1.BackColor = Color.White;
            this.toolTip1.ShowAlways = true;
            // With a delay of zero the tip appears at once, and it stays up for 20 seconds.
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.SetToolTip(pictureBox1, outString);

        }

        private void SetColorCombo()
        {
            // Wraps 5 back to 1. A value below 1 matches no case and keeps the designer colours.
            // The text box gets the same colour so it blends into the note.
            if (ColorID > 4) ColorID = 1;
            switch (ColorID)
            {
                case 1:
                    this.BackColor = Color.FromArgb(250, 250, 182);
                    AlarmText.BackColor = Color.FromArgb(250, 250, 182); break;
                case 2:
                    this.BackColor = Color.FromArgb(180, 228, 242);
                    AlarmText.BackColor = Color.FromArgb(180, 228, 242); break;
                case 3:
                    this.BackColor = Color.FromArgb(227, 237, 185);
                    AlarmText.BackColor = Color.FromArgb(227, 237, 185); break;
                case 4:
                    this.BackColor = Color.FromArgb(253, 235, 239);
                    AlarmText.BackColor = Color.FromArgb(253, 235, 239); break;
            }
        }

        private void SetPosition()
        {
            int ScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // Stacks notes upward from the bottom right corner. Example: working height 1040 and
            // note height 106 give slot 1 at 1040-3-106 = 931 and slot 2 at 825. The note's right
            // edge sits 1 pixel from the screen edge.
            int newHeight = ScreenHeight - 3 - this.Height * PositionID;
            int newWidth = ScreenWidth - 1 - this.Width;     

            //If greater than window height then move to left
            if (newHeight < 0)
            {
              int remainder;
              int quotient;
              // DivRem returns the quotient, so formspercolumn is the number of notes that fit in
              // one column. Example: 1040 / 106 = 9.
              quotient = Math.DivRem(ScreenHeight, this.Height, out remainder);
              int formspercolumn = quotient;
              // Finds the column for this note. With 9 per column, PositionID 10 gives quotient 1
              // and remainder 1, so column becomes 2 and the note goes in the second column from
              // the right.
              quotient = Math.DivRem(PositionID, formspercolumn, out remainder);
              int column = quotient;
              if (remainder > 0) column = column +1;
                // Example: a screen 1920 wide, notes 278 wide, column 2 gives 1920-2-556 = 1362.
                // Subtracting column leaves a 1 pixel gap per column.
                newWidth = ScreenWidth - column - (this.Width * column);
              // Overwrites the field with the slot within its column. PositionID 10 becomes 1, the
              // bottom slot. PositionID 18 gives quotient 2 and remainder 0, so column 2, and 0 is
              // turned into 9, the top slot.
              PositionID = PositionID - (formspercolumn * quotient);
              if (PositionID == 0) PositionID=formspercolumn;
              newHeight = ScreenHeight - this.Height * PositionID - 3;
                if (ScreenHeight - newHeight - this.Height < 0)
                {
                    MessageBox.Show("oh shit. " + ColorID + " " + PositionID + " " + newWidth + " " + newHeight);
                }
            }

            Location = new Point(newWidth, newHeight);

        }

        #region Fade handlers
        public void ShowFormSlowly()
        {

            // The designer already enables this timer, so the fade starts without this call.
            timer1.Enabled = true;
            timer1.Start();
        }

        public void FormMove()
        {
            InitializeComponent();
        }
        #endregion

        private bool dragging = false;
        private Point pointClicked;

        private void ShowAlarm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                // Stores the grab point so that moving keeps it under the cursor and the note does
                // not jump to the cursor.
                pointClicked = new Point(e.X, e.Y);
            }
            else
            {
                dragging = false;
            }
        }

        private void ShowAlarm_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Point pointMoveTo;

                pointMoveTo = this.PointToScreen(new Point(e.X, e.Y));

                // Offsetting the screen point by the grab point gives the form's new top-left
                // corner.
                pointMoveTo.Offset(-pointClicked.X, -pointClicked.Y);

                this.Location = pointMoveTo;
            }
        }

        private void ShowAlarm_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void AlarmText_Click(object sender, EventArgs e)
        {
            // Clicking or entering the read-only text moves focus to the link, so the text box
            // does not keep it.
            AcceptReschedule.Focus();
        }

        private void AlarmText_MouseClick(object sender, MouseEventArgs e)
        {
            AcceptReschedule.Focus();
        }

        public void AcceptReschedule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
      
            // The main form reschedules as it is created and is closed again before this note
            // closes, so neither the edit check nor the closing check counts it.
            mode = "reschedulealarm";
            var frm = new frmMain(mode, AlarmID);
            frm.Show();
            frm.WindowState = FormWindowState.Normal;
            frm.Close();

            this.Close();
        }

       private void timer1_Tick(object sender, System.EventArgs e)
        {
            
            // Each 20 ms tick adds 0.1 to the opacity, so the note goes from transparent to opaque
            // in about ten ticks, after which the timer stops.
            if (this.Opacity != 1.0)
            {
                this.Opacity += Step;
            }
            else
            {
                timer1.Stop();
                timer1.Enabled = false;
            }
        }

       private void newThread_DoWork(object sender, DoWorkEventArgs e)
       {
           ShowFormSlowly();
       }

       public void frmShowAlarm_FormClosing(object sender, FormClosingEventArgs e)
       {
           // When mode is "editalarm", the note is closing to open frmMain, so the exit check
           // below is skipped and the editor keeps running.
           if (mode != "editalarm")
           {
               int passCount;
               passCount = 0;
               // This closing note is still counted in OpenForms. Two forms, one of them frmMain,
               // or this note alone, ends the thread.
               if (Application.OpenForms.Count <= 2)
               {
                   foreach (Form frm in Application.OpenForms)
                   {
                       if (frm.Name == "frmMain")
                       {
                           passCount = 1;
                       }
                   }
                   // ExitThread closes the forms without raising FormClosing again: under Mono,
                   // Application.Exit raises it on this closing note too, which calls Exit again.
                   if (passCount == 1)
                   {
                       Application.ExitThread();
                   }
                   else if (Application.OpenForms.Count == 1)
                   {
                       Application.ExitThread();
                   }
               }
           }
           
       }

        public void EditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int passCount;
            passCount = 0;
            // The editor opens only when at most one frmMain is already open.
            foreach (Form frm in Application.OpenForms)
           {
               if (frm is frmMain)
               {
                   passCount = passCount+1;
               }

           }
            if (passCount > 1)
            {
                MessageBox.Show("Only one instance of the edit form can be open at a time.", "Personal Alarms");
            }
            else
            {
            // Setting mode before Close makes the closing handler skip its exit check.
            mode = "editalarm";
            var frm = new frmMain(mode, AlarmID);
            frm.Show();
            frm.WindowState = FormWindowState.Normal;

            this.Close();
            }
        }

        private void SnoozeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nothing in the database changes, so the alarm is shown again the next time the alarm
            // server reads the due alarms.
            this.Close();
        }


        
    }
}
