/*
 * Runs the navigator's MainForm through whole start-up scenarios against the test database and
 * checks pages, form fields, shown messages and database rows. Each test body runs inside
 * Navigator.Sta. Most tests get the form and its message list from Navigator.Start and close the
 * form in a finally block. A test that changes shared state first (files beside the program, the
 * licence row, an extra user) puts it back in that finally, or leaves it for the start itself to
 * repair, so later tests begin alike. Controls, fields and pages are named as strings, so renaming
 * one in the form breaks these tests only when they run.
 */
extern alias Nav;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    // Start, reconnect, messages, connection monitor, login, programs, exit and the licence check.
    public class StartTests
    {
        [Fact]
        public void StartsOnTheProgramMenuOfTheConfiguredCompany()
        {
            Navigator.Sta(() =>
            {
                // The empty Fake.exe is written before Start so the menu is built with it. It is
                // deleted in finally so other tests' menus do not gain a Fake button.
                File.WriteAllText(Path.Combine(Navigator.Here, "Programs", "Fake.exe"), string.Empty);
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    // A plain start shows no message at all, so any prompt here means start-up
                    // took another path.
                    Assert.Empty(messages);
                    Assert.Equal("pMenu", Navigator.Page(form));
                    Assert.Equal(TestDb.CompanyID, Ui.Get<int>(form, "currentCompanyID"));
                    // One button for each Programs/*.exe.
                    Assert.Contains(Ui.Get<FlowLayoutPanel>(form, "flpMain").Controls.Cast<Control>(), c => c.Text.Trim() == "Fake");
                }
                finally { Navigator.Close(form); File.Delete(Path.Combine(Navigator.Here, "Programs", "Fake.exe")); }
            });
        }

        [Fact]
        public void AStartWithoutAVersionFileGivesAnOlderBookmarksTableItsSalesRepUserColumn()
        {
            Navigator.Sta(() =>
            {
                TestDb.EnsureSetup();
                // EnsureSetup runs first so the column exists to be dropped. With LastVersion.xml
                // gone as well, the start must add SalesRep_User back, which the count of 1 below
                // confirms.
                Ui.Exec("ALTER TABLE bookmarks DROP COLUMN SalesRep_User");
                File.Delete(Path.Combine(Navigator.Here, "LastVersion.xml"));
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Assert.Empty(messages);
                    // DATABASE() limits the lookup to the current schema, so a bookmarks table in
                    // another schema cannot satisfy the count.
                    Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'bookmarks' AND column_name = 'SalesRep_User'")));
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void SavedSettingsThatFailOpenTheReconnectScreenUntilTheyConnect()
        {
            Navigator.Sta(() =>
            {
                TestDb.EnsureSetup();
                string config = File.ReadAllText(Path.Combine(TestDb.InstallDir, "Configuration.xml"));
                // The installed Configuration.xml is copied beside the program with only the port
                // changed, from 3306 to 3399. The saved settings then point where the test expects
                // the first connect to fail.
                File.WriteAllText(Path.Combine(Navigator.Here, "Configuration.xml"), config.Replace("<port_name>3306<", "<port_name>3399<"));
                var form = new Nav::Navigator.MainForm();
                // Messages are hooked before Show so the failure reported during the first connect
                // attempt is captured.
                List<string> messages = Ui.Answer(form);
                try
                {
                    form.Show();
                    // DoEvents handles window messages queued while showing, so start-up work
                    // posted during Show has run before the asserts.
                    Application.DoEvents();
                    Assert.Contains(messages, m => m.StartsWith("Can't connect"));
                    // The login page is filled from the saved settings, so the bad port is what
                    // txtLoginPort holds.
                    Assert.Equal("3399", Ui.Get<TextBox>(form, "txtLoginPort").Text);
                    // A try that fails comes back to the details.
                    Navigator.Press(form, "btnNext");
                    Assert.Contains(messages, m => m.StartsWith("Connection error."));
                    Assert.Equal("pConnectionLogin", Navigator.Page(form));
                    // Only the port is corrected. The other fields keep the saved values, so this
                    // Next connects and moves on to pMenu.
                    Ui.Get<TextBox>(form, "txtLoginPort").Text = TestDb.Port;
                    Navigator.Press(form, "btnNext");
                    // The joined messages become the failure text, showing why the connect did not
                    // happen.
                    Assert.True(Ui.Get<bool>(form, "isConnected"), string.Join(" / ", messages));
                    Assert.Equal("pMenu", Navigator.Page(form));
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void MessagesAnsweredNoThenYesEachGiveTheirAnswerAndLeaveTheNavigatorEnabled()
        {
            Navigator.Sta(() =>
            {
                // The answers are used in order: the first message gets Cancel and the second OK,
                // so the two Change Company presses get different answers.
                var form = Navigator.Start(out List<string> messages, "BtnMessageCancel", "BtnMessageOK");
                // The drop-down menu form is checked together with the main form, to show that
                // neither was left disabled after a message was answered.
                Form menu = Ui.Get<Form>(form, "FrmDropDownMenu");
                try
                {
                    // With one company, Change Company offers to add another.
                    Navigator.Menu(form, "btnTools", "Change Company");
                    // Answered Cancel, the offer is declined and the page stays pMenu.
                    Assert.Equal("pMenu", Navigator.Page(form));
                    Assert.True(form.Enabled && menu.Enabled);
                    Navigator.Menu(form, "btnTools", "Change Company");
                    // Answered OK, the company info page opens.
                    Assert.Equal("pConfCompanyInfo", Navigator.Page(form));
                    Assert.True(form.Enabled && menu.Enabled);
                    // Each press shows the same offer, so exactly two messages start with it.
                    Assert.Equal(2, messages.Count(m => m.StartsWith("Add more companies")));
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void TheConnectionMonitorReconnectsByItselfAfterTheConnectionIsKilled()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    // The test expects null from LoseConnection on the form's own cnnMySql, and
                    // afterwards exactly one message, the lost-connection notice.
                    Assert.Null(Ui.LoseConnection(form, Ui.Get<MySqlConnection>(form, "cnnMySql")));
                    Assert.StartsWith("Connection with database is lost!", Assert.Single(messages));
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void UserLoginChecksTheMd5PasswordAndRecordsTheWorkstation()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // The password is stored as Navigator.Md5 of "secret" and passed as parameter @p0.
                // User 99 is removed in finally whatever the outcome.
                Ui.Exec("INSERT INTO users SET CompanyID = 1, UserID = 99, UserName = 'LoginTest', Password = @p0", Navigator.Md5("secret"));
                try
                {
                    Ui.Call(form, "ShowUserLoginScreen");
                    // The user's button is found by its text among the buttons of flpUsers; First
                    // throws if LoginTest was not listed.
                    Navigator.Press(Ui.Get<FlowLayoutPanel>(form, "flpUsers").Controls.Cast<Button>().First(b => b.Text == "LoginTest"));
                    Ui.Get<TextBox>(form, "txtUserLogin_Password").Text = "wrong";
                    Navigator.Press(form, "btnNext");
                    // A wrong password shows lblUserLoginError.
                    Assert.True(Ui.Get<Label>(form, "lblUserLoginError").Visible);
                    Ui.Get<TextBox>(form, "txtUserLogin_Password").Text = "secret";
                    Navigator.Press(form, "btnNext");
                    // The right password sets userLoggedIn and writes the name into the newest
                    // workstation_state row of company 1.
                    Assert.Equal("LoginTest", Ui.Get<string>(form, "userLoggedIn"));
                    Assert.Equal("LoginTest", Ui.Scalar("SELECT LastUserName FROM workstation_state WHERE CompanyID = 1 ORDER BY ID DESC LIMIT 1"));
                }
                finally
                {
                    Ui.Exec("DELETE FROM users WHERE UserID = 99");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void ProgramsStartEachTimeWhileOtherProcessesEndAndExitClosesThem()
        {
            Navigator.Sta(() =>
            {
                // A program that records its process id and waits.
                string program = Path.Combine(Navigator.Here, "Programs", "Wait.exe"), pids = program + ".pids";
                File.WriteAllText(program, "#!/bin/sh\necho $$ >> \"$0.pids\"\nexec sleep 300\n");
                // chmod makes the script runnable. WaitForExit makes sure the mode is set before
                // any button press tries to start it.
                Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
                var form = Navigator.Start(out List<string> messages);
                bool stop = false;
                // This thread starts /bin/true over and over until stop is set, so short-lived
                // processes keep ending while the program button is pressed.
                Thread others = new Thread(() => { while (!stop) Process.Start(new ProcessStartInfo("/bin/true") { UseShellExecute = false }).WaitForExit(); });
                others.Start();
                // GetProcessById throws ArgumentException when no process has the id, and that
                // counts as not running.
                Func<int, bool> running = pid => { try { return !Process.GetProcessById(pid).HasExited; } catch (ArgumentException) { return false; } };
                // Each started copy appends its own pid, so the file's lines list every start. A
                // missing file means nothing has started yet.
                Func<IEnumerable<int>> started = () => File.Exists(pids) ? File.ReadAllLines(pids).Select(int.Parse) : Enumerable.Empty<int>();
                try
                {
                    Button button = Ui.Get<FlowLayoutPanel>(form, "flpMain").Controls.OfType<Button>().First(b => b.Text.Trim() == "Wait");
                    // Five presses must give five separate running copies, not one reused program.
                    for (int i = 0; i < 5; i++) Navigator.Press(button);
                    stop = true;
                    others.Join();
                    Assert.DoesNotContain(messages, m => m.StartsWith("Could not start program"));
                    // Copies may still be starting, so the count is checked through Wait.Until.
                    // The failure text gives how many were running.
                    Assert.True(Wait.Until(() => started().Count(running) == 5), started().Count(running) + " of 5 running");

                    // A Session.xml file and a workstation_state row for this machine are made so
                    // that exit has something to remove; the asserts below show both gone.
                    File.WriteAllText(Path.Combine(Navigator.Here, "Session.xml"), "<Session />");
                    Ui.Exec("INSERT INTO workstation_state SET CompanyID = 1, ComputerName = @p0", Environment.MachineName);
                    // btnPrevious on the menu is the exit. Its confirmation is answered, and every
                    // started copy must then end.
                    Navigator.Press(form, "btnPrevious");
                    Assert.Contains(messages, m => m.StartsWith("Close QUALALIA"));
                    Assert.True(Wait.Until(() => !started().Any(running)), started().Count(running) + " still running; " + string.Join(" / ", messages));
                    Assert.False(File.Exists(Path.Combine(Navigator.Here, "Session.xml")));
                    Assert.Equal(0L, Ui.Scalar("SELECT COUNT(*) FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'"));
                }
                finally
                {
                    stop = true;
                    // Copies still running are killed so that a failed test leaves no sleeping
                    // processes behind.
                    foreach (int pid in started().Where(running)) Process.GetProcessById(pid).Kill();
                    File.Delete(pids);
                    File.Delete(program);
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void WithoutALicenceOnlyTheLicencePageIsOffered()
        {
            Navigator.Sta(() =>
            {
                TestDb.EnsureSetup();
                // The licence row's ID and key are saved before the delete so that finally can
                // restore the same row.
                object id = Ui.Scalar("SELECT ID FROM license"), key = Ui.Scalar("SELECT `Key` FROM license");
                Ui.Exec("DELETE FROM license");
                // form starts out null so that finally can tell whether Start returned before
                // closing it.
                Nav::Navigator.MainForm form = null;
                try
                {
                    form = Navigator.Start(out List<string> messages);
                    // With no licence, the only message is the activation prompt, the page is
                    // pLicense and no program buttons are built.
                    Assert.StartsWith("Activate License", Assert.Single(messages));
                    Assert.Equal("pLicense", Navigator.Page(form));
                    Assert.Empty(Ui.Get<FlowLayoutPanel>(form, "flpMain").Controls);
                }
                finally
                {
                    Ui.Exec("DELETE FROM license; INSERT INTO license SET ID = @p0, `Key` = @p1", id, key);
                    if (form != null) Navigator.Close(form);
                }
            });
        }
    }
}
