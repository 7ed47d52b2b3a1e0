// Drives Sales' main form as a user would: private members by reflection, the message loop by
// DoEvents, and the form's own modal messages answered (and recorded) from a timer.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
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
    }
}
