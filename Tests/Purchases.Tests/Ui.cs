// Drives Purchases' main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal messages answered from a timer.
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

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

        /// <summary>Calls a handler that takes (sender, EventArgs).</summary>
        public static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);

        public static void Pump(int ms = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Answers every message the form shows with OK (or with the next of answers) and keeps the headings.</summary>
        public static List<string> Answer(Form form, params string[] answers)
        {
            List<string> seen = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                if (form.IsDisposed) { t.Stop(); return; }
                if (!Get<Form>(form, "frmMessage").Visible) return;
                seen.Add(Get<Label>(form, "lblMessage").Text);
                string handler = seen.Count <= answers.Length ? answers[seen.Count - 1] : "BtnMessageOK_Click";
                Call(form, handler, null, EventArgs.Empty);
            };
            t.Start();
            return seen;
        }

        /// <summary>Closes the report stand-in's preview when it opens and gives back the row counts of its data grids.</summary>
        public static Dictionary<string, int> ClosePreview()
        {
            Dictionary<string, int> rows = new Dictionary<string, int>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name == "ReportPreviewForm")
                    {
                        t.Stop();
                        Collect(open, rows);
                        open.Close();
                        return;
                    }
            };
            t.Start();
            return rows;
        }

        static void Collect(Control parent, Dictionary<string, int> rows)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView g) rows[g.Name] = g.RowCount;
                Collect(c, rows);
            }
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
