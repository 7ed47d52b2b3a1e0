// Drives Sales' main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal messages answered (and recorded) from a timer.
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

        public static object Call(object o, string name, params object[] args) =>
            Array.Find(o.GetType().GetMethods(All), m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        public static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);

        public static void Pump(int ms = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Headings of the messages the form showed; each is answered with its OK button.</summary>
        public static List<string> Messages = new List<string>();

        public static void WatchMessages(Form form)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form msg = Get<Form>(form, "FrmMessage");
                if (msg.IsDisposed || !msg.Visible) return;
                Messages.Add(Get<Label>(form, "LblMessage").Text + " | " + Get<Label>(form, "LblSubMessage").Text);
                Click(form, "BtnMessageOK_Click");
            };
            t.Start();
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
