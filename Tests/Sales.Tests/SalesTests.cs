extern alias Sales;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using FrmMain = Sales::Program.FrmMain;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SalesTests
    {
        static readonly string Logs = Path.Combine(Path.GetTempPath(), "sales-tests");

        /// <summary>Creates the main form as Main does, on the Navigator's configuration, and shows it.</summary>
        static FrmMain Start(string config = "")
        {
            TestDb.EnsureSetup();
            if (Directory.Exists(Logs)) Directory.Delete(Logs, true);
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", Logs);
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", "1");
            // The tests' own items and clients (codes S8-...) from an earlier run are removed first.
            Ui.Exec("DELETE FROM products WHERE ProductCode LIKE 'S8-%'; DELETE FROM clients WHERE ClientNumber LIKE 'S8-%'; " +
                "UPDATE sales_config SET AfterTransDo_CashInvoice = '', AfterTransDo_AccInvoice = ''; UPDATE general_config SET CashDrawerType = 'None', CashDrawerSlipPrinter = ''; " +
                "UPDATE workstation_config SET DrawerType = 'None'; " + config);
            Ui.Messages.Clear();
            FrmMain f = new FrmMain();
            Ui.WatchMessages(f);
            f.Show();
            Ui.Pump();
            return f;
        }

        static int Company(FrmMain f) => Ui.Get<int>(f, "companyID");

        static int AddProduct(FrmMain f, string code, decimal qty, decimal cost, decimal maxDiscount = 0)
        {
            // Numbers from 800000 on, apart from what other parts' tests add to the shared database.
            int id = Convert.ToInt32(Ui.Scalar("SELECT GREATEST(IFNULL(MAX(ProductID) + 1, 0), 800000) FROM products WHERE CompanyID = " + Company(f)));
            Ui.Exec(string.Format("INSERT INTO products SET CompanyID = {0}, ProductID = {1}, ProductCode = '{2}', Description = 'Test {2}', QtyAvailable = {3}, " +
                "CostPrice = {4}, SellingPrice = {4} * 2, VatRate = 15, SellingPriceIncl = {4} * 2.3, IsProduct = 1, MaxDiscount = {5}, `Status` = 'Active'", Company(f), id, code, qty, cost, maxDiscount));
            return id;
        }

        static int AddClient(FrmMain f, string number)
        {
            // A number from 800000 on that no earlier document uses, so this client starts with nothing owing.
            int id = Convert.ToInt32(Ui.Scalar("SELECT GREATEST(IFNULL(MAX(ClientID) + 1, 0), 800000) FROM (SELECT ClientID FROM clients UNION ALL SELECT ClientID FROM credit_sales " +
                "UNION ALL SELECT ClientID FROM receipts UNION ALL SELECT ClientID FROM debtor_journals UNION ALL SELECT ClientID FROM deposits UNION ALL SELECT Client_SupplierID FROM recurring) c"));
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = {1}, ClientNumber = '{2}', Name = 'Client {2}', CreditLimit = 10000, `Status` = 'Active'", Company(f), id, number));
            return id;
        }

        static T C<T>(FrmMain f, string name) => Ui.Get<T>(f, name);

        static TabPage Page(FrmMain f) => C<TabControl>(f, "TabControl").SelectedTab;

        /// <summary>Types an item code into the sales grid's current row and leaves the cell, as the cashier does.</summary>
        static void Sell(FrmMain f, string code)
        {
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            int col = C<DataGridViewColumn>(f, "cItemCode").Index;
            int row = g.Rows.Count - 1;
            g.CurrentCell = g[col, row];
            // Typing into the empty last line commits it as a new row; committing the code looks the item up.
            g.BeginEdit(false);
            g.EditingControl.Text = code;
            Ui.Call(f, "GrdTrans_CellValueChanged", g, new DataGridViewCellEventArgs(col, row));
            Ui.Pump();
        }

        /// <summary>Finds the client by its number on the client search screen and takes it (Next).</summary>
        static void ChooseClient(FrmMain f, string number)
        {
            Assert.Equal(C<TabPage>(f, "TabPage_ClientSearch"), Page(f));
            C<TextBox>(f, "txtClientSearch").Text = number;
            Ui.Call(f, "SearchForClients");
            DataGridView g = C<DataGridView>(f, "grdClients");
            Assert.Equal(1, g.RowCount);
            g.CurrentCell = g[0, 0];
            Ui.Click(f, "BtnNext_Click");
        }

        /// <summary>Sells one of the item for cash, paid exactly; gives back the invoice number.</summary>
        static int CashSale(FrmMain f, string code)
        {
            Ui.Call(f, "GotoCashInvoice");
            Sell(f, code);
            Ui.Click(f, "BtnNext_Click");
            C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
            Ui.Click(f, "BtnTotDue_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            return Convert.ToInt32(Value("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = @C", f));
        }

        static void AccountSale(FrmMain f, string client, string code)
        {
            Ui.Call(f, "GotoAccountInvoice");
            if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, client);
            Sell(f, code);
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        /// <summary>Picks the entry with this tag from a drop-down menu of the form.</summary>
        static void Menu(FrmMain f, string tag) => Ui.Call(f, "DropDownButton_Click", new Button { Tag = tag }, EventArgs.Empty);

        static void Key(FrmMain f, Keys keys) => Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(keys));

        static object Value(string sql, FrmMain f) => Ui.Scalar(sql.Replace("@C", Company(f).ToString()));

        [Fact]
        public void StartsOnTheNavigatorsCompanyAndShowsTheMenu()
        {
            FrmMain f = Start();
            try
            {
                Assert.True(C<bool>(f, "isConnected"));
                Assert.Contains(C<string>(f, "companyName"), f.Text);
                Assert.Empty(Ui.Messages);
                Assert.True(C<FlowLayoutPanel>(f, "FlpMainMenu").Controls.Count > 0);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void CashInvoiceSavesSaleItemsStockAndReceiptThenPrintsAndOpensTheDrawer()
        {
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_CashInvoice = 'print'; UPDATE general_config SET CashDrawerType = 'USB_1'; UPDATE workstation_config SET DrawerType = 'USB_1'");
            try
            {
                int productID = AddProduct(f, "S8-CASH", 10, 50);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-CASH");
                Assert.Equal("115.00", C<Label>(f, "LblTrans_Total").Text.Trim());
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_AddReceipt"), Page(f));
                DataGridView pay = C<DataGridView>(f, "GrdPayments");
                int amount = C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index;
                pay[amount, 0].Value = "200";
                Ui.Call(f, "GrdPayments_CellEndEdit", pay, new DataGridViewCellEventArgs(amount, 0));
                int before = Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM cash_sales WHERE CompanyID = " + Company(f)));
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                int transID = Convert.ToInt32(Ui.Scalar("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = " + Company(f)));
                Assert.Equal(before + 1, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM cash_sales WHERE CompanyID = " + Company(f))));
                Assert.Equal(115m, Convert.ToDecimal(Ui.Scalar("SELECT TotalIncl FROM cash_sales WHERE CompanyID = " + Company(f) + " AND TransID = " + transID)));
                Assert.Equal("S8-CASH", Ui.Scalar("SELECT ProductCode FROM cash_sales_items WHERE CompanyID = " + Company(f) + " AND RelatedID = " + transID));
                Assert.Equal(9m, Convert.ToDecimal(Ui.Scalar("SELECT QtyAvailable FROM products WHERE ProductID = " + productID)));
                Assert.Equal(115m, Convert.ToDecimal(Ui.Scalar("SELECT SUM(AmountPaid) FROM receipts WHERE IsForAccount = 0 AND CompanyID = " + Company(f) + " AND SalesID = " + transID)));
                // The change is shown on the sales screen after the sale.
                Assert.Equal("Change:", C<Label>(f, "LblTotal_Label").Text);
                Assert.Equal(85m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                // The drawer opened and the invoice was printed from the saved sale.
                Assert.Contains("DrawerOpen", File.ReadAllText(Path.Combine(Logs, "drawer.log")));
                string printed = File.ReadAllText(Path.Combine(Logs, "printer.log"));
                Assert.Contains("report=Cash Invoice #" + transID, printed);
                Assert.Contains("S8-CASH", printed);
            }
            finally { f.Dispose(); }
        }
    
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
                object transID = Value("SELECT MAX(TransID) FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f);
                Assert.NotEqual(DBNull.Value, transID);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_sales WHERE CompanyID = @C AND TransID = " + transID, f)));
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));

                // A quotation for the same client: no stock moves, no balance.
                Ui.Call(f, "GotoQuotation");
                if (Page(f) == C<TabPage>(f, "TabPage_ClientSearch")) ChooseClient(f, "S8-ACC1");
                Sell(f, "S8-ACC");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal("S8-ACC", Value("SELECT i.ProductCode FROM quotations q, quotations_items i WHERE q.CompanyID = @C AND i.CompanyID = @C AND i.RelatedID = q.TransID AND q.ClientID = " + clientID, f));
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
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
                    Assert.True(Value("SELECT i.ProductCode FROM " + doc[1] + " d, " + doc[1] + "_items i WHERE d.CompanyID = @C AND i.CompanyID = @C AND i.RelatedID = d.TransID AND d.ClientID = " + clientID, f) != null,
                        doc[1] + ": " + string.Join("; ", Ui.Messages));
                }
                Assert.Equal(3m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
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
                int productID = AddProduct(f, "S8-REF", 5, 10);
                int invoice = CashSale(f, "S8-REF");
                Assert.Equal(4m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                Ui.Call(f, "GotoRefund");
                DataGridView search = C<DataGridView>(f, "GrdTransSearch");
                int docNo = C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, row = 0;
                while (search[docNo, row].Value.ToString() != invoice.ToString()) row++;
                search.CurrentCell = search[docNo, row];
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransReturn"), Page(f));
                DataGridView ret = C<DataGridView>(f, "grdTransReturn");
                int qty = C<DataGridViewColumn>(f, "cTransReturnQtyToReturn").Index;
                ret.CurrentCell = ret[qty, 0];
                ret[qty, 0].Value = "1";
                Ui.Call(f, "GrdTransReturn_CellEndEdit", ret, new DataGridViewCellEventArgs(qty, 0));
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM cash_refunds WHERE CompanyID = @C ORDER BY TransID DESC LIMIT 1", f)));
                Assert.Equal(5m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE ProductID = " + productID, f)));
                Assert.Equal(1m, Convert.ToDecimal(Value("SELECT RelCashRefundQtys FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void ReceiptOnAccountPaysTheTickedInvoice()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-RCP", 5, 10);
                int clientID = AddClient(f, "S8-RCP1");
                AccountSale(f, "S8-RCP1", "S8-RCP");
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Ui.Call(f, "GotoReceipt");
                ChooseClient(f, "S8-RCP1");
                Assert.Equal(C<TabPage>(f, "TabPage_TransSearch"), Page(f));
                DataGridView due = C<DataGridView>(f, "GrdTransSearch");
                int check = C<DataGridViewColumn>(f, "cTransSearchCheck").Index;
                Assert.True(due.RowCount == 1, string.Join("; ", Ui.Messages) + " rows=" + due.RowCount);
                due[check, 0].Value = true;
                Ui.Call(f, "GrdTransSearch_CellValueChanged", due, new DataGridViewCellEventArgs(check, 0));
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_AddReceipt"), Page(f));
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT SUM(AmountPaid) FROM receipts WHERE IsForAccount = 1 AND CompanyID = @C AND ClientID = " + clientID, f)));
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
                int clientID = AddClient(f, "S8-JNL1");
                Ui.Call(f, "GotoJournal");
                ChooseClient(f, "S8-JNL1");
                Assert.Equal(C<TabPage>(f, "TabPage_TransJournal"), Page(f));
                C<TextBox>(f, "TxtJnlAmount").Text = "40.00";
                C<TextBox>(f, "TxtJnlReason").Text = "Test journal";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(40m, Convert.ToDecimal(Value("SELECT Amount FROM debtor_journals WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Assert.Equal(40m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));

                Ui.Call(f, "GotoPayout");
                Assert.Equal(C<TabPage>(f, "TabPage_TransPayout"), Page(f));
                C<TextBox>(f, "txtPayOutAmount").Text = "12.50";
                C<Button>(f, "btnPayOutReason").Text = "S8-Petrol";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(12.5m, Convert.ToDecimal(Value("SELECT AmountPaid FROM payouts WHERE CompanyID = @C AND Reason = 'S8-Petrol' ORDER BY TransID DESC LIMIT 1", f)));

                Ui.Call(f, "GotoDeposit");
                Ui.Click(f, "BtnDeposit_ChooseClient_Click");
                ChooseClient(f, "S8-JNL1");
                Assert.Equal(C<TabPage>(f, "TabPage_Deposit"), Page(f));
                C<TextBox>(f, "txtDeposit_Amount").Text = "30.00";
                C<TextBox>(f, "txtDeposit_ContactNo").Text = "555";
                C<TextBox>(f, "txtDeposit_IDNo").Text = "ID1";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal(30m, Convert.ToDecimal(Value("SELECT DepositAmount FROM deposits WHERE CompanyID = @C AND ClientID = " + clientID, f)));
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
                Key(f, Keys.Control | Keys.B);
                Ui.Pump();
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                int code = C<DataGridViewColumn>(f, "cItemCode").Index;
                Assert.Equal("", g[code, 0].EditedFormattedValue.ToString());
                object id = Value("SELECT RelatedID FROM bookmarks_items WHERE CompanyID = @C AND ProductCode = 'S8-BMK' ORDER BY ID DESC LIMIT 1", f);
                Assert.NotNull(id);

                Key(f, Keys.Control | Keys.Shift | Keys.B);
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                Assert.Equal(id.ToString(), list[C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, 0].Value.ToString());
                list.CurrentCell = list[0, 0];
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                Assert.Equal("S8-BMK", g[code, 0].EditedFormattedValue.ToString());
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void RecurringAccountInvoiceIsSavedListedAndInvoiced()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-REC", 5, 10);
                int clientID = AddClient(f, "S8-REC1");
                Ui.Call(f, "GotoRecurring");
                Ui.Click(f, "BtnAdd_Click");
                Ui.Click(f, "BtnRecurringTransChoose_Account_Click");
                ChooseClient(f, "S8-REC1");
                Sell(f, "S8-REC");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM recurring WHERE CompanyID = @C AND Client_SupplierID = " + clientID, f)));

                Ui.Call(f, "GotoRecurring");
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                int check = C<DataGridViewColumn>(f, "cTransSearchCheck").Index;
                list[check, 0].Value = true;
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalIncl FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f)));
                Assert.Equal(23m, Convert.ToDecimal(Value("SELECT TotalDue FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void PreviousQuotationIsConvertedToACashInvoiceAndDeleted()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-QTN", 5, 10);
                AddClient(f, "S8-QTN1");
                Ui.Call(f, "GotoQuotation");
                ChooseClient(f, "S8-QTN1");
                Sell(f, "S8-QTN");
                Ui.Click(f, "BtnNext_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                object q = Value("SELECT MAX(TransID) FROM quotations WHERE CompanyID = @C", f);
                Assert.True(q != DBNull.Value, string.Join("; ", Ui.Messages) + " page=" + Page(f).Name);
                int quote = Convert.ToInt32(q);

                Key(f, Keys.Control | Keys.T);
                Menu(f, "prev_quotations");
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                int docNo = C<DataGridViewColumn>(f, "cTransSearchDocNo").Index;
                int row = 0;
                while (list[docNo, row].Value.ToString() != quote.ToString()) row++;
                list.CurrentCell = list[docNo, row];
                list.Rows[row].Selected = true;
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransExport_Click");
                Ui.Click(f, "BtnExport_CashInvoice_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                Ui.Click(f, "BtnNext_Click");
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Equal(quote.ToString(), Value("SELECT ExportTransNo FROM cash_sales WHERE CompanyID = @C ORDER BY TransID DESC LIMIT 1", f));

                Key(f, Keys.Control | Keys.T);
                Menu(f, "prev_quotations");
                row = 0;
                while (list[docNo, row].Value.ToString() != quote.ToString()) row++;
                list.CurrentCell = list[docNo, row];
                list.Rows[row].Selected = true;
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransDelete_Click");
                Ui.Pump();
                Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM quotations WHERE CompanyID = @C AND TransID = " + quote, f)));
                Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM quotations_items WHERE CompanyID = @C AND RelatedID = " + quote, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void SaleIsSavedAsPdfEmailedAndReprintedWithThePrinterOverride()
        {
            FrmMain f = Start("UPDATE sales_config SET AfterTransDo_CashInvoice = 'save'; UPDATE general_config SET EmailAddress = 'shop@example.com', " +
                "EmailUserName = 'shop', EmailPassword = 'secret', EmailSMTPAddress = '127.0.0.1', EmailSMTPPort = '2608'");
            // The mail sink of stubs/ stands for the shop's mail server.
            string mail = Path.Combine(Logs, "mail");
            Process sink = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestDb.InstallDir, "..", "stubs", "MailSink", "bin", "Debug", "MailSink.exe") + "\" 2608 \"" + mail + "\"") { UseShellExecute = false });
            System.Threading.Thread.Sleep(1500);
            try
            {
                AddProduct(f, "S8-PDF", 5, 10);
                int invoice = CashSale(f, "S8-PDF");
                Assert.True(File.Exists(Path.Combine(TestDb.InstallDir, "Export", "Cash_Invoice_" + invoice + ".pdf")));

                Key(f, Keys.Control | Keys.T);
                Menu(f, "prev_cash_invoices");
                DataGridView list = C<DataGridView>(f, "GrdTransSearch");
                int docNo = C<DataGridViewColumn>(f, "cTransSearchDocNo").Index, row = 0;
                while (list[docNo, row].Value.ToString() != invoice.ToString()) row++;
                list.CurrentCell = list[docNo, row];
                list.Rows[row].Selected = true;
                Ui.Call(f, "ShowTransOptions");
                Ui.Click(f, "BtnTransEmail_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_EmailTo"), Page(f));
                C<TextBox>(f, "TxtEmailTo").Text = "client@example.com";
                // What Next on this screen sends once its internet check passes (this machine is offline).
                Ui.Call(f, "SendEmail", false);
                for (int i = 0; i < 50 && (!Directory.Exists(mail) || Directory.GetFiles(mail).Length == 0); i++) Ui.Pump();
                Assert.Empty(Ui.Messages);
                string sent = File.ReadAllText(Directory.GetFiles(mail)[0]);
                Assert.Contains("X-Sink-To: <client@example.com>", sent);
                Assert.Contains("Cash_Invoice_" + invoice + ".pdf", sent);

                // Printer and slip-size override, then F4 reprints the last cash invoice as a copy.
                Menu(f, "override");
                Assert.Equal(C<TabPage>(f, "TabPage_PrinterOverride"), Page(f));
                Ui.Click(f, "BtnPrinterOverride_Size_Click");
                Ui.Call(f, "DropDownCombo_Click", new Button { Text = "  Slip" }, EventArgs.Empty);
                Ui.Click(f, "BtnPrinterOverride_Printer_Click");
                Ui.Call(f, "DropDownCombo_Click", new Button { Text = "  S8 Printer" }, EventArgs.Empty);
                Key(f, Keys.F4);
                string printed = File.ReadAllText(Path.Combine(Logs, "printer.log"));
                Assert.Contains("printer=S8 Printer copies=1 report=Cash Invoice #" + invoice + " file=" + Path.Combine(TestDb.InstallDir, "Documents", "Cash_Invoice_Slip.frx"), printed);
                Assert.Contains("Copy = Copy", printed);
            }
            finally { sink.Kill(); f.Dispose(); }
        }
    
        [Fact]
        public void ClientAddedOnTheSaleAndRenamedReachesItsInvoice()
        {
            FrmMain f = Start();
            try
            {
                AddProduct(f, "S8-CLI", 5, 10);
                Ui.Call(f, "GotoAccountInvoice");
                Ui.Click(f, "BtnAdd_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ClientDetails"), Page(f));
                C<TextBox>(f, "TxtClientName").Text = "S8 New Client";
                C<TextBox>(f, "TxtClientNumber").Text = "S8-CLI1";
                C<TextBox>(f, "TxtCreditLimit").Text = "1000.00";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                object clientID = Value("SELECT ClientID FROM clients WHERE CompanyID = @C AND ClientNumber = 'S8-CLI1'", f);
                Assert.True(clientID != null, string.Join("; ", Ui.Messages));
                AccountSale(f, "S8-CLI1", "S8-CLI");

                Ui.Call(f, "GotoAccountInvoice");
                C<TextBox>(f, "txtClientSearch").Text = "S8-CLI1";
                Ui.Call(f, "SearchForClients");
                C<DataGridView>(f, "grdClients").CurrentCell = C<DataGridView>(f, "grdClients")[0, 0];
                Ui.Click(f, "BtnEdit_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ClientDetails"), Page(f));
                C<TextBox>(f, "TxtClientName").Text = "S8 Renamed";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal("S8 Renamed", Value("SELECT Name FROM clients WHERE CompanyID = @C AND ClientID = " + clientID, f));
                Assert.Equal("S8 Renamed", Value("SELECT ClientName FROM credit_sales WHERE CompanyID = @C AND ClientID = " + clientID, f));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void F12OpensTheDrawerOnTheSlipPrinter()
        {
            FrmMain f = Start("UPDATE general_config SET CashDrawerType = 'RJ11', CashDrawerSlipPrinter = 'S8 Slip'; " +
                "UPDATE workstation_config SET DrawerType = 'RJ11', Drawer_Slipprinter = 'S8 Slip'");
            try
            {
                Key(f, Keys.F12);
                Assert.Empty(Ui.Messages);
                string log = File.ReadAllText(Path.Combine(Logs, "printer.log"));
                Assert.Contains("RAW printer=S8 Slip", log);
                // The kick codes 27, 112, 0, 100, 100 of the drawer settings.
                Assert.Contains("\\x1Bp\\x00dd", log);
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void MultiUserStartTakesTheNavigatorsUserAndLogOffShowsTheUsers()
        {
            TestDb.EnsureSetup();
            // What the Navigator leaves after its own login on this computer in a multi-user company.
            Ui.Exec("UPDATE companies SET IsMultiUser = 1 WHERE ID = 1; DELETE FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'; " +
                "INSERT INTO workstation_state SET CompanyID = 1, ComputerName = '" + Environment.MachineName + "', LastUserName = 'Manager'");
            FrmMain f = null;
            try
            {
                f = Start();
                Assert.True(C<bool>(f, "isMultiUser"));
                Assert.Equal("Manager", C<string>(f, "currentUserName"));
                Assert.True(C<bool>(f, "isManager"));
                Assert.EndsWith("Manager", f.Text);
                Assert.Empty(Ui.Messages);

                // Log-off lists the company's users to log in again (their pictures ship with the Navigator).
                string pictures = Path.Combine(TestDb.InstallDir, "Resources", "Pictures");
                Directory.CreateDirectory(pictures);
                File.Copy(Path.Combine(TestDb.InstallDir, "..", "006_Navigator", "Resources", "Pictures", "NoUser.png"), Path.Combine(pictures, "NoUser.png"), true);
                Ui.Call(f, "LogOff");
                Assert.Equal(C<TabPage>(f, "TabPage_UserLogin"), Page(f));
                Assert.Contains("Manager", C<FlowLayoutPanel>(f, "flpUsers").Controls.Cast<Control>().Select(c => c.Text));
            }
            finally
            {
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
                AddProduct(f, "S8-DSC", 5, 10, 20);
                Ui.Call(f, "GotoCashInvoice");
                Sell(f, "S8-DSC");
                DataGridView g = C<DataGridView>(f, "GrdTrans");
                g.CurrentCell = g[C<DataGridViewColumn>(f, "cItemCode").Index, 0];
                // + on the item code adds one to the line's quantity (as the grid has focus).
                Ui.Call(f, "ChangeItemQty", true);
                Assert.Equal(46m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                Key(f, Keys.Control | Keys.D);
                Assert.Equal(C<TabPage>(f, "TabPage_Discount"), Page(f));
                C<TextBox>(f, "txtDiscount").Text = "10";
                Ui.Click(f, "BtnNext_Click");
                Assert.Equal(41.4m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
                Ui.Click(f, "BtnNext_Click");
                C<DataGridView>(f, "GrdPayments").CurrentCell = C<DataGridView>(f, "GrdPayments")[C<DataGridViewColumn>(f, "cPaymentsAmountPaid").Index, 0];
                Ui.Click(f, "BtnTotDue_Click");
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                int invoice = Convert.ToInt32(Value("SELECT MAX(TransID) FROM cash_sales WHERE CompanyID = @C", f));
                Assert.Equal(10m, Convert.ToDecimal(Value("SELECT Discount FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                Assert.Equal(2m, Convert.ToDecimal(Value("SELECT Qty FROM cash_sales_items WHERE CompanyID = @C AND RelatedID = " + invoice, f)));
                Assert.Equal(41.4m, Convert.ToDecimal(Value("SELECT TotalIncl FROM cash_sales WHERE CompanyID = @C AND TransID = " + invoice, f)));
            }
            finally { f.Dispose(); }
        }
    
        [Fact]
        public void ItemAddedFromTheSaleIsSavedAndSold()
        {
            FrmMain f = Start();
            try
            {
                Ui.Call(f, "GotoCashInvoice");
                Ui.Click(f, "BtnTrans_ItemAdd_Click");
                Assert.Equal(C<TabPage>(f, "TabPage_ItemDetails"), Page(f));
                C<TextBox>(f, "TxtItemCode").Text = "S8-NEW";
                C<TextBox>(f, "TxtDescription").Text = "S8 new item";
                C<TextBox>(f, "TxtQty").Text = "7";
                C<TextBox>(f, "TxtCostPrice").Text = "10.00";
                C<TextBox>(f, "TxtSellingPrice").Text = "20.00";
                C<TextBox>(f, "TxtVAT").Text = "15";
                C<TextBox>(f, "TxtSellingIncl").Text = "23.00";
                C<TextBox>(f, "TxtMaxDiscount").Text = "0";
                Ui.Click(f, "BtnNext_Click");
                Ui.Pump();
                Assert.Empty(Ui.Messages);
                Assert.Equal(7m, Convert.ToDecimal(Value("SELECT QtyAvailable FROM products WHERE CompanyID = @C AND ProductCode = 'S8-NEW'", f)));
                Assert.Equal(C<TabPage>(f, "TabPage_TransMain"), Page(f));
                Assert.Equal("S8-NEW", C<DataGridView>(f, "GrdTrans")[C<DataGridViewColumn>(f, "cItemCode").Index, 0].EditedFormattedValue.ToString());
                Assert.Equal(23m, Convert.ToDecimal(C<Label>(f, "LblTrans_Total").Text.Replace(" ", "")));
            }
            finally { f.Dispose(); }
        }
    }
}
