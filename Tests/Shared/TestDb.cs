// The database and install folder that every part's tests share: MariaDB on 127.0.0.1 with the
// user that .ci/run creates, and testrun/ as the install folder that the parts find by walking up.
// EnsureSetup() prepares them once per test run through the Navigator's own first-time setup.
extern alias Nav;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using static Tests.Ui;

namespace Tests
{
    public static class TestDb
    {
        public const string Server = "127.0.0.1";
        public const string Port = "3306";
        public const string User = "pos";
        public const string Password = "pos";
        /// <summary>$POS_TEST_DB, else pos_test: a database of its own for a second checkout tested beside this one.</summary>
        public static readonly string Database = Environment.GetEnvironmentVariable("POS_TEST_DB") ?? "pos_test";

        /// <summary>The company, and its user, that the first-time setup makes.</summary>
        public const int CompanyID = 1;
        public const string CompanyName = "Test Company";
        public const string UserName = "Manager";

        public static string ConnectionString =>
            $"server={Server};port={Port};user id={User};password={Password};database={Database};SslMode=none;AllowPublicKeyRetrieval=true";

        /// <summary>testrun/, the folder above every test project's output folder.</summary>
        public static string InstallDir =>
            Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).FullName;

        private static readonly object setupLock = new object();
        private static bool setUp;

