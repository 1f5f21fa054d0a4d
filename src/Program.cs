using System;
using System.Windows.Forms;

namespace PersonalAlarms
{
	static class Program
	{
		/// <summary>
		/// Starts the program as "PersonalAlarms.exe [mode] [alarm id]"; with no mode it shows
		/// the list of alarms ("read").
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string mode = args.Length > 0 ? args[0] : "read";
			string alarmID = args.Length > 1 ? args[1] : "";
			Application.Run(new frmMain(mode, alarmID));
		}
	}
}
