/*
 * Drives the cash-up program's main form end to end against the shared test database. Each test
 * builds a fresh form, clicks its buttons or calls its private handlers by name, then checks the
 * rows written to the cashup_addin tables and the text shown in labels and grids. Before every
 * test the constructor clears this company's cash-up, deposit and cheque rows and the receipts on
 * the fixed test day. Dispose stops the connection timer and closes every other open form, the
 * form and its connection, so each test starts from an empty state. Message texts the form shows
 * are collected in a list, and an empty list means no message appeared.
 */
extern alias CashUp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.Ui;
using frmMain = CashUp::Program.frmMain;

namespace Tests
{
    /// <summary>CashUp as the Navigator starts it (Programs/AddIns/CashUp.exe): the form from Main,
    /// the config files of the Navigator's setup, then its own buttons and handlers.</summary>
    public class CashUpTests : IDisposable
    {
        // Dates no other data uses, so each job's rows are the test's own.
        static readonly DateTime Day = new DateTime(2011, 2, 3, 10, 0, 0);
        /// <summary>
        /// Folder passed to the program through POS_STUBS_DIR. The constructor deletes it so any
        /// file found there afterwards comes only from the current test.
        /// </summary>
        static readonly string StubsDir = Path.Combine(Path.GetTempPath(), "cashup-tests-stubs");
        frmMain f;
        /// <summary>
        /// Text of each message the form showed, in order. Tests use Assert.Empty or Assert.Single
        /// on it to prove which prompts appeared.
        /// </summary>
        List<string> messages;

        public CashUpTests()
        {
            // Runs before Start, because the form is expected to be connected by the time Start
            // returns.
            TestDb.EnsureSetup();
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", StubsDir);
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", null);   // the report tests read the stand-in's window
            // Deleting the folder before Start means the program finds no leftovers from an
            // earlier test.
            if (Directory.Exists(StubsDir)) Directory.Delete(StubsDir, true);
            Start();
            // Cleanup comes after Start because it needs the form's companyID. Rows are removed
            // only for that company.
            foreach (string t in new[] { "cashup_addin", "cashup_addin_calculated", "cashup_addin_deposit", "cashup_addin_cheques" })
                Exec("DELETE FROM " + t + " WHERE CompanyID = @p0", f.companyID);
            // Receipts are matched on DATE(), so any time of day is cleared. Only the test day is
            // touched, leaving other days' receipts in place.
            Exec("DELETE FROM receipts WHERE CompanyID = @p0 AND DATE(`Date`) = @p1", f.companyID, Day.Date);
        }

        /// <summary>Starts the program as Main does; its messages are answered with the given buttons, then OK.</summary>
        void Start(params string[] buttons)
        {
            // A new form on each call, so a test that already holds one must Dispose it first.
            f = new frmMain();
            messages = Answer(f, buttons);
            f.Show();
            // Processes the messages queued by Show so the form is idle before the test starts
            // clicking.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The connection status timer is stopped first so its Tick cannot run against a
            // disposed form or a closed connection.
            F<Timer>("tConnectionStatus").Stop();
            // Other forms are copied into a list before disposing, because disposing changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o != f).ToList()) o.Dispose();
            f.Dispose();
            // Closed after the form so no database session stays open between tests.
            f.cnnMySql.Close();
        }

        // --- helpers ---
        T F<T>(string n) => Get<T>(f, n);
        object Call(string n, params object[] a) => Ui.Call(f, n, a);
        object Sql(string sql) => Scalar(sql.Replace("@c", f.companyID.ToString()).Replace("@d", $"'{Day:yyyy-MM-dd}'"));
        /// <summary>
        /// Setting Text in code does not raise Leave, so the handler is called directly. Totals are
        /// recalculated only through that handler.
        /// </summary>
        void Leave(string box, string text, string handler) { F<TextBox>(box).Text = text; Call(handler, F<TextBox>(box), EventArgs.Empty); }
        /// <summary>
        /// Main menu buttons are found by Tag, not caption, and the first match is clicked.
        /// </summary>
        void Menu(string tag) => F<FlowLayoutPanel>("flpMain").Controls.OfType<Button>().First(b => (string)b.Tag == tag).PerformClick();
        void Next() => f.btnNext.PerformClick();
        /// <summary>
        /// Tool items are picked from flpMenu after btnTools is clicked, by Tag like the main menu.
        /// </summary>
        void Tool(string tag)
        {
            F<Button>("btnTools").PerformClick();
            F<FlowLayoutPanel>("flpMenu").Controls.OfType<Button>().First(b => (string)b.Tag == tag).PerformClick();
        }

