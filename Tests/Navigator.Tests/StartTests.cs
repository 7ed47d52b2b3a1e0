extern alias Nav;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // Issue 4: start, reconnect, login, program menu, info and exit, and the licence check.
    public class StartTests
    {
        [Fact]
        public void StartsOnTheProgramMenuOfTheConfiguredCompany()
        {
            Navigator.Sta(() =>
            {
                File.WriteAllText(Path.Combine(Navigator.Here, "Programs", "Fake.exe"), string.Empty);
                var form = Navigator.Start(out List<string> messages);
                try
                {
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
        public void SavedSettingsThatFailOpenTheReconnectScreen()
        {
            Navigator.Sta(() =>
            {
                TestDb.EnsureSetup();
                string config = File.ReadAllText(Path.Combine(TestDb.InstallDir, "Configuration.xml"));
                File.WriteAllText(Path.Combine(Navigator.Here, "Configuration.xml"), config.Replace("<port_name>3306<", "<port_name>3399<"));
                var form = new Nav::Navigator.MainForm();
                List<string> messages = TestDb.AnswerMessages(form);
                try
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Contains(messages, m => m.StartsWith("Can't connect"));
                    Assert.Equal("pConnectionLogin", Navigator.Page(form));
                    Assert.Equal("3399", Ui.Get<TextBox>(form, "txtLoginPort").Text);
                    // Corrected details reconnect.
                    Ui.Get<TextBox>(form, "txtLoginPort").Text = TestDb.Port;
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Get<bool>(form, "isConnected"), string.Join(" / ", messages));
                    Assert.Equal("pMenu", Navigator.Page(form));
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
                Navigator.Execute("INSERT INTO users SET CompanyID = 1, UserID = 99, UserName = 'LoginTest', Password = @p0", Navigator.Md5("secret"));
                try
                {
                    Ui.Call(form, "ShowUserLoginScreen");
                    Button user = Ui.Get<FlowLayoutPanel>(form, "flpUsers").Controls.Cast<Button>().First(b => b.Text == "LoginTest");
                    user.PerformClick();
                    Ui.Get<TextBox>(form, "txtUserLogin_Password").Text = "wrong";
                    Ui.Call(form, "VerifyUserLogin");
                    Assert.True(Ui.Get<Label>(form, "lblUserLoginError").Visible);
                    Ui.Get<TextBox>(form, "txtUserLogin_Password").Text = "secret";
                    Ui.Call(form, "VerifyUserLogin");
                    Assert.Equal("LoginTest", Ui.Get<string>(form, "userLoggedIn"));
                    Assert.Equal("LoginTest", Navigator.Scalar("SELECT LastUserName FROM workstation_state WHERE CompanyID = 1 ORDER BY ID DESC LIMIT 1"));
                }
                finally
                {
                    Navigator.Execute("DELETE FROM users WHERE UserID = 99");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void ConnectionMonitorReportsTheLostConnectionAndReconnects()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Timer monitor = Ui.Get<Timer>(form, "tConnectionStatus");
                    monitor.Interval = 200;
                    monitor.Start();
                    Ui.Get<MySql.Data.MySqlClient.MySqlConnection>(form, "cnnMySql").Close();
                    // The lost-connection message stays up until the monitor's next tick reconnects.
                    Ui.Call(form, "TimerConnectionStatus_Tick", null, EventArgs.Empty);
                    Assert.Contains(messages, m => m.StartsWith("Connection with database is lost!"));
                    Assert.True(Ui.Get<bool>(form, "isConnected"));
                    Assert.Equal(System.Data.ConnectionState.Open, Ui.Get<MySql.Data.MySqlClient.MySqlConnection>(form, "cnnMySql").State);
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void InfoShowsTheLicenceAndExitRemovesTheWorkstationAndSession()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Ui.Call(form, "ShowInfo");
                    Assert.Equal("pInfo", Navigator.Page(form));
                    Assert.Equal("20", Ui.Get<Label>(form, "lblLicensedDevices").Text.TrimStart('0'));
                    Ui.Call(form, "SaveCurrentUser");
                    File.WriteAllText(Path.Combine(Navigator.Here, "Session.xml"), "<Session />");
                    form.Close();
                    Assert.Contains(messages, m => m.StartsWith("Close QUALALIA"));
                    Assert.False(File.Exists(Path.Combine(Navigator.Here, "Session.xml")));
                    Assert.Equal(0L, Navigator.Scalar("SELECT COUNT(*) FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'"));
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void AnExpiredLicenceLeavesOnlyTheRenewOption()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string trial = (string)Navigator.Scalar("SELECT `Key` FROM license");
                Nav::Navigator.MainForm expired = null;
                try
                {
                    // The code's own key format, dated yesterday: no licence is granted by it.
                    Ui.Call(form, "UpdateLicenseKey", DateTime.Now.AddDays(-1), "20");
                    Navigator.Close(form);
                    expired = Navigator.Start(out messages);
                    Assert.Contains(messages, m => m.StartsWith("License expired"));
                    Assert.Equal("pLicense", Navigator.Page(expired));
                    Assert.Empty(Ui.Get<FlowLayoutPanel>(expired, "flpMain").Controls);
                }
                finally
                {
                    Navigator.Execute("UPDATE license SET `Key` = @p0", trial);
                    if (expired != null) Navigator.Close(expired);
                }
            });
        }
    }
}
