// Drives a part's main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal message answered from a timer.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Clicks handler (e.g. "BtnMessageOK_Click") on the next count messages the form shows; gives back their headings.</summary>
        public static List<string> Answer(Form form, string handler, int count = 1)
        {
            List<string> seen = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                if (!Get<Form>(form, "FrmMessage").Visible) return;
                seen.Add(Get<Label>(form, "lblMessage").Text);
                if (seen.Count == count) t.Stop();
                Call(form, handler, null, EventArgs.Empty);
            };
            t.Start();
            return seen;
        }

        public static void Exec(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
