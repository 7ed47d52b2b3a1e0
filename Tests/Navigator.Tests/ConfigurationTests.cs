extern alias Nav;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // Issue 5: companies, configuration screens, connections, backup, dashboard, licence screen.
    public class ConfigurationTests
    {
        [Fact]
        public void CompaniesAddEditAndDeactivate()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Ui.Call(form, "ConfigureCompanies");
                    Ui.Call(form, "BtnAdd_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "txtCompanyName").Text = "Second Co";
                    for (int i = 0; i < 6; i++) Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal("pCompanies", Navigator.Page(form));
                    long id = Convert.ToInt64(Navigator.Scalar("SELECT ID FROM companies WHERE Name = 'Second Co' AND Status = 'Active'"));
                    Assert.Equal(1L, Navigator.Scalar("SELECT COUNT(*) FROM sales_config WHERE CompanyID = " + id));

                    // Change company: the menu then works on the chosen one.
                    ListView companies = Ui.Get<ListView>(form, "lvCompanies");
                    Ui.Call(form, "ChangeCompany");
                    companies.Items.Cast<ListViewItem>().First(c => c.Text == id.ToString()).Selected = true;
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal((int)id, Ui.Get<int>(form, "currentCompanyID"));
                    Assert.Equal("pMenu", Navigator.Page(form));

                    Ui.Call(form, "ConfigureCompanies");
                    companies.Items.Cast<ListViewItem>().First(c => c.Text == id.ToString()).Selected = true;
                    Ui.Call(form, "BtnConfCompany_CompanyDetails_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "txtCompanyName").Text = "Second Co Renamed";
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal("Second Co Renamed", Navigator.Scalar("SELECT Name FROM companies WHERE ID = " + id));

                    Ui.Call(form, "ConfigureCompanies");
                    companies.Items.Cast<ListViewItem>().First(c => c.Text == id.ToString()).Selected = true;
                    Ui.Call(form, "BtnRemove_Click", null, EventArgs.Empty);
                    Assert.Equal("InActive", Navigator.Scalar("SELECT Status FROM companies WHERE ID = " + id));
                }
                finally
                {
                    foreach (string table in new[] { "sales_config", "purchases_config", "items_config", "general_config", "users", "clients_config" })
                        try { Navigator.Execute("DELETE FROM " + table + " WHERE CompanyID IN (SELECT ID FROM companies WHERE Name LIKE 'Second Co%')"); } catch { }
                    Navigator.Execute("DELETE FROM workstation_state WHERE CompanyID IN (SELECT ID FROM companies WHERE Name LIKE 'Second Co%')");
                    Navigator.Execute("DELETE FROM companies WHERE Name LIKE 'Second Co%'");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void SalesOptionsAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Ui.Call(form, "LoadSalesOptions", TestDb.CompanyID);
                    Ui.Get<Button>(form, "btnItemCodeLength").Text = "5";
                    Ui.Get<Button>(form, "btnConfSales_UnderCost").Text = "Prevent";
                    Ui.Get<List<string>>(form, "ListCustom1RequiredFor").Add("SalesOrder");
                    Ui.Get<TextBox>(form, "txtConfCustomValue1").Text = "x";
                    Ui.Call(form, "SaveSalesOptions", false, TestDb.CompanyID);
                    Assert.Equal(5L, Convert.ToInt64(Navigator.Scalar("SELECT ItemCodeLength FROM sales_config WHERE CompanyID = 1")));
                    Assert.Equal("prevent", Navigator.Scalar("SELECT SellingUnderCostOption FROM sales_config WHERE CompanyID = 1"));
                    Assert.Equal("SalesOrder", Navigator.Scalar("SELECT CustomRequired1 FROM sales_config WHERE CompanyID = 1"));
                    Ui.Get<Button>(form, "btnItemCodeLength").Text = "9";
                    Ui.Call(form, "LoadSalesOptions", TestDb.CompanyID);
                    Assert.Equal("5", Ui.Get<Button>(form, "btnItemCodeLength").Text);
                    Assert.Equal("Prevent", Ui.Get<Button>(form, "btnConfSales_UnderCost").Text);
                }
                finally
                {
                    Navigator.Execute("UPDATE sales_config SET ItemCodeLength = 6, SellingUnderCostOption = 'warn', CustomRequired1 = '', CustomValue1 = '' WHERE CompanyID = 1");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void ItemsAndClientsOptionScreensSaveTheirTables()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string weight = (string)Navigator.Scalar("SELECT ItemWeightMeasuredIn FROM items_config WHERE CompanyID = 1");
                try
                {
                    Ui.Call(form, "ConfigureCompanies");
                    Ui.Get<ListView>(form, "lvCompanies").Items.Cast<ListViewItem>().First(c => c.Text == "1").Selected = true;
                    Ui.Call(form, "BtnConfCompany_ItemsOptions_Click", null, EventArgs.Empty);
                    Ui.Get<Button>(form, "btnConfItemWeight").Text = "lb";
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal("lb", Navigator.Scalar("SELECT ItemWeightMeasuredIn FROM items_config WHERE CompanyID = 1"));

                    Ui.Call(form, "BtnConfCompany_ClientsOptions_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "TxtConfAreaDefaultName").Text = "Suburb";
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Empty(messages);
                    Assert.Equal("Suburb", Navigator.Scalar("SELECT AreaDefaultName FROM clients_config WHERE CompanyID = 1"));
                }
                finally
                {
                    Navigator.Execute("UPDATE items_config SET ItemWeightMeasuredIn = @p0 WHERE CompanyID = 1", weight);
                    Navigator.Execute("DELETE FROM clients_config WHERE CompanyID = 1 AND AreaDefaultName = 'Suburb'");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void GeneralOptionsAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string before = (string)Navigator.Scalar("SELECT EmailAddress FROM general_config WHERE CompanyID = 1");
                try
                {
                    Ui.Call(form, "LoadGeneralOptions", TestDb.CompanyID);
                    Ui.Get<TextBox>(form, "txtConfEmailAddress").Text = "shop@example.test";
                    Ui.Get<CheckBox>(form, "chkAutoBackup").Checked = true;
                    Ui.Get<Button>(form, "btnAutoBackup").Text = "  7:00 PM";
                    Ui.Call(form, "SaveGeneralOptions", false, TestDb.CompanyID);
                    Assert.Equal("shop@example.test", Navigator.Scalar("SELECT EmailAddress FROM general_config WHERE CompanyID = 1"));
                    Ui.Get<TextBox>(form, "txtConfEmailAddress").Text = string.Empty;
                    Ui.Call(form, "LoadGeneralOptions", TestDb.CompanyID);
                    Assert.Equal("shop@example.test", Ui.Get<TextBox>(form, "txtConfEmailAddress").Text);
                    Assert.True(Ui.Get<CheckBox>(form, "chkAutoBackup").Checked);
                }
                finally
                {
                    Navigator.Execute("UPDATE general_config SET EmailAddress = @p0, AutoBackup = 0 WHERE CompanyID = 1", before);
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void UsersAndRightsAreSavedWithMd5PasswordsAndMakeTheCompanyMultiUser()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Ui.Call(form, "ConfigureCompanies");
                    Ui.Get<ListView>(form, "lvCompanies").Items.Cast<ListViewItem>().First(c => c.Text == "1").Selected = true;
                    Ui.Call(form, "BtnConfCompany_UsersOptions_Click", null, EventArgs.Empty);
                    ListView users = Ui.Get<ListView>(form, "LvConfUsersList");
                    ListViewItem cashier = users.Items.Cast<ListViewItem>().First(u => u.SubItems[users.Columns.IndexOf(Ui.Get<ColumnHeader>(form, "cUserID"))].Text == "2");
                    cashier.Text = "Cashier";
                    cashier.SubItems[users.Columns.IndexOf(Ui.Get<ColumnHeader>(form, "cPassword"))].Text = "pw1";
                    cashier.SubItems[users.Columns.IndexOf(Ui.Get<ColumnHeader>(form, "cProgramsToUse"))].Text = "Sales|";
                    cashier.SubItems[users.Columns.IndexOf(Ui.Get<ColumnHeader>(form, "cUserRights"))].Text = "2Allow Cash Sales|";
                    Ui.Call(form, "SaveAllUsers", TestDb.CompanyID);
                    Assert.Empty(messages);
                    Assert.Equal(Navigator.Md5("pw1"), Navigator.Scalar("SELECT Password FROM users WHERE CompanyID = 1 AND UserID = 2"));
                    Assert.Equal("Sales|", Navigator.Scalar("SELECT ProgramsToUse FROM users WHERE CompanyID = 1 AND UserName = 'Cashier'"));
                    Assert.Equal(1L, Convert.ToInt64(Navigator.Scalar("SELECT IsMultiUser FROM companies WHERE ID = 1")));
                    Assert.Equal("", Navigator.Scalar("SELECT Password FROM users WHERE CompanyID = 1 AND UserID = 1"));
                }
                finally
                {
                    Navigator.Execute("UPDATE users SET UserName = 'not in use', Password = '', ProgramsToUse = '', UserRights = '' WHERE CompanyID = 1 AND UserID = 2; UPDATE companies SET IsMultiUser = 0 WHERE ID = 1");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void WorkstationDrawerAndPrintersAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Ui.Get<Button>(form, "btnConfDrawer_Type").Text = Ui.Get<string>(form, "conf_DrawerTypeRJ11");
                    Ui.Get<Button>(form, "btnConfPrintTo_CashInvoice").Text = "Slip Printer";
                    Ui.Call(form, "SaveWorkstationConfig", TestDb.CompanyID);
                    Assert.Empty(messages);
                    Assert.Equal("rj11", Navigator.Scalar("SELECT DrawerType FROM workstation_config WHERE CompanyID = 1 AND ComputerName = '" + Environment.MachineName + "'"));
                    Ui.Get<Button>(form, "btnConfDrawer_Type").Text = string.Empty;
                    Ui.Call(form, "LoadWorkstationConfig", TestDb.CompanyID);
                    Assert.Equal(Ui.Get<string>(form, "conf_DrawerTypeRJ11"), Ui.Get<Button>(form, "btnConfDrawer_Type").Text);
                    Assert.Equal("Slip Printer", Ui.Get<Button>(form, "btnConfPrintTo_CashInvoice").Text);
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void CashDrawerTestOpensTheDrawerAndResetRestoresTheCodes()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    int before = Navigator.Log("drawer.log").Split('\n').Length;
                    Ui.Get<Button>(form, "btnConfDrawer_Type").Text = Ui.Get<string>(form, "conf_DrawerTypeUSB_1");
                    Ui.Call(form, "BtnDrawerTest_Click", null, EventArgs.Empty);
                    Assert.Empty(messages);
                    string[] calls = Navigator.Log("drawer.log").Split('\n').Skip(before - 1).ToArray();
                    Assert.Contains(calls, l => l.Contains("OpenUSB"));
                    Assert.Equal(8, calls.Count(l => l.Contains("DrawerOpen")));

                    // A drawer on the slip printer's RJ11 port gets the codes as a raw printer string.
                    Ui.Get<Button>(form, "btnConfDrawer_Type").Text = Ui.Get<string>(form, "conf_DrawerTypeRJ11");
                    Ui.Get<Button>(form, "btnConfDrawerSlipPrinter").Text = "Slip1";
                    Ui.Call(form, "BtnDrawerTest_Click", null, EventArgs.Empty);
                    Assert.Empty(messages);
                    Assert.Contains("RAW printer=Slip1", Navigator.Log("printer.log"));

                    Ui.Get<TextBox>(form, "txtConfDrawerCode1").Text = "99";
                    Ui.Call(form, "BtnConfDrawerReset_Click", null, EventArgs.Empty);
                    Assert.Equal("27", Ui.Get<TextBox>(form, "txtConfDrawerCode1").Text);
                    Assert.Equal(Ui.Get<string>(form, "conf_DrawerTypeNone"), Ui.Get<Button>(form, "btnConfDrawer_Type").Text);
                }
                finally { Navigator.Close(form); }
            });
        }

        [Fact]
        public void ConnectToSwitchesTheConnectionAndWritesTheSession()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string connections = Path.Combine(Navigator.Here, "Connections.xml");
                try
                {
                    // Tools > Connections > Add.
                    Ui.Set(form, "connState", Enum.Parse(Ui.Get<object>(form, "connState").GetType(), "Configure"));
                    Ui.Call(form, "SetNavBarState", Enum.Parse(form.GetType().GetNestedType("NavBarStates", System.Reflection.BindingFlags.NonPublic), "ConfConnections"));
                    Ui.Call(form, "LoadConnections");
                    Ui.Call(form, "BtnAdd_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "txtConnName").Text = "Local test";
                    Ui.Get<TextBox>(form, "txtLoginIP").Text = "localhost";
                    Ui.Get<TextBox>(form, "txtLoginPort").Text = TestDb.Port;
                    Ui.Get<TextBox>(form, "txtLoginUserName").Text = TestDb.User;
                    Ui.Get<TextBox>(form, "txtLoginPassword").Text = TestDb.Password;
                    Ui.Get<TextBox>(form, "txtLoginDatabaseName").Text = TestDb.Database;
                    Ui.Get<TextBox>(form, "txtLoginCompanyNumber").Text = TestDb.CompanyID.ToString();
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Contains("Local test", File.ReadAllText(connections));

                    // Tools > Connect To...
                    Ui.Set(form, "connState", Enum.Parse(Ui.Get<object>(form, "connState").GetType(), "Change"));
                    Ui.Call(form, "LoadConnections");
                    Ui.Get<ListView>(form, "lvConnections").Items.Cast<ListViewItem>().First(c => c.Text == "Local test").Selected = true;
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal("localhost", Ui.Get<string>(form, "serverName"));
                    Assert.Contains("<ip>localhost</ip>", File.ReadAllText(Path.Combine(Navigator.Here, "Session.xml")));
                    Assert.Equal("pMenu", Navigator.Page(form));
                }
                finally
                {
                    if (File.Exists(connections)) File.Delete(connections);
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void BackupWritesTheWeekdayDumpAndRestoreLoadsIt()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string folder = Path.Combine(Path.GetTempPath(), "navbackup");
                Directory.CreateDirectory(folder);
                string dump = Path.Combine(folder, TestDb.Database + "-" + DateTime.Now.DayOfWeek + ".sql");
                try
                {
                    if (File.Exists(dump)) File.Delete(dump);
                    Ui.Set(form, "lastBackupFolder", folder);
                    Ui.Get<CheckBox>(form, "chkDoCompleteBackup").Checked = false;
                    // The auto-backup timer backs up when the clock reaches the chosen time.
                    Ui.Set(form, "autoBackupInterval", "  " + DateTime.Now.ToString("h:mm tt"));
                    Ui.Call(form, "TimerAutoBackup_Tick", null, EventArgs.Empty);
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwExport").IsBusy && messages.Count > 0 || File.Exists(dump) && !Ui.Get<BackgroundWorker>(form, "bwExport").IsBusy));
                    Assert.Empty(messages);
                    Assert.Contains("companies", File.ReadAllText(dump));

                    Navigator.Execute("DROP DATABASE IF EXISTS nav_restore_try; CREATE DATABASE nav_restore_try");
                    Ui.Set(form, "databaseName", "nav_restore_try");
                    Ui.Set(form, "restoreFileName", dump);
                    Ui.Call(form, "RestoreDatabase");
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwImport").IsBusy));
                    Assert.Empty(messages);
                    Assert.Equal(TestDb.CompanyName, Navigator.Scalar("SELECT Name FROM nav_restore_try.companies WHERE ID = 1"));
                }
                finally
                {
                    Navigator.Execute("DROP DATABASE IF EXISTS nav_restore_try");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void DashboardCountsOutstandingOrdersOnTheirOwnLabels()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                Navigator.Execute("INSERT INTO sales_orders SET CompanyID = 1, TransID = 990001, TotalExcl = 10, `Status` = 'Active'");
                try
                {
                    // Opening the dashboard starts its timer and the first background refresh.
                    Ui.Call(form, "ShowDashboard");
                    Assert.True(Ui.Get<Timer>(form, "TimerDashBoard").Enabled);
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwDashBoard").IsBusy));
                    Assert.Empty(messages);
                    string open = "FROM {0} WHERE CompanyID = 1 AND TotalExcl <> 0 AND `Status` = 'Active'";
                    Assert.Equal(Navigator.Scalar("SELECT COUNT(TransID) " + string.Format(open, "sales_orders")).ToString(), Ui.Get<Label>(form, "lblDashB_Other_OutstandingSalesOrders").Text);
                    Assert.Equal(Navigator.Scalar("SELECT COUNT(TransID) " + string.Format(open, "purchase_orders")).ToString(), Ui.Get<Label>(form, "lblDashB_Other_OutstandingPurchaseOrders").Text);
                    // Its report button opens the report on the orders.
                    Ui.Call(form, "BtnDashB_Other_OutstandingSalesOrders_Click", null, EventArgs.Empty);
                    Assert.Contains("990001", Navigator.Log("preview.log").Split(new[] { "=== " }, StringSplitOptions.None).Last());
                }
                finally
                {
                    Navigator.Execute("DELETE FROM sales_orders WHERE TransID = 990001");
                    Navigator.Close(form);
                }
            });
        }

        [Fact]
        public void LicenceScreenShowsTheDevicesAndRejectsAWrongKey()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string key = (string)Navigator.Scalar("SELECT `Key` FROM license");
                try
                {
                    Ui.Call(form, "ShowLicenseScreen", true);
                    Assert.Equal("pLicense", Navigator.Page(form));
                    Assert.Equal("20", Ui.Get<Label>(form, "LblDevicesLicensed").Text);
                    Ui.Get<TextBox>(form, "TxtLicenseKey1").Text = "1111";
                    Ui.Get<TextBox>(form, "TxtLicenseKey2").Text = "2222";
                    Ui.Get<TextBox>(form, "TxtLicenseKey3").Text = "3333";
                    Ui.Call(form, "BtnNext_Click", null, EventArgs.Empty);
                    Assert.Equal(key, Navigator.Scalar("SELECT `Key` FROM license"));
                    Ui.Call(form, "BtnLicence_Print_Click", null, EventArgs.Empty);
                    Assert.Contains(TestDb.CompanyName, Navigator.Log("preview.log").Split(new[] { "=== " }, StringSplitOptions.None).Last());
                }
                finally { Navigator.Close(form); }
            });
        }
    }
}