        /// <summary>
        /// Saves a cash-up for Day plus the given days with only the first cash count filled. It
        /// asserts that no message appeared, then returns to the menu so the caller can open
        /// another screen.
        /// </summary>
        void NewCashUp(string cash, int day = 0)
        {
            Menu("goto_new_cashup");
            F<DateTimePicker>("dtpCashUpDate").Value = Day.AddDays(day);
            f.btnGetCashUpData.PerformClick();
            Leave("txtCashUp_CashVal1", cash, "txtCashUp_Cash_Leave");
            Next();
            Assert.Empty(messages);
            Ui.Click(f, "btnPrev_Click");          // back to the menu
        }

        // --- 1. Start ---
        [Fact]
        public void StartsConnectedWithItsTablesAndMenu()
        {
            Assert.True(F<bool>("isConnected"));
            // Five tables share the cashup_addin prefix. The backslash escapes the underscore so
            // LIKE matches it literally instead of as any single character.
            Assert.Equal(5L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name LIKE 'cashup\\_addin%'")));
            Assert.Contains(TestDb.CompanyName, f.Text);
            Assert.Equal(frmMain.screenLayout.TransChoose, f.CurrScreenLayout);
            Assert.Equal(9, F<FlowLayoutPanel>("flpMain").Controls.OfType<Button>().Count());
        }

        // --- 2. New cash-up ---
        [Fact]
        public void CashUpOfAUserSavesCountsAndPrintsTheLast()
        {
            // The first user other than 'not in use' becomes the sales rep of the receipts below.
            string user = Convert.ToString(Sql("SELECT UserName FROM users WHERE CompanyID = @c AND UserName <> 'not in use' LIMIT 1"));
            // Two receipts for this user (150 cash, 40 card) and one for another rep. The 999 must
            // stay out of the cash-up, which the 190 total below proves.
            Sql("INSERT INTO receipts SET CompanyID = @c, `Date` = '2011-02-03 09:00:00', PaymentMethod = 'Cash', AmountPaid = 150, SalesRep = '" + user + "'");
            Sql("INSERT INTO receipts SET CompanyID = @c, `Date` = '2011-02-03 09:30:00', PaymentMethod = 'Card', AmountPaid = 40, SalesRep = '" + user + "'");
            Sql("INSERT INTO receipts SET CompanyID = @c, `Date` = '2011-02-03 09:40:00', PaymentMethod = 'Cash', AmountPaid = 999, SalesRep = 'someone else'");

            Menu("goto_new_cashup");
            // A '-' caption means card sales are subtracted. The button is clicked only when it is
            // not already '-', so the arithmetic below holds whichever way the config was left.
            if (f.btnCashUp_CardsSales.Text != "-") f.btnCashUp_CardsSales.PerformClick();   // card sales are not in the drawer
            F<DateTimePicker>("dtpCashUpDate").Value = Day;
            f.btnCashUp_User.PerformClick();                       // the user list pops up
            // Trim makes the match ignore spaces around the button caption.
            F<FlowLayoutPanel>("flpMenu").Controls.OfType<Button>().First(b => b.Text.Trim() == user).PerformClick();
            Leave("txtCashUp_CashVal1", "200", "txtCashUp_Cash_Leave");
            Leave("txtCashUp_CardSales", "40", "txtCashUp_Card_Leave");
            Leave("txtCashUp_AdditionsVal1", "5", "txtCashUp_Additions_Leave");
            Leave("txtCashUp_DeductionsVal1", "15", "txtCashUp_Deductions_Leave");
            f.btnGetCashUpData.PerformClick();                     // after the amounts: the totals are worked out again
            // Only this user's two receipts feed the summary grid; the other rep's 999 is left
            // out.
            Assert.Equal(2, f.grdCashUpSummary.Rows.Count);
            // 190 receipts - 40 card sales + 5 - 15 = 140 expected; 200 counted
            Assert.Equal("60.00", F<Label>("lblCashUpTotDifference").Text);
            Next();
            Assert.Empty(messages);

            // The saved row holds calculated 140, counted 200 and difference 60 = 200 - 140.
            // CONCAT_WS joins them so one assert checks all three along with the user.
            Assert.Equal(user + "|140.00|200.00|60.00", Convert.ToString(Sql("SELECT CONCAT_WS('|', `User`, TotalCalculated, TotalCounted, Difference) FROM cashup_addin WHERE CompanyID = @c")));
            // The calculated table keeps the raw receipt total, 150 + 40 = 190, before card sales
            // and adjustments are applied.
            Assert.Equal(190m, Convert.ToDecimal(Sql("SELECT SUM(Total) FROM cashup_addin_calculated WHERE CompanyID = @c")));
            Assert.Equal("0.00", F<Label>("lblCashUpTotCounted").Text);   // cleared for the next one
            Leave("txtCashUp_CashVal1", "30", "txtCashUp_Cash_Leave");
            Assert.Equal("30.00", F<Label>("lblCashUpTotDifference").Text);   // no receipts of the last one left

            Tool("print_last_cashup");
            // The printer log records one row of the cashup kind for the last saved cash-up.
            Assert.Contains("[cashup] 1 row(s)", Log("printer.log"));
        }

        [Fact]
        public void CashUpOfADayWithoutReceiptsSaves()
        {
            NewCashUp("75");
            // A day with no receipts to reconcile still saves its counted amount.
            Assert.Equal(75m, Convert.ToDecimal(Sql("SELECT TotalCounted FROM cashup_addin WHERE CompanyID = @c")));
        }

        [Fact]
        public void RenamedLabelAndToggledCardSignAreKeptAndUsed()
        {
            Menu("goto_new_cashup");
            Label l = F<Label>("lblCashUp_CashVal1");
            // Clicking the label opens txtCashUp_CashConf, and Return in that box commits its text
            // to the label.
            Call("lblCashUp_CashLabel_Click", l, EventArgs.Empty);
            F<TextBox>("txtCashUp_CashConf").Text = "N$200";
            Call("txtCashUp_CashConf_KeyDown", F<TextBox>("txtCashUp_CashConf"), new KeyEventArgs(Keys.Return));
            Assert.Equal("N$200", l.Text);

            Button sales = f.btnCashUp_CardsSales;
            string before = sales.Text;
            sales.PerformClick();
            Assert.NotEqual(before, sales.Text);
            // Both the new caption and the card button's sign are written to cashup_addin_config
            // at once, without any cash-up being saved.
            Assert.Equal("N$200|" + sales.Text, Convert.ToString(Sql("SELECT CONCAT_WS('|', CashLabel1, CardsButtonSales) FROM cashup_addin_config WHERE CompanyID = @c")));
            Leave("txtCashUp_CardSales", "10", "txtCashUp_Card_Leave");
            // The sign follows the button: with '-', an entry of 10 shows as -10.00, otherwise as
            // 10.00. Spaces are removed before comparing.
            Assert.Equal(sales.Text == "-" ? "-10.00" : "10.00", F<Label>("lblCashUp_TotCards").Text.Replace(" ", ""));
            sales.PerformClick();                                  // back as it was
        }

        // --- 3. New deposit ---
        [Fact]
        public void DepositSavesOncePerDateAndPrintsTheLast()
        {
            Menu("goto_new_deposit");
            F<DateTimePicker>("dtpDeposit_CashupDate").Value = Day;
            F<DateTimePicker>("dtpDeposit_DepositDate").Value = Day.AddDays(1);
            F<TextBox>("txtDepositNote").Text = "bank run";
            // 300 in the first box plus 2.50 in the sixth gives the 302.50 checked below.
            Leave("txtDepositVal1", "300", "txtDepositVal_Leave");
            Leave("txtDepositVal6", "2.50", "txtDepositVal_Leave");
            Next();
            Assert.Empty(messages);
            Assert.Equal("302.50|bank run", Convert.ToString(Sql("SELECT CONCAT_WS('|', TotalDeposit, Note) FROM cashup_addin_deposit WHERE CompanyID = @c")));

            // A second deposit for the same cash-up date is refused with one 'Deposit found'
            // message, and no new row is added.
            F<DateTimePicker>("dtpDeposit_DepositDate").Value = Day.AddDays(1);
            Leave("txtDepositVal1", "10", "txtDepositVal_Leave");
            Next();
            Assert.StartsWith("Deposit found", Assert.Single(messages));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM cashup_addin_deposit WHERE CompanyID = @c")));

            Tool("print_last_deposit");
            Assert.Contains("[deposit] 1 row(s)", Log("printer.log"));
        }

        // --- 4. Cheques issued ---
        [Fact]
        public void ChequesSaveTheGridRowsOncePerCashUpDate()
        {
            Menu("goto_new_cheques");
            F<DateTimePicker>("dtpCheques_CashUpDate").Value = Day;
            // Three rows are added straight to the grid. The second one, 1002, is then made
            // current and removed.
            f.grdCheques.Rows.Add("2011-02-03", "1001", "Supplier A", "100.00", "15.00", "115.00", "stock");
            f.grdCheques.Rows.Add("2011-02-03", "1002", "Supplier B", "10.00", "1.50", "11.50", "wrong");
            f.grdCheques.Rows.Add("2011-02-03", "1003", "Supplier C", "20.00", "3.00", "23.00", "rent");
            f.grdCheques.CurrentCell = f.grdCheques[0, 1];
            // Removal acts on the current cell's row, so only 1002 goes and 1001,1003 are saved.
            Call("RemoveSelectedChequeItem");
            Next();
            Assert.Empty(messages);
            Assert.Equal("1001,1003", Convert.ToString(Sql("SELECT GROUP_CONCAT(ChequeNo ORDER BY ChequeNo) FROM cashup_addin_cheques WHERE CompanyID = @c AND DATE(CashUpDate) = @d")));

            // A further save for the same cash-up date is refused with 'Cheque entries found',
            // even though the cheque number is new.
            F<DateTimePicker>("dtpCheques_CashUpDate").Value = Day;
            f.grdCheques.Rows.Add("2011-02-03", "1004", "Supplier D", "1.00", "0.00", "1.00", "x");
            Next();
            Assert.StartsWith("Cheque entries found", Assert.Single(messages));
        }

        [Fact]
        public void ChequesWithoutAChequeNumberAreNothingToSave()
        {
            Menu("goto_new_cheques");
            F<DateTimePicker>("dtpCheques_CashUpDate").Value = Day;
            // Saving the empty grid gives the first 'Nothing to save'. The row without a cheque
            // number gives the second.
            Next();
            f.grdCheques.Rows.Add("2011-02-03", "", "Supplier A", "100.00", "15.00", "115.00", "no number");
            Next();
            Assert.Equal(2, messages.Count(m => m.StartsWith("Nothing to save")));
            f.grdCheques.Rows.Clear();
            // A row with a number but no date is saved without any message, so the count stays at
            // 2.
            f.grdCheques.Rows.Add("", "1005", "Supplier B", "10.00", "1.50", "11.50", "no date");
            Next();
            Assert.Equal(2, messages.Count);
            Assert.Equal("1005", Convert.ToString(Sql("SELECT GROUP_CONCAT(ChequeNo) FROM cashup_addin_cheques WHERE CompanyID = @c")));
        }

        // --- 5. Reports ---
        [Theory]
        [InlineData("goto_report_cashup", "grd_cashup")]
        [InlineData("goto_report_cashup_list", "grd_cashup_list")]
        [InlineData("goto_report_deposit", "grd_deposit")]
        [InlineData("goto_report_bank", "grd_deposits")]
        public void ReportsShowTheCompanysRows(string tag, string grid)
        {
            // Each report gets one cash-up and one deposit on the test day, so every grid has
            // exactly one row for this company.
            NewCashUp("50");
            Sql("INSERT INTO cashup_addin_deposit SET CompanyID = @c, CashUpDate = @d, DepositDate = @d, TotalDeposit = 50");
            Menu(tag);
            Application.DoEvents();
            // The preview is the last open form whose type is in that namespace. If it is missing,
            // the failure text lists the open forms and the collected messages.
            Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.GetType().Namespace == "FastReport");
            Assert.True(preview != null, string.Join(",", Application.OpenForms.Cast<Form>().Select(o => o.GetType().FullName)) + string.Join(";", messages));
            // The grid is searched by name through all nested controls and must be the only match.
            var g = (DataGridView)preview.Controls.Find(grid, true).Single();
            Assert.Equal(1, g.Rows.Count);
        }

