// Drives a part's main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal message answered from a timer.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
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
    }
}
