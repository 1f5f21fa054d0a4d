using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PersonalAlarms.Tests
{
	/// <summary>
	/// Runs each test in a new temporary folder, holding a copy of the shipped empty database, as
	/// the working folder; reaches the forms' private members by reflection.
	/// </summary>
	public abstract class FormsTest : IDisposable
	{
		protected static readonly string Bin = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		readonly string home = Directory.GetCurrentDirectory();
		readonly string folder = Path.Combine(Path.GetTempPath(), "alarms-" + Guid.NewGuid());

		protected FormsTest()
		{
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(Bin, "personalalarms.s3db"), Path.Combine(folder, "personalalarms.s3db"));
			Directory.SetCurrentDirectory(folder);
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
				form.Dispose();
			}
			Application.DoEvents();
			Directory.SetCurrentDirectory(home);
			Directory.Delete(folder, true);
		}

		/// <summary>Creates and shows the main form as Program.Main does.</summary>
		protected static frmMain Run(string mode, string alarmID)
		{
			frmMain main = new frmMain(mode, alarmID);
			main.Show();
			return main;
		}

		protected static T Get<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, Members).GetValue(target);
		}

		protected static object Call(object target, string name, params object[] args)
		{
			return target.GetType().GetMethod(name, Members).Invoke(target, args);
		}

		protected static void Click(object form, string handler)
		{
			Call(form, handler, null, EventArgs.Empty);
		}

		protected static void Link(object note, string handler)
		{
			Call(note, handler, null, new LinkLabelLinkClickedEventArgs(null));
		}

		protected static List<frmShowAlarm> Notes()
		{
			return Application.OpenForms.OfType<frmShowAlarm>().ToList();
		}

		protected static string Day(int days)
		{
			return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
		}

		/// <summary>Stores an alarm as the program does and returns its id.</summary>
		protected static long AddAlarm(string date, string desc, int recur, int every, int warn)
		{
			using (SQLiteConnection conn = new SQLiteConnection("Data Source=personalalarms.s3db")) {
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand("insert into alarms (alarm_date,alarm_desc,alarm_recur_type,alarm_recur_every,alarm_warn_days) values (@date,@desc,@recur,@every,@warn); select last_insert_rowid()", conn);
				cmd.Parameters.AddWithValue("@date", date);
				cmd.Parameters.AddWithValue("@desc", desc);
				cmd.Parameters.AddWithValue("@recur", recur);
				cmd.Parameters.AddWithValue("@every", every);
				cmd.Parameters.AddWithValue("@warn", warn);
				return (long)cmd.ExecuteScalar();
			}
		}

		/// <summary>The result of a query, a row a string with its values joined by "|".</summary>
		protected static List<string> Query(string sql)
		{
			List<string> rows = new List<string>();
			using (SQLiteConnection conn = new SQLiteConnection("Data Source=personalalarms.s3db")) {
				conn.Open();
				SQLiteDataReader reader = new SQLiteCommand(sql, conn).ExecuteReader();
				while (reader.Read()) {
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					rows.Add(string.Join("|", values));
				}
			}
			return rows;
		}

		protected static List<string> Alarms()
		{
			return Query("select * from alarms order by alarm_id");
		}

		/// <summary>Starts PersonalAlarms.exe under Mono in this test's folder, as a user does.</summary>
		protected static Process StartProgram(string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "PersonalAlarms.exe") + "\" " + arguments);
			info.UseShellExecute = false;
			info.WorkingDirectory = Directory.GetCurrentDirectory();
			return Process.Start(info);
		}
	}
}
