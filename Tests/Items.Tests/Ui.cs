// Drives Items' main form as a user would: private members by reflection, the message loop by
// DoEvents, the form's own modal message and the report preview answered from a timer.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
        /// <summary>Clicks handler (e.g. "BtnMessageOK_Click") on the next message the form shows; gives back its heading.</summary>
        public static string[] Answer(Form form, string handler)
        {
            string[] seen = new string[1];
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                if (!Get<Form>(form, "FrmMessage").Visible) return;
                t.Stop();
                seen[0] = Get<Label>(form, "lblMessage").Text + " | " + Get<Label>(form, "lblSubMessage").Text;
                Call(form, handler, null, EventArgs.Empty);
            };
            t.Start();
            return seen;
        }

        /// <summary>Answers Cancel to a message nobody expected (shown for over a second), so a broken job fails its test instead of hanging the run.</summary>
        public static void Guard(Form form)
        {
            int seen = 0;
            Timer t = new Timer { Interval = 500 };
            t.Tick += (s, e) =>
            {
                if (form.IsDisposed) { t.Stop(); return; }
                if (!Get<Form>(form, "FrmMessage").Visible) { seen = 0; return; }
                if (++seen < 3) return;
                Console.WriteLine("Unexpected message: " + Get<Label>(form, "lblMessage").Text + " | " + Get<Label>(form, "lblSubMessage").Text);
                Call(form, "BtnMessageCancel_Click", null, EventArgs.Empty);
            };
            t.Start();
        }
    }
}
