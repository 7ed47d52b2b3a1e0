/*
 * These xUnit tests drive the Navigator form through its configuration, tools and info pages, then
 * check what the screens wrote to the database, to files and to logs. Each test starts the form
 * with Navigator.Start, which also returns a list of messages that most tests expect to stay
 * empty. The tests act on controls by name through Ui.Get and Navigator.Press, Menu and Configure,
 * and read results back with Ui.Scalar. Each test's finally block puts back the rows, files or
 * databases it changed and closes the form, so tests that share company 1 of the test database can
 * run one after another. Pick is the shared helper for the drop-down buttons.
 */
extern alias Nav;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // Companies, configuration screens, users, connections, backup, dashboard, licence screen.
    public class ConfigurationTests
    {
        /// <summary>Presses the caller and the entry of the drop-down it opens.</summary>
        static void Pick(Form form, string caller, string entry)
        {
            // The caller is pressed first so that FlpDropDownMenu holds its entries when the next
            // line searches them.
            Navigator.Press(form, caller);
            // Entries are matched on trimmed text, so an entry with surrounding spaces still
            // matches. First throws InvalidOperationException when no button has that text, which
            // fails the calling test.
            Navigator.Press(Ui.Get<FlowLayoutPanel>(form, "FlpDropDownMenu").Controls.OfType<Button>().First(b => b.Text.Trim() == entry));
        }

        /// <summary>
        /// Takes one company through its life: the add wizard creates it, Change Company switches
        /// to it, the details page renames it, and btnRemove deactivates it. Each step is checked
        /// against the companies and sales_config tables.
        /// </summary>
        [Fact]
        public void CompaniesAddEditAndDeactivate()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // One reference is enough because the test uses this same lvCompanies list view on
                // the Change Company page and again on the list that btnPrevious returns to.
                ListView companies = Ui.Get<ListView>(form, "lvCompanies");
                try
                {
                    Navigator.Menu(form, "btnConfigure", "Companies");
                    Navigator.Press(form, "btnAdd");
                    Ui.Get<TextBox>(form, "txtCompanyName").Text = "Second Co";
                    // Six btnNext presses take the add wizard to its end. The assertion that
                    // follows checks that the form then lands on pCompanies.
                    for (int i = 0; i < 6; i++) Navigator.Press(form, "btnNext");
                    Assert.Equal("pCompanies", Navigator.Page(form));
                    // The Status filter picks the row the wizard just added. Convert.ToInt64
                    // accepts whatever numeric type Scalar returns for ID.
                    long id = Convert.ToInt64(Ui.Scalar("SELECT ID FROM companies WHERE Name = 'Second Co' AND Status = 'Active'"));
                    // The new company must get exactly one sales_config row. A missing row gives 0
                    // and a duplicate gives 2, and both fail.
                    Assert.Equal(1L, Ui.Scalar("SELECT COUNT(*) FROM sales_config WHERE CompanyID = " + id));

                    // Change company: the menu then works on the chosen one.
                    Navigator.Press(form, "btnPrevious");
                    Navigator.Menu(form, "btnTools", "Change Company");
                    // Each item's Text holds a company ID, so the item is found by the ID as a
                    // string. Setting Selected is what the following btnNext acts on.
                    companies.Items.Cast<ListViewItem>().First(c => c.Text == id.ToString()).Selected = true;
                    Navigator.Press(form, "btnNext");
                    // currentCompanyID is read as an int, so the long id is cast before comparing.
                    Assert.Equal((int)id, Ui.Get<int>(form, "currentCompanyID"));
                    Assert.Equal("pMenu", Navigator.Page(form));

                    Navigator.Configure(form, (int)id, "btnConfCompany_CompanyDetails");
                    Ui.Get<TextBox>(form, "txtCompanyName").Text = "Second Co Renamed";
                    Navigator.Press(form, "btnNext");
                    // The rename is in the table straight after btnNext, so that press is what
                    // saves the details page.
                    Assert.Equal("Second Co Renamed", Ui.Scalar("SELECT Name FROM companies WHERE ID = " + id));

                    Navigator.Press(form, "btnPrevious");
                    companies.Items.Cast<ListViewItem>().First(c => c.Text == id.ToString()).Selected = true;
                    // The row is still there afterwards with Status 'InActive', so removing a
                    // company changes its status instead of deleting the row.
                    Navigator.Press(form, "btnRemove");
                    Assert.Equal("InActive", Ui.Scalar("SELECT Status FROM companies WHERE ID = " + id));
                }
                finally
                {
                    // The dependent tables are cleared before the companies rows because the
                    // subquery needs those rows to find the IDs. The LIKE 'Second Co%' pattern
                    // matches both the first name and the renamed one.
                    foreach (string table in new[] { "sales_config", "purchases_config", "items_config", "general_config", "users", "clients_config", "workstation_state" })
                        Ui.Exec("DELETE FROM " + table + " WHERE CompanyID IN (SELECT ID FROM companies WHERE Name LIKE 'Second Co%')");
                    Ui.Exec("DELETE FROM companies WHERE Name LIKE 'Second Co%'");
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Round trip for the sales options. Two values are picked and saved and their stored forms
        /// checked. A button's text is then spoiled and the page reopened to show that it reloads
        /// from the table.
        /// </summary>
        [Fact]
        public void SalesOptionsAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_SalesOptions");
                    Pick(form, "btnItemCodeLength", "5");
                    Pick(form, "btnConfSales_UnderCost", "Prevent");
                    Navigator.Press(form, "btnNext");
                    Assert.Empty(messages);
                    Assert.Equal(5L, Convert.ToInt64(Ui.Scalar("SELECT ItemCodeLength FROM sales_config WHERE CompanyID = 1")));
                    // The table stores the option in lower case ('prevent') while the button shows
                    // 'Prevent'.
                    Assert.Equal("prevent", Ui.Scalar("SELECT SellingUnderCostOption FROM sales_config WHERE CompanyID = 1"));
                    // '9' is put on the button without saving. Reopening the page must bring back
                    // the saved 5, so the page reads sales_config again and does not keep the
                    // control's old text.
                    Ui.Get<Button>(form, "btnItemCodeLength").Text = "9";
                    Navigator.Press(form, "btnConfCompany_SalesOptions");
                    Assert.Equal("5", Ui.Get<Button>(form, "btnItemCodeLength").Text);
                    Assert.Equal("Prevent", Ui.Get<Button>(form, "btnConfSales_UnderCost").Text);
                }
                finally
                {
                    // Sets length 6 and 'warn' instead of the values held before the test, which
                    // were not read.
                    Ui.Exec("UPDATE sales_config SET ItemCodeLength = 6, SellingUnderCostOption = 'warn' WHERE CompanyID = 1");
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Saves one value on the items options page and one on the clients options page, then
        /// checks that each reached its own table (items_config and clients_config).
        /// </summary>
        [Fact]
        public void ItemsAndClientsOptionScreensSaveTheirTables()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // Read before anything changes, so that finally can write the old weight unit back
                // through @p0.
                string weight = (string)Ui.Scalar("SELECT ItemWeightMeasuredIn FROM items_config WHERE CompanyID = 1");
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_ItemsOptions");
                    Pick(form, "btnConfItemWeight", "lb");
                    Navigator.Press(form, "btnNext");
                    Assert.Equal("lb", Ui.Scalar("SELECT ItemWeightMeasuredIn FROM items_config WHERE CompanyID = 1"));

                    // The clients options button is pressed straight after the items save, from
                    // whatever page that save leaves the form on.
                    Navigator.Press(form, "btnConfCompany_ClientsOptions");
                    Ui.Get<TextBox>(form, "TxtConfAreaDefaultName").Text = "Suburb";
                    Navigator.Press(form, "btnNext");
                    Assert.Empty(messages);
                    Assert.Equal("Suburb", Ui.Scalar("SELECT AreaDefaultName FROM clients_config WHERE CompanyID = 1"));
                }
                finally
                {
                    Ui.Exec("UPDATE items_config SET ItemWeightMeasuredIn = @p0 WHERE CompanyID = 1", weight);
                    // Only a clients_config row that still holds the test's 'Suburb' is removed.
                    Ui.Exec("DELETE FROM clients_config WHERE CompanyID = 1 AND AreaDefaultName = 'Suburb'");
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Checks that saving the general options stores the e-mail address and auto-backup choice
        /// but leaves BackupDestination as it was in the table. It then reopens the page to check
        /// that the fields are loaded back.
        /// </summary>
        [Fact]
        public void GeneralOptionsAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string before = (string)Ui.Scalar("SELECT EmailAddress FROM general_config WHERE CompanyID = 1");
                // The server's backup folder, which this workstation (the test runner) leaves as it is.
                Ui.Exec("UPDATE general_config SET BackupDestination = '/tmp/server-backup' WHERE CompanyID = 1");
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    Ui.Get<TextBox>(form, "txtConfEmailAddress").Text = "shop@example.test";
                    Ui.Get<CheckBox>(form, "chkAutoBackup").Checked = true;
                    // Picks the 7:00 PM entry of the auto-backup time drop-down, with
                    // chkAutoBackup already ticked.
                    Pick(form, "btnAutoBackup", "7:00 PM");
                    Navigator.Press(form, "btnNext");
                    Assert.Equal("shop@example.test", Ui.Scalar("SELECT EmailAddress FROM general_config WHERE CompanyID = 1"));
                    // The save kept the destination written before the page was opened, even
                    // though this workstation's page was also saved.
                    Assert.Equal("/tmp/server-backup", Ui.Scalar("SELECT BackupDestination FROM general_config WHERE CompanyID = 1"));
                    // The box is cleared without saving. Reopening the page must fill it from
                    // general_config again.
                    Ui.Get<TextBox>(form, "txtConfEmailAddress").Text = string.Empty;
                    Navigator.Press(form, "btnConfCompany_GeneralOptions");
                    Assert.Equal("shop@example.test", Ui.Get<TextBox>(form, "txtConfEmailAddress").Text);
                    Assert.True(Ui.Get<CheckBox>(form, "chkAutoBackup").Checked);
                }
                finally
                {
                    // Puts back the e-mail read before the test, turns AutoBackup off and empties
                    // BackupDestination, including the value this test set before the try.
                    Ui.Exec("UPDATE general_config SET EmailAddress = @p0, AutoBackup = 0, BackupDestination = '' WHERE CompanyID = 1", before);
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Edits the second user: programs, rights, name and password. It checks how each is
        /// stored, checks that another user's short password is left alone, and checks that the
        /// company becomes multi-user. Last, a trigger makes the server refuse an insert, and the
        /// test checks that nothing is written.
        /// </summary>
        [Fact]
        public void UsersKeepTheProgramsTickedForThemWithMd5PasswordsAndMakeTheCompanyMultiUser()
        {
            Navigator.Sta(() =>
            {
                // The empty Clients.exe and Sales.exe files are written before Start, so these
                // names are there when the programs list is filled. tick relies on IndexOf finding
                // them.
                foreach (string program in new[] { "Clients", "Sales" }) File.WriteAllText(Path.Combine(Navigator.Here, "Programs", program + ".exe"), string.Empty);
                var form = Navigator.Start(out List<string> messages);
                // An imported user whose stored password is shorter than five characters.
                Ui.Exec("UPDATE users SET UserName = 'Imported', Password = 'abc' WHERE CompanyID = 1 AND UserID = 3");
                ListView users = Ui.Get<ListView>(form, "LvConfUsersList");
                CheckedListBox programs = Ui.Get<CheckedListBox>(form, "lstConfUsersAvailablePrograms");
                // tick selects the item before checking or unchecking it. If the name is missing,
                // IndexOf gives -1 and SetItemChecked throws ArgumentOutOfRangeException.
                Action<string, bool> tick = (program, on) => { programs.SelectedItem = program; programs.SetItemChecked(programs.Items.IndexOf(program), on); };
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_UsersOptions");
                    // Item 1 of the list is the user the later queries read as UserID 2.
                    users.Items[1].Selected = true;
                    Assert.Empty(programs.CheckedItems);
                    tick("Clients", true);
                    tick("Sales", true);
                    // Check all, with one right already ticked, gives each right once.
                    CheckedListBox rights = Ui.Get<CheckedListBox>(form, "lstConfUsersRightsOptions");
                    // Ticking the first right by hand before check-all tests that check-all does
                    // not add that right a second time.
                    rights.SetItemChecked(0, true);
                    Navigator.Press(form, "btnUsersRightsCheckAll");
                    // The expected UserRights value puts '2' before each right and '||' after it.
                    // With rights A and B it is '2A||2B||', so a duplicated right would give a
                    // longer string.
                    string allRights = string.Concat(rights.Items.Cast<object>().Select(r => "2" + r + "||"));
                    // Clients is unticked again, so only Sales is left and it is stored as
                    // 'Sales|'.
                    tick("Clients", false);
                    ListViewItem cashier = users.Items[1];
                    cashier.Text = "Cashier";
                    // The password cell is found through the cPassword column header's index
                    // instead of a fixed sub-item position.
                    cashier.SubItems[users.Columns.IndexOf(Ui.Get<ColumnHeader>(form, "cPassword"))].Text = "pw1";
                    Navigator.Press(form, "btnNext");
                    Assert.Equal("Sales|", Ui.Scalar("SELECT ProgramsToUse FROM users WHERE CompanyID = 1 AND UserID = 2"));
                    // The typed password 'pw1' is stored as the hash that Navigator.Md5 gives.
                    Assert.Equal(Navigator.Md5("pw1"), Ui.Scalar("SELECT Password FROM users WHERE CompanyID = 1 AND UserID = 2"));
                    Assert.Equal(allRights, Ui.Scalar("SELECT UserRights FROM users WHERE CompanyID = 1 AND UserID = 2"));
                    // UserID 3's three-character password 'abc' was loaded and saved again, yet it
                    // comes back unchanged.
                    Assert.Equal("abc", Ui.Scalar("SELECT Password FROM users WHERE CompanyID = 1 AND UserID = 3"));
                    // Saving the users set IsMultiUser to 1 for company 1.
                    Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT IsMultiUser FROM companies WHERE ID = 1")));

                    // The manager has every program; the cashier's own come back.
                    Navigator.Press(form, "btnConfCompany_UsersOptions");
                    // The manager is selected first and the cashier after, so the checked programs
                    // must be swapped for the cashier's own and not kept from the manager.
                    users.Items[0].Selected = true;
                    users.Items[1].Selected = true;
                    Assert.Equal(new[] { "Sales" }, programs.CheckedItems.Cast<string>());
                    Assert.Empty(messages);

                    // A user the server refuses to insert leaves every user as it was.
                    Ui.Exec("CREATE TRIGGER nav_refuse BEFORE INSERT ON users FOR EACH ROW IF NEW.UserName = 'Refused' THEN SIGNAL SQLSTATE '45000'; END IF");
                    users.Items[1].Text = "Refused";
                    Navigator.Press(form, "btnNext");
                    // Assert.Single requires exactly one message, and that message starts with
                    // 'PPOS failed'.
                    Assert.StartsWith("PPOS failed", Assert.Single(messages));
                    // UserID 2 still has the name from the earlier save, so the failed save
                    // changed no user.
                    Assert.Equal("Cashier", Ui.Scalar("SELECT UserName FROM users WHERE CompanyID = 1 AND UserID = 2"));
                }
                finally
                {
                    // Drops the trigger first, then puts users 2 and 3 back to 'not in use' with
                    // empty fields and turns IsMultiUser off.
                    Ui.Exec("DROP TRIGGER IF EXISTS nav_refuse; UPDATE users SET UserName = 'not in use', Password = '', ProgramsToUse = '', UserRights = '' WHERE CompanyID = 1 AND UserID IN (2, 3); UPDATE companies SET IsMultiUser = 0 WHERE ID = 1");
                    Navigator.Close(form);
                    // The dummy program files are deleted only after the form is closed.
                    foreach (string program in new[] { "Clients", "Sales" }) File.Delete(Path.Combine(Navigator.Here, "Programs", program + ".exe"));
                }
            });
        }

        /// <summary>
        /// Adds a small PNG as the company logo and checks that a copy with the same file name
        /// appears under Resources/Logos.
        /// </summary>
        [Fact]
        public void ALogoIsCopiedIntoTheLogosFolder()
        {
            Navigator.Sta(() =>
            {
                string logo = Path.Combine(Path.GetTempPath(), "nav-test-logo.png"), copy = Path.Combine(Navigator.Here, "Resources", "Logos", "nav-test-logo.png");
                // Writes an 8 by 4 bitmap as PNG to the temp folder. The using block disposes the
                // bitmap before the form starts.
                using (Bitmap image = new Bitmap(8, 4)) image.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
                var form = Navigator.Start(out List<string> messages);
                // The Timer that Navigator.Dialogs returns for the logo path is kept so that
                // finally can dispose it.
                Timer dialog = Navigator.Dialogs(logo);
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_CompanyDetails");
                    Navigator.Press(form, "btnAddLogo");
                    Assert.Empty(messages);
                    Assert.True(File.Exists(copy));
                }
                finally
                {
                    dialog.Dispose();
                    File.Delete(copy);
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Checks that the drawer type and a printer choice are saved per workstation (by
        /// ComputerName) and shown again when a page is reopened.
        /// </summary>
        [Fact]
        public void WorkstationDrawerAndPrintersAreSavedAndLoaded()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // Shared FROM/WHERE tail for this machine's workstation_config row. It is appended
                // to a column, for example 'SELECT DrawerType' + workstation.
                string workstation = " FROM workstation_config WHERE CompanyID = 1 AND ComputerName = '" + Environment.MachineName + "'";
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    Pick(form, "btnConfDrawer_Type", "RJ11 (through the slip printer)");
                    Navigator.Press(form, "btnNext");
                    Assert.Empty(messages);
                    // The entry 'RJ11 (through the slip printer)' is stored as 'rj11'.
                    Assert.Equal("rj11", Ui.Scalar("SELECT DrawerType" + workstation));

                    // Left without saving, the page shows this workstation's saved drawer again.
                    Navigator.Press(form, "btnConfCompany_GeneralOptions");
                    // None is picked but btnPrevious leaves the page without saving. Reopening
                    // must show the saved RJ11 entry.
                    Pick(form, "btnConfDrawer_Type", "None");
                    Navigator.Press(form, "btnPrevious");
                    Navigator.Press(form, "btnConfCompany_GeneralOptions");
                    Assert.Equal("RJ11 (through the slip printer)", Ui.Get<Button>(form, "btnConfDrawer_Type").Text);

                    // A printer saved for this workstation (none is installed here) shows on the sales page.
                    Navigator.Press(form, "btnPrevious");
                    // Slip1 is written straight into the table. The sales page must show it on the
                    // button even though no such printer is installed.
                    Ui.Exec("UPDATE workstation_config SET PrintTo_CashInvoice = 'Slip1' WHERE ComputerName = @p0", Environment.MachineName);
                    Navigator.Press(form, "btnConfCompany_SalesOptions");
                    Assert.Equal("Slip1", Ui.Get<Button>(form, "btnConfPrintTo_CashInvoice").Text);
                }
                finally
                {
                    // Puts this machine's drawer back to 'none' and its cash-invoice printer back
                    // to 'Use Default Printer'.
                    Ui.Exec("UPDATE workstation_config SET DrawerType = 'none', PrintTo_CashInvoice = 'Use Default Printer' WHERE ComputerName = @p0", Environment.MachineName);
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Runs the drawer test for a USB drawer and for a drawer on the slip printer, checking the
        /// calls in drawer.log and printer.log. Then checks that reset brings back code 27 and
        /// drawer type None.
        /// </summary>
        [Fact]
        public void CashDrawerTestOpensTheDrawerAndResetRestoresTheCodes()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    // The current log lengths are kept so that later reads take only the text this
                    // test adds, through Substring.
                    int drawer = Ui.Log("drawer.log").Length, printer = Ui.Log("printer.log").Length;
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    Pick(form, "btnConfDrawer_Type", "USB (drawer interface)");
                    Navigator.Press(form, "btnDrawerTest");
                    Assert.Empty(messages);
                    // Only the new part of drawer.log is split into lines, one call per line.
                    string[] calls = Ui.Log("drawer.log").Substring(drawer).Split('\n');
                    Assert.Contains(calls, l => l.Contains("OpenUSB"));
                    // Exactly eight DrawerOpen lines, the same count as the eight drawer code
                    // boxes.
                    Assert.Equal(8, calls.Count(l => l.Contains("DrawerOpen")));

                    // A drawer on the slip printer's RJ11 port gets the eight codes as a raw printer string.
                    Pick(form, "btnConfDrawer_Type", "RJ11 (through the slip printer)");
                    Pick(form, "btnConfDrawerSlipPrinter", "Use Default Printer");
                    Navigator.Press(form, "btnDrawerTest");
                    Assert.Empty(messages);
                    // The RJ11 path sends one raw print job named 'Cash Drawer' with 8 bytes.
                    Assert.Contains("doc=Cash Drawer bytes=8", Ui.Log("printer.log").Substring(printer));

                    Ui.Get<TextBox>(form, "txtConfDrawerCode1").Text = "99";
                    Navigator.Press(form, "btnConfDrawerReset");
                    // Reset replaced the typed 99 in the first code box with 27.
                    Assert.Equal("27", Ui.Get<TextBox>(form, "txtConfDrawerCode1").Text);
                    Assert.Equal("None", Ui.Get<Button>(form, "btnConfDrawer_Type").Text);
                }
                finally { Navigator.Close(form); }
            });
        }

        /// <summary>
        /// Adds a connection for the test server, saves it to Connections.xml, connects to it
        /// through Connect To..., and checks serverName, Session.xml and the return to pMenu.
        /// </summary>
        [Fact]
        public void ConnectToSwitchesTheConnectionAndWritesTheSession()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // Connections.xml sits in Navigator.Here. finally deletes it only if the save
                // created it.
                string connections = Path.Combine(Navigator.Here, "Connections.xml");
                try
                {
                    Navigator.Menu(form, "btnConfigure", "Connections");
                    Navigator.Press(form, "btnAdd");
                    Ui.Get<TextBox>(form, "txtConnName").Text = "Local test";
                    Ui.Get<TextBox>(form, "txtLoginIP").Text = "localhost";
                    Ui.Get<TextBox>(form, "txtLoginPort").Text = TestDb.Port;
                    Ui.Get<TextBox>(form, "txtLoginUserName").Text = TestDb.User;
                    Ui.Get<TextBox>(form, "txtLoginPassword").Text = TestDb.Password;
                    Ui.Get<TextBox>(form, "txtLoginDatabaseName").Text = TestDb.Database;
                    Ui.Get<TextBox>(form, "txtLoginCompanyNumber").Text = TestDb.CompanyID.ToString();
                    Navigator.Press(form, "btnNext");
                    Assert.Contains("Local test", File.ReadAllText(connections));

                    Navigator.Press(form, "btnPrevious");
                    Navigator.Menu(form, "btnTools", "Connect To...");
                    // The saved connection is found in lvConnections by its name.
                    Ui.Get<ListView>(form, "lvConnections").Items.Cast<ListViewItem>().First(c => c.Text == "Local test").Selected = true;
                    Navigator.Press(form, "btnNext");
                    // serverName is a string member of the form that holds the connected server
                    // after btnNext.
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

        /// <summary>
        /// Makes a non-complete backup into a chosen folder, then connects to a second database and
        /// restores the dump into it.
        /// </summary>
        [Fact]
        public void BackupWritesTheWeekdayDumpToTheChosenFolderAndRestoreLoadsItIntoTheConnectedDatabase()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string folder = Path.Combine(Path.GetTempPath(), "navbackup"), connections = Path.Combine(Navigator.Here, "Connections.xml");
                // Backups are named after the database and the English day name. On a Tuesday the
                // dump is '<database>-Tuesday.sql'.
                string dump = Path.Combine(folder, TestDb.Database + "-" + DateTime.Now.DayOfWeek + ".sql");
                Directory.CreateDirectory(folder);
                // File.Delete does not throw for a missing file. Deleting here means the later
                // check only passes on a dump written by this run.
                File.Delete(dump);
                // The database to restore into holds the company that the connection names, and the
                // users table that the connection monitor asks every 5 s (else it reports the connection lost).
                Ui.Exec("DROP DATABASE IF EXISTS nav_restore_try; CREATE DATABASE nav_restore_try; CREATE TABLE nav_restore_try.companies SELECT * FROM companies; CREATE TABLE nav_restore_try.users SELECT * FROM users WHERE 0");
                // Starts as null so that finally's ?. still works if the test fails before the
                // first Dialogs call.
                Timer dialogs = null;
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    // Complete backup is turned off before the destination is changed and saved.
                    Ui.Get<CheckBox>(form, "chkDoCompleteBackup").Checked = false;
                    dialogs = Navigator.Dialogs(folder);
                    Navigator.Press(form, "btnChangeBackupDestination");
                    Navigator.Press(form, "btnNext");
                    Assert.Equal(folder, Ui.Scalar("SELECT BackupDestination FROM general_config WHERE CompanyID = 1"));
                    Navigator.Press(form, "btnPrevious");
                    // Two btnPrevious presses take the form back to where the Tools menu is used.
                    Navigator.Press(form, "btnPrevious");
                    Navigator.Menu(form, "btnTools", "Backup");
                    // Wait.Until polls until bwExport is idle. If it times out, the failure text
                    // shows the messages gathered so far.
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwExport").IsBusy), "still busy: " + string.Join(" / ", messages));
                    Assert.Empty(messages);
                    Assert.Contains("companies", File.ReadAllText(dump));

                    Navigator.Menu(form, "btnConfigure", "Connections");
                    Navigator.Press(form, "btnAdd");
                    foreach (var box in new Dictionary<string, string> { { "txtConnName", "Restore try" }, { "txtLoginIP", TestDb.Server }, { "txtLoginPort", TestDb.Port },
                        { "txtLoginUserName", TestDb.User }, { "txtLoginPassword", TestDb.Password }, { "txtLoginDatabaseName", "nav_restore_try" }, { "txtLoginCompanyNumber", "1" } })
                        Ui.Get<TextBox>(form, box.Key).Text = box.Value;
                    Navigator.Press(form, "btnNext");
                    Navigator.Press(form, "btnPrevious");
                    Navigator.Menu(form, "btnTools", "Connect To...");
                    Ui.Get<ListView>(form, "lvConnections").Items.Cast<ListViewItem>().First(c => c.Text == "Restore try").Selected = true;
                    Navigator.Press(form, "btnNext");
                    // The folder timer is disposed and one for the dump path takes its place
                    // before Restore.
                    dialogs.Dispose();
                    dialogs = Navigator.Dialogs(dump);
                    Navigator.Menu(form, "btnTools", "Restore");
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwImport").IsBusy), "still busy: " + string.Join(" / ", messages));
                    Assert.Empty(messages);
                    // nav_restore_try.users was created empty (WHERE 0 copies only the columns).
                    // Finding user 1 there with TestDb.UserName shows the dump was loaded into the
                    // connected database.
                    Assert.Equal(TestDb.UserName, Ui.Scalar("SELECT UserName FROM nav_restore_try.users WHERE CompanyID = 1 AND UserID = 1"));
                }
                finally
                {
                    dialogs?.Dispose();
                    Navigator.Close(form);
                    File.Delete(connections);
                    // Drops the extra database and puts BackupDestination and DoCompleteBackup
                    // back to '' and 1.
                    Ui.Exec("DROP DATABASE IF EXISTS nav_restore_try; UPDATE general_config SET BackupDestination = '', DoCompleteBackup = 1 WHERE CompanyID = 1");
                }
            });
        }

        /// <summary>
        /// A broken dump is restored, then a good one. The second restore must report nothing left
        /// over from the first, and it must copy the text file lying beside the dump into the
        /// program's folder.
        /// </summary>
        [Fact]
        public void ACompleteRestoreAfterAFailedOneReportsNoOldErrorAndCopiesTheFilesBesideTheChosenDump()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // Named as backups name them, the dumps stay in their folder; the other file is copied into the program's folder.
                string folder = Path.Combine(Path.GetTempPath(), "navrestore"), copied = Path.Combine(Navigator.Here, "navrestore.txt");
                string broken = Path.Combine(folder, TestDb.Database + "-Broken.sql"), good = Path.Combine(folder, TestDb.Database + "-Good.sql");
                Directory.CreateDirectory(folder);
                // 'NO SQL;' is not valid SQL, while 'SELECT 1;' runs without changing anything.
                File.WriteAllText(broken, "NO SQL;");
                File.WriteAllText(good, "SELECT 1;");
                File.WriteAllText(Path.Combine(folder, "navrestore.txt"), "beside the dump");
                // Each run clears messages, chooses the dump through a Dialogs timer that is
                // disposed once Menu returns, and waits until both bwImport and bwCopy are idle.
                Action<string> restore = dump =>
                {
                    messages.Clear();
                    using (Navigator.Dialogs(dump)) Navigator.Menu(form, "btnTools", "Restore");
                    Assert.True(Wait.Until(() => !Ui.Get<BackgroundWorker>(form, "bwImport").IsBusy && !Ui.Get<BackgroundWorker>(form, "bwCopy").IsBusy), "still busy: " + string.Join(" / ", messages));
                };
                try
                {
                    // "Include PPOS system files" is on, as the Navigator starts.
                    restore(broken);
                    // The broken dump gives exactly one message, starting 'Completed with
                    // error(s).'.
                    Assert.StartsWith("Completed with error(s).", Assert.Single(messages));
                    restore(good);
                    // messages was cleared before this run, so an empty list means the earlier
                    // error was not reported again.
                    Assert.Empty(messages);
                    Assert.Equal("beside the dump", File.ReadAllText(copied));
                }
                finally
                {
                    Navigator.Close(form);
                    File.Delete(copied);
                    // The recursive delete removes both dumps and the text file.
                    Directory.Delete(folder, true);
                }
            });
        }

        /// <summary>
        /// Connects to a database and drops it, then runs Backup and Restore. Each must report
        /// 'Completed with error(s).' and leave the form on pMenu.
        /// </summary>
        [Fact]
        public void ABackupAndARestoreWhoseDatabaseIsGoneEachReportItAndGoBackToTheMenu()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                string folder = Path.Combine(Path.GetTempPath(), "navdbgone"), connections = Path.Combine(Navigator.Here, "Connections.xml");
                // The dump is named after nav_gone, the database it would be restored into.
                string dump = Path.Combine(folder, "nav_gone-Good.sql");
                Directory.CreateDirectory(folder);
                File.WriteAllText(dump, "SELECT 1;");
                Ui.Exec("DROP DATABASE IF EXISTS nav_gone; CREATE DATABASE nav_gone; CREATE TABLE nav_gone.companies SELECT * FROM companies; CREATE TABLE nav_gone.users SELECT * FROM users WHERE 0");
                try
                {
                    Navigator.Menu(form, "btnConfigure", "Connections");
                    Navigator.Press(form, "btnAdd");
                    foreach (var box in new Dictionary<string, string> { { "txtConnName", "Gone" }, { "txtLoginIP", TestDb.Server }, { "txtLoginPort", TestDb.Port },
                        { "txtLoginUserName", TestDb.User }, { "txtLoginPassword", TestDb.Password }, { "txtLoginDatabaseName", "nav_gone" }, { "txtLoginCompanyNumber", "1" } })
                        Ui.Get<TextBox>(form, box.Key).Text = box.Value;
                    Navigator.Press(form, "btnNext");
                    Navigator.Press(form, "btnPrevious");
                    Navigator.Menu(form, "btnTools", "Connect To...");
                    Ui.Get<ListView>(form, "lvConnections").Items.Cast<ListViewItem>().First(c => c.Text == "Gone").Selected = true;
                    Navigator.Press(form, "btnNext");
                    // The database is dropped after connecting, so both tools run against a
                    // connection whose database is gone.
                    Ui.Exec("DROP DATABASE nav_gone");
                    foreach (string entry in new[] { "Backup", "Restore" })
                    {
                        messages.Clear();
                        // A folder is chosen for Backup and the dump file for Restore. The
                        // assertions run as soon as Menu returns, with no wait for a worker.
                        using (Navigator.Dialogs(entry == "Backup" ? folder : dump)) Navigator.Menu(form, "btnTools", entry);
                        Assert.Contains(messages, m => m.StartsWith("Completed with error(s)."));
                        Assert.Equal("pMenu", Navigator.Page(form));
                    }
                }
                finally
                {
                    Navigator.Close(form);
                    File.Delete(connections);
                    Directory.Delete(folder, true);
                    // IF EXISTS keeps cleanup from failing, since the test has already dropped
                    // nav_gone.
                    Ui.Exec("DROP DATABASE IF EXISTS nav_gone");
                }
            });
        }

        /// <summary>
        /// The eight drawer code boxes must stand left to right in the order of their numbers.
        /// </summary>
        [Fact]
        public void TheKickerCodeBoxesStandInTheirOrder()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    TextBox[] codes = Enumerable.Range(1, 8).Select(i => Ui.Get<TextBox>(form, "txtConfDrawerCode" + i)).ToArray();
                    // OrderBy is stable, so the sequences match only if each box's Left is at
                    // least that of the box numbered before it.
                    Assert.Equal(codes, codes.OrderBy(c => c.Left));
                }
                finally { Navigator.Close(form); }
            });
        }

        /// <summary>
        /// The saved backup folder points nowhere, so the test chooses another folder. It checks
        /// that Backup reports the destination once and that a complete restore from there adds no
        /// message. It also checks that the highest progress shown stays between 90 and 100.
        /// </summary>
        [Fact]
        public void ABackupIntoAnotherFolderWhenTheSavedOneIsGoneAndACompleteRestoreFromItStayAtMostAHundredPercent()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // The folder chosen instead holds a file of the user's, which the restore copies into the program's folder too.
                string folder = Path.Combine(Path.GetTempPath(), "navmoved"), kept = Path.Combine(Navigator.Here, "navmoved.txt");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "navmoved.txt"), "kept");
                // The saved destination is set to /tmp/navgone, which this test never creates.
                Ui.Exec("UPDATE general_config SET BackupDestination = '/tmp/navgone' WHERE CompanyID = 1");
                Label progress = Ui.Get<Label>(form, "lblProgress");
                int most = 0;
                // Keeps the highest percentage lblProgress shows. The leading '0' lets empty text
                // parse as 0, and '57%' becomes '057', which is 57.
                progress.TextChanged += (s, e) => most = Math.Max(most, int.Parse("0" + progress.Text.TrimEnd('%')));
                // Each run waits until all three workers are idle, then expects the notification
                // label to read 'Backup completed' for both Backup and Restore.
                Action<string, string> run = (entry, path) =>
                {
                    using (Navigator.Dialogs(path)) Navigator.Menu(form, "btnTools", entry);
                    Assert.True(Wait.Until(() => new[] { "bwExport", "bwImport", "bwCopy" }.All(w => !Ui.Get<BackgroundWorker>(form, w).IsBusy)), "still busy: " + string.Join(" / ", messages));
                    Assert.Equal("Backup completed", Ui.Get<Label>(form, "LblNotificationMessage").Text);
                };
                try
                {
                    // This workstation takes the saved folder with the general options.
                    Navigator.Configure(form, TestDb.CompanyID, "btnConfCompany_GeneralOptions");
                    // Three btnPrevious presses take the form from the general options page back
                    // to where the Tools menu is used.
                    for (int i = 0; i < 3; i++) Navigator.Press(form, "btnPrevious");
                    run("Backup", folder);
                    // Exactly one message so far, starting 'Check backup destination'.
                    Assert.StartsWith("Check backup destination", Assert.Single(messages));
                    run("Restore", Path.Combine(folder, TestDb.Database + "-" + DateTime.Now.DayOfWeek + ".sql"));
                    // messages is not cleared between runs, so still having one message means the
                    // restore added none.
                    Assert.Single(messages);
                    Assert.InRange(most, 90, 100);
                }
                finally
                {
                    Navigator.Close(form);
                    File.Delete(kept);
                    Directory.Delete(folder, true);
                    Ui.Exec("UPDATE general_config SET BackupDestination = '' WHERE CompanyID = 1");
                }
            });
        }

        /// <summary>
        /// Sets an auto-backup time one minute ahead, starts Navigator.exe under mono as a separate
        /// process, and waits for that process to write a dump containing 'companies' to the chosen
        /// folder.
        /// </summary>
        [Fact]
        public void TheServerBacksUpByItselfAtTheChosenTime()
        {
            Navigator.Sta(() =>
            {
                // No form is started here, so TestDb.EnsureSetup is called directly.
                TestDb.EnsureSetup();
                string folder = Path.Combine(Path.GetTempPath(), "navautobackup"), dump = Path.Combine(folder, TestDb.Database + "-" + DateTime.Now.DayOfWeek + ".sql");
                Directory.CreateDirectory(folder);
                File.Delete(dump);
                // The timer first looks at the clock a minute after the start: that minute is the
                // chosen time (the screen offers whole hours), kept clear of the next minute.
                while (DateTime.Now.Second > 40) System.Threading.Thread.Sleep(1000);
                // The time has two leading spaces and no leading zero in the hour. At 14:05:10 it
                // is '  2:06 PM'.
                Ui.Exec("UPDATE general_config SET AutoBackup = 1, AutoBackupInterval = @p0, DoCompleteBackup = 0, BackupDestination = @p1 WHERE CompanyID = 1",
                    DateTime.Now.AddMinutes(1).ToString("  h:mm tt"), folder);
                // Configuration.xml from TestDb.InstallDir is copied into the program folder,
                // overwriting any copy there. finally deletes it.
                File.Copy(Path.Combine(TestDb.InstallDir, "Configuration.xml"), Path.Combine(Navigator.Here, "Configuration.xml"), true);
                // Navigator.exe started from its folder is the server, which keeps the backup times.
                Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Navigator.Here, "Navigator.exe") + "\"") { WorkingDirectory = Navigator.Here, UseShellExecute = false });
                try
                {
                    // Waits with 100 passed as Wait.Until's second argument. The failure text says
                    // whether the process ended and lists the files in the folder.
                    Assert.True(Wait.Until(() => File.Exists(dump) && File.ReadAllText(dump).Contains("companies"), 100), (server.HasExited ? "the server ended; " : "") + "no whole dump; the folder holds: " + string.Join(", ", Directory.GetFiles(folder)));
                }
                finally
                {
                    // Kill and WaitForExit run before the files are deleted, so the ended process
                    // no longer holds them.
                    server.Kill();
                    server.WaitForExit();
                    Ui.Exec("UPDATE general_config SET AutoBackup = 0, DoCompleteBackup = 1, BackupDestination = '' WHERE CompanyID = 1");
                    // Removes the dump, the copied Configuration.xml and the Session.xml left in
                    // the program folder.
                    foreach (string file in new[] { dump, Path.Combine(Navigator.Here, "Configuration.xml"), Path.Combine(Navigator.Here, "Session.xml") }) File.Delete(file);
                }
            });
        }

        /// <summary>
        /// Checks that every dashboard label fits its column. Then adds sales and a sales order and
        /// checks the changes in the counts, some of which depend on the GP percentage picked.
        /// </summary>
        [Fact]
        public void DashboardFiguresFitTheirColumnsAndAnotherGPCountsAgain()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                BackgroundWorker refresh = Ui.Get<BackgroundWorker>(form, "bwDashBoard");
                Func<string, int> figure = name => int.Parse(Ui.Get<Label>(form, name).Text);
                // Removes the space used between thousands before parsing, so '1 234.00' becomes
                // '1234.00'.
                Func<decimal> today = () => decimal.Parse(Ui.Get<Label>(form, "lblDashB_Sales_TodayVal").Text.Replace(" ", ""));   // "1 234.00"
                Exception error = null;
                // Keeps the worker's error so that counted can assert there was none.
                refresh.RunWorkerCompleted += (s, e) => error = e.Error;
                // counted waits for bwDashBoard to be idle, then requires no worker error and no
                // messages.
                Action counted = () => { Assert.True(Wait.Until(() => !refresh.IsBusy), "still counting"); Assert.Null(error); Assert.Empty(messages); };
                try
                {
                    Navigator.Menu(form, "btnTools", "Dashboard");
                    counted();
                    int orders = figure("lblDashB_Other_OutstandingSalesOrders"), below10 = figure("lblDashB_Items_BelowXgp");
                    decimal sold = today();
                    TableLayoutPanel dashboard = Ui.Get<TableLayoutPanel>(form, "tlpDashboard");
                    // Each label must be at least its preferred width and must end inside the
                    // panel's client width. The label's name is the failure message.
                    Assert.All(dashboard.Controls.OfType<Label>(), l => Assert.True(l.Width >= l.PreferredWidth && l.Right <= dashboard.ClientSize.Width, l.Name));
                    Pick(form, "btnDashB_Items_GPperc", "20");
                    // Picking 20 put it on the button, and the dashboard counts again.
                    Assert.Equal("20", Ui.Get<Button>(form, "btnDashB_Items_GPperc").Text);
                    counted();
                    int below20 = figure("lblDashB_Items_BelowXgp");

                    // A cash and an account sale of 100 today, each with a line at 15% GP: under 20%, not under 10%.
                    foreach (string sales in new[] { "cash_sales", "credit_sales" })
                        Ui.Exec("INSERT INTO " + sales + " SET CompanyID = 1, TransID = 990002, `Date` = NOW(), TotalExcl = 100, TotalCost = 85; " +
                            "INSERT INTO " + sales + "_items SET CompanyID = 1, RelatedID = 990002, `Date` = NOW(), TotalSellingExcl = 100, TotalCost = 85");
                    // An Active order of 10 should raise the outstanding sales orders count by
                    // one.
                    Ui.Exec("INSERT INTO sales_orders SET CompanyID = 1, TransID = 990001, TotalExcl = 10, `Status` = 'Active'");
                    // Picking 10 starts a new count that includes the inserted rows.
                    Pick(form, "btnDashB_Items_GPperc", "10");
                    counted();
                    Assert.Equal(orders + 1, figure("lblDashB_Other_OutstandingSalesOrders"));
                    // Each inserted line has GP (100 - 85) / 100 = 15%. That is not below 10%, so
                    // this count is unchanged.
                    Assert.Equal(below10, figure("lblDashB_Items_BelowXgp"));
                    // Today's sales grow by the TotalExcl of the two sales, 100 + 100 = 200.
                    Assert.Equal(sold + 200, today());
                    Pick(form, "btnDashB_Items_GPperc", "20");
                    counted();
                    // At 20%, both 15% lines count, giving two more than before.
                    Assert.Equal(below20 + 2, figure("lblDashB_Items_BelowXgp"));
                }
                finally
                {
                    // Deletes the two sales and their lines by TransID and RelatedID 990002.
                    Ui.Exec("DELETE FROM cash_sales WHERE TransID = 990002; DELETE FROM credit_sales WHERE TransID = 990002; DELETE FROM cash_sales_items WHERE RelatedID = 990002; DELETE FROM credit_sales_items WHERE RelatedID = 990002");
                    Ui.Exec("DELETE FROM sales_orders WHERE TransID = 990001");
                    Navigator.Close(form);
                }
            });
        }

        /// <summary>
        /// Each dashboard report button must open the report of its title, shown as the latest
        /// entry in preview.log.
        /// </summary>
        [Fact]
        public void DashboardReportButtonsOpenTheirReports()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                try
                {
                    Navigator.Menu(form, "btnTools", "Dashboard");
                    // Each entry is the button suffix and the expected report title, joined by a
                    // colon.
                    foreach (string report in new[] { "Items_Value:Items List", "Other_ClientsOwing:Clients Owing List", "Other_SuppliersOwing:Suppliers Owing List",
                        "Other_OutstandingQuotations:Outstanding Quotations", "Other_Purchases_ForMonth:Items Purchased", "Other_OutstandingSalesOrders:Outstanding Sales Orders" })
                    {
                        Navigator.Press(form, "btnDashB_" + report.Split(':')[0]);
                        // preview.log is split on '=== ' and only its last section is searched.
                        // The space after the title stops a title from matching a longer one that
                        // starts with it.
                        Assert.Contains("report=" + report.Split(':')[1] + " ", Ui.Log("preview.log").Split(new[] { "=== " }, StringSplitOptions.None).Last());
                    }
                    Assert.Empty(messages);
                }
                finally { Navigator.Close(form); }
            });
        }

        /// <summary>
        /// Opens the licence page from the info page, checks the devices count, and enters a wrong
        /// key that must leave the stored key unchanged. It then prints the licence and checks that
        /// the preview names the company.
        /// </summary>
        [Fact]
        public void LicenceScreenShowsTheDevicesAndRejectsAWrongKey()
        {
            Navigator.Sta(() =>
            {
                var form = Navigator.Start(out List<string> messages);
                // The stored key is read first so that the wrong entry can be shown to change
                // nothing.
                string key = (string)Ui.Scalar("SELECT `Key` FROM license");
                try
                {
                    Navigator.Press(form, "btnInfo");
                    Navigator.Press(form, "BtnRenewLicence");
                    Assert.Equal("pLicense", Navigator.Page(form));
                    // The licence in the test database shows 20 licensed devices.
                    Assert.Equal("20", Ui.Get<Label>(form, "LblDevicesLicensed").Text);
                    Ui.Get<TextBox>(form, "TxtLicenseKey1").Text = "1111";
                    Ui.Get<TextBox>(form, "TxtLicenseKey2").Text = "2222";
                    Ui.Get<TextBox>(form, "TxtLicenseKey3").Text = "3333";
                    Navigator.Press(form, "btnNext");
                    Assert.Equal(key, Ui.Scalar("SELECT `Key` FROM license"));
                    Navigator.Press(form, "BtnLicense_Print");
                    // The last preview.log section, from the print, contains TestDb.CompanyName.
                    Assert.Contains(TestDb.CompanyName, Ui.Log("preview.log").Split(new[] { "=== " }, StringSplitOptions.None).Last());
                }
                finally { Navigator.Close(form); }
            });
        }
    }
}