        // --- 6. Previous cash-ups and deposits ---
        [Fact]
        public void PreviousCashUpLoadsForEditThenUpdatesOrIsRemoved()
        {
            // Cash-ups on two consecutive days give the two rows listed below.
            NewCashUp("80");
            NewCashUp("90", 1);
            Menu("goto_previous_cashups");
            Assert.Equal(2, f.grdTransSearch.Rows.Count);
            F<TextBox>("txtTransSearch").Text = "no such cashup";
            // Search text that matches nothing empties the list. Enter with empty text lists
            // everything again.
            Call("txtTransSearch_KeyDown", F<TextBox>("txtTransSearch"), new KeyEventArgs(Keys.Enter));
            Assert.Equal(0, f.grdTransSearch.Rows.Count);
            F<TextBox>("txtTransSearch").Text = string.Empty;
            Call("txtTransSearch_KeyDown", F<TextBox>("txtTransSearch"), new KeyEventArgs(Keys.Enter));

            f.grdTransSearch.CurrentCell = f.grdTransSearch[0, 0];
            // A cell click opens Rightflyout with the row's id in selTransID.
            Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
            Assert.True(f.Rightflyout.Visible);
            string id = f.Rightflyout.selTransID;
            f.Rightflyout.btnEditTrans.PerformClick();
            Assert.Equal(frmMain.transState.edit, f.CurrTransState);
            // A non-zero count shows the saved cash-up was loaded into the box.
            Assert.NotEqual("0", F<TextBox>("txtCashUp_CashVal1").Text);
            Leave("txtCashUp_CashVal1", "120", "txtCashUp_Cash_Leave");
            Next();
            // The edit updates the same ID instead of adding a row.
            Assert.Equal(120m, Convert.ToDecimal(Sql("SELECT TotalCounted FROM cashup_addin WHERE ID = " + id)));

            f.grdTransSearch.CurrentCell = f.grdTransSearch[0, 0];
            Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
            f.Rightflyout.btnRemoveTrans.PerformClick();
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM cashup_addin WHERE ID = " + id)));
            // Removal also deletes the calculated rows linked to the cash-up by RelatedID.
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM cashup_addin_calculated WHERE RelatedID = " + id)));
            Call("txtTransSearch_KeyDown", F<TextBox>("txtTransSearch"), new KeyEventArgs(Keys.Enter));   // the list again after a removal
            Assert.Equal(1, f.grdTransSearch.Rows.Count);
        }

