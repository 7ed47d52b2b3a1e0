/*
 * Drives the sales program's main form through whole sales workflows and checks the results in a
 * shared MySQL database, in log files and on the form's own controls. Each test calls Start, which
 * clears leftover test rows and settings, applies the test's own SQL and shows a fresh form whose
 * messages are answered and recorded in Messages. Helpers such as AddProduct, AddClient, Sell,
 * ChooseClient, CashSale and ReturnOne act as a cashier would, calling the form's handlers by name
 * through the shared Ui helper. Each test then reads the tables back with Value, which puts the
 * form's company number into the SQL. Every test disposes its form in a finally block, and some
 * also put shared settings back there.
 */
extern alias Sales;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using FrmMain = Sales::Program.FrmMain;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The tests share one database, the static Messages list, this process's environment variables
    /// and one log folder. The assembly attribute above therefore runs them one after another,
    /// because parallel tests would mix each other's rows, messages and log lines.
    /// </summary>
    public class SalesTests
    {
        /// <summary>
        /// Start deletes this folder and hands it to the form as POS_STUBS_DIR. The mail test also
        /// puts its sink's output in a "mail" folder inside it, so everything a test reads from
        /// disk sits under one place that is emptied per test.
        /// </summary>
        static readonly string Logs = Path.Combine(Path.GetTempPath(), "sales-tests");

        /// <summary>What the messages of the form last started said ("heading: sub-heading"), each answered OK.</summary>
        static List<string> Messages;

        /// <summary>Creates the main form as Main does, on the Navigator's configuration, and shows it; its messages are answered with answers, then OK.</summary>
        static FrmMain Start(string config = "", params string[] answers)
        {
            // Called at the top of every Start, before any SQL below runs. The multi-user test
            // also calls it itself, because it runs its own SQL before Start.
            TestDb.EnsureSetup();
            // The folder is deleted with its contents before each form is created. Any printer,
            // drawer, preview or mail file a test reads can then only come from the current test's
            // form.
            if (Directory.Exists(Logs)) Directory.Delete(Logs, true);
            // Set on this process before the form is constructed, so the form created below, and
            // any process it starts, see the current test's folder.
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", Logs);
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", "1");
            // The tests' own items and clients (codes S8-...) from an earlier run are removed first.
            Ui.Exec("DELETE FROM products WHERE ProductCode LIKE 'S8-%'; DELETE FROM clients WHERE ClientNumber LIKE 'S8-%'; " +
                "UPDATE sales_config SET AfterTransDo_CashInvoice = '', AfterTransDo_AccInvoice = ''; UPDATE general_config SET CashDrawerType = 'None', CashDrawerSlipPrinter = ''; " +
                "UPDATE workstation_config SET DrawerType = 'None'; UPDATE sales_config SET PriceEmbeddedPrefix = '', PriceOverridePassword = ''; " +
                "UPDATE general_config SET LinkedItemsOptions = 'Hide linked items'; DELETE l FROM linked_items l LEFT JOIN products p ON p.ProductID = l.MainItemID " +
                "WHERE l.MainItemID >= 800000 AND p.ProductID IS NULL; DELETE a FROM alt_supplier_codes a LEFT JOIN products p ON p.ProductID = a.MainItemID WHERE a.MainItemID >= 800000 AND p.ProductID IS NULL; " + config);
            // The form is created only after the cleanup SQL and the test's config have run, so
            // whatever it reads while constructing and loading already sees this test's settings.
            // The config string is appended last, so it overrides the resets before it. For
            // example, "UPDATE sales_config SET AfterTransDo_CashInvoice = 'print'" wins over the
            // reset of that column to ''.
            FrmMain f = new FrmMain();
            // Attached before Show, so messages raised while the form loads are recorded too. The
            // first test depends on this when it asserts the list is empty right after Start. Each
            // call to Start replaces the static list, so a test only sees its own form's messages.
            Messages = Ui.Answer(f, answers);
            f.Show();
            // Pumping once after Show lets the work the form queued while showing run before the
            // test looks at its controls.
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// The company is read from the form on every call rather than cached. Every row the tests
        /// insert, and every query filtered by company, therefore uses the company the form
        /// actually opened.
        /// </summary>
        static int Company(FrmMain f) => Ui.Get<int>(f, "companyID");

        /// <summary>
        /// Adds an active item with 15% VAT and returns its ProductID. Prices follow from cost:
        /// SellingPrice is cost × 2 and SellingPriceIncl is cost × 2.3. Cost 10 gives 20.00 excl
        /// and 23.00 incl, and cost 50 gives 115.00 incl; these are the totals the tests assert.
        /// </summary>
        static int AddProduct(FrmMain f, string code, decimal qty, decimal cost, decimal maxDiscount = 0)
        {
            // Numbers from 800000 on, apart from what other parts' tests add to the shared database.
            int id = Convert.ToInt32(Ui.Scalar("SELECT GREATEST(IFNULL(MAX(ProductID) + 1, 0), 800000) FROM products WHERE CompanyID = " + Company(f)));
            // The ID chosen above is taken past the highest ProductID of this company only. For a
            // company with no products, MAX is NULL, IFNULL gives 0 and GREATEST picks 800000;
            // with 800004 as the highest, the item gets 800005. Start deletes the S8- items, so an
            // ID can come round again. Start therefore also drops linked items and alternative
            // codes from 800000 up whose main item is gone, which a reused ID would otherwise pick
            // up.
            Ui.Exec(string.Format("INSERT INTO products SET CompanyID = {0}, ProductID = {1}, ProductCode = '{2}', Description = 'Test {2}', QtyAvailable = {3}, " +
                "CostPrice = {4}, SellingPrice = {4} * 2, VatRate = 15, SellingPriceIncl = {4} * 2.3, IsProduct = 1, MaxDiscount = {5}, `Status` = 'Active'", Company(f), id, code, qty, cost, maxDiscount));
            // Callers keep the ID to read stock back from products or to attach linked items and
            // alternative codes to it.
            return id;
        }

        /// <summary>
        /// Adds an active client with a 10000 credit limit in the form's company and returns its
        /// ClientID. Later queries on credit_sales, deposits, receipts and clients.TotalDue filter
        /// on that ID.
        /// </summary>
        static int AddClient(FrmMain f, string number)
        {
            // A number from 800000 on that no earlier document uses, so this client starts with nothing owing.
            int id = Convert.ToInt32(Ui.Scalar("SELECT GREATEST(IFNULL(MAX(ClientID) + 1, 0), 800000) FROM (SELECT ClientID FROM clients UNION ALL SELECT ClientID FROM credit_sales " +
                "UNION ALL SELECT ClientID FROM receipts UNION ALL SELECT ClientID FROM debtor_journals UNION ALL SELECT ClientID FROM deposits UNION ALL SELECT ClientID FROM sales_orders UNION ALL SELECT Client_SupplierID FROM recurring) c"));
            // The ID above is taken past the highest ClientID in clients and in every table that
            // refers to a client, including recurring templates through Client_SupplierID, across
            // all companies. Start deletes S8- clients but not their documents. An ID taken from
            // clients alone could therefore land on old invoices, which queries such as
            // MAX(TransID) ... WHERE ClientID = would then find. With no rows anywhere, the first
            // ID is 800000.
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = {1}, ClientNumber = '{2}', Name = 'Client {2}', CreditLimit = 10000, `Status` = 'Active'", Company(f), id, number));
            return id;
        }

        /// <summary>
        /// Short form of Ui.Get: it fetches the form's member of that name as T, whether that
        /// member is a control, a column or a plain field such as isConnected.
        /// </summary>
        static T C<T>(FrmMain f, string name) => Ui.Get<T>(f, name);

        /// <summary>
        /// The current screen is the selected page of the form's TabControl. Tests compare it with
        /// a named TabPage to check where a click or key led.
        /// </summary>
        static TabPage Page(FrmMain f) => C<TabControl>(f, "TabControl").SelectedTab;

        /// <summary>Types an item code into the cell the sales grid gives (a new line after an item) and commits it, as the cashier does.</summary>
        static void Sell(FrmMain f, string code)
        {
            // The edit works on whatever cell is current. After an item the form moves to the new
            // line, so consecutive calls put consecutive items on rows 0, 1, 2, as the
            // linked-items test does with three codes.
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            // Focus comes before BeginEdit, as when a cashier clicks into the grid, so the edit
            // starts in the active control.
            g.Focus();
            g.BeginEdit(false);
            // The code is written straight into the editing control, so no key events are raised
            // for it. EndEdit then commits it, which is when the form looks the code up and fills
            // the line.
            g.EditingControl.Text = code;
            g.EndEdit();
            // Pumping lets the form finish anything it queued after the commit before the caller
            // reads the grid or the totals.
            Ui.Pump();
        }

        /// <summary>Finds the client by its number on the client search screen and takes it (Next).</summary>
        static void ChooseClient(FrmMain f, string number)
        {
            // Fails at once unless the client search page is showing, rather than typing into a
            // hidden box. Callers that may or may not get this page check Page first.
            Assert.Equal(C<TabPage>(f, "TabPage_ClientSearch"), Page(f));
            C<TextBox>(f, "txtClientSearch").Text = number;
            // The search runs through the form's own method, not by typing, so no delay is needed.
            // Exactly one row must come back, which is why each test uses its own client number,
            // such as S8-ACC1 or S8-RCP1.
            Ui.Call(f, "SearchForClients");
            DataGridView g = C<DataGridView>(f, "grdClients");
            Assert.Equal(1, g.RowCount);
            // The first and only row is made current before Next, so Next takes this client.
            g.CurrentCell = g[0, 0];
            Ui.Click(f, "BtnNext_Click");
        }

        /// <summary>Sells one of the item for cash, paid exactly; gives back the invoice number.</summary>
        static int CashSale(FrmMain f, string code, Action onTheSale = null)
        {
            // Each call starts a fresh cash invoice and sells one unit. onTheSale runs with that
            // line on screen before the first Next, so a test can change something for this sale
            // only, as the printer-override test does.
            Ui.Call(f, "GotoCashInvoice");
            Sell(f, code);
            onTheSale?.Invoke();
            // The first Next leads from the sale to the receipt screen.
            Ui.Click(f, "BtnNext_Click");
            // The amount-paid cell of the first payment row is made current. BtnTotDue then fills
            // the total due into it, so the sale is paid exactly and leaves no change.
            C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
            Ui.Click(f, "BtnTotDue_Click");
            // The second Next saves the sale, together with any printing or saving the test's
            // config asks for afterwards.
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            // The invoice number is read back as the company's highest cash-sale TransID. This
            // holds because tests run one at a time, so no other cash sale can be saved in
            // between.
            return Convert.ToInt32(Value("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = @C", f));
        }

        static void AccountSale(FrmMain f, string client, string code)
        {
            // Opens an account invoice. The client search page is not always shown here, so
            // ChooseClient runs only when it is.
            Ui.Call(f, "GotoAccountInvoice");
            if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, client);
            Sell(f, code);
            // The first Next goes to the confirm page and the second saves, the same order the
            // account invoice test checks with TabPage_TransConfirm in between.
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        /// <summary>Presses the button (which must be shown and enabled), then the entry of the drop-down menu it opened whose text starts so.</summary>
        static void Choose(FrmMain f, string caller, string item)
        {
            Button button = C<Button>(f, caller);
            // The button's name goes into the failure text, so a hidden or disabled button is
            // reported by name instead of failing later at First.
            Assert.True(button.Visible && button.Enabled, caller + " is hidden or disabled");
            button.PerformClick();
            // Takes the first drop-down button whose trimmed text starts with item, so a shorter
            // text such as "Slip" also matches a longer entry. If nothing matches, First throws
            // and the test fails there.
            C<FlowLayoutPanel>(f, "flpDropDownMenu").Controls.OfType<Button>().First(b => b.Text.Trim().StartsWith(item)).PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// Calls the form's KeyDown handler directly, with the form as sender, skipping focus and
        /// key routing. Keys.Control | Keys.T, for example, is followed in the tests by the choice
        /// of transaction type.
        /// </summary>
        static void Key(FrmMain f, Keys keys) => Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(keys));

        /// <summary>Pumps until the form's watchdog has opened its lost connection again.</summary>
        static void Reconnect(FrmMain f)
        {
            // Pumps in steps of Pump(100) for at most 200 rounds and stops as soon as the form's
            // cnnMySql reports Open. Nothing is asserted, so a connection that never reopens just
            // ends the loop. Tests call it after KILL so they end with the form connected again.
            for (int i = 0; i < 200 && C<MySqlConnection>(f, "cnnMySql").State != System.Data.ConnectionState.Open; i++) Ui.Pump(100);
        }

        static object Value(string sql, FrmMain f) => Ui.Scalar(sql.Replace("@C", Company(f).ToString()));

        /// <summary>How many bookmarks the company has.</summary>
        static int Bookmarks(FrmMain f) => Convert.ToInt32(Value("SELECT COUNT(*) FROM bookmarks WHERE CompanyID = @C", f));

        /// <summary>
        /// With no extra config, the form must connect, put the company name in its title, raise no
        /// message and fill its main menu with at least one entry.
        /// </summary>
        [Fact]
        public void StartsOnTheNavigatorsCompanyAndShowsTheMenu()
        {
            FrmMain f = Start();
            try
            {
                Assert.True(C<bool>(f, "isConnected"));
                Assert.Contains(C<string>(f, "companyName"), f.Text);
                Assert.Empty(Messages);
                Assert.True(C<FlowLayoutPanel>(f, "FlpMainMenu").Controls.Count > 0);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void CashInvoiceSavesSaleItemsStockAndReceiptThenPrintsAndOpensTheDrawer()
        {
            // The drawer type is set in both general_config and workstation_config, and printing
            // after a cash invoice is switched on. The next Start resets all three, so this test
            // needs no finally for them.
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_CashInvoice = 'print'; UPDATE general_config SET CashDrawerType = 'USB_1'; UPDATE workstation_config SET DrawerType = 'USB_1'");
            try
            {
                // Cost 50 puts the line at 50 × 2.3 = 115.00 incl, the total asserted just below.
                // Starting stock is 10.
                int productID = AddProduct(f, "S8-CASH", 10, 50);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-CASH");
                Assert.Equal("115.00", C<Label>(f, "LblTrans_Total").Text.Trim());
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_AddReceipt"), Page(f));
                DataGridView pay = C<DataGridView>(f, "GrdPayments");
                int amount = C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index;
                // The value set in code raises no end-of-edit, so the form's CellEndEdit handler
                // is called right after for the same cell, as if the cashier had typed 200.
                pay[amount, 0].Value = "200";
                Ui.Call(f, "GrdPayments_CellEndEdit", pay, new DataGridViewCellEventArgs(amount, 0));
                // Counting before the save lets the check after it prove exactly one new cash
                // sale, not only that one exists.
                int before = Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM cash_sales WHERE CompanyID = " + Company(f)));
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                // The newest cash sale is this one, because tests run one at a time.
                int transID = Convert.ToInt32(Ui.Scalar("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = " + Company(f)));
                Assert.Equal(before + 1, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM cash_sales WHERE CompanyID = " + Company(f))));
                Assert.Equal(115m, Convert.ToDecimal(Ui.Scalar("SELECT TotalIncl FROM cash_sales WHERE CompanyID = " + Company(f) + " AND TransID = " + transID)));
                Assert.Equal("S8-CASH", Ui.Scalar("SELECT ProductCode FROM cash_sales_items WHERE CompanyID = " + Company(f) + " AND RelatedID = " + transID));
                // Stock goes from 10 to 9 for the one unit sold.
                Assert.Equal(9m, Convert.ToDecimal(Ui.Scalar("SELECT QtyAvailable FROM products WHERE ProductID = " + productID)));
                // The receipt records the 115 due, not the 200 handed over; the other 85 is
                // change.
                Assert.Equal(115m, Convert.ToDecimal(Ui.Scalar("SELECT SUM(AmountPaid) FROM receipts WHERE IsForAccount = 0 AND CompanyID = " + Company(f) + " AND SalesID = " + transID)));
                // The change is shown on the sales screen after the sale.
                Assert.Equal("Change:", C<Label>(f, "LblTotal_Label").Text);
                // Spaces are removed before parsing, so a label formatted with spaces still reads
                // as 85: 200 paid − 115 due.
                Assert.Equal(85m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                // The drawer opened and the invoice was printed from the saved sale.
                Assert.Contains("DrawerOpen", Ui.Log("drawer.log"));
                string printed = Ui.Log("printer.log");
                // The print log names the report by the saved invoice number, which ties the print
                // to the sale that was just saved.
                Assert.Contains("report=Cash Invoice #" + transID, printed);
                Assert.Contains("S8-CASH", printed);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void CashInvoicePaidTwoWaysGivesEachPaymentItsOwnReceiptNumberWhenSavedAndEdited()
        {
            // Two payment methods, one per line with CHAR(10) between them, give the receipt
            // screen a row for each. Start does not reset PaymentMethods, so the finally puts it
            // back to Cash alone.
            FrmMain f = Start("UPDATE general_config SET PaymentMethods = CONCAT('Cash', CHAR(10), 'Card')");
            try
            {
                AddProduct(f, "S8-TWO", 5, 10);
                // The payments grid and its amount column are fetched once and serve both
                // payments, for the first save and for the edit.
                DataGridView pay = C<DataGridView>(f, "GrdPayments");
                int amount = C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index;
                // Pays the 23.00 on the receipt screen as 10.00 cash and 13.00 card, then OK.
                Action payTwoWays = () =>
                {
                    Ui.Click(f, "BtnNext_Click");
                    // The 23.00 total (cost 10 × 2.3) is split 10 on row 0 and 13 on row 1. Each
                    // value is followed by the form's CellEndEdit handler, as typed input would
                    // be.
                    pay[amount, 0].Value = "10";
                    Ui.Call(f, "GrdPayments_CellEndEdit", pay, new DataGridViewCellEventArgs(amount, 0));
                    pay[amount, 1].Value = "13";
                    Ui.Call(f, "GrdPayments_CellEndEdit", pay, new DataGridViewCellEventArgs(amount, 1));
                    Ui.Click(f, "BtnNext_Click");
                    Ui.Pump();
                };
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-TWO");
                payTwoWays();
                string invoice = Value("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = @C", f).ToString();
                // Counts the distinct receipt numbers among the invoice's cash receipts. Two means
                // each payment got its own number, and the same query must still give two after
                // the edit.
                string receiptNumbers = "SELECT COUNT(DISTINCT TransID) FROM receipts WHERE IsForAccount = 0 AND CompanyID = @C AND SalesID = " + invoice;
                Assert.Equal(2, Convert.ToInt32(Value(receiptNumbers, f)));

                // Ctrl+T, the Cash Invoices entry, the row and the options page together reach the
                // saved invoice's Edit button.
                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Cash Invoices");
                SelectListed(f, invoice);
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransEdit_Click");
                // The same two payments are made again on the edited invoice.
                payTwoWays();
                Assert.Empty(Messages);
                Assert.Equal(2, Convert.ToInt32(Value(receiptNumbers, f)));
                // The sum must still be 23 after the edit. Receipts added next to the old ones
                // instead of replacing them would give 46.
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT SUM(AmountPaid) FROM receipts WHERE IsForAccount = 0 AND CompanyID = @C AND SalesID = " + invoice, f)));
            }
            finally { Ui.Exec("UPDATE general_config SET PaymentMethods = CONCAT('Cash', CHAR(10))"); f.Dispose(); }
        }
    
        /// <summary>
        /// Stock starts at 5. The account invoice takes it to 4, while the quotation, pro-forma and
        /// sales order leave it alone, and the IBT takes it to 3. The client owes 23 for the
        /// invoice plus 10 for the IBT at cost, 33 in all.
        /// </summary>
        [Fact]
        public void AccountInvoiceQuotationProformaSalesOrderAndIbtAreSavedForTheClient()
        {
            FrmMain f = Start();
            try
            {
                int productID = AddProduct(f, "S8-ACC", 5, 10);
                int clientID = AddClient(f, "S8-ACC1");
                Ui.Call(f, "GotoAccountInvoice");
                ChooseClient(f, "S8-ACC1");
                Sell(f, "S8-ACC");
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransConfirm"), Page(f));
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // A client without an invoice gives NULL from MAX here, which the next line
                // rejects.
                object transID = Value("SELECT MAX(TransID) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f);
                Assert.NotEqual(DBNull.Value, transID);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_sales WHERE CompanyID = @C AND TransID = " + transID, f)));
                // A client from AddClient owes nothing at first, so the whole 23 comes from this
                // invoice.
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // One unit sold from the 5 in stock.
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));

                // A quotation for the same client: no stock moves, no balance.
                Ui.Call(f, "GotoQuotation");
                // Whether the search page shows depends on the form, so the client is chosen only
                // when it is asked for.
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-ACC1");
                Sell(f, "S8-ACC");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal("S8-ACC", Value("SELECT i.ProductCode FROM quotations q, quotations_items i WHERE q.CompanyID = @C AND i.CompanyID = @C AND i.RelatedID = q.TransID AND q.ClientID = " + clientID, f));
                // A quotation moves no stock: still 4.
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                // And it adds nothing owing: still 23.
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));

                // Pro-forma and sales order are kept like the quotation; an IBT moves stock at cost onto the account.
                foreach (string[] doc in new[] { new[] { "GotoProforma", "proforma_invoices" }, new[] { "GotoSalesOrder", "sales_orders" }, new[] { "GotoIBT", "ibt" } })
                {
                    Ui.Call(f, doc[0]);
                    if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-ACC1");
                    Sell(f, "S8-ACC");
                    Ui.Click(f, "BtnNext_Click");
                    Ui.Click(f, "BtnNext_Click");
                    Ui.Pump();
                    // On failure, the messages the form raised go into the assert text, so a
                    // refusal shows up in the test output.
                    Assert.True(Value("SELECT i.ProductCode FROM " + doc[1] + " d, " + doc[1] + "_items i WHERE d.CompanyID = @C AND i.CompanyID = @C AND i.RelatedID = d.TransID AND d.ClientID = " + clientID, f) != null,
                        doc[1] + ": " + string.Join("; ", Messages));
                }
                // Only the IBT moved stock in the loop: 4 − 1 = 3.
                Assert.Equal(3m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                // The IBT goes onto the account at cost: 23 + 10 = 33.
                Assert.Equal(33m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void RefundOfACashInvoiceReturnsStockAndMarksTheLine()
        {
            FrmMain f = Start();
            try
            {
                // Stock 5 and cost 10: the sale takes stock to 4 and the refund brings it back to
                // 5, both at 23.00 incl.
                int productID = AddProduct(f, "S8-REF", 5, 10);
                int invoice = CashSale(f, "S8-REF");
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                Ui.Call(f, "GotoRefund");
                // GotoRefund shows the list of transactions, and ReturnOne picks the invoice and
                // returns one unit of its first line.
                ReturnOne(f, invoice.ToString());
                Assert.Empty(Messages);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM cash_refunds WHERE CompanyID = @C ORDER BY TransID DESC LIMIT 1", f)));
                Assert.Equal(5m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                // The invoice line keeps a running count of units refunded, 1 after this refund.
                Assert.Equal(1m, Convert.ToDecimal(Value("SELECT RelCashRefundQtys FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                // The refund's number goes on the line's list with a space after it, as on the invoice's own list.
                Assert.Equal(Value("SELECT MAX(TransID) FROM cash_refunds WHERE CompanyID = @C", f) + " ", Value("SELECT RelCashRefundIDs FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f));

                // A code typed into the return grid's new line adds that item, also after it failed (typed in lower case) on a database without a column items are read with.
                Ui.Call(f, "GotoRefund");
                // The same invoice is opened on the return screen again; the return grid's new
                // line is where the codes are typed.
                SelectListed(f, invoice.ToString());
                Ui.Click(f, "BtnNext_Click");
                DataGridView ret = C<DataGridView>(f, "grdTransReturn");
                // Renaming CostPrice makes the form's item lookup fail, and the lower-case code is
                // typed while it does. The finally restores the column even if the edit throws. IF
                // EXISTS lets the restore run even if the rename did not happen, and the full type
                // and default are given because CHANGE COLUMN redefines the column.
                Ui.Exec("ALTER TABLE products RENAME COLUMN CostPrice TO S8_CostPrice");
                try { ret.Focus(); ret.BeginEdit(false); ret.EditingControl.Text = "s8-ref"; ret.EndEdit(); }
                finally { Ui.Exec("ALTER TABLE products CHANGE COLUMN IF EXISTS S8_CostPrice CostPrice decimal(14,4) NOT NULL DEFAULT 0"); }
                // With the column back, the code typed correctly on the same grid must add the
                // item, even though the earlier attempt failed on this line.
                ret.Focus();
                ret.BeginEdit(false);
                ret.EditingControl.Text = "S8-REF";
                ret.EndEdit();
                Ui.Pump();
                // The description comes from the product, "Test " plus its code, on row 0 of the
                // return grid.
                Assert.Equal("Test S8-REF", ret[C<DataGridViewColumn>(f, "cTransReturnDescription").Index, 0].Value);
                // The cursor ends on the grid's new row, ready for another code.
                Assert.Equal(ret.NewRowIndex, ret.CurrentCell.RowIndex);
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void ReceiptOnAccountPaysTheTickedInvoice()
        {
            FrmMain f = Start();
            try
            {
                // Cost 10, so the account sale below leaves the client owing 23.
                AddProduct(f, "S8-RCP", 5, 10);
                int clientID = AddClient(f, "S8-RCP1");
                AccountSale(f, "S8-RCP1", "S8-RCP");
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Ui.Call(f, "GotoReceipt");
                ChooseClient(f, "S8-RCP1");
                // For a receipt, choosing the client leads to the list of that client's documents.
                Assert.Equal(C<TabPage>(f, "TabPage_TransSearch"), Page(f));
                DataGridView due = C<DataGridView>(f, "GrdTransSearch");
                int check = C<DataGridViewColumn>(f, "cTransSearchCheck").Index;
                // Exactly one open document is expected for a new client. The failure text carries
                // the messages and the row count.
                Assert.True(due.RowCount == 1, string.Join("; ", Messages) + " rows=" + due.RowCount);
                // The tick is set in code on row 0, and the form's CellValueChanged handler is
                // called right after for that cell, as a click would trigger it.
                due[check, 0].Value = true;
                Ui.Call(f, "GrdTransSearch_CellValueChanged", due, new DataGridViewCellEventArgs(check, 0));
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_AddReceipt"), Page(f));
                // The first payment's amount cell is made current, so BtnTotDue pays exactly what
                // the ticked invoice owes.
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT SUM(AmountPaid) FROM receipts WHERE IsForAccount = 1 AND CompanyID = @C AND ClientID = " + clientID, f)));
                // Paying the full 23 takes the balance from 23 to 0.
                Assert.Equal(0m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void JournalPayoutAndDepositAreRecorded()
        {
            FrmMain f = Start();
            try
            {
                // A new client owes nothing, so the 40 journal below is the whole balance.
                int clientID = AddClient(f, "S8-JNL1");
                Ui.Call(f, "GotoJournal");
                ChooseClient(f, "S8-JNL1");
                Assert.Equal(C<TabPage>(f, "TabPage_TransJournal"), Page(f));
                // Amount and reason are typed into the journal page before Next saves it.
                C<TextBox>(f, "TxtJnlAmount").Text = "40.00";
                C<TextBox>(f, "TxtJnlReason").Text = "Test journal";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(40m, Convert.ToDecimal(Value("SELECT Amount FROM debtor_journals WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The 40 journal raises the amount owed from 0 to 40.
                Assert.Equal(40m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));

                Ui.Call(f, "GotoPayout");
                Assert.Equal(C<TabPage>(f, "TabPage_TransPayout"), Page(f));
                C<TextBox>(f, "txtPayOutAmount").Text = "12.50";
                // The reason is written into the button's text. The saved Reason matches it,
                // showing the form takes the payout reason from there.
                C<Button>(f, "btnPayOutReason").Text = "S8-Petrol";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // Payouts are not removed by Start, so the newest row with this reason is the one
                // from this run.
                Assert.Equal(12.5m, Convert.ToDecimal(Value("SELECT AmountPaid FROM payouts WHERE CompanyID = @C AND Reason = 'S8-Petrol' ORDER BY TransID DESC LIMIT 1", f)));

                Ui.Call(f, "GotoDeposit");
                // The deposit page has its own button to choose a client, which leads to the
                // client search that ChooseClient expects.
                Ui.Click(f, "BtnDeposit_ChooseClient_Click");
                ChooseClient(f, "S8-JNL1");
                Assert.Equal(C<TabPage>(f, "TabPage_Deposit"), Page(f));
                C<TextBox>(f, "txtDeposit_Amount").Text = "30.00";
                C<TextBox>(f, "txtDeposit_ContactNo").Text = "555";
                // Amount, contact number and ID number are filled in before Next.
                C<TextBox>(f, "txtDeposit_IDNo").Text = "ID1";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(30m, Convert.ToDecimal(Value("SELECT DepositAmount FROM deposits WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The deposit also writes a receipt flagged IsForDeposit for the same 30.
                Assert.Equal(30m, Convert.ToDecimal(Value("SELECT AmountPaid FROM receipts WHERE IsForDeposit = 1 AND CompanyID = @C AND ClientID = " + clientID, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void ParkedSaleComesBackFromTheBookmarks()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-BMK", 5, 10);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-BMK");
                // Ctrl+B parks the sale on screen as a bookmark and clears the grid.
                Key(f, Keys.Control | Keys.B);
                Ui.Pump();
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                int code = C<DataGridViewColumn>(f, "cItemCode").Index;
                // The edited value of the first code cell is empty once the sale is parked.
                Assert.Equal("", g[code, 0].EditedFormattedValue.ToString());
                // The newest bookmark line with this code gives the bookmark's number, which must
                // head the list that Ctrl+Shift+B opens.
                object id = Value("SELECT RelatedID FROM bookmarks_items WHERE CompanyID = @C AND ProductCode = 'S8-BMK' ORDER BY ID DESC LIMIT 1", f);
                Assert.NotNull(id);

                Key(f, Keys.Control | Keys.Shift | Keys.B);
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                // The sale just parked is expected in row 0 of the bookmark list.
                Assert.Equal(id.ToString(), list[C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, 0].Value.ToString());
                list.CurrentCell = list[0, 0];
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                // After Next, the parked line is back on the sale screen with its 23.00 total.
                Assert.Equal("S8-BMK", g[code, 0].EditedFormattedValue.ToString());
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));

                // Sold, the sale taken back leaves a new one: the next parked sale is a new bookmark, not an update of this one.
                int bookmarks = Bookmarks(f);
                // CashSale sells the item again through a fresh cash invoice and saves it, so the
                // recalled sale has been dealt with.
                CashSale(f, "S8-BMK");
                Sell(f, "S8-BMK");
                Key(f, Keys.Control | Keys.B);
                // Updating the recalled bookmark would leave the count unchanged; a new bookmark
                // raises it by one.
                Assert.Equal(bookmarks + 1, Bookmarks(f));
            }
            finally { f.Dispose(); }
        }
    
        /// <summary>
        /// Start's extra answer makes the first message Cancel and every later one OK. This gives
        /// the No-then-Yes of the two Confirm Processing questions below, as long as nothing else
        /// asks first.
        /// </summary>
        [Fact]
        public void RecurringAccountInvoiceIsSavedListedAndInvoiced()
        {
            // The template line an earlier run put under a bookmark's number (below) would come back in a new template of that number.
            FrmMain f = Start("DELETE FROM recurring_items WHERE Description = 'S8-KEEP'", "BtnMessageCancel");
            try
            {
                AddProduct(f, "S8-REC", 5, 10);
                int clientID = AddClient(f, "S8-REC1");
                Ui.Call(f, "GotoRecurring");
                // Add, then the account choice, starts a recurring account template whose client
                // is chosen next.
                Ui.Click(f, "BtnAdd_Click");
                Ui.Click(f, "BtnRecurringTransChoose_Account_Click");
                ChooseClient(f, "S8-REC1");
                Sell(f, "S8-REC");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // Saving the new template leaves exactly one recurring row for this new client.
                Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM recurring WHERE CompanyID = @C AND Client_SupplierID = " + clientID, f)));
                // Back on "Choose a Client" for the next one, Prev leaves for the main menu.
                Ui.Click(f, "BtnPrev_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_MainMenu"), Page(f));

                Ui.Call(f, "GotoRecurring");
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                int check = C<DataGridViewColumn>(f, "cTransSearchCheck").Index;
                // The first listed template is ticked. The credit-sale checks below, filtered by
                // this client, show which template ran.
                list[check, 0].Value = true;
                // Next creates the ticked ones: asked twice, answered No, then Yes.
                C<Button>(f, "BtnNavBar_Next").PerformClick();
                // The first press is answered Cancel, so no invoice exists yet for the client.
                Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The second press is answered OK and creates the invoice.
                C<Button>(f, "BtnNavBar_Next").PerformClick();
                Ui.Pump();
                // Both presses asked, and Messages keeps every message since Start.
                Assert.Equal(2, Messages.Count(m => m.StartsWith("Confirm Processing")));
                // After the run, the sale screen holds no sale.
                Assert.Equal("0.00", C<Label>(f, "LblTrans_Total").Text.Trim());
                // The template's one line at cost 10 gives 23.00, which the client now owes.
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));

                // A sale parked right after the run, or after an edit left with Prev or saved with OK, is a new bookmark of its own;
                // the sale is a real one again (Next, not the recurring OK).
                foreach (string leave in new[] { "", "BtnPrev_Click", "BtnNext_Click" })
                {
                    // The empty entry checks parking right after the run. The other two open a
                    // template for editing and leave it with Prev or save it with Next.
                    if (leave != "")
                    {
                        Ui.Call(f, "GotoRecurring");
                        Ui.Click(f, "BtnEdit_Click");
                        // An edited row ends with OK, as a new one does.
                        Assert.Equal("OK", C<Button>(f, "BtnNavBar_Next").Text);
                        Ui.Click(f, leave);
                    }
                    // The count is taken just before parking, so +1 below means a new bookmark and
                    // not an update of an earlier one.
                    int bookmarks = Bookmarks(f);
                    Ui.Call(f, "GotoCashInvoice");
                    // A real cash invoice reads Next. OK here would mean the form was still
                    // editing the template.
                    Assert.Equal("Next", C<Button>(f, "BtnNavBar_Next").Text);
                    Sell(f, "S8-REC");
                    Key(f, Keys.Control | Keys.B);
                    Assert.Equal(bookmarks + 1, Bookmarks(f));
                    // The nested MAX finds the company's newest bookmark, whose line must be the
                    // item just sold.
                    Assert.Equal("S8-REC", Value("SELECT ProductCode FROM bookmarks_items WHERE CompanyID = @C AND RelatedID = (SELECT MAX(TransID) FROM bookmarks WHERE CompanyID = @C)", f));
                }

                // A bookmark searched from an edited row comes back as a real sale (Next, not OK). Left for a new template, its
                // number deletes no template's lines, and a sale parked after that template is a new bookmark.
                Ui.Call(f, "GotoRecurring");
                // Edit opens a template, and Ctrl+Shift+B from there opens the bookmark list, the
                // same GrdTransSearch grid held in list.
                Ui.Click(f, "BtnEdit_Click");
                Key(f, Keys.Control | Keys.Shift | Keys.B);
                // A template line under the number of the bookmark taken back.
                Ui.Exec("INSERT INTO recurring_items SET CompanyID = @p0, RelatedID = @p1, Description = 'S8-KEEP'",
                    Company(f), list[C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, 0].Value);
                // Row 0 is the bookmark whose number the S8-KEEP template line was just filed
                // under.
                list.CurrentCell = list[0, 0];
                Ui.Click(f, "BtnNext_Click");
                // The recalled bookmark comes back as a real sale: Next, not OK.
                Assert.Equal("Next", C<Button>(f, "BtnNavBar_Next").Text);
                Ui.Click(f, "BtnPrev_Click");
                Ui.Call(f, "GotoRecurring");
                Ui.Click(f, "BtnAdd_Click");
                Ui.Click(f, "BtnRecurringTransChoose_Account_Click");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-REC1");
                Sell(f, "S8-REC");
                Ui.Click(f, "BtnNext_Click");
                // Saving the new template must leave S8-KEEP in place. Start deletes S8-KEEP
                // lines, so exactly one is expected.
                Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM recurring_items WHERE CompanyID = @C AND Description = 'S8-KEEP'", f)));
                Ui.Click(f, "BtnPrev_Click");
                int parked = Bookmarks(f);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-REC");
                Key(f, Keys.Control | Keys.B);
                // A sale parked after that template is a new bookmark, one more than before.
                Assert.Equal(parked + 1, Bookmarks(f));

                // Ctrl+A or Ctrl+C from an edited row starts a real invoice (Next), not a recurring one, and parks as a new bookmark;
                // Ctrl+B on the edited row parks it as a new bookmark too, and a real invoice follows. Each time a bookmark was
                // taken back and left unparked first, and it is not the one parked.
                foreach (Keys key in new[] { Keys.A, Keys.C, Keys.B })
                {
                    // Each round first takes a bookmark back and leaves it with Prev without
                    // parking it, so a recalled bookmark is pending when the template is edited.
                    Ui.Call(f, "GotoCashInvoice");
                    Key(f, Keys.Control | Keys.Shift | Keys.B);
                    list.CurrentCell = list[0, 0];
                    Ui.Click(f, "BtnNext_Click");
                    Ui.Click(f, "BtnPrev_Click");
                    Ui.Call(f, "GotoRecurring");
                    Ui.Click(f, "BtnEdit_Click");
                    int bookmarks = Bookmarks(f);
                    // The key is pressed while a template is open for editing. For A and C, the
                    // button must then read Next: a real invoice.
                    Key(f, Keys.Control | key);
                    Assert.Equal("Next", C<Button>(f, "BtnNavBar_Next").Text);
                    // For A and C, the started invoice is parked with Ctrl+B. For B, the key
                    // itself parked the edited row. Either way exactly one bookmark is added.
                    if (key != Keys.B) Key(f, Keys.Control | Keys.B);
                    Assert.Equal(bookmarks + 1, Bookmarks(f));
                }

                // The connection is lost as Edit is pressed: the template that did not load is not opened for editing.
                Ui.Call(f, "GotoRecurring");
                // KILL ends the server thread behind the form's own connection, so Edit meets a
                // dead connection. The page must stay on the template list.
                Ui.Exec("KILL " + C<MySqlConnection>(f, "cnnMySql").ServerThread);
                Ui.Click(f, "BtnEdit_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransSearch"), Page(f));
                // Waits for the form to reconnect before the test ends.
                Reconnect(f);
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void PreviousQuotationIsConvertedToACashInvoiceAndDeleted()
        {
            FrmMain f = Start();
            try
            {
                // Cost 10: the quotation and the cash invoice made from it total 23.00.
                AddProduct(f, "S8-QTN", 5, 10);
                AddClient(f, "S8-QTN1");
                Ui.Call(f, "GotoQuotation");
                ChooseClient(f, "S8-QTN1");
                Sell(f, "S8-QTN");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                object q = Value("SELECT MAX(TransID) FROM quotations WHERE CompanyID = @C", f);
                // On failure, the messages and the current page name go into the assert text.
                Assert.True(q != DBNull.Value, string.Join("; ", Messages) + " page=" + Page(f).Name);
                int quote = Convert.ToInt32(q);

                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Quotations");
                SelectListed(f, quote.ToString());
                Ui.Call(f, "ShowTransOptions");
                // Export, then the cash invoice target, opens a sale screen filled from the
                // quotation.
                Ui.Click(f, "BtnTransExport_Click");
                Ui.Click(f, "BtnExport_CashInvoice_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                // Paid exactly, as in CashSale: Next, amount cell, total due, Next.
                Ui.Click(f, "BtnNext_Click");
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // The newest cash sale records the quotation number it was made from.
                Assert.Equal(quote.ToString(), Value("SELECT ExportTransNo FROM cash_sales WHERE CompanyID = @C ORDER BY TransID DESC LIMIT 1", f));

                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Quotations");
                SelectListed(f, quote.ToString());
                Ui.Call(f, "ShowTransOptions");
                // Deleting the quotation from its options page removes both its header and its
                // lines, as the two counts below check.
                Ui.Click(f, "BtnTransDelete_Click");
                Ui.Pump();
                Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM quotations WHERE CompanyID = @C AND TransID = " + quote, f)));
                Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM quotations_items WHERE CompanyID = @C AND RelatedID = " + quote, f)));
            }
            finally { f.Dispose(); }
        }
    
        /// <summary>
        /// The body is a separate method without Fact, so xUnit runs it only through this call to
        /// TestDb.Ui.
        /// </summary>
        [Fact]
        public void SaleIsSavedAsPdfEmailedAndReprintedWithThePrinterOverride() => TestDb.Ui(SaleIsSavedAsPdfEmailedAndReprinted);

        /// <summary>Runs on the UI thread of the test run, where the mail's send-completed callback is posted.</summary>
        void SaleIsSavedAsPdfEmailedAndReprinted()
        {
            // Each cash invoice is saved as a PDF after the sale, and mail goes through the local
            // SMTP port the sink below is started on.
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_CashInvoice = 'save'; UPDATE general_config SET EmailAddress = 'shop@example.com', " +
                "EmailUserName = 'shop', EmailPassword = 'secret', EmailSMTPAddress = '127.0.0.1', EmailSMTPPort = '2608'");
            // The mail sink of stubs/ stands for the shop's mail server.
            string mail = Path.Combine(Logs, "mail");
            // The sink runs under mono with the same port and the mail folder as arguments.
            // UseShellExecute is false so the executable starts directly, and the finally kills
            // it.
            Process sink = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestDb.InstallDir, "..", "stubs", "MailSink", "bin", "Debug", "MailSink.exe") + "\" 2608 \"" + mail + "\"") { UseShellExecute = false });
            // A 1.5 second wait gives the sink time to listen before the first send.
            System.Threading.Thread.Sleep(1500);
            try
            {
                AddProduct(f, "S8-PDF", 5, 10);
                int invoice = CashSale(f, "S8-PDF");
                // The PDF is named after the saved invoice number, in the install's Export folder.
                Assert.True(File.Exists(Path.Combine(TestDb.InstallDir, "Export", "Cash_Invoice_" + invoice + ".pdf")));

                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Cash Invoices");
                SelectListed(f, invoice.ToString());
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransEmail_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_EmailTo"), Page(f));
                // Send without a recipient is refused by a message; once answered the form and its drop-down menu work again.
                C<Button>(f, "BtnNavBar_Next").PerformClick();
                // Single requires exactly one message, the refusal, so no other message may
                // appear.
                Assert.Equal("No recipient: Please provide a recipient in the To: box, then try again", Messages.Single());
                // After the message is answered, both the main form and its drop-down menu form
                // must accept input again.
                Assert.True(f.Enabled && C<Form>(f, "frmDropDownMenu").Enabled);
                // Cleared so the Empty check after the real send sees only that send's messages.
                Messages.Clear();
                C<TextBox>(f, "TxtEmailTo").Text = "client@example.com";
                // Send (Next) checks the internet at the InternetCheckAddress of App.config: the mail sink.
                C<Button>(f, "BtnNavBar_Next").PerformClick();
                // Pumps at most 50 times until the mail folder exists and holds a file. The folder
                // starts empty because Start deleted Logs.
                for (int i = 0; i < 50 && (!Directory.Exists(mail) || Directory.GetFiles(mail).Length == 0); i++) Ui.Pump();
                Assert.Empty(Messages);
                // The first file in the folder is the one message sent. The sink writes a header
                // with the recipient, checked next.
                string sent = File.ReadAllText(Directory.GetFiles(mail)[0]);
                Assert.Contains("X-Sink-To: <client@example.com>", sent);
                Assert.Contains("Cash_Invoice_" + invoice + ".pdf", sent);
                // The send-completed callback writes the history row.
                for (int i = 0; i < 50 && Convert.ToInt32(Value("SELECT COUNT(*) FROM emails_sent_history WHERE CompanyID = @C AND TransID = " + invoice + " AND TransType = 'Cash Invoice'", f)) == 0; i++) Ui.Pump();
                // The recipient is stored with "; " after it, in a row marked Failed = 0.
                Assert.Equal("client@example.com; ", Value("SELECT Recipient FROM emails_sent_history WHERE CompanyID = @C AND TransID = " + invoice + " AND TransType = 'Cash Invoice' AND Failed = 0 ORDER BY ID DESC LIMIT 1", f));

                // Printer and slip-size override, then F4 reprints the last cash invoice as a copy; its "Use Default Printer"
                // prints on the default printer (none here), not on a printer of that name.
                Ui.Click(f, "BtnTransOverridePrinter_Click");
                // BtnTransOverridePrinter leads to the printer override page.
                Assert.Equal(C<TabPage>(f, "TabPage_PrinterOverride"), Page(f));
                Choose(f, "BtnPrinterOverride_Size", "Slip");
                Choose(f, "BtnPrinterOverride_Printer", "Use Default Printer");
                // F4 reprints the last cash invoice using the override. The log shows the default
                // printer, one copy and the slip report file.
                Key(f, Keys.F4);
                string printed = Ui.Log("printer.log");
                Assert.Contains("printer=(default printer) copies=1 report=Cash Invoice #" + invoice + " file=" + Path.Combine(TestDb.InstallDir, "Documents", "Cash_Invoice_Slip.frx"), printed);
                // The reprint carries the copy marker in its report parameters.
                Assert.Contains("Copy = Copy", printed);
            }
            finally { sink.Kill(); f.Dispose(); }
        }
    
        [Fact]
        public void ToolsOverrideGoesBackToTheCurrentSaleWhichPrintsOnIt()
        {
            // Printing after each cash invoice is on, so the sale below prints when saved.
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_CashInvoice = 'print'");
            try
            {
                AddProduct(f, "S8-OVR", 5, 10);
                int invoice = CashSale(f, "S8-OVR", () =>
                {
                    // Inside the sale, before Next, the Tools menu opens the printer override and
                    // A5 is chosen.
                    Choose(f, "BtnNavBar_Tools", "Override printer");
                    Choose(f, "BtnPrinterOverride_Size", "A5");
                    // Previous returns to the sale in progress with its line still on screen, as
                    // the next assert checks.
                    C<Button>(f, "BtnNavBar_Previous").PerformClick();
                    Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                });
                // The save after that prints on the A5 report file chosen during the sale.
                Assert.Contains("report=Cash Invoice #" + invoice + " file=" + Path.Combine(TestDb.InstallDir, "Documents", "Cash_Invoice_A5.frx"), Ui.Log("printer.log"));
                Assert.Empty(Messages);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void ClientAddedOnTheSaleAndRenamedReachesItsInvoice()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-CLI", 5, 10);
                Ui.Call(f, "GotoAccountInvoice");
                // Add on the client search page opens a blank client details page.
                Ui.Click(f, "BtnAdd_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ClientDetails"), Page(f));
                C<TextBox>(f, "TxtClientName").Text = "S8 New Client";
                C<TextBox>(f, "TxtClientNumber").Text = "S8-CLI1";
                C<TextBox>(f, "TxtCreditLimit").Text = "1000.00";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // The form reports the new client by its name.
                Assert.Equal("Client - S8 New Client created", C<Label>(f, "LblNotificationMessage").Text);
                object clientID = Value("SELECT ClientID FROM clients WHERE CompanyID = @C AND ClientNumber = 'S8-CLI1'", f);
                // The client must exist before an account sale can be made for it. The failure
                // text carries any messages.
                Assert.True(clientID != null, string.Join("; ", Messages));
                AccountSale(f, "S8-CLI1", "S8-CLI");

                Ui.Call(f, "GotoAccountInvoice");
                C<TextBox>(f, "txtClientSearch").Text = "S8-CLI1";
                Ui.Call(f, "SearchForClients");
                // Row 0, the only match, is made current for Edit.
                C<DataGridView>(f, "grdClients").CurrentCell = C<DataGridView>(f, "grdClients")[0, 0];
                Ui.Click(f, "BtnEdit_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ClientDetails"), Page(f));
                C<TextBox>(f, "TxtClientName").Text = "S8 Renamed";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                // The rename reaches the clients row.
                Assert.Equal("S8 Renamed", Value("SELECT Name FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f));
                // It also reaches the name stored on the earlier credit sale.
                Assert.Equal("S8 Renamed", Value("SELECT ClientName FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void LostConnectionIsShownAndTheProgramReconnectsByItself()
        {
            FrmMain f = Start();
            try
            {
                // The helper's result is expected to be null, and the form's only message must
                // start with the lost-connection text.
                Assert.Null(Ui.LoseConnection(f, C<MySqlConnection>(f, "cnnMySql")));
                Assert.StartsWith("Connection with database is lost!", Messages.Single());
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void F12OpensTheDrawerOnTheSlipPrinter()
        {
            // An RJ11 drawer on the slip printer named S8 Slip, set both company-wide and for this
            // workstation.
            FrmMain f = Start("UPDATE general_config SET CashDrawerType = 'RJ11', CashDrawerSlipPrinter = 'S8 Slip'; " +
                "UPDATE workstation_config SET DrawerType = 'RJ11', Drawer_Slipprinter = 'S8 Slip'");
            try
            {
                Key(f, Keys.F12);
                Assert.Empty(Messages);
                string log = Ui.Log("printer.log");
                // F12 sends a raw job to the slip printer by name.
                Assert.Contains("RAW printer=S8 Slip", log);
                // The kick codes 27, 112, 0, 100, 100 of the drawer settings.
                Assert.Contains("\\x1Bp\\x00dd", log);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void F12OpensTheDrawerOnTheDefaultPrinterWhenTheSlipPrinterIsTheDefaultChoice()
        {
            // The slip printer is the default choice in both settings.
            FrmMain f = Start("UPDATE general_config SET CashDrawerType = 'RJ11', CashDrawerSlipPrinter = 'Use Default Printer'; " +
                "UPDATE workstation_config SET DrawerType = 'RJ11', Drawer_Slipprinter = 'Use Default Printer'");
            try
            {
                Key(f, Keys.F12);
                Assert.Empty(Messages);
                string log = Ui.Log("printer.log");
                Assert.Contains("\\x1Bp\\x00dd", log);
                // The kick still goes out, but not to a printer literally named "Use Default
                // Printer".
                Assert.DoesNotContain("RAW printer=Use Default Printer", log);
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void MultiUserStartTakesTheNavigatorsUserAndLogOffShowsTheUsers()
        {
            // This test runs its own SQL before Start, so it sets up the database first.
            TestDb.EnsureSetup();
            // What the Navigator leaves after its own login on this computer in a multi-user company.
            Ui.Exec("UPDATE companies SET IsMultiUser = 1 WHERE ID = 1; DELETE FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'; " +
                "INSERT INTO workstation_state SET CompanyID = 1, ComputerName = '" + Environment.MachineName + "', LastUserName = 'Manager'");
            // Null before try so the finally's f?.Dispose works even if Start throws.
            FrmMain f = null;
            try
            {
                f = Start();
                // Start reads the last user recorded for this computer, Manager, and takes it as
                // the current user.
                Assert.True(C<bool>(f, "isMultiUser"));
                Assert.Equal("Manager", C<string>(f, "currentUserName"));
                Assert.True(C<bool>(f, "isManager"));
                Assert.EndsWith("Manager", f.Text);
                Assert.Empty(Messages);

                // Log-off lists the company's users to log in again (their pictures ship with the Navigator).
                string pictures = Path.Combine(TestDb.InstallDir, "Resources", "Pictures");
                // The pictures folder is created, and NoUser.png is copied in, overwriting any
                // earlier copy, so the user list on the login page has its picture file.
                Directory.CreateDirectory(pictures);
                File.Copy(Path.Combine(TestDb.InstallDir, "..", "Navigator", "Resources", "Pictures", "NoUser.png"), Path.Combine(pictures, "NoUser.png"), true);
                // LogOff shows the login page, whose flpUsers panel lists the company's users by
                // name.
                Ui.Call(f, "LogOff");
                Assert.Equal(C<TabPage>(f, "TabPage_UserLogin"), Page(f));
                Assert.Contains("Manager", C<FlowLayoutPanel>(f, "flpUsers").Controls.Cast<Control>().Select(c => c.Text));

                // A user with a password (kept as its MD5 hash, as the Navigator saves it) logs in only with the right one.
                Ui.Exec("UPDATE users SET UserName = 'S8 User', Password = MD5('s8pw') WHERE CompanyID = 1 AND UserID = 20");
                // Logging off again rebuilds the list, now with the renamed user 20.
                Ui.Call(f, "LogOff");
                // Single requires exactly one button with this text.
                Button user = C<FlowLayoutPanel>(f, "flpUsers").Controls.OfType<Button>().Single(b => b.Text == "S8 User");
                user.PerformClick();
                C<TextBox>(f, "txtUserLogin_Password").Text = "wrong";
                // A wrong password keeps the login page.
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_UserLogin"), Page(f));
                C<TextBox>(f, "txtUserLogin_Password").Text = "s8pw";
                Ui.Click(f, "BtnNext_Click");
                // The right one reaches the main menu as that user, who is not a manager.
                Assert.Equal(C<TabPage>(f, "TabPage_MainMenu"), Page(f));
                Assert.Equal("S8 User", C<string>(f, "currentUserName"));
                Assert.False(C<bool>(f, "isManager"));
            }
            finally
            {
                // Only undone if user 20 still has the test's name, and the multi-user flag and
                // workstation row are cleared too, so later tests start single-user.
                Ui.Exec("UPDATE users SET UserName = 'not in use', Password = '' WHERE CompanyID = 1 AND UserID = 20 AND UserName = 'S8 User'");
                Ui.Exec("UPDATE companies SET IsMultiUser = 0 WHERE ID = 1; DELETE FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'");
                f?.Dispose();
            }
        }
    
        [Fact]
        public void QuantityKeyAndDiscountChangeTheLineBeforeTheSale()
        {
            FrmMain f = Start();
            try
            {
                // Stock 5, cost 10, max discount 20, so the 10% below is within what the item
                // allows.
                AddProduct(f, "S8-DSC", 5, 10, 20);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-DSC");
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                g.CurrentCell = g[C<DataGridViewColumn>(f, "cItemCode").Index, 0];
                // + on the item code adds one to the line's quantity; the code cell entered and left unchanged keeps the line.
                Key(f, Keys.Add);
                // Entering and leaving the code cell without a change must keep the line as it is.
                g.BeginEdit(false);
                g.EndEdit();
                Assert.Equal(46m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                // Ctrl+D opens the discount page.
                Key(f, Keys.Control | Keys.D);
                Assert.Equal(C<TabPage>(f, "TabPage_Discount"), Page(f));
                C<TextBox>(f, "txtDiscount").Text = "10";
                Ui.Click(f, "BtnNext_Click");
                // 10% off 46.00 is 41.40.
                Assert.Equal(41.4m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                Ui.Click(f, "BtnNext_Click");
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                int invoice = Convert.ToInt32(Value("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = @C", f));
                // The saved line keeps the 10 discount and quantity 2, and the invoice total is
                // 41.40.
                Assert.Equal(10m, Convert.ToDecimal(Value("SELECT Discount FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                Assert.Equal(2m, Convert.ToDecimal(Value("SELECT Qty FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                Assert.Equal(41.4m, Convert.ToDecimal(Value("SELECT TotalIncl FROM cash_sales WHERE CompanyID = @C AND TransID = " + invoice, f)));
            }
            finally { f.Dispose(); }
        }
    
        /// <summary>Types text into the sales grid's cell and presses Enter as the keyboard does: the form's command keys, then the grid's own move.</summary>
        static void TypeEnter(FrmMain f, string column, int row, string text)
        {
            // Enter is sent through the editing control's message handling, so the form's command
            // keys see it before the grid moves, as with a real keyboard.
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            g.Focus();
            // The target cell is made current first, so the edit opens on that column and row.
            g.CurrentCell = g[C<DataGridViewColumn>(f, column).Index, row];
            // BeginEdit(true) selects the cell's text, and setting Text replaces it entirely.
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            // A window message carrying Keys.Enter, aimed at the editing control's handle.
            Message m = Message.Create(g.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            // PreProcessMessage lets the form's and grid's key preprocessing act on Enter. A plain
            // EndEdit would commit without moving to the next cell.
            g.EditingControl.PreProcessMessage(ref m);
            Ui.Pump();
        }

        [Fact]
        public void EnterOnTheQuantityGoesToTheDiscountThenAFreshLineAndAWarningBackToItsCell()
        {
            // Discount is allowed, and selling over stock or under cost is prevented. Start does
            // not reset these, so the finally sets them back.
            FrmMain f = Start("UPDATE sales_config SET AllowDiscount = 1, SellingOverQtyOption = 'Prevent', SellingUnderCostOption = 'Prevent'");
            try
            {
                // Only 2 in stock, cost 10, max discount 20.
                AddProduct(f, "S8-ENT", 2, 10, 20);
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-ENT");
                TypeEnter(f, "cQty", 0, "2");
                // Enter on the quantity moves to the discount cell of the same line.
                Assert.Equal(g[C<DataGridViewColumn>(f, "cDiscount").Index, 0], g.CurrentCell);
                TypeEnter(f, "cDiscount", 0, "5");
                // Enter on the discount moves to the item code of a fresh line, row 1.
                Assert.Equal(g[C<DataGridViewColumn>(f, "cItemCode").Index, 1], g.CurrentCell);
                // Over the stock and under cost: the warning, the value from before, and the cursor back on the cell.
                foreach (string column in new[] { "cQty", "cUnitPrice", "cTotal" })
                {
                    // The formatted value before the bad entry, to compare after it.
                    string before = g[C<DataGridViewColumn>(f, column).Index, 0].FormattedValue.ToString();
                    // Each 5 is refused: quantity 5 exceeds the 2 in stock, a unit price of 5 is
                    // under cost 10, and a total of 5 for 2 units is 2.50 each, also under cost.
                    TypeEnter(f, column, 0, "5");
                    Assert.Equal(before, g[C<DataGridViewColumn>(f, column).Index, 0].FormattedValue.ToString());
                    // The cursor goes back onto the refused cell.
                    Assert.Equal(g[C<DataGridViewColumn>(f, column).Index, 0], g.CurrentCell);
                }
                // One warning for each of the three refusals.
                Assert.Equal(3, Messages.Count);
                // The line plus the new row, so no line was added.
                Assert.Equal(2, g.RowCount);
                // A total typed on a line of no quantity is not taken; the line keeps its total.
                TypeEnter(f, "cQty", 0, "0");
                // The line's total with quantity 0, kept to compare.
                string total = g[C<DataGridViewColumn>(f, "cTotal").Index, 0].FormattedValue.ToString();
                // A total of 30 typed on that line must not be taken.
                TypeEnter(f, "cTotal", 0, "30");
                Assert.Equal(total, g[C<DataGridViewColumn>(f, "cTotal").Index, 0].FormattedValue.ToString());
            }
            finally { Ui.Exec("UPDATE sales_config SET AllowDiscount = 0, SellingOverQtyOption = 'ignore', SellingUnderCostOption = 'ignore'"); f.Dispose(); }
        }

        [Fact]
        public void ItemAddedFromTheSaleIsSavedAndSold()
        {
            FrmMain f = Start();
            try
            {
                Ui.Call(f, "GotoCashInvoice");
                // The transaction screen shows whole in the window, out to its add item button at the right.
                Button add = C<Button>(f, "BtnTrans_ItemAdd");
                // The button's rectangle goes to screen coordinates, then to the form's client
                // coordinates. Contains requires all of it to lie inside the client area.
                Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(add.RectangleToScreen(add.ClientRectangle))));
                add.PerformClick();
                Assert.Equal(C<TabPage>(f, "TabPage_ItemDetails"), Page(f));
                // Quantity 7 at cost 10.00, selling 20.00 plus 15% VAT = 23.00 incl.
                C<TextBox>(f, "TxtItemCode").Text = "S8-NEW";
                C<TextBox>(f, "TxtDescription").Text = "S8 new item";
                C<TextBox>(f, "TxtQty").Text = "7";
                C<TextBox>(f, "TxtCostPrice").Text = "10.00";
                C<TextBox>(f, "TxtSellingPrice").Text = "20.00";
                C<TextBox>(f, "TxtVAT").Text = "15";
                C<TextBox>(f, "TxtSellingIncl").Text = "23.00";
                C<TextBox>(f, "TxtMaxDiscount").Text = "0";
                // Another till is saving an item at the same moment.
                int tillID = TestDb.HoldNextProductID(Company(f), "S8-TILL");
                // Saving while another connection holds the next product number.
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                // The new item must not have taken the number the other till holds.
                Assert.NotEqual(tillID, Convert.ToInt32(Value("SELECT ProductID FROM products WHERE CompanyID = @C AND ProductCode = 'S8-NEW'", f)));
                Assert.Equal(7m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE CompanyID = @C AND ProductCode = 'S8-NEW'", f)));
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                // The new item lands on the sale's first line at 23.00.
                Assert.Equal("S8-NEW", C<DataGridView>(f, "GrdTrans")[C<DataGridViewColumn>(f, "cItemCode").Index, 0].EditedFormattedValue.ToString());
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
            }
            finally { f.Dispose(); }
        }

        /// <summary>Selects the document numbered docNo in the list of transactions.</summary>
        static void SelectListed(FrmMain f, string docNo)
        {
            // The document number is matched as text in the DocNo column, starting at row 0.
            DataGridView list = C<DataGridView>(f, "GrdTransSearch");
            // Searching starts from row 0. A number not listed runs the loop past the last row,
            // and the grid throws, failing the test.
            int col = C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, row = 0;
            while (list[col, row].Value.ToString() != docNo) row++;
            // The matching cell becomes current, and its row is also selected, since the grid
            // keeps current cell and selection apart.
            list.CurrentCell = list[col, row];
            list.Rows[row].Selected = true;
        }

        /// <summary>Opens the listed document on the return screen and returns one of its first line, at the price typed if one is given.</summary>
        static void ReturnOne(FrmMain f, string docNo, string price = null)
        {
            // The caller has already opened the list for the right kind of return.
            SelectListed(f, docNo);
            Ui.Click(f, "BtnNext_Click");
            // Next on the listed document must open the return screen.
            Assert.Equal(C<TabPage>(f, "TabPage_TransReturn"), Page(f));
            DataGridView ret = C<DataGridView>(f, "grdTransReturn");
            int qty = C<DataGridViewColumn>(f, "cTransReturnQtyToReturn").Index;
            // Row 0, the document's first line, gets quantity 1. The value is set in code, then
            // the form's CellEndEdit handler is run for it.
            ret.CurrentCell = ret[qty, 0];
            ret[qty, 0].Value = "1";
            Ui.Call(f, "GrdTransReturn_CellEndEdit", ret, new DataGridViewCellEventArgs(qty, 0));
            // With a price, it is typed into the unit price cell through the editing control, so
            // the grid's commit path runs.
            if (price != null)
            {
                ret.CurrentCell = ret[C<DataGridViewColumn>(f, "cTransReturnUnitPrice").Index, 0];
                ret.BeginEdit(false);
                ret.EditingControl.Text = price;
                ret.EndEdit();
            }
            // Next saves the return.
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        [Fact]
        public void CreditNoteIbtReturnAndDepositRefundGoBackOnTheAccount()
        {
            FrmMain f = Start();
            try
            {
                // Stock 5, cost 10. The account sale leaves 4 in stock and 23 owing.
                int productID = AddProduct(f, "S8-RET", 5, 10);
                int clientID = AddClient(f, "S8-RET1");
                AccountSale(f, "S8-RET1", "S8-RET");
                object invoice = Value("SELECT MAX(TransID) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f);
                // On a database without the note lines' Reason column the note fails and its number keeps the error.
                Ui.Call(f, "GotoCreditNote");
                // The next credit note number, worked out before the failing attempt. IFNULL gives
                // 1 when the company has none.
                object failed = Value("SELECT IFNULL(MAX(TransID) + 1, 1) FROM credit_notes WHERE CompanyID = @C", f);
                // Renaming Reason makes saving the note's lines fail. The finally restores it with
                // its full type and default, even if the return throws.
                Ui.Exec("ALTER TABLE credit_notes_items RENAME COLUMN Reason TO S8_Reason");
                try { ReturnOne(f, invoice.ToString()); }
                finally { Ui.Exec("ALTER TABLE credit_notes_items CHANGE COLUMN IF EXISTS S8_Reason Reason varchar(450) NOT NULL DEFAULT ''"); }
                // The failed note still holds its number, with the error text in SlipNote.
                Assert.StartsWith("Unknown column", Value("SELECT SlipNote FROM credit_notes WHERE CompanyID = @C AND TransID = " + failed, f) as string);
                // The one message is the failure, starting with "Transaction Failed.".
                Assert.StartsWith("Transaction Failed.: Unknown column", Messages.Single());
                // The failed note, saved with ClientID 0, is removed so it does not count in later
                // totals.
                Ui.Exec("DELETE FROM credit_notes WHERE CompanyID = " + Company(f) + " AND ClientID = 0 AND TransID = " + failed);
                Messages.Clear();
                Ui.Call(f, "GotoCreditNote");
                // Another till is saving a credit note at the same moment: it has taken the next number and commits a second later.
                MySqlConnection till = new MySqlConnection(TestDb.ConnectionString);
                // A second connection acts as another till.
                till.Open();
                MySqlTransaction save = till.BeginTransaction();
                // In the open transaction it reads the next number FOR UPDATE and inserts a note
                // under it, holding that number uncommitted.
                object tillNote = new MySqlCommand("SELECT IFNULL(MAX(TransID) + 1, 1) FROM credit_notes WHERE CompanyID = " + Company(f) + " FOR UPDATE", till, save).ExecuteScalar();
                new MySqlCommand("INSERT INTO credit_notes SET CompanyID = " + Company(f) + ", TransID = " + tillNote, till, save).ExecuteNonQuery();
                // After one second the other till commits and its connection is disposed on a
                // thread-pool thread, while the form's save below runs.
                System.Threading.Tasks.Task.Delay(1000).ContinueWith(t => { save.Commit(); till.Dispose(); });
                // The form saves its credit note while the other till still holds a number.
                ReturnOne(f, invoice.ToString());
                Assert.Empty(Messages);
                // The other till's note is stored under its own number, so the form's note took a
                // different one.
                Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM credit_notes WHERE CompanyID = @C AND TransID = " + tillNote, f)));
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_notes WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The note credits the 23 owed: 23 − 23 = 0.
                Assert.Equal(0m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The invoice line records one unit credited.
                Assert.Equal(1m, Convert.ToDecimal(Value("SELECT RelCreditNoteQtys FROM credit_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                // The returned unit goes back into stock: 4 + 1 = 5.
                Assert.Equal(5m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));

                Ui.Call(f, "GotoIBT");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-RET1");
                Sell(f, "S8-RET");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // The IBT at cost 10 makes the client owe 10 and takes stock to 4.
                object ibt = Value("SELECT MAX(TransID) FROM ibt WHERE CompanyID = @C AND ClientID = " + clientID, f);
                Ui.Call(f, "GotoIBTReturn");
                // Taken back at a price typed on the line (8.00 of the 10.00 it went out at).
                ReturnOne(f, ibt.ToString(), "8");
                Assert.Empty(Messages);
                // The IBT line records one unit returned.
                Assert.Equal(1m, Convert.ToDecimal(Value("SELECT RelIBTreturnQtys FROM ibt_items WHERE CompanyID = @C AND RelatedID = " + ibt, f)));
                // The return is valued at the typed 8, not the 10 the item went out at.
                Assert.Equal(8m, Convert.ToDecimal(Value("SELECT TotalCost FROM ibt_returns WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // 10 owed for the IBT, less the 8 returned, leaves 2.
                Assert.Equal(2m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The returned unit is back: 4 + 1 = 5.
                Assert.Equal(5m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));

                Ui.Call(f, "GotoDeposit");
                Ui.Click(f, "BtnDeposit_ChooseClient_Click");
                ChooseClient(f, "S8-RET1");
                C<TextBox>(f, "txtDeposit_Amount").Text = "30.00";
                C<TextBox>(f, "txtDeposit_ContactNo").Text = "555";
                C<TextBox>(f, "txtDeposit_IDNo").Text = "ID1";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                // The deposit's receipt number is what the refund list shows and SelectListed
                // matches.
                object receipt = Value("SELECT RelRcptID FROM deposits WHERE CompanyID = @C AND ClientID = " + clientID, f);
                Ui.Call(f, "GotoDepositRefund");
                SelectListed(f, receipt.ToString());
                Ui.Click(f, "BtnNext_Click");
                // Next on the listed deposit leads to the confirm page, and the second Next
                // refunds it.
                Assert.Equal(C<TabPage>(f, "TabPage_TransConfirm"), Page(f));
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(1, Convert.ToInt32(Value("SELECT IsRefunded FROM deposits WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                // The refund is a negative deposit receipt of 30. ORDER BY ID DESC picks the
                // newest.
                Assert.Equal(-30m, Convert.ToDecimal(Value("SELECT AmountPaid FROM receipts WHERE IsForDeposit = 1 AND CompanyID = @C AND ClientID = " + clientID + " ORDER BY ID DESC LIMIT 1", f)));
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void PreviousAccountInvoiceIsEditedAndTheItemHistoryListsIt()
        {
            FrmMain f = Start();
            try
            {
                // Stock 5, cost 10: one unit invoiced, 23 owing.
                int productID = AddProduct(f, "S8-EDT", 5, 10);
                int clientID = AddClient(f, "S8-EDT1");
                AccountSale(f, "S8-EDT1", "S8-EDT");
                string invoice = Value("SELECT MAX(TransID) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f).ToString();

                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Account Invoices");
                SelectListed(f, invoice);
                Ui.Call(f, "ShowTransOptions");
                // Edit opens the saved invoice on the sale screen.
                Ui.Click(f, "BtnTransEdit_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                g.CurrentCell = g[C<DataGridViewColumn>(f, "cItemCode").Index, 0];
                // ChangeItemQty(true) raises the line to 2. Saved, that gives 2 × 23 = 46 on the
                // invoice and on the balance, and stock 5 − 2 = 3.
                Ui.Call(f, "ChangeItemQty", true);
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(46m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_sales WHERE CompanyID = @C AND TransID = " + invoice, f)));
                Assert.Equal(46m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Assert.Equal(3m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));

                // F3 on the item of a new sale for the client lists the invoice it was sold on.
                Ui.Call(f, "GotoAccountInvoice");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-EDT1");
                Sell(f, "S8-EDT");
                g.CurrentCell = g[C<DataGridViewColumn>(f, "cItemCode").Index, 0];
                // F3 on the item's code cell opens that item's history as a transaction list.
                Key(f, Keys.F3);
                Assert.Equal(C<TabPage>(f, "TabPage_TransSearch"), Page(f));
                int docNo = C<DataGridViewColumn>(f, "cTransSearchDocNo").Index;
                // Value?.ToString skips empty cells, so blank rows don't throw while the invoice
                // number is searched for.
                Assert.Contains(invoice, C<DataGridView>(f, "GrdTransSearch").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[docNo].Value?.ToString()));

                // Parked while it is edited again, the invoice is a new bookmark (its number is no bookmark's); parked, or left
                // for the bookmarks and back, a new sale follows.
                foreach (Keys key in new[] { Keys.Control | Keys.B, Keys.Control | Keys.Shift | Keys.B })
                {
                    // Each round starts from a freshly opened edit of the same invoice.
                    int bookmarks = Bookmarks(f);
                    Key(f, Keys.Control | Keys.T);
                    Choose(f, "BtnTransSearchSelection", "Account Invoices");
                    SelectListed(f, invoice);
                    Ui.Call(f, "ShowTransOptions");
                    Ui.Click(f, "BtnTransEdit_Click");
                    // Ctrl+B parks the edited invoice. Ctrl+Shift+B opens the bookmark list, which
                    // Prev then leaves.
                    Key(f, key);
                    if (key.HasFlag(Keys.Shift)) Ui.Click(f, "BtnPrev_Click");
                    else Assert.Equal(bookmarks + 1, Bookmarks(f));
                    // Either way the screen is back on a new account invoice.
                    Assert.Equal("Account Invoice", C<Label>(f, "LblNavBar_Title").Text.Trim());
                }

                // The connection is lost as Edit is pressed: the invoice that did not load is not opened for editing.
                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Account Invoices");
                SelectListed(f, invoice);
                Ui.Call(f, "ShowTransOptions");
                // The connection is killed after the options page is open and before Edit.
                Ui.Exec("KILL " + C<MySqlConnection>(f, "cnnMySql").ServerThread);
                Ui.Click(f, "BtnTransEdit_Click");
                // The form stays on the options page with a loading-failed message.
                Assert.Equal(C<TabPage>(f, "TabPage_SelectedTransOptions"), Page(f));
                Assert.StartsWith("Loading of transaction failed.", Messages.Last());
                // Waits for the reconnect before the test ends.
                Reconnect(f);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void AlternativeCodePriceEmbeddedBarcodeAndLinkedItemsFillTheGrid()
        {
            // Codes starting S8-P are price-embedded, with a seven-character item code. Linked
            // items are shown. The finally clears both settings.
            FrmMain f = Start("UPDATE sales_config SET PriceEmbeddedPrefix = 'S8-P', ItemCodeLength = 7; UPDATE general_config SET LinkedItemsOptions = 'Show linked items'");
            try
            {
                int alt = AddProduct(f, "S8-ALT", 5, 10);
                AddProduct(f, "S8-PEMB", 5, 1);
                int main = AddProduct(f, "S8-LNK", 5, 10), linked = AddProduct(f, "S8-LNKD", 5, 4);
                // S8-ALT gets the alternative code S8-ALTCODE. S8-LNK links two of S8-LNKD, and it
                // also links an entry with LinkedItemID 0 and only a description.
                Ui.Exec("INSERT INTO alt_supplier_codes SET CompanyID = " + Company(f) + ", MainItemID = " + alt + ", AltCode = 'S8-ALTCODE'; " +
                    "INSERT INTO linked_items SET CompanyID = " + Company(f) + ", MainItemID = " + main + ", LinkedItemID = " + linked + ", QtyToLink = 2; " +
                    "INSERT INTO linked_items SET CompanyID = " + Company(f) + ", MainItemID = " + main + ", LinkedItemID = 0, Description = 'S8 note'");
                Ui.Call(f, "GotoCashInvoice");
                // The three codes give five lines: the alternative, the price-embedded item, the
                // main item, its linked item and the note line.
                Sell(f, "S8-ALTCODE");
                Sell(f, "S8-PEMB012345");
                Sell(f, "S8-LNK");
                Assert.Empty(Messages);
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                int code = C<DataGridViewColumn>(f, "cItemCode").Index, price = C<DataGridViewColumn>(f, "cUnitPrice").Index, qty = C<DataGridViewColumn>(f, "cQty").Index;
                // Sold under its alternative code, the line shows the item's own code.
                Assert.Equal("S8-ALT", g[code, 0].Value);
                Assert.Equal("S8-PEMB", g[code, 1].Value);
                // The digits after the seven-character code set the line's unit price, 12.34 for
                // this barcode.
                Assert.Equal(12.34m, Convert.ToDecimal(g[price, 1].Value.ToString().Replace(" ", "")));
                Assert.Equal("S8-LNK", g[code, 2].Value);
                Assert.Equal("S8-LNKD", g[code, 3].Value);
                // The linked item comes in at QtyToLink, 2.
                Assert.Equal(2m, Convert.ToDecimal(g[qty, 3].Value));
                // A linked entry of only a description is a line of that text.
                Assert.Equal("S8 note", g[C<DataGridViewColumn>(f, "cDescription").Index, 4].Value);
                // Linked cost 4 gives 9.20 incl each: 23 + 12.34 + 23 + 18.40 = 76.74.
                Assert.Equal(23m + 12.34m + 23m + 2 * 9.2m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
            }
            finally { Ui.Exec("UPDATE sales_config SET PriceEmbeddedPrefix = ''; UPDATE general_config SET LinkedItemsOptions = 'Hide linked items'"); f.Dispose(); }
        }

        [Fact]
        public void LinkedItemTakesThePriceColumnOfTheClientsOverride()
        {
            FrmMain f = Start("UPDATE general_config SET LinkedItemsOptions = 'Show linked items'");
            try
            {
                int main = AddProduct(f, "S8-OVM", 5, 10), linked = AddProduct(f, "S8-OVL", 5, 4);
                int clientID = AddClient(f, "S8-OV1");
                // The linked item's price 1 override is 5, and the client's rule uses price 1 for
                // items.
                Ui.Exec("UPDATE products SET PriceOverrideExcl1 = 5 WHERE ProductID = " + linked + "; UPDATE clients SET PriceOverrideRule = 'Use Price 1 from Items (Price Overrides)' WHERE ClientID = " + clientID + "; " +
                    "INSERT INTO linked_items SET CompanyID = " + Company(f) + ", MainItemID = " + main + ", LinkedItemID = " + linked + ", QtyToLink = 1");
                Ui.Call(f, "GotoAccountInvoice");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-OV1");
                Sell(f, "S8-OVM");
                Assert.Empty(Messages);
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                Assert.Equal("S8-OVL", g[C<DataGridViewColumn>(f, "cItemCode").Index, 1].Value);
                // The linked line takes the client's override, 5, not the item's own 8.00 excl
                // (cost 4 × 2).
                Assert.Equal(5m, Convert.ToDecimal(g[C<DataGridViewColumn>(f, "cUnitPrice").Index, 1].Value.ToString().Replace(" ", "")));
            }
            finally { Ui.Exec("UPDATE general_config SET LinkedItemsOptions = 'Hide linked items'"); f.Dispose(); }
        }

        [Fact]
        public void PriceEmbeddedBarcodeCostsItsPriceWhenPricesShowExcludingVat()
        {
            // Prices are shown excluding VAT, and the company has a VAT number. The finally clears
            // the prefix, the excl setting and the VAT number.
            FrmMain f = Start("UPDATE sales_config SET PriceEmbeddedPrefix = 'S8-P', ItemCodeLength = 7, InvShowRetailPriceExcl = 1; UPDATE companies SET VatNo = 'S8-VAT'");
            try
            {
                AddProduct(f, "S8-PEMB", 5, 1);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-PEMB011500");
                Assert.Empty(Messages);
                // 11.50 with 15% VAT in it: 10.00 on the line, 11.50 to pay.
                Assert.Equal(10m, Convert.ToDecimal(C<DataGridView>(f, "GrdTrans")[C<DataGridViewColumn>(f, "cUnitPrice").Index, 0].Value.ToString().Replace(" ", "")));
                // The line shows 10.00 excl (11.50 / 1.15), and the total to pay is the 11.50 incl
                // in the barcode.
                Assert.Equal(11.5m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
            }
            finally { Ui.Exec("UPDATE sales_config SET PriceEmbeddedPrefix = '', InvShowRetailPriceExcl = 0; UPDATE companies SET VatNo = ''"); f.Dispose(); }
        }

        [Fact]
        public void ClerkAddsToTheDescriptionAndRemovesALineWithTheOverridePassword()
        {
            // A clerk of a multi-user company, logged in on this computer, whose rights (the users table) allow per-item
            // overrides but not removing lines, selling an item whose description may only be added to.
            FrmMain f = Start("UPDATE sales_config SET PriceOverridePassword = 'S8pw'; UPDATE users SET UserName = 'S8 Clerk', " +
                "UserRights = '2Allow Cash Sales|2Allow overrides per item as configured in Items' WHERE CompanyID = 1 AND UserID = 19; UPDATE companies SET IsMultiUser = 1 WHERE ID = 1; " +
                "DELETE FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'; INSERT INTO workstation_state SET CompanyID = 1, ComputerName = '" + Environment.MachineName + "', LastUserName = 'S8 Clerk'");
            try
            {
                AddProduct(f, "S8-GRD", 5, 10);
                // The item's description may not be replaced, only added to.
                Ui.Exec("UPDATE products SET ChangeDescription = 0, AddToCurrentDescription = 1 WHERE ProductCode = 'S8-GRD'");
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                int code = C<DataGridViewColumn>(f, "cItemCode").Index, description = C<DataGridViewColumn>(f, "cDescription").Index;
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-GRD");
                // F2 on the description (the form leaves F2 to the grid for this user) opens the screen that adds to it.
                g.CurrentCell = g[description, 0];
                Key(f, Keys.F2);
                // F2 leaves the key to the grid, and starting the edit on the description opens
                // the add-to-description page.
                g.BeginEdit(true);
                Assert.Equal(C<TabPage>(f, "TabPage_Description"), Page(f));
                C<TextBox>(f, "txtFlyOutDescription").Text = "blue";
                Ui.Click(f, "BtnNext_Click");
                // The added text follows the description after a space.
                Assert.Equal("Test S8-GRD blue", g[description, 0].Value);

                // Removing the line needs the override password, and the removal is logged.
                g.CurrentCell = g[code, 0];
                // F5 on the code cell asks for the override password before removing the line.
                Key(f, Keys.F5);
                Assert.Equal(C<TabPage>(f, "TabPage_Password"), Page(f));
                C<TextBox>(f, "txtPassword").Text = "S8pw";
                string logged = "SELECT COUNT(*) FROM event_log WHERE CompanyID = @C AND Event = 'Item: S8-GRD - Test S8-GRD blue -> was removed by user using override password.'";
                // The count before, so +1 shows exactly one log entry for this removal.
                int before = Convert.ToInt32(Value(logged, f));
                Ui.Click(f, "BtnNext_Click");
                // After the right password the line is gone.
                Assert.Equal("", g[code, 0].EditedFormattedValue.ToString());
                Assert.Equal(before + 1, Convert.ToInt32(Value(logged, f)));
            }
            finally
            {
                // The machine name is passed as a parameter. The clerk, the multi-user flag and
                // the workstation row are put back for later tests.
                Ui.Exec("UPDATE sales_config SET PriceOverridePassword = ''; UPDATE users SET UserName = 'not in use', UserRights = '' WHERE CompanyID = 1 AND UserID = 19; " +
                    "UPDATE companies SET IsMultiUser = 0 WHERE ID = 1; DELETE FROM workstation_state WHERE ComputerName = @p0", Environment.MachineName);
                f.Dispose();
            }
        }

        [Fact]
        public void F5StartsOverAndSalesOrderLinesAreImported()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-GRD", 5, 10);
                AddClient(f, "S8-GRD1");
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                int code = C<DataGridViewColumn>(f, "cItemCode").Index;
                Ui.Call(f, "GotoCashInvoice");
                // F5 starts the sale over.
                Sell(f, "S8-GRD");
                g.CurrentCell = g[code, 0];
                // F5 on the code cell clears the whole sale.
                Key(f, Keys.F5);
                Assert.Equal("", g[code, 0].EditedFormattedValue.ToString());

                // The client's sales order lines are imported into an account invoice.
                Ui.Call(f, "GotoSalesOrder");
                ChooseClient(f, "S8-GRD1");
                Sell(f, "S8-GRD");
                Ui.Click(f, "BtnNext_Click");
                // The sales order is saved for the client.
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Ui.Call(f, "GotoAccountInvoice");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-GRD1");
                g.CurrentCell = g[code, 0];
                // On the new account invoice for the same client, the Tools menu imports that
                // client's ordered lines.
                Choose(f, "BtnNavBar_Tools", "Import items on Order");
                Assert.Equal(C<TabPage>(f, "TabPage_ItemSearch"), Page(f));
                DataGridView items = C<DataGridView>(f, "GrdItemSearch");
                // One row: the single line ordered by this new client.
                Assert.Equal(1, items.RowCount);
                items.Rows[0].Selected = true;
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                // The imported line is on the sale screen.
                Assert.Equal("S8-GRD", g[code, 0].EditedFormattedValue.ToString());
                Assert.Empty(Messages);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void PickingSlipIsPrintedAfterTheInvoiceAndThePreviewShowsIt()
        {
            // A picking slip prints after account invoices and after quotations. Start resets only
            // the first, so the finally clears the second.
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_AccInvoice = 'printPickingSlip', AfterTransDo_Quotation = 'printPickingSlip'");
            try
            {
                AddProduct(f, "S8-PCK", 5, 10);
                int clientID = AddClient(f, "S8-PCK1");
                AccountSale(f, "S8-PCK1", "S8-PCK");
                Assert.Empty(Messages);
                string invoice = Value("SELECT MAX(TransID) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f).ToString();
                string printed = Ui.Log("printer.log");
                // The picking slip report prints with the item's description.
                Assert.Contains("Picking_Slip_A4.frx", printed);
                Assert.Contains("Test S8-PCK", printed);

                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Account Invoices");
                SelectListed(f, invoice);
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransPreview_Click");
                // Preview writes its own log, naming the invoice report and the client.
                string preview = Ui.Log("preview.log");
                Assert.Contains("Credit_Invoice_A4.frx", preview);
                Assert.Contains("Client S8-PCK1", preview);
                Assert.Contains("Test S8-PCK", preview);

                // Saved again after an edit, the invoice's slip is printed for its client; a quotation's slip is the quotation's.
                Key(f, Keys.Control | Keys.T);
                Choose(f, "BtnTransSearchSelection", "Account Invoices");
                SelectListed(f, invoice);
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransEdit_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                printed = Ui.Log("printer.log");
                // Only the part of the log after its last "===" marker is checked, which is the
                // print from this save.
                Assert.Contains("report=Account Invoice #" + invoice + " file=", printed.Substring(printed.LastIndexOf("===")));
                // That print read one client row, so the slip has its client.
                Assert.Contains("[clients] 1 row(s)", printed.Substring(printed.LastIndexOf("===")));
                Ui.Call(f, "GotoQuotation");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-PCK1");
                Sell(f, "S8-PCK");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Messages);
                string quotation = Value("SELECT MAX(TransID) FROM quotations WHERE CompanyID = @C AND ClientID = " + clientID, f).ToString();
                // The quotation's slip prints under the quotation's own number.
                Assert.Contains("report=Quotation #" + quotation + " file=", Ui.Log("printer.log"));
            }
            finally { Ui.Exec("UPDATE sales_config SET AfterTransDo_Quotation = ''"); f.Dispose(); }
        }

        [Fact]
        public void ItemIsSearchedEditedAndDeactivatedAndClientDeactivated()
        {
            FrmMain f = Start();
            try
            {
                int clientID = AddClient(f, "S8-ITM1");
                // On a database without a column that items are read with, a typed code and the item list fail; with it back, the list shows.
                AddProduct(f, "S8-LST", 1, 10);
                Ui.Call(f, "GotoCashInvoice");
                // Renaming CostPrice makes item reads fail. The finally restores the full column
                // definition even if the asserts throw.
                Ui.Exec("ALTER TABLE products RENAME COLUMN CostPrice TO S8_CostPrice");
                try
                {
                    Sell(f, "S8-LST");   // the grid takes the failure
                    // With the column missing, the item search handler throws out of the click.
                    Assert.Throws<IndexOutOfRangeException>(() => Ui.Click(f, "BtnTrans_ItemSearch_Click"));
                }
                finally { Ui.Exec("ALTER TABLE products CHANGE COLUMN IF EXISTS S8_CostPrice CostPrice decimal(14,4) NOT NULL DEFAULT 0"); }
                // With the column back, the item list opens.
                Ui.Call(f, "GotoCashInvoice");
                Ui.Click(f, "BtnTrans_ItemSearch_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ItemSearch"), Page(f));
                // An item added from the item search is announced by its code.
                Ui.Click(f, "BtnAdd_Click");
                C<TextBox>(f, "TxtItemCode").Text = "S8-ITM";
                C<TextBox>(f, "TxtDescription").Text = "S8 item";
                Ui.Click(f, "BtnNext_Click");
                // The notification names the new item by its code, with two spaces before the
                // dash.
                Assert.Equal("Product item  - S8-ITM created", C<Label>(f, "LblNotificationMessage").Text);
                int productID = Convert.ToInt32(Value("SELECT ProductID FROM products WHERE CompanyID = @C AND ProductCode = 'S8-ITM'", f));
                Ui.Click(f, "BtnPrev_Click");
                C<TextBox>(f, "TxtItemSearch").Text = "S8-ITM";
                // The search text is set, then a longer Pump before the grid is read, since the
                // list is filled from the text change and not by a call here.
                Ui.Pump(1000);
                DataGridView items = C<DataGridView>(f, "GrdItemSearch");
                Assert.Equal(1, items.RowCount);
                // The new item, the only match, is made current and selected for Edit.
                items.CurrentCell = items[C<DataGridViewColumn>(f, "cSearchItemCode").Index, 0];
                items.Rows[0].Selected = true;
                Ui.Click(f, "BtnEdit_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ItemDetails"), Page(f));
                C<TextBox>(f, "TxtDescription").Text = "S8 edited item";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal("S8 edited item", Value("SELECT Description FROM products WHERE ProductID = " + productID, f));
                // Saving the edit returns to the item search.
                Assert.Equal(C<TabPage>(f, "TabPage_ItemSearch"), Page(f));
                // Row 0 (the item) selected, then row 1 ctrl-clicked on and off: row 1 stays current, and only the item is removed.
                int other = AddProduct(f, "S8-ITM2", 0, 10);
                // "S8-IT" matches both S8-ITM and S8-ITM2.
                C<TextBox>(f, "TxtItemSearch").Text = "S8-IT";
                Ui.Pump(1000);
                // Row 1 is made current while only row 0 is selected, so removal must go by the
                // selection, not by the current cell.
                items.CurrentCell = items[C<DataGridViewColumn>(f, "cSearchItemCode").Index, 1];
                items.ClearSelection();
                items.Rows[0].Selected = true;
                Ui.Click(f, "BtnRemove_Click");
                Assert.Equal("InActive", Value("SELECT `Status` FROM products WHERE ProductID = " + productID, f));
                // The other item stays Active.
                Assert.Equal("Active", Value("SELECT `Status` FROM products WHERE ProductID = " + other, f));

                Ui.Call(f, "GotoAccountInvoice");
                C<TextBox>(f, "txtClientSearch").Text = "S8-ITM1";
                Ui.Call(f, "SearchForClients");
                DataGridView clients = C<DataGridView>(f, "grdClients");
                Assert.Equal(1, clients.RowCount);
                clients.CurrentCell = clients[0, 0];
                clients.Rows[0].Selected = true;
                Ui.Click(f, "BtnRemove_Click");
                Assert.Equal("InActive", Value("SELECT `Status` FROM clients WHERE ClientID = " + clientID, f));
                // Two removal confirmations, for the item and the client, both answered OK.
                Assert.Equal(2, Messages.Count(m => m.StartsWith("Confirm Removal")));
            }
            finally { f.Dispose(); }
        }
    }
}
