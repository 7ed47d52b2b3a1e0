// Drives a part's main form as a user would: private members by reflection, the message loop by
// DoEvents, the form's own modal messages answered from a timer; the stand-ins' logs; and plain SQL
// on the tests' database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Tests
{
    static partial class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)Field(o.GetType(), name).GetValue(o);

        /// <summary>Runs the method with as many parameters as args; an exception it throws is thrown as it is.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            try { return Array.Find(o.GetType().GetMethods(All), m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>The field of that name on the type or on one of its base types.</summary>
        public static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All);
                if (field != null) return field;
            }
            throw new MissingFieldException(type.Name, name);
        }

        /// <summary>
        /// Presses the button of a handler named like "BtnNext_Click" (btnNext, else the button whose
        /// Click runs it) as a user does, which needs it shown and enabled.
        /// </summary>
        public static void Click(object o, string handler)
        {
            string name = handler.EndsWith("_Click") ? handler.Substring(0, handler.Length - 6) : null;
            FieldInfo[] buttons = o.GetType().GetFields(All).Where(f => typeof(Button).IsAssignableFrom(f.FieldType) || typeof(RadioButton).IsAssignableFrom(f.FieldType)).ToArray();
            FieldInfo field = buttons.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? buttons.FirstOrDefault(f => f.GetValue(o) is Control c && ClickHandlers(c).Any(d => d.Method.Name == handler))
                ?? throw new InvalidOperationException("no button runs " + handler);
            ButtonBase button = (ButtonBase)field.GetValue(o);
            if (!button.Visible || !button.Enabled) throw new InvalidOperationException(field.Name + " is " + (button.Visible ? "disabled" : "not shown"));
            if (button is Button b) b.PerformClick(); else ((RadioButton)button).PerformClick();
        }

        static Delegate[] ClickHandlers(Control c) =>
            ((System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", All).GetValue(c))
                [typeof(Control).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)]?.GetInvocationList() ?? new Delegate[0];

        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Runs sql with values as @p0, @p1, ...</summary>
        public static void Exec(string sql, params object[] values)
        {
            using (MySqlConnection c = new MySqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                MySqlCommand cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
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
   
        /// <summary>
        /// Answers the modal messages that form shows in its message form (FrmMessage) from a timer,
        /// as a user would: the n-th message with the n-th of buttons (e.g. "BtnMessageCancel"), any
        /// later one with OK, or Cancel where OK is hidden (one with Close only is left to the program);
        /// Mono's MessageBox windows are closed.
        /// Gives back what each said, "heading: sub-heading" (MessageBox: "MessageBox: text").
        /// </summary>
        public static List<string> Answer(Form form, params string[] buttons)
        {
            List<string> seen = new List<string>();
            int answered = 0;
            bool waiting = false;
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add("MessageBox: " + Field(box.GetType(), "msgbox_text").GetValue(box));
                    box.Close();
                }
                if (form.IsDisposed) { t.Dispose(); return; }
                Form message = Member<Form>(form, "FrmMessage");
                if (message.IsDisposed || !message.Visible) { waiting = false; return; }
                if (waiting) return;
                seen.Add(Member<Label>(form, "lblMessage").Text + ": " + Member<Label>(form, "lblSubMessage").Text);
                answered++;
                string answer = answered <= buttons.Length ? buttons[answered - 1] : "BtnMessageOK";
                Button button = Member<Button>(form, answer);
                if (!button.Visible) button = Member<Button>(form, "BtnMessageCancel");
                // A message with only Close (which quits) waits for the program to take it away.
                waiting = !button.Visible;
                button.PerformClick();
            };
            t.Start();
            return seen;
        }

        /// <summary>
        /// Kills the form's connection on the server, then pumps until the form's watchdog has shown
        /// its message and taken it away again (a message still up after 30 s is ended, so that a test
        /// fails instead of waiting). Gives back what went wrong, or null when the message showed its
        /// whole heading and the form is enabled again on a new connection.
        /// </summary>
        public static string LoseConnection(Form form, MySqlConnection connection)
        {
            int killed = connection.ServerThread;
            Form message = Member<Form>(form, "FrmMessage");
            Label heading = Member<Label>(form, "lblMessage");
            bool shown = false, stuck = false;
            message.VisibleChanged += (s, e) => shown |= message.Visible;
            Timer guard = new Timer { Interval = 30000 };
            guard.Tick += (s, e) => { guard.Stop(); stuck = message.Visible; message.DialogResult = DialogResult.Abort; };
            guard.Start();
            Exec("KILL " + killed);
            for (DateTime end = DateTime.Now.AddSeconds(35); DateTime.Now < end && !(shown && !message.Visible);) Pump(100);
            guard.Dispose();
            if (!shown || stuck) return stuck ? "the message stayed up" : "no message";
            if (heading.Width < heading.PreferredWidth) return "the heading is cut off: " + heading.Width + " < " + heading.PreferredWidth;
            if (connection.State != System.Data.ConnectionState.Open || connection.ServerThread == killed) return "not connected again";
            return Enabled(form) ? null : "the form is disabled";
        }

        /// <summary>Whether the window takes clicks and keys: Mono disables the other windows' handles while a modal form is up.</summary>
        public static bool Enabled(Control c) => c.Enabled && (bool)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")
            .GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { c.Handle });

        /// <summary>The field of that name, whatever its case (the parts write FrmMessage, frmMessage, lblMessage, LblMessage...).</summary>
        static T Member<T>(object o, string name) => (T)o.GetType().GetFields(All).First(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)).GetValue(o);

        /// <summary>What the stand-ins recorded in file (preview.log, printer.log, drawer.log) in $POS_STUBS_DIR, else /tmp/pos-stubs.</summary>
        public static string Log(string file)
        {
            string dir = Environment.GetEnvironmentVariable("POS_STUBS_DIR");
            string path = Path.Combine(string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "pos-stubs") : dir, file);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
