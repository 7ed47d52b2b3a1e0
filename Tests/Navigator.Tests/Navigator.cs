extern alias Nav;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts Navigator.exe's MainForm as Main does, from the folder the tests run in, with the
    /// Configuration.xml that the first-time setup wrote.
    /// </summary>
    static class Navigator
    {
        public static string Here => AppDomain.CurrentDomain.BaseDirectory;
        public static string StandIns => Path.Combine(Here, "stand-ins");

        /// <summary>What a stand-in recorded in its log (empty if nothing).</summary>
        public static string Log(string file) => File.Exists(Path.Combine(StandIns, file)) ? File.ReadAllText(Path.Combine(StandIns, file)) : string.Empty;

        public static void Sta(Action action) => TestDb.Ui(action);

        public static Nav::Navigator.MainForm Start(out List<string> messages)
        {
            TestDb.EnsureSetup();
            // The report and device stand-ins record what they were given, and open no window
            // (process-wide settings, put back in Close for the parts tested after these).
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", "1");
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", StandIns);
            Directory.CreateDirectory(StandIns);
            // The single-user company the setup made (other parts' tests switch it for a while).
            Execute("UPDATE companies SET IsMultiUser = 0 WHERE ID = 1");
            File.Copy(Path.Combine(TestDb.InstallDir, "Configuration.xml"), Path.Combine(Here, "Configuration.xml"), true);
            Directory.CreateDirectory(Path.Combine(Here, "Programs"));
            Nav::Navigator.MainForm form = new Nav::Navigator.MainForm();
            messages = TestDb.AnswerMessages(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", null);
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", null);
            form.Hide();
            form.Dispose();
            foreach (string file in new[] { "Configuration.xml", "Session.xml" })
                if (File.Exists(Path.Combine(Here, file))) File.Delete(Path.Combine(Here, file));
        }

        /// <summary>MD5 as 32 lower-case hex digits, the form the users table keeps passwords in.</summary>
        public static string Md5(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(System.Linq.Enumerable.Select(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)), b => b.ToString("x2")));
        }

        public static string Page(Form form) => Ui.Get<TabControl>(form, "tabMain").SelectedTab.Name;

        public static object Scalar(string sql)
        {
            using (MySqlConnection cnn = new MySqlConnection(TestDb.ConnectionString))
            {
                cnn.Open();
                return new MySqlCommand(sql, cnn).ExecuteScalar();
            }
        }

        public static void Execute(string sql, params object[] values)
        {
            using (MySqlConnection cnn = new MySqlConnection(TestDb.ConnectionString))
            {
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, cnn);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }
    }

    static class Wait
    {
        /// <summary>Pumps the form's messages until the condition holds (at most 60 s).</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }
    }
}