        [Fact]
        public void PreviousDepositLoadsForEditThenUpdatesOrIsRemoved()
        {
            // CashVal1 and TotalDeposit are both 70, so the edit screen shows 70.00, and adding 30
            // in the second box gives 100.
            Sql("INSERT INTO cashup_addin_deposit SET CompanyID = @c, CashUpDate = @d, DepositDate = @d, CashVal1 = 70, TotalDeposit = 70");
            Menu("goto_previous_deposits");
            Assert.Equal(1, f.grdTransSearch.Rows.Count);

            f.grdTransSearch.CurrentCell = f.grdTransSearch[0, 0];
            Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
            f.Rightflyout.btnEditTrans.PerformClick();
            Assert.Equal(frmMain.transState.edit, f.CurrTransState);
            Assert.Equal("70.00", F<Label>("lblTotalDeposit").Text);
            Leave("txtDepositVal2", "30", "txtDepositVal_Leave");
            Next();
            Assert.Equal(100m, Convert.ToDecimal(Sql("SELECT TotalDeposit FROM cashup_addin_deposit WHERE CompanyID = @c")));

            Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
            f.Rightflyout.btnRemoveTrans.PerformClick();
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM cashup_addin_deposit WHERE CompanyID = @c")));
        }

        [Theory]
        [InlineData("goto_previous_cashups", "INSERT INTO cashup_addin SET CompanyID = @c, CashUpDataDate = '2009-12-31', TotalCounted = 80")]
        [InlineData("goto_previous_deposits", "INSERT INTO cashup_addin_deposit SET CompanyID = @c, CashUpDate = '2009-12-31', DepositDate = @d, TotalDeposit = 70")]
        public void AnEntryBeforeTheDatePickersFirstDayIsToldAndTheListLoadsAgain(string tag, string insert)
        {
            // The entry is dated before the first day the picker allows, so loading it for edit
            // fails with one 'Problem loading transaction' message.
            Sql(insert);
            Menu(tag);
            Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
            f.Rightflyout.btnEditTrans.PerformClick();
            Assert.StartsWith("Problem loading transaction", Assert.Single(messages));
            // After going back, Enter lists the entry again, showing the failed load left the list
            // usable.
            F<Button>("btnPrev").PerformClick();
            Call("txtTransSearch_KeyDown", F<TextBox>("txtTransSearch"), new KeyEventArgs(Keys.Enter));
            Assert.Equal(1, f.grdTransSearch.Rows.Count);
        }

