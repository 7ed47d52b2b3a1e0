extern alias Nav;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts Navigator.exe's MainForm as Main does, from the folder the tests run in, with the
    /// Configuration.xml that the first-time setup wrote, and presses its buttons.
    /// </summary>
    static class Navigator
    {
        public static string Here => AppDomain.CurrentDomain.BaseDirectory;

        public static void Sta(Action action) => TestDb.Ui(action);

        /// <summary>Its messages are answered with answers first (Ui.Answer), then OK.</summary>
        public static Nav::Navigator.MainForm Start(out List<string> messages, params string[] answers)
        {
            TestDb.EnsureSetup();
            // The report and device stand-ins record what they were given, and open no window;
            // a control touched from another thread throws (process-wide settings, put back in
            // Close for the parts tested after these).
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", "1");
            Control.CheckForIllegalCrossThreadCalls = true;
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", Path.Combine(Here, "stand-ins"));
            Directory.CreateDirectory(Path.Combine(Here, "stand-ins"));
            // The single-user company the setup made (other parts' tests switch it for a while).
            Ui.Exec("UPDATE companies SET IsMultiUser = 0 WHERE ID = 1");
            File.Copy(Path.Combine(TestDb.InstallDir, "Configuration.xml"), Path.Combine(Here, "Configuration.xml"), true);
            Directory.CreateDirectory(Path.Combine(Here, "Programs"));
            Nav::Navigator.MainForm form = new Nav::Navigator.MainForm();
            messages = Ui.Answer(form, answers);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", null);
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", null);
            Control.CheckForIllegalCrossThreadCalls = false;
            form.Hide();
            form.Dispose();
            // The connection monitor is no component of the form: it ends with the process, here with the test.
            Ui.Get<System.Windows.Forms.Timer>(form, "tConnectionStatus").Dispose();
            foreach (string file in new[] { "Configuration.xml", "Session.xml" })
                if (File.Exists(Path.Combine(Here, file))) File.Delete(Path.Combine(Here, file));
        }

        /// <summary>MD5 as 32 lower-case hex digits, the form the users table keeps passwords in.</summary>
        public static string Md5(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        public static string Page(Form form) => Ui.Get<TabControl>(form, "tabMain").SelectedTab.Name;

        public static void Press(Button button)
        {
            button.PerformClick();
            Application.DoEvents();
        }

        public static void Press(Form form, string button) => Press(Ui.Get<Button>(form, button));

        /// <summary>Presses a nav bar button (btnTools, btnConfigure) and the entry of its drop-down menu whose caption starts with entry.</summary>
        public static void Menu(Form form, string button, string entry)
        {
            Press(form, button);
            Press(Ui.Get<FlowLayoutPanel>(form, "FlpDropDownMenu").Controls.OfType<Button>().First(b => b.Text.Trim().StartsWith(entry)));
        }

        /// <summary>
        /// Answers Mono's file and folder dialogs from a timer as a user fills them in: the file
        /// dialog with path typed as the file name and Open; the folder dialog with path opened
        /// folder by folder under My Computer and OK. Dispose the timer after. Each is answered a
        /// second after it shows: Mono's file dialog deadlocks when closed while it still draws the
        /// folder's pictures.
        /// </summary>
        public static System.Windows.Forms.Timer Dialogs(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null || ++ticks % 10 != 0) return;
                TreeView tree = dialog.Controls.OfType<TreeView>().FirstOrDefault();
                if (tree == null)
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return;
                }
                string[] folders = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                Func<TreeNode, string, TreeNode> open = (node, text) => { node.Expand(); return node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text); };
                TreeNode computer = open(tree.Nodes[0], "My Computer");
                computer.Expand();
                // The disk that holds the first folder of the path.
                TreeNode folder = computer.Nodes.Cast<TreeNode>().First(disk => open(disk, folders[0]) != null);
                foreach (string name in folders) folder = open(folder, name);
                tree.SelectedNode = folder;
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Conf. > Companies, the company picked, and one of its option buttons (btnConfCompany_...).</summary>
        public static void Configure(Form form, int companyID, string button)
        {
            Menu(form, "btnConfigure", "Companies");
            Ui.Get<ListView>(form, "lvCompanies").Items.Cast<ListViewItem>().First(c => c.Text == companyID.ToString()).Selected = true;
            Press(form, "btnEdit");
            Press(form, button);
        }
    }

    static class Wait
    {
        /// <summary>Pumps the form's messages until the condition holds (at most seconds).</summary>
        public static bool Until(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }
    }
}
