// Drives Purchases' main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal messages answered from a timer.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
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
    }
}
