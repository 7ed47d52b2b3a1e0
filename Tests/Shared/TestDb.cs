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

        /// <summary>
        /// Another station saving an item at this moment: it takes the company's next ProductID as
        /// the programs do, inserts an inactive item of this code and commits a second later.
        /// Returns the number it took.
        /// </summary>
        public static int HoldNextProductID(int companyID, string code)
        {
            MySqlConnection station = new MySqlConnection(ConnectionString);
            station.Open();
            MySqlTransaction save = station.BeginTransaction();
            int id = Convert.ToInt32(new MySqlCommand("SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = " + companyID + " FOR UPDATE", station, save).ExecuteScalar());
            MySqlCommand insert = new MySqlCommand("INSERT INTO products SET CompanyID = @c, ProductID = @id, ProductCode = @code, `Status` = 'InActive'", station, save);
            insert.Parameters.AddWithValue("@c", companyID);
            insert.Parameters.AddWithValue("@id", id);
            insert.Parameters.AddWithValue("@code", code);
            insert.ExecuteNonQuery();
            System.Threading.Tasks.Task.Delay(1000).ContinueWith(t => { save.Commit(); station.Dispose(); });
            return id;
        }

        /// <summary>testrun/, the folder above every test project's output folder.</summary>
        public static string InstallDir =>
            Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).FullName;

        private static readonly object setupLock = new object();
        private static bool setUp;

        /// <summary>
        /// Once per test run: if the database lacks the schema, the company or the licence, runs the
        /// Navigator's first-time setup (Online, 127.0.0.1:3306, pos/pos, the database; company,
        /// options, the default user Manager, and FinalizeFirstTimeConfiguration with its 30-day
        /// trial); if it has them but testrun/ lacks the files, the same setup connects and picks the
        /// company. Then testrun/ holds Configuration.xml and Session.xml (see RunNavigator).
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
            List<string> messages = Answer(form);
            try
            {
                form.Show();
                Application.DoEvents();
                Next(form);                                                    // welcome
                Get<RadioButton>(form, "optDatabaseOnline").PerformClick();
                Next(form);                                                    // server type
                Get<TextBox>(form, "txtLoginIP").Text = Server;
                Get<TextBox>(form, "txtLoginPort").Text = Port;
                Get<TextBox>(form, "txtLoginUserName").Text = User;
                Get<TextBox>(form, "txtLoginPassword").Text = Password;
                Get<TextBox>(form, "txtLoginDatabaseName").Text = Database;
                Next(form);                                                    // connect, schema
                string page = Get<TabControl>(form, "tabMain").SelectedTab.Name;
                if (firstTimeSetup && page == "pConfCompanyInfo")
                {
                    Get<TextBox>(form, "txtCompanyName").Text = CompanyName;
                    foreach (string step in new[] { "company", "sales", "purchases", "items", "general", "users" })
                        Next(form);                                            // the last one finalizes
                }
                else if (!firstTimeSetup && page == "pCompanies")
                {
                    // A database that holds companies: the user picks one.
                    Get<ListView>(form, "lvCompanies").Items.Cast<ListViewItem>().First(c => c.Text == CompanyID.ToString()).Selected = true;
                    Next(form);
                }
                else throw new Exception("setup reached " + page + ": " + string.Join(" / ", messages));
                if (messages.Count > 0) throw new Exception(string.Join(" / ", messages));
                WriteConfiguration(form, Path.Combine(here, "Configuration.xml"));
                // Session.xml through the Navigator's own writer, with the connection it made.
                Call(form, "SaveSessionToXML", Get<string>(form, "serverName"), Get<string>(form, "portName"), Get<string>(form, "databaseName"),
                    Get<string>(form, "userName"), Get<string>(form, "passWord"), Get<int>(form, "currentCompanyID").ToString(), Get<string>(form, "currentCompanyName"), Get<object>(form, "scheme").ToString());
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

        private static void Next(Form form)
        {
            Get<Button>(form, "btnNext").PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The Navigator writes Configuration.xml (SaveConfToXML) only when IsServer() holds, that is
        /// when the command line is Navigator.exe's own path; in the test runner it is a workstation.
        /// So the same elements are written here, with the values the form holds and its own methods
        /// give (GetCurrentIP, GetComputerName, its folder).
        /// </summary>
        private static void WriteConfiguration(Form form, string path)
        {
            using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(path, null))
            {
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Configuration");
                writer.WriteStartElement("connection_info");
                writer.WriteElementString("ip", Get<string>(form, "serverName"));
                writer.WriteElementString("user_name", Get<string>(form, "userName"));
                writer.WriteElementString("database_name", Get<string>(form, "databaseName"));
                writer.WriteElementString("port_name", Get<string>(form, "portName"));
                writer.WriteElementString("password", Nav::Program.EncryptDecrypt.Encrypt(Get<string>(form, "passWord")));
                writer.WriteEndElement();
                writer.WriteStartElement("server_info");
                writer.WriteElementString("ip_address", (string)Call(form, "GetCurrentIP"));
                writer.WriteElementString("server_name", (string)Call(form, "GetComputerName"));
                writer.WriteElementString("application_path", AppDomain.CurrentDomain.BaseDirectory);
                writer.WriteElementString("dbType", Get<object>(form, "databaseType").ToString().ToLower());
                writer.WriteElementString("is_portable", Get<CheckBox>(form, "chkIsPortableDatabase").Checked.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("general_info");
                writer.WriteElementString("lastCompanyID", Get<int>(form, "currentCompanyID").ToString());
                writer.WriteElementString("lastCompanyName", Get<string>(form, "currentCompanyName"));
                writer.WriteElementString("scheme", Get<object>(form, "scheme").ToString());
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }
}