        // --- 7. Layout, messages and the connection watchdog under Mono ---
        [Fact]
        public void CashUpAndDepositScreensShowTheirBoxesAndLabelsWhole()
        {
            // Each screen is checked in turn and left through btnPrev, so the next menu click
            // starts from the menu.
            foreach (string screen in new[] { "goto_new_cashup", "goto_new_deposit" })
            {
                Menu(screen);
                Pump();
                var shown = new List<Control> { F<TabControl>("tabMain").SelectedTab };
                // The list grows while it is read: each visible child is appended, so every
                // visible control under the selected tab ends up in it.
                for (int i = 0; i < shown.Count; i++) shown.AddRange(shown[i].Controls.Cast<Control>().Where(c => c.Visible));
                foreach (Control c in shown.Where(c => c is Label || c is TextBox))
                {
                    Control area = c.Parent;
                    while (!(area is ScrollableControl s && s.AutoScroll) && !(area is TabPage)) area = area.Parent;
                    Rectangle box = c.Parent.RectangleToScreen(c.Bounds), visible = area.RectangleToScreen(area.ClientRectangle);
                    // Only horizontal fit is checked, since a scrolling panel can reach controls
                    // below its edge. The height must be at least the preferred height so text is
                    // not cut off.
                    Assert.True(box.Left >= visible.Left && box.Right <= visible.Right && c.Height >= c.PreferredSize.Height, screen + ": " + c.Name + " " + box + " in " + visible);
                }
                F<Button>("btnPrev").PerformClick();
            }
        }