        /// <summary>
        /// Once per test run: if pos_test lacks the schema, the company or the licence, runs the
        /// Navigator's first-time setup (Online, 127.0.0.1:3306, pos/pos, pos_test; company, options,
        /// the default user Manager, and FinalizeFirstTimeConfiguration with its 30-day trial).
        /// Then makes sure testrun/ holds the Configuration.xml and Session.xml the Navigator writes.
        /// </summary>
        public static void EnsureSetup()
        {
            lock (setupLock)
            {
                if (setUp) return;
                // xunit gives the test domain a base folder without the closing separator; the
                // programs add file names straight to BaseDirectory, as they do when run as an exe.
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (!baseDirectory.EndsWith("/") && !baseDirectory.EndsWith("\\"))
                {
                    PropertyInfo setupNoCopy = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic);
                    AppDomainSetup setup = setupNoCopy != null ? (AppDomainSetup)setupNoCopy.GetValue(AppDomain.CurrentDomain) : AppDomain.CurrentDomain.SetupInformation;
                    setup.ApplicationBase = baseDirectory + Path.DirectorySeparatorChar;
                }
                try { Ui(Setup); }
                catch (Exception ex) { throw new Exception("TestDb.EnsureSetup failed: " + ex.Message, ex); }
                setUp = true;
            }
        }

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static Thread uiThread;

        /// <summary>
        /// Runs the action on the one STA thread that every form of the test run lives on, with the
        /// Windows Forms synchronization context that Application.Run would install (Mono binds
        /// that context to the first thread that uses it, so background workers report back only
        /// if all forms share this thread). Exceptions are rethrown to the caller.
        /// </summary>
        public static void Ui(Action action)
        {
            lock (uiWork)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        try { SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); }
                        catch (Exception) { } // no display: each action then reports its own error
                        foreach (Action work in uiWork.GetConsumingEnumerable()) work();
                    });
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.IsBackground = true;
                    uiThread.Start();
                }
            }
            if (Thread.CurrentThread == uiThread) { action(); return; }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        private static void Setup()
        {
            using (MySqlConnection server = new MySqlConnection($"server={Server};port={Port};user id={User};password={Password};SslMode=none;AllowPublicKeyRetrieval=true"))
            {
                server.Open();
                // A named lock keeps test processes that start together from setting up twice.
                new MySqlCommand("SELECT GET_LOCK('pos_test_setup', 600)", server).ExecuteScalar();
                try
                {
                    bool dbReady = IsDatabaseSetUp(server);
                    if (dbReady && PointsAtTestDb("Configuration.xml") && PointsAtTestDb("Session.xml"))
                        return;
                    // The user's online server holds an empty database before the first setup.
                    if (!dbReady) new MySqlCommand($"DROP DATABASE IF EXISTS `{Database}`", server).ExecuteNonQuery();
                    new MySqlCommand($"CREATE DATABASE IF NOT EXISTS `{Database}`", server).ExecuteNonQuery();
                    RunNavigator(!dbReady);
                }
                finally
                {
                    new MySqlCommand("SELECT RELEASE_LOCK('pos_test_setup')", server).ExecuteScalar();
                }
            }
        }

        private static bool PointsAtTestDb(string file)
        {
            string path = Path.Combine(InstallDir, file);
            return File.Exists(path) && File.ReadAllText(path).Contains("<database_name>" + Database + "</database_name>");
        }

        private static bool IsDatabaseSetUp(MySqlConnection server)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = @db AND table_name IN ('companies', 'license', 'users')", server);
            cmd.Parameters.AddWithValue("@db", Database);
            if (Convert.ToInt32(cmd.ExecuteScalar()) < 3) return false;
            cmd.CommandText = $"SELECT (SELECT COUNT(*) FROM `{Database}`.companies) > 0 AND (SELECT COUNT(*) FROM `{Database}`.license) > 0";
            return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
        }

        private static void RunNavigator(bool firstTimeSetup)
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            // Without Configuration.xml beside it the Navigator starts its first-time setup.
            foreach (string file in new[] { "Configuration.xml", "Session.xml" })
                if (File.Exists(Path.Combine(here, file))) File.Delete(Path.Combine(here, file));

            // The install folder always holds Programs/, which the users page lists.
            Directory.CreateDirectory(Path.Combine(here, "Programs"));
            Nav::Navigator.MainForm form = new Nav::Navigator.MainForm();
            List<string> messages = AnswerMessages(form);
            try
            {
                form.Show();
                Application.DoEvents();
                if (firstTimeSetup)
                {
                    Click(form, "btnNext");                                    // welcome
                    Get<RadioButton>(form, "optDatabaseOnline").Checked = true;
                    Click(form, "btnNext");                                    // server type
                    Get<TextBox>(form, "txtLoginIP").Text = Server;
                    Get<TextBox>(form, "txtLoginPort").Text = Port;
                    Get<TextBox>(form, "txtLoginUserName").Text = User;
                    Get<TextBox>(form, "txtLoginPassword").Text = Password;
                    Get<TextBox>(form, "txtLoginDatabaseName").Text = Database;
                    Click(form, "btnNext");                                    // connect, schema
                    if (Get<TabControl>(form, "tabMain").SelectedTab.Name != "pConfCompanyInfo")
                        throw new Exception("setup did not reach the company page: " + string.Join(" / ", messages));
                    Get<TextBox>(form, "txtCompanyName").Text = CompanyName;
                    foreach (string page in new[] { "company", "sales", "purchases", "items", "general", "users" })
                        Click(form, "btnNext");                                // the last one finalizes
                    if (messages.Count > 0) throw new Exception(string.Join(" / ", messages));
                }
                else
                {
                    // The database is ready: the Navigator's own values for the files.
                    Set(form, "serverName", Server);
                    Set(form, "portName", Port);
                    Set(form, "userName", User);
                    Set(form, "passWord", Password);
                    Set(form, "databaseName", Database);
                    Set(form, "currentCompanyID", CompanyID);
                    Set(form, "currentCompanyName", CompanyName);
                }
                // Session.xml through the Navigator's own writer.
                Call(form, "SaveSessionToXML", Server, Port, Database, User, Password, CompanyID.ToString(), CompanyName, "Default");
                Call(form, "SaveConfToXML");
                if (!File.Exists(Path.Combine(here, "Configuration.xml")))
                    WriteConfiguration(Path.Combine(here, "Configuration.xml"));
                foreach (string file in new[] { "Configuration.xml", "Session.xml" })
                {
                    if (File.Exists(Path.Combine(InstallDir, file))) File.Delete(Path.Combine(InstallDir, file));
                    File.Move(Path.Combine(here, file), Path.Combine(InstallDir, file));
                }
            }
            finally
            {
                form.Hide();
                form.Dispose();
            }
        }

        /// <summary>
        /// SaveConfToXML writes only when IsServer() holds, that is when the command line is
        /// Navigator.exe's own path; under the test runner it is not, so the same elements are
        /// written here.
        /// </summary>
        private static void WriteConfiguration(string path)
        {
            using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(path, null))
            {
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Configuration");
                writer.WriteStartElement("connection_info");
                writer.WriteElementString("ip", Server);
                writer.WriteElementString("user_name", User);
                writer.WriteElementString("database_name", Database);
                writer.WriteElementString("port_name", Port);
                writer.WriteElementString("password", Nav::Program.EncryptDecrypt.Encrypt(Password));
                writer.WriteEndElement();
                writer.WriteStartElement("server_info");
                writer.WriteElementString("ip_address", Server);
                writer.WriteElementString("server_name", Environment.MachineName);
                writer.WriteElementString("application_path", InstallDir + Path.DirectorySeparatorChar);
                writer.WriteElementString("dbType", "online");
                writer.WriteElementString("is_portable", "False");
                writer.WriteEndElement();
                writer.WriteStartElement("general_info");
                writer.WriteElementString("lastCompanyID", CompanyID.ToString());
                writer.WriteElementString("lastCompanyName", CompanyName);
                writer.WriteElementString("scheme", "Default");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        #region Driving a form through its private members
        public static void Click(object target, string buttonName)
        {
            Get<Button>(target, buttonName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the Navigator's modal messages (FrmMessage) with their first visible button and
        /// collects their texts, so a test can see what the program told its user.
        /// </summary>
        public static List<string> AnswerMessages(Form navigator, string buttonToPress = null)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            bool shown = false;
            DateTime since = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                foreach (Form box in new List<Form>(Application.OpenForms.Cast<Form>()))
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add("MessageBox: " + Field(box.GetType(), "msgbox_text").GetValue(box));
                        box.Close();
                    }
                Form message = Get<Form>(navigator, "FrmMessage");
                if (message.IsDisposed || !message.Visible) { shown = false; return; }
                if (!shown) { texts.Add(Get<Label>(navigator, "LblMessage").Text + ": " + Get<Label>(navigator, "LblSubMessage").Text); since = DateTime.Now; }
                shown = true;
                if (DateTime.Now - since > TimeSpan.FromSeconds(30)) { message.Hide(); return; }
                // Close quits the application; a message with only Close waits for the program.
                foreach (string name in new[] { buttonToPress ?? "BtnMessageOK", "BtnMessageOK", "BtnMessageCancel" })
                {
                    Button button = Get<Button>(navigator, name);
                    if (button.Visible) { button.PerformClick(); break; }
                }
            };
            timer.Start();
            navigator.Disposed += (s, e) => timer.Dispose();
            return texts;
        }
        #endregion
    }
}