        [Fact]
        public void RemovalAnsweredNoThenYesKeepsThenRemovesAndLeavesTheWindowAndMenuEnabled()
        {
            // One cash-up to remove. The form is restarted so that the first message is answered
            // with Cancel.
            Sql("INSERT INTO cashup_addin SET CompanyID = @c, `Date` = @d, TotalCounted = 80");
            // Called by hand so Start can build a form with the Cancel answer. The test framework
            // calls Dispose again on the new form at the end.
            Dispose();
            Start("btnMessageCancel");
            Menu("goto_previous_cashups");
            for (int i = 0; i < 2; i++)
            {
                Call("grdTransSearch_CellClick", f.grdTransSearch, new DataGridViewCellEventArgs(0, 0));
                f.Rightflyout.btnRemoveTrans.PerformClick();
                // The first pass is answered Cancel and leaves 1 row; the second is answered OK
                // and leaves 0, which is 1 - i.
                Assert.Equal(1 - i, Convert.ToInt64(Sql("SELECT COUNT(*) FROM cashup_addin WHERE CompanyID = @c")));
            }
            Assert.Equal(2, messages.Count);
            F<Button>("btnPrev").PerformClick();
            Menu("goto_new_deposit");
            F<Button>("btnTools").PerformClick();
            // After both messages, the form and the tools popup must both accept input again.
            Assert.True(Enabled(f) && Enabled(F<Form>("frmPopupMenu")));
        }

        [Fact]
        public void AKilledConnectionIsToldAndReconnectsByItself()
        {
            Assert.Null(LoseConnection(f, f.cnnMySql));
            Assert.StartsWith("Connection with database is lost!", Assert.Single(messages));
        }
    }
}
