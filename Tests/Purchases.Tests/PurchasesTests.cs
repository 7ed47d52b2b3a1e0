/*
 * Drives the Purchases program's main form through xUnit facts against the test database. Every
 * fact calls Start, which resets the tests' supplier (7101) and item (7201) together with that
 * supplier's rows in the purchase tables, writes the purchases options the fact asks for, and
 * shows a fresh form. The static helpers then walk the form's screens by control and method name:
 * picking the supplier, typing into grid cells, paying, returning, choosing from drop-down menus
 * and finding previous transactions. The facts check the outcome through SQL queries, control
 * values and the headings of the messages the form showed. Test parallelization is off for the
 * assembly, so the static Messages and AtStart fields belong to whichever fact last called Start.
 */
extern alias PurchasesApp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using FrmMain = PurchasesApp::Program.FrmMain;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class PurchasesTests
    {
        /// <summary>
        /// Start inserts the supplier and item under these fixed ids. Facts that need a second item
        /// (linked, alternative or service) use Item + 1, 7202, and Start deletes that id as well,
        /// so each fact begins without it.
        /// </summary>
        const int Sup = 7101, Item = 7201;
        /// <summary>
        /// A template of the thirteen purchase tables, each wrapped in {0} and {1}. Start replaces
        /// {0} with "DELETE FROM " and {1} with " WHERE SupplierID = 7101;", so "{0}claims{1}"
        /// becomes "DELETE FROM claims WHERE SupplierID = 7101;". A table that gains rows for the
        /// tests' supplier has to be added here, or its rows carry over into the next fact.
        /// </summary>
        const string Tables = "{0}cash_purchases{1}{0}cash_purchases_items{1}{0}credit_purchases{1}{0}credit_purchases_items{1}{0}purchase_orders{1}{0}purchase_orders_items{1}" +
            "{0}cash_purchases_returns{1}{0}cash_purchases_returns_items{1}{0}debit_notes{1}{0}debit_notes_items{1}{0}payments{1}{0}creditor_journals{1}{0}claims{1}";

        /// <summary>Creates the form as Main does, with the tests' own supplier (PT-...) and item (PT-ITEM) fresh;
        /// its messages are answered with answers in turn (Ui.Answer), then OK.</summary>
        static FrmMain Start(string afterCashPurchase = "", int sidePanel = 0, params string[] answers)
        {
            TestDb.EnsureSetup();
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", null);   // these tests read the report stand-in's window
            Ui.Exec("DELETE FROM suppliers WHERE SupplierNumber LIKE 'PT-%' OR SupplierID = " + Sup + "; DELETE FROM emails_sent_history WHERE Recipient LIKE 'supplier@test.local%'; DELETE FROM products WHERE ProductCode LIKE 'PT-%' OR ProductID IN (" + Item + ", " + (Item + 1) + ");" +
                "DELETE FROM item_maintenance WHERE ProductCode LIKE 'PT-%'; DELETE FROM alt_supplier_codes WHERE MainItemID = " + Item + "; DELETE FROM linked_items WHERE MainItemID = " + Item + ";" +
                "UPDATE purchases_config SET AfterTransDo_CashPurchase = '" + afterCashPurchase + "', ShowSidePanelPicture = " + sidePanel +
                ", ShowSidePanelItemDetails = " + sidePanel + ", ShowSidePanelAltItems = " + sidePanel + " WHERE CompanyID = 1;" + Tables.Replace("{0}", "DELETE FROM ").Replace("{1}", " WHERE SupplierID = " + Sup + ";") + "DELETE FROM bookmarks WHERE Client_SupplierID = " + Sup + "; DELETE FROM bookmarks_items WHERE Client_SupplierID = " + Sup + ";" +
                string.Format("INSERT INTO suppliers SET CompanyID = 1, SupplierID = {0}, SupplierNumber = 'PT-SUP', Name = 'Purchases Test Supplier', TaxOnInvoice = 'NoTax', Email = 'supplier@test.local', Status = 'Active';", Sup) +
                // The company's e-mail settings point at the mail sink the e-mail test starts on 127.0.0.1:2607.
                "UPDATE general_config SET EmailAddress = 'shop@test.local', EmailUserName = 'shop', EmailPassword = 'pw', EmailSMTPAddress = '127.0.0.1', EmailSMTPPort = '2607' WHERE CompanyID = 1;" +
                string.Format("INSERT INTO products SET CompanyID = 1, ProductID = {0}, ProductCode = 'PT-ITEM', Description = 'Purchases Test Item', CostPrice = 10, SellingPrice = 20, VatRate = 15, QtyAvailable = 5, IsProduct = 1, Status = 'Active';", Item));
            // The form is built only after the reset, because it reads settings such as the
            // company's tax rate while it starts; the VAT-rate fact depends on this order.
            FrmMain f = new FrmMain();
            Messages = Ui.Answer(f, answers);
            f.Show();
            Ui.Pump();
            // Messages shown while the form started are copied to AtStart, and Messages is then
            // emptied in place rather than replaced. A fact that keeps a reference to Messages
            // (msgs) therefore keeps seeing the messages shown later on the same list.
            AtStart = Messages.ToArray();
            Messages.Clear();
            return f;
        }

        /// <summary>What the messages the form showed said ("heading: sub-heading") (each answered with OK), from the end of Start on; AtStart: those shown while it started.</summary>
        static List<string> Messages;
        static string[] AtStart;

        /// <summary>
        /// C passes the name and the wanted control type on to Ui.Get; it only keeps the many
        /// lookups short.
        /// </summary>
        static T C<T>(FrmMain f, string name) where T : Control => Ui.Get<T>(f, name);

        /// <summary>
        /// Col turns a column's design name into its index, which the g[column, row] indexers need.
        /// Renaming a grid column in the form breaks every fact that names it here.
        /// </summary>
        static int Col(FrmMain f, string column) => Ui.Get<DataGridViewColumn>(f, column).Index;

        /// <summary>Picks the tests' supplier on the supplier search and goes on.</summary>
        static void ChooseSupplier(FrmMain f)
        {
            // Start deletes all other PT- suppliers, so row 0 of this search is taken to be
            // PT-SUP. Facts that add a second matching supplier scan the rows by number instead of
            // using this helper.
            C<TextBox>(f, "TxtSupplierSearch").Text = "Purchases Test Supplier";
            Ui.Call(f, "SearchForSuppliers");
            DataGridView g = C<DataGridView>(f, "GrdSuppliers");
            // The name cell of the first row becomes current, and Next then goes on with that
            // supplier.
            g.CurrentCell = g[Col(f, "cSupplierName"), 0];
            Ui.Click(f, "BtnNext_Click");
        }

        /// <summary>Types text into the grid's cell as a user does: the cell goes into edit mode, takes the text, and Enter is pressed.</summary>
        static void Type(DataGridView g, int column, int row, string text)
        {
            // The order matters: focus, current cell, then BeginEdit(true), which starts edit mode
            // and creates the editing control. EditingControl is null outside edit mode, so
            // setting its Text without BeginEdit would throw a NullReferenceException. The Enter
            // is then handled as a dialog key, as the grid would handle a keyboard user's Enter.
            g.Focus();
            g.CurrentCell = g[column, row];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            Ui.Call(g, "ProcessDialogKey", Keys.Enter);
            Ui.Pump();
        }

        /// <summary>Types the item code into the purchase grid's row.</summary>
        static void EnterItem(FrmMain f, string code, int row = 0) => Type(C<DataGridView>(f, "GrdTrans"), Col(f, "cItemCode"), row, code);

        /// <summary>Pays the amount on the payment screen and goes on.</summary>
        static void Pay(FrmMain f, string amount)
        {
            // The amount goes into row 0 of the payments grid, and Next completes the transaction.
            // PT-ITEM costs 10 and the supplier charges no tax, so facts pay "10.00" for one unit
            // and "20.00" after a quantity of 2.
            Type(C<DataGridView>(f, "GrdPayments"), Col(f, "cPaymentsAmountPaid"), 0, amount);
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        /// <summary>A cash purchase (goto = "GotoCashPurchase"), account purchase ("GotoAccountPurchase") or purchase order ("GotoPurchaseOrder", no invoice number) of one PT-ITEM at its cost, 10.00 (the supplier charges no tax).</summary>
        static void Purchase(FrmMain f, string goTo, string invoiceNo)
        {
            // goTo names the form method that opens the screen. The invoice number is typed only
            // when one is given, so purchase orders pass null. The first Next leaves the lines; a
            // cash purchase then pays 10.00, while an account purchase or order needs one more
            // Next to finish.
            Ui.Call(f, goTo);
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            if (invoiceNo != null) C<TextBox>(f, "TxtTrans_InvoiceNo").Text = invoiceNo;
            Ui.Click(f, "BtnNext_Click");
            if (goTo == "GotoCashPurchase") Pay(f, "10.00");
            else Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        /// <summary>Finds the purchase on the return screen (cash return or debit note), returns one of it (at the unit price typed, if given) and goes on.</summary>
        static void ReturnOne(FrmMain f, string goTo, string invoiceNo, string price = null)
        {
            // The return screens search by document number: the invoice text and a Return key list
            // the matching purchases, the first row is picked, and Next opens its lines on
            // grdTransReturn. When a price is given it is typed before the quantity. The
            // debit-note fact needs it because its purchase line carried no cost. The last Next
            // completes the return.
            Ui.Call(f, goTo);
            C<TextBox>(f, "TxtTransSearch").Text = invoiceNo;
            Ui.Call(f, "TxtTransSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), 0];
            Ui.Click(f, "BtnNext_Click");
            if (price != null) Type(C<DataGridView>(f, "grdTransReturn"), Col(f, "cTransReturnUnitPrice"), 0, price);
            Type(C<DataGridView>(f, "grdTransReturn"), Col(f, "cTransReturnQtyToReturn"), 0, "1");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
        }

        static decimal Dec(string sql) => Convert.ToDecimal(Ui.Scalar(sql));

        /// <summary>
        /// Start sets the stock to 5, so one unit bought reads 6, a return or a finalised claim
        /// brings it back to 5, and a claim of 2 reads 3.
        /// </summary>
        static decimal Qty() => Dec("SELECT QtyAvailable FROM products WHERE CompanyID = 1 AND ProductID = " + Item);

        [Fact]
        public void StartConnectsLoadsTheConfigAndShowsTheMenu()
        {
            // AtStart empty means the form showed no message while it connected and loaded its
            // configuration.
            FrmMain f = Start();
            Assert.Empty(AtStart);
            Assert.True(Ui.Get<bool>(f, "isConnected"));
            Assert.Contains("Purchases", f.Text);
            Assert.True(C<FlowLayoutPanel>(f, "FlpMainMenu").Controls.Count > 0);
            f.Dispose();
        }

        /// <summary>
        /// Keeps the part of each message before the first ": ". Splitting into at most two parts
        /// leaves any later ": " in the discarded sub-heading, so "heading: sub: more" gives
        /// "heading". A message without ": " is kept whole.
        /// </summary>
        static string[] Headings(List<string> messages) => messages.Select(m => m.Split(new[] { ": " }, 2, StringSplitOptions.None)[0]).ToArray();

        [Fact]
        public void AfterAMessageTheFormAndItsMenusTakeInputAndEachMessageGivesItsOwnAnswer()
        {
            // The one answer goes to the first message after Start, the first removal prompt, so
            // that removal is cancelled. The second prompt falls back to OK.
            FrmMain f = Start("", 0, "BtnMessageCancel");
            List<string> msgs = Messages;
            Ui.Call(f, "GotoCashPurchase");
            DataGridView g = C<DataGridView>(f, "GrdSuppliers");
            // The list GotoCashPurchase shows is scanned for PT-SUP, and the row is both made
            // current and selected, as a click on it would do.
            foreach (DataGridViewRow r in g.Rows)
                if (r.Cells[Col(f, "cSupplierNumber")].Value.ToString() == "PT-SUP") { g.CurrentCell = r.Cells[Col(f, "cSupplierName")]; r.Selected = true; }
            string status = "SELECT `Status` FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup;
            C<Button>(f, "BtnNavBar_Remove").PerformClick();   // answered Cancel
            Ui.Pump();
            // After the Cancel the supplier stays Active and the form is enabled again. After the
            // OK it becomes InActive, and both prompts carry the same heading.
            Assert.Equal("Active", Ui.Scalar(status));
            Assert.True(f.Enabled);
            C<Button>(f, "BtnNavBar_Remove").PerformClick();   // answered OK
            Ui.Pump();
            Assert.Equal("InActive", Ui.Scalar(status));
            Assert.Equal(new[] { "Confirm Removal of Supplier", "Confirm Removal of Supplier" }, Headings(msgs));
            // Ctrl+T is sent straight to the form's KeyDown handler. After the two messages, the
            // selection menu must still take a choice: the form and its drop-down form are both
            // enabled, and "Account Purchases" sets transType to CreditPurchase.
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.T));
            Choose(f, "BtnTransSearchSelection", "Account Purchases");
            Assert.True(f.Enabled && Ui.Get<Form>(f, "frmDropDownMenu").Enabled);
            Assert.Equal("CreditPurchase", Ui.Get<object>(f, "transType").ToString());
            f.Dispose();
        }

        [Fact]
        public void AfterItsConnectionIsKilledItSaysSoAndReconnectsByItself()
        {
            FrmMain f = Start();
            // The fact expects null back for the form's own MySqlConnection, and exactly one
            // message, headed as a lost connection.
            Assert.Null(Ui.LoseConnection(f, Ui.Get<MySqlConnection>(f, "mySqlConnection")));
            Assert.Equal(new[] { "Connection with database is lost!" }, Headings(Messages));
            f.Dispose();
        }

        [Fact]
        public void CashPurchaseAddsStockAndPays()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV1");
            Assert.Empty(msgs);
            // Trace: 5 in stock plus the one unit bought gives 6, and the purchase totals 10.00.
            // Its payment row holds -10.00 with IsForAccount 0; the supplier-payment fact, by
            // contrast, sums +10.00 with IsForAccount 1.
            Assert.Equal(6m, Qty());
            Assert.Equal(10m, Dec("SELECT TotalIncl FROM cash_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV1' AND SupplierID = " + Sup));
            Assert.Equal(-10m, Dec("SELECT SUM(AmountPaid) FROM payments WHERE CompanyID = 1 AND IsForAccount = 0 AND SupplierID = " + Sup));
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM cash_purchases_items WHERE CompanyID = 1 AND ProductID = " + Item)));
            // On a database without a column that items are read with, a typed code and the item list fail; with it back, the list shows the item.
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            // The rename is undone in finally whatever happens, because a failed assertion would
            // otherwise leave products without the column for every later fact. CHANGE COLUMN has
            // to restate the type and default, and IF EXISTS lets the restore run without error
            // when the renamed column is absent.
            Ui.Exec("ALTER TABLE products RENAME COLUMN AddToCurrentDescription TO PT_AddToCurrentDescription");
            try
            {
                EnterItem(f, "PT-ITEM");   // the grid takes the failure
                // A typed code's failure stays inside the grid, but opening the item search lets
                // an IndexOutOfRangeException out of BtnItemSearch_Click. The fact asserts that
                // exact type.
                Assert.Throws<IndexOutOfRangeException>(() => Ui.Click(f, "BtnItemSearch_Click"));
            }
            finally { Ui.Exec("ALTER TABLE products CHANGE COLUMN IF EXISTS PT_AddToCurrentDescription AddToCurrentDescription tinyint(3) unsigned NOT NULL DEFAULT 0"); }
            // With the column back, the same item search screen works again and lists PT-ITEM in
            // its first row.
            FindTestItem(f);
            Assert.Equal("PT-ITEM", C<DataGridView>(f, "GrdItemSearch")[Col(f, "cSearchItemCode"), 0].Value);
            f.Dispose();
        }

        [Fact]
        public void CashReturnTakesTheItemBackOut()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            // The item has a linked item, which neither the purchase nor the return touch: the options do not process linked items.
            Ui.Exec(string.Format("INSERT INTO products SET CompanyID = 1, ProductID = {0}, ProductCode = 'PT-LINKED', QtyAvailable = 5, IsProduct = 1;" +
                "INSERT INTO linked_items SET CompanyID = 1, MainItemID = {1}, LinkedItemID = {0}, QtyToLink = 1", Item + 1, Item));
            Purchase(f, "GotoCashPurchase", "PT-INV5");
            ReturnOne(f, "GotoCashPurchaseReturn", "PT-INV5");
            Assert.Empty(msgs);
            // Trace: 5, plus 1 bought, minus 1 returned, gives 5. The return totals 10.00, and the
            // purchase line records 1 unit returned.
            Assert.Equal(5m, Qty());
            Assert.Equal(10m, Dec("SELECT TotalIncl FROM cash_purchases_returns WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(1m, Dec("SELECT RelCashPurchaseReturnQtys FROM cash_purchases_items WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(5m, Dec("SELECT QtyAvailable FROM products WHERE CompanyID = 1 AND ProductID = " + (Item + 1)));
            // On a database without the return lines' Reason column the return fails and its number keeps the error;
            // without its SlipNote column as well, Next again only shows the failure.
            Purchase(f, "GotoCashPurchase", "PT-INV25");
            // failed is the TransID the next return will get: the highest + 1, or 1 on an empty
            // table. It is read before the failing return so the assertion and the cleanup can
            // find that row. The cleanup deletes rows from failed on that have SupplierID 0, which
            // the per-supplier deletes in Start would not reach.
            object failed = Ui.Scalar("SELECT IFNULL(MAX(TransID) + 1, 1) FROM cash_purchases_returns WHERE CompanyID = 1");
            // With Reason missing on the return lines, the header row is still written, and its
            // SlipNote is expected to start with the database's "Unknown column" error. With
            // SlipNote renamed too, the next Next fails again, which gives the second "Transaction
            // Failed." heading.
            Ui.Exec("ALTER TABLE cash_purchases_returns_items RENAME COLUMN Reason TO PT_Reason");
            try
            {
                ReturnOne(f, "GotoCashPurchaseReturn", "PT-INV25");
                Assert.StartsWith("Unknown column", Ui.Scalar("SELECT SlipNote FROM cash_purchases_returns WHERE CompanyID = 1 AND TransID = " + failed) as string);
                Ui.Exec("ALTER TABLE cash_purchases_returns RENAME COLUMN SlipNote TO PT_SlipNote");
                Ui.Click(f, "BtnNext_Click");
            }
            finally { Ui.Exec("ALTER TABLE cash_purchases_returns_items CHANGE COLUMN IF EXISTS PT_Reason Reason varchar(450) NOT NULL DEFAULT '';" +
                "ALTER TABLE cash_purchases_returns CHANGE COLUMN IF EXISTS PT_SlipNote SlipNote text NOT NULL DEFAULT ''; DELETE FROM cash_purchases_returns WHERE CompanyID = 1 AND SupplierID = 0 AND TransID >= " + failed); }
            // One failure heading for each failed Next; nothing else was shown, not even for the
            // successful first return.
            Assert.Equal(new[] { "Transaction Failed.", "Transaction Failed." }, Headings(msgs));
            f.Dispose();
        }

        [Fact]
        public void AnItemPickedFromTheSearchOnACashReturnComesOntoTheReturn()
        {
            FrmMain f = Start();
            Purchase(f, "GotoCashPurchase", "PT-INV21");
            Ui.Call(f, "GotoCashPurchaseReturn");
            C<TextBox>(f, "TxtTransSearch").Text = "PT-INV21";
            Ui.Call(f, "TxtTransSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), 0];
            Ui.Click(f, "BtnNext_Click");
            DataGridView g = C<DataGridView>(f, "grdTransReturn");
            // On a database without a column that items are read with, a typed code fails, and the next one is still looked up.
            Ui.Exec("ALTER TABLE products RENAME COLUMN VatRate TO PT_VatRate");
            try { Type(g, Col(f, "cTransReturnItemCode"), 1, "PT-ITEM"); }   // the grid takes the failure
            finally { Ui.Exec("ALTER TABLE products CHANGE COLUMN IF EXISTS PT_VatRate VatRate decimal(14,2) NOT NULL DEFAULT 0.00"); }
            Type(g, Col(f, "cTransReturnItemCode"), 1, "Purchases Test");   // no such code: the item search opens
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("1", C<Label>(f, "lblTransReturnTotQty").Text.Trim());
            Assert.Equal("10.00", C<Label>(f, "lblTransReturnTotalIncl").Text.Trim());
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Empty(Messages);
            // Trace: 5 plus 1 bought minus 1 returned; the return's total matches the purchase's
            // 10.00.
            Assert.Equal(5m, Qty());
            Assert.Equal(10m, Dec("SELECT TotalIncl FROM cash_purchases_returns WHERE CompanyID = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        [Fact]
        public void DebitNoteTakesTheItemBackOutAndLowersWhatIsOwed()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Exec("UPDATE products SET CostPrice = 0 WHERE CompanyID = 1 AND ProductID = " + Item);   // bought at no cost, the return line gets no tax rate from the purchase
            Purchase(f, "GotoAccountPurchase", "PT-INV6");
            // The account purchase at cost 0 adds nothing to what is owed, so the 10.00 debit note
            // leaves the supplier at -10.00, as asserted. Stock goes 5, 6, then back to 5.
            ReturnOne(f, "GotoDebitNote", "PT-INV6", "10.00");
            Assert.Empty(msgs);
            Assert.Equal(5m, Qty());
            Assert.Equal(10m, Dec("SELECT TotalIncl FROM debit_notes WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(-10m, Dec("SELECT TotalDue FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        [Fact]
        public void AccountPurchaseWithItsDetailsRaisesWhatIsOwed()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Call(f, "GotoAccountPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // The transaction screen shows whole in the window, down to its Details button.
            Button details = C<Button>(f, "BtnTrans_Details");
            Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(details.RectangleToScreen(details.ClientRectangle))));
            // Details opens the flyout with the statement note and a custom field, and Next there
            // returns to the lines. The assertion shows that the saved note gains a "GRV - "
            // prefix ahead of the typed text. The invoice number and two more Nexts then finish
            // the purchase.
            details.PerformClick();
            C<TextBox>(f, "txtFlyOutStatementNote").Text = "PT note";
            C<TextBox>(f, "txtCustom1").Text = "PT-REF";
            Ui.Click(f, "BtnNext_Click");
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV2";
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Empty(msgs);
            Assert.Equal("GRV - PT note|PT-REF", Ui.Scalar("SELECT CONCAT(StatementNote, '|', Custom1) FROM credit_purchases WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(10m, Dec("SELECT TotalIncl FROM credit_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV2' AND SupplierID = " + Sup));
            // What is owed rises from 0 to 10.00, and stock from 5 to 6, as with a cash purchase.
            Assert.Equal(10m, Dec("SELECT TotalDue FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(6m, Qty());
            f.Dispose();
        }

        [Fact]
        public void PurchaseOrderIsSavedAndItsItemsAreImportedIntoAPurchase()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoPurchaseOrder", null);
            Assert.Empty(msgs);
            string where = " FROM purchase_orders_items WHERE CompanyID = 1 AND SupplierID = " + Sup;
            // The order holds a quantity of 1, but stock stays at 5: an order moves no stock.
            Assert.Equal(1m, Convert.ToDecimal(Ui.Scalar("SELECT Qty" + where)));
            Assert.Equal(5m, Qty());

            // The order's items come into a cash purchase for the same supplier; paying marks them received.
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            C<TextBox>(f, "TxtItemSearch").Text = "PT";   // as left by an earlier item search
            // "Import items on Order" is expected to list exactly the one open order line, even
            // with "PT" left in the search box. Its row is made current and selected before Next
            // brings it onto the purchase.
            Choose(f, "BtnNavBar_Tools", "Import items on Order");
            DataGridView s = C<DataGridView>(f, "GrdItemSearch");
            Assert.Equal(1, s.RowCount);
            s.CurrentCell = s[0, 0];
            s.Rows[0].Selected = true;
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("PT-ITEM", C<DataGridView>(f, "GrdTrans")[Col(f, "cItemCode"), 0].Value);
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV3";
            Ui.Click(f, "BtnNext_Click");
            Pay(f, "10.00");
            Assert.Empty(msgs);
            // Paying the purchase sets the order line's QtyPurchased from 0 to 1.
            Assert.Equal(1m, Convert.ToDecimal(Ui.Scalar("SELECT QtyPurchased" + where)));
            f.Dispose();
        }

        /// <summary>Presses the button named caller and, in the drop-down menu it opens, the item whose text starts with item.</summary>
        static void Choose(FrmMain f, string caller, string item)
        {
            // Opens the drop-down for the caller button and presses the first entry whose trimmed
            // caption starts with item. First throws an InvalidOperationException when no caption
            // matches, so a renamed menu entry fails here.
            C<Button>(f, caller).PerformClick();
            Ui.Get<FlowLayoutPanel>(f, "flpDropDownMenu").Controls.OfType<Button>().First(b => b.Text.Trim().StartsWith(item)).PerformClick();
            Ui.Pump();
        }

        [Fact]
        public void SupplierPaymentFiltersByAgeAndPaysTheTickedInvoice()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoAccountPurchase", "PT-INV7");
            C<TextBox>(f, "TxtTransSearch").Text = "PT";   // as left by an earlier search of previous transactions
            Ui.Call(f, "GotoPayment");
            ChooseSupplier(f);
            Ui.Pump();
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            // The one row is PT-INV7. "Show 30 Days" hides it, since it was made just now, and
            // "Show Current" brings it back.
            Assert.Equal(1, s.RowCount);
            Choose(f, "BtnTransSearchSelection", "Show 30 Days");
            Assert.Equal(0, s.RowCount);
            Choose(f, "BtnTransSearchSelection", "Show Current");
            Assert.Equal(1, s.RowCount);
            // Ticking the check cell sets the total due to 10.00. Paying it brings what is owed
            // from 10.00 to 0, records 10.00 paid on the invoice, and gives an account payment sum
            // of +10.00.
            s[Col(f, "cTransSearchCheck"), 0].Value = true;
            Ui.Pump();
            Assert.Equal("10.00", C<Label>(f, "LblTransSearchTotDue").Text.Trim());
            Ui.Click(f, "BtnNext_Click");
            Pay(f, "10.00");
            Assert.Empty(msgs);
            Assert.Equal(0m, Dec("SELECT TotalDue FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(10m, Dec("SELECT TotalPaid FROM credit_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV7' AND SupplierID = " + Sup));
            Assert.Equal(10m, Dec("SELECT SUM(AmountPaid) FROM payments WHERE CompanyID = 1 AND IsForAccount = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        [Fact]
        public void APaymentAmountClearedBeforeF9IsNoPaymentAndASlipSizeChosenBeforeThePaymentPrintsIt()
        {
            // Start does not reset AfterTransDo_Payment, so it is set before the form starts and
            // cleared in finally, whether or not the fact passes.
            Ui.Exec("UPDATE purchases_config SET AfterTransDo_Payment = 'print' WHERE CompanyID = 1");
            try
            {
                FrmMain f = Start();
                Purchase(f, "GotoAccountPurchase", "PT-INV22");
                // A5 is chosen on a previous account purchase's printer override. The payment made
                // afterwards must still print with the A5 payment layout, so the chosen size waits
                // for the next print even when that print is of another kind.
                FindPrevious(f, "Account Purchases", "PT-INV22");
                C<Button>(f, "BtnTransOverridePrinter").PerformClick();
                Choose(f, "BtnPrinterOverride_Size", "A5");
                C<Button>(f, "BtnNavBar_Previous").PerformClick();
                Ui.Call(f, "GotoPayment");
                ChooseSupplier(f);
                Ui.Pump();
                C<DataGridView>(f, "GrdTransSearch")[Col(f, "cTransSearchCheck"), 0].Value = true;
                Ui.Pump();
                Ui.Click(f, "BtnNext_Click");
                DataGridView g = C<DataGridView>(f, "GrdPayments");
                Type(g, Col(f, "cPaymentsAmountPaid"), 0, "10.00");
                // The Discount amount, in the last row, is emptied and left in edit mode when F9
                // is sent. The payment sum stays at 10.00 with no message, so the emptied cell
                // counts as no payment.
                g.CurrentCell = g[Col(f, "cPaymentsAmountPaid"), g.RowCount - 1];   // the Discount row's amount, emptied
                g.BeginEdit(true);
                g.EditingControl.Text = string.Empty;
                // The printer log's length before F9, so Printed returns only the text after that
                // offset.
                int from = PrintedSoFar();
                Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.F9));
                Ui.Pump();
                Assert.Empty(Messages);
                Assert.Equal(10m, Dec("SELECT SUM(AmountPaid) FROM payments WHERE CompanyID = 1 AND IsForAccount = 1 AND SupplierID = " + Sup));
                Assert.Contains("Creditor_Payment_A5.frx", Printed(from));
                f.Dispose();
            }
            finally { Ui.Exec("UPDATE purchases_config SET AfterTransDo_Payment = '' WHERE CompanyID = 1"); }
        }

        [Fact]
        public void CtrlJOpensTheCreditorJournalWhichChangesWhatIsOwed()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            // Ctrl+J switches transType to Journal before any supplier is picked. A journal of
            // 25.00 then takes what is owed from 0 to 25.00.
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.J));
            Assert.Equal("Journal", Ui.Get<object>(f, "transType").ToString());
            ChooseSupplier(f);
            C<TextBox>(f, "TxtJournal_Amount").Text = "25.00";
            C<TextBox>(f, "TxtJournal_Reason").Text = "Test journal";
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Empty(msgs);
            Assert.Equal(25m, Dec("SELECT Amount FROM creditor_journals WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal(25m, Dec("SELECT TotalDue FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        /// <summary>Searches the item search screen for the tests' item and selects it.</summary>
        static void FindTestItem(FrmMain f)
        {
            // The first row is made current and selected. The facts expect PT-ITEM in that row; in
            // the remove fact, PT-ITEM2 follows it in the second row.
            C<TextBox>(f, "TxtItemSearch").Text = "PT-ITEM";
            Ui.Call(f, "SearchForItemFromItemSearch");
            DataGridView s = C<DataGridView>(f, "GrdItemSearch");
            s.CurrentCell = s[Col(f, "cSearchItemCode"), 0];
            s.Rows[0].Selected = true;
        }

        [Fact]
        public void NewClaimTakesStockOutAndFinalizingPutsItBack()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Call(f, "GotoClaim");
            Ui.Click(f, "BtnClaim_ChooseSupplier_Click");
            ChooseSupplier(f);
            Ui.Click(f, "BtnClaim_ChooseItem_Click");
            FindTestItem(f);
            Ui.Click(f, "BtnNext_Click");
            // The Leave handler is called directly, as focus leaving the box would call it. Trace:
            // a claim of 2 takes stock from 5 to 3, and its cost is 2 × 10 = 20.
            C<TextBox>(f, "TxtClaim_Qty").Text = "2";
            Ui.Call(f, "TxtClaim_Qty_Leave", null, EventArgs.Empty);
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Equal(3m, Qty());
            Assert.Equal(20m, Dec("SELECT TotalCost FROM claims WHERE CompanyID = 1 AND IsFinalized = 0 AND SupplierID = " + Sup));

            Ui.Call(f, "GotoFinalizeClaim");
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            // The finalize list may hold other suppliers' claims, so the rows are scanned for
            // 7101. If none matches, row stays -1 and the fact fails at the cell lookup.
            int row = -1;
            foreach (DataGridViewRow r in s.Rows) if (Convert.ToInt32(r.Cells[Col(f, "cTransSearchSupplierID")].Value) == Sup) row = r.Index;
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), row];
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Empty(msgs);
            Assert.Equal(5m, Qty());
            // Finalizing puts the 2 units back (3 to 5) and marks the claim finalized.
            Assert.Equal(1m, Dec("SELECT IsFinalized FROM claims WHERE CompanyID = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        /// <summary>Opens previous transactions (Ctrl+T), picks the type from the selection menu, searches and selects the first row.</summary>
        static void FindPrevious(FrmMain f, string type, string search)
        {
            // Ctrl+T, then the type, the search text and a Return. The first row becomes current
            // before ShowTransOptions, which the facts then read selTransID from and act on.
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.T));
            Choose(f, "BtnTransSearchSelection", type);
            C<TextBox>(f, "TxtTransSearch").Text = search;
            Ui.Call(f, "TxtTransSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), 0];
            Ui.Call(f, "ShowTransOptions");
        }

        [Fact]
        public void PreviousPurchaseIsFoundPreviewedPrintedAndSavedAsPdf()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV8");
            // The id is read from the table before the lookup, so selTransID can be compared with
            // it.
            int id = Convert.ToInt32(Ui.Scalar("SELECT TransID FROM cash_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV8' AND SupplierID = " + Sup));
            FindPrevious(f, "Cash Purchase", "PT-INV8");
            Assert.Equal(1, C<DataGridView>(f, "GrdTransSearch").RowCount);
            Assert.Equal(id, Ui.Get<int>(f, "selTransID"));

            // The dictionary is taken before the preview click and read after it; the fact expects
            // a count of 1 for grd_trans_items.
            Dictionary<string, int> shown = Ui.ClosePreview();
            Ui.Click(f, "BtnTransPreview_Click");
            Assert.Equal(1, shown["grd_trans_items"]);

            int before = PrintedSoFar();
            Ui.Click(f, "BtnTransPrint_Click");
            string printed = Printed(before);
            Assert.Contains("report=Cash Purchase #" + id, printed);
            Assert.Contains("PT-INV8", printed);

            // The file is deleted first so that File.Exists proves this save. File.Delete does not
            // throw when the file is missing.
            string pdf = Path.Combine(TestDb.InstallDir, "Export", "CashPurchase_" + id + ".pdf");
            File.Delete(pdf);
            Ui.Click(f, "BtnTransSaveToPDF_Click");
            Assert.True(File.Exists(pdf));
            Assert.Empty(msgs);
            f.Dispose();
        }

        [Fact]
        public void PurchaseOrderIsExportedToAPurchaseThenDeleted()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Call(f, "GotoPurchaseOrder");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-PO9";
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            FindPrevious(f, "Purchase Orders", "Purchases Test Supplier");
            Ui.Click(f, "BtnTransExport_Click");
            Ui.Click(f, "BtnExport_AccPurchase_Click");
            Assert.Equal("CreditPurchase", Ui.Get<object>(f, "transType").ToString());
            Assert.Equal("PT-ITEM", C<DataGridView>(f, "GrdTrans")[Col(f, "cItemCode"), 0].Value);

            FindPrevious(f, "Purchase Orders", "Purchases Test Supplier");
            // The delete prompt is answered OK, so the order row is gone and its heading is the
            // only message.
            Ui.Click(f, "BtnTransDelete_Click");
            Ui.Pump();
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM purchase_orders WHERE CompanyID = 1 AND SupplierID = " + Sup)));
            Assert.Equal(new[] { "Confirm removal" }, Headings(msgs));
            f.Dispose();
        }

        [Fact]
        public void EditedPurchaseOrderStaysAnEditAfterTheItemSearchAndIsUpdated()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoPurchaseOrder", null);
            FindPrevious(f, "Purchase Orders", "Purchases Test Supplier");
            // Edit, item search, then back. The title must still read "(Edit)", and the two Nexts
            // must update the one line to 3.00 rather than save a second order.
            C<Button>(f, "BtnTransEdit").PerformClick();
            C<Button>(f, "BtnTrans_ItemSearch").PerformClick();
            C<Button>(f, "BtnNavBar_Previous").PerformClick();
            Assert.Equal("Purchase Order (Edit)", C<Label>(f, "LblNavBar_Title").Text);
            Type(C<DataGridView>(f, "GrdTrans"), Col(f, "cQty"), 0, "3");
            C<Button>(f, "BtnNavBar_Next").PerformClick();
            C<Button>(f, "BtnNavBar_Next").PerformClick();
            Ui.Pump();
            Assert.Empty(msgs);
            Assert.Equal("1|3.00", Ui.Scalar("SELECT CONCAT(COUNT(*), '|', MAX(Qty)) FROM purchase_orders_items WHERE CompanyID = 1 AND SupplierID = " + Sup));
            f.Dispose();
        }

        [Fact]
        public void BookmarkIsParkedTakenBackAndRemoved()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV18");
            FindPrevious(f, "Cash Purchase", "PT-INV18");   // a picked document is no bookmark to update
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // Ctrl+B parks the purchase as one bookmark with one line, whose RelatedID is the
            // bookmark's TransID. The grid is then emptied, so the code cell shows "".
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.B));
            string where = " FROM bookmarks WHERE CompanyID = 1 AND Client_SupplierID = " + Sup;
            int id = Convert.ToInt32(Ui.Scalar("SELECT TransID" + where));
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM bookmarks_items WHERE CompanyID = 1 AND RelatedID = " + id)));
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            Assert.Equal("", g[Col(f, "cItemCode"), 0].EditedFormattedValue);

            // Ctrl+Shift+B lists the bookmarks. Next takes the first one back onto the grid. The
            // second time, Remove is answered OK, and the bookmark row is deleted.
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.B));
            DataGridView s = C<DataGridView>(f, "GrdTransSearch");
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), 0];
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("PT-ITEM", g[Col(f, "cItemCode"), 0].Value);

            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.B));
            s.CurrentCell = s[Col(f, "cTransSearchDocNo"), 0];
            Ui.Click(f, "BtnRemove_Click");
            Ui.Pump();
            Assert.Equal(new[] { "Confirm Removal of Bookmark" }, Headings(msgs));
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*)" + where)));
            f.Dispose();
        }

        [Fact]
        public void SupplierIsAddedRenamedIntoItsPurchasesAndRemoved()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            // A purchase is made first so the renaming can be checked on its stored SupplierName.
            // The new supplier gets NoTax when none is chosen.
            Purchase(f, "GotoCashPurchase", "PT-INV10");
            Ui.Call(f, "GotoCashPurchase");
            Ui.Click(f, "BtnAdd_Click");
            C<TextBox>(f, "TxtSupplierNumber").Text = "PT-SUP2";
            C<TextBox>(f, "TxtSupplierName").Text = "Purchases Test Supplier Two";
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("NoTax", Ui.Scalar("SELECT TaxOnInvoice FROM suppliers WHERE CompanyID = 1 AND SupplierNumber = 'PT-SUP2'"));
            Ui.Click(f, "BtnPrev_Click");

            C<TextBox>(f, "TxtSupplierSearch").Text = "Purchases Test Supplier";
            Ui.Call(f, "SearchForSuppliers");
            DataGridView g = C<DataGridView>(f, "GrdSuppliers");
            // With PT-SUP2 added, two suppliers match the search, so PT-SUP is found by number.
            // The rename then reaches both the supplier row and its cash purchase.
            foreach (DataGridViewRow r in g.Rows)
                if (r.Cells[Col(f, "cSupplierNumber")].Value.ToString() == "PT-SUP") g.CurrentCell = r.Cells[Col(f, "cSupplierName")];
            Ui.Click(f, "BtnEdit_Click");
            C<TextBox>(f, "TxtSupplierName").Text = "Purchases Test Supplier Renamed";
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("Purchases Test Supplier Renamed", Ui.Scalar("SELECT Name FROM suppliers WHERE CompanyID = 1 AND SupplierID = " + Sup));
            Assert.Equal("Purchases Test Supplier Renamed", Ui.Scalar("SELECT SupplierName FROM cash_purchases WHERE CompanyID = 1 AND SupplierID = " + Sup));

            foreach (DataGridViewRow r in g.Rows)
                if (r.Cells[Col(f, "cSupplierNumber")].Value.ToString() == "PT-SUP2") { g.CurrentCell = r.Cells[Col(f, "cSupplierName")]; r.Selected = true; }
            // Removing PT-SUP2 sets it InActive after one confirmation answered OK.
            Ui.Click(f, "BtnRemove_Click");
            Ui.Pump();
            Assert.Equal(new[] { "Confirm Removal of Supplier" }, Headings(msgs));
            Assert.Equal("InActive", Ui.Scalar("SELECT `Status` FROM suppliers WHERE CompanyID = 1 AND SupplierNumber = 'PT-SUP2'"));
            f.Dispose();
        }

        [Fact]
        public void SupplierAddedOnTheSupplierListIsChosenForAPurchase()
        {
            FrmMain f = Start();
            Ui.Call(f, "GotoCashPurchase");
            Ui.Click(f, "BtnAdd_Click");
            C<TextBox>(f, "TxtSupplierNumber").Text = "PT-SUP3";
            C<TextBox>(f, "TxtSupplierName").Text = "Purchases Test Supplier Three";
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnPrev_Click");
            DataGridView g = C<DataGridView>(f, "GrdSuppliers");
            g.CurrentCell = g[Col(f, "cSupplierName"), 0];   // the new supplier, at the top of the list
            Ui.Click(f, "BtnNext_Click");
            // After Next the purchase's supplier button shows the new supplier's name.
            Assert.Equal("Purchases Test Supplier Three", C<Button>(f, "BtnTrans_SupplierSearch").Text);
            Assert.Empty(Messages);
            f.Dispose();
        }

        [Fact]
        public void ItemIsAddedWithItsPricesWorkedOutEditedAndRemoved()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            Ui.Click(f, "BtnItemSearch_Click");
            Ui.Click(f, "BtnAdd_Click");
            C<TextBox>(f, "TxtItemCode").Text = "PT-ITEM2";
            C<TextBox>(f, "TxtDescription").Text = "Purchases Test Item Two";
            C<TextBox>(f, "TxtVAT").Text = "15";
            C<TextBox>(f, "TxtCostPrice").Text = "40";
            C<TextBox>(f, "TxtMup").Text = "50";
            // Trace: cost 40 with a 50% mark-up gives 40 × 1.5 = 60.00 excluding tax, and 60 ×
            // 1.15 = 69.00 including VAT 15.
            Ui.Call(f, "TxtMup_Leave", null, EventArgs.Empty);
            Assert.Equal("60.00", C<TextBox>(f, "TxtSellingPrice").Text);
            Assert.Equal("69.00", C<TextBox>(f, "TxtSellingIncl").Text);
            Ui.Click(f, "BtnNext_Click");
            // The expected notification has two spaces before the dash.
            Assert.Equal("Product item  - PT-ITEM2 created", Ui.Get<Label>(f, "lblNotificationMessage").Text);
            string where = " FROM products WHERE CompanyID = 1 AND ProductCode = 'PT-ITEM2'";
            Assert.Equal(60m, Dec("SELECT SellingPrice" + where));
            Ui.Click(f, "BtnPrev_Click");
            DataGridView s = C<DataGridView>(f, "GrdItemSearch");
            s.CurrentCell = s[Col(f, "cSearchItemCode"), 0];   // the new item, at the top of the list
            s.Rows[0].Selected = true;
            Ui.Click(f, "BtnNext_Click");
            // The purchase line shows the item's inclusive price, 69.00, in cSellingPrice.
            Assert.Equal("69.00", C<DataGridView>(f, "GrdTrans")[Col(f, "cSellingPrice"), 0].Value.ToString().Trim());
            // A service made with "Create a new item" comes onto the purchase at its selling price, as a typed code does.
            Ui.Click(f, "BtnTrans_ItemAdd_Click");
            C<RadioButton>(f, "OptService").PerformClick();
            C<TextBox>(f, "TxtItemCode").Text = "PT-SVC";
            C<TextBox>(f, "TxtDescription").Text = "Purchases Test Service";
            C<TextBox>(f, "TxtSellingPrice").Text = "10";
            Ui.Click(f, "BtnNext_Click");
            // The service lands on the second line with a unit price of 10.00.
            Assert.Equal("10.00", C<DataGridView>(f, "GrdTrans")[Col(f, "cOrigUnitPrice"), 1].Value.ToString().Trim());
            Ui.Click(f, "BtnItemSearch_Click");

            C<TextBox>(f, "TxtItemSearch").Text = "PT-ITEM2";
            Ui.Call(f, "SearchForItemFromItemSearch");
            s.CurrentCell = s[Col(f, "cSearchItemCode"), 0];
            s.Rows[0].Selected = true;
            Ui.Click(f, "BtnEdit_Click");
            C<TextBox>(f, "TxtSellingPrice").Text = "80";
            Ui.Call(f, "TxtSellingPrice_Leave", null, EventArgs.Empty);
            // Trace: selling 80 against cost 40 gives (80 − 40) / 40 = 100% mark-up.
            Assert.Equal("100.00", C<TextBox>(f, "TxtMup").Text);
            C<RadioButton>(f, "OptService").PerformClick();
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(80m, Dec("SELECT SellingPrice" + where));
            // A service's row is priced at its selling price, as the filled list prices it.
            Assert.Equal("80.00", s[Col(f, "cSearchUnitPrice"), 0].Value.ToString().Trim());

            s.CurrentCell = s[Col(f, "cSearchItemCode"), 0];
            s.Rows[0].Selected = true;
            Ui.Click(f, "BtnRemove_Click");
            Ui.Pump();
            Assert.Equal("InActive", Ui.Scalar("SELECT `Status`" + where));
            // Only the removal prompt has been shown so far.
            Assert.Single(msgs);
            // Remove takes out the picked item, also where the current row is left on another (picked, then Ctrl+clicked off).
            Ui.Exec("UPDATE products SET `Status` = 'Active' WHERE CompanyID = 1 AND ProductCode = 'PT-ITEM2'");
            FindTestItem(f);   // PT-ITEM, with stock, then PT-ITEM2
            // PT-ITEM's row stays current but is deselected, and PT-ITEM2's row is selected.
            // Remove must act on the selection only, leaving PT-ITEM Active.
            s.Rows[0].Selected = false;
            s.Rows[1].Selected = true;
            Ui.Click(f, "BtnRemove_Click");
            Ui.Pump();
            Assert.Equal("InActive|Active", Ui.Scalar("SELECT `Status`" + where) + "|" + Ui.Scalar("SELECT `Status` FROM products WHERE ProductID = " + Item));
            f.Dispose();
        }

        /// <summary>
        /// Together with PrintedSoFar: the log's length is taken before an action, and the text
        /// after that offset is what the action printed.
        /// </summary>
        static string Printed(int from) => Ui.Log("printer.log").Substring(from);

        /// <summary>
        /// Ui.Log is read twice for each check: once for the offset and once for the text.
        /// </summary>
        static int PrintedSoFar() => Ui.Log("printer.log").Length;

        [Fact]
        public void AfterTheTransactionItAsksToPrintSavesOffersEmailAndF4PrintsAgain()
        {
            FrmMain f = Start("askToPrint,save,email");
            List<string> msgs = Messages;
            // The PDF the next cash purchase will write (TransID highest + 1, or 1 on an empty
            // table) is deleted first, so its existence afterwards proves this purchase saved it.
            File.Delete(Path.Combine(TestDb.InstallDir, "Export", "CashPurchase_" + Ui.Scalar("SELECT IFNULL(MAX(TransID) + 1, 1) FROM cash_purchases WHERE CompanyID = 1") + ".pdf"));
            int from = PrintedSoFar();
            Purchase(f, "GotoCashPurchase", "PT-INV11");
            int id = Convert.ToInt32(Ui.Scalar("SELECT TransID FROM cash_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV11' AND SupplierID = " + Sup));
            // "askToPrint,save,email": the print prompt is answered OK, so the purchase prints,
            // the PDF is saved, and the e-mail page opens with the supplier's address.
            Assert.Contains("report=Cash Purchase #" + id, Printed(from));
            Assert.True(File.Exists(Path.Combine(TestDb.InstallDir, "Export", "CashPurchase_" + id + ".pdf")));
            Assert.Equal(new[] { "Print document?" }, Headings(msgs));
            Assert.Same(Ui.Get<TabPage>(f, "TabPage_EmailTo"), C<TabControl>(f, "TabControl").SelectedTab);
            Assert.Equal("supplier@test.local", C<TextBox>(f, "txtEmailTo").Text);

            from = PrintedSoFar();
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.F4));
            // F4 prints the same transaction again without asking, so the list still holds the one
            // prompt.
            Assert.Contains("report=Cash Purchase #" + id, Printed(from));
            Assert.Single(msgs);
            f.Dispose();
        }

        [Fact]
        public void PrinterAndSlipSizeOverrideAreUsedForTheNextPrintOnly()
        {
            // "print" prints after each cash purchase without a prompt. The override applies to
            // the reprint (default printer, A5), and the next purchase prints with the A4 layout
            // again.
            FrmMain f = Start("print");
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV12");
            FindPrevious(f, "Cash Purchase", "PT-INV12");
            C<Button>(f, "BtnTransOverridePrinter").PerformClick();
            Choose(f, "BtnPrinterOverride_Printer", "Use Default Printer");
            Choose(f, "BtnPrinterOverride_Size", "A5");
            C<Button>(f, "BtnNavBar_Previous").PerformClick();
            int from = PrintedSoFar();
            C<Button>(f, "BtnTransPrint").PerformClick();
            // "Use Default Printer" is the default printer (none under the tests), not a printer of that name.
            Assert.Contains("printer=(default printer)", Printed(from));
            Assert.Contains("Cash_Purchase_A5.frx", Printed(from));
            from = PrintedSoFar();
            Purchase(f, "GotoCashPurchase", "PT-INV19");
            Assert.Contains("Cash_Purchase_A4.frx", Printed(from));
            Assert.Empty(msgs);
            f.Dispose();
        }

        [Fact]
        public void ToolsOverrideGoesBackToTheCurrentPurchaseWhichPrintsOnIt()
        {
            FrmMain f = Start("print");
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // Choosing the override from Tools mid-purchase and going back must land on the
            // purchase's main page, and finishing the purchase then prints with A5.
            Choose(f, "BtnNavBar_Tools", "Override printer");
            Choose(f, "BtnPrinterOverride_Size", "A5");
            C<Button>(f, "BtnNavBar_Previous").PerformClick();
            Assert.Same(Ui.Get<TabPage>(f, "TabPage_TransMain"), C<TabControl>(f, "TabControl").SelectedTab);
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV20";
            int from = PrintedSoFar();
            Ui.Click(f, "BtnNext_Click");
            Pay(f, "10.00");
            Assert.Contains("Cash_Purchase_A5.frx", Printed(from));
            Assert.Empty(Messages);
            f.Dispose();
        }

        [Fact]
        public void AMinusTypedAfterAColumnHeaderClickKeepsThePurchase()
        {
            FrmMain f = Start();
            Ui.Call(f, "GotoAccountPurchase");
            ChooseSupplier(f);
            C<TextBox>(f, "TxtTrans_InvoiceNo").Focus();
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            // The invoice box has focus first, and the grid then takes focus without a cell being
            // chosen. The minus key sent then must leave the purchase able to take the item at
            // 10.00 with no message.
            g.Focus();   // as a click on a column header does, which picks no cell
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.OemMinus));
            EnterItem(f, "PT-ITEM");
            Assert.Equal("10.00", C<Label>(f, "LblTrans_Total").Text.Trim());
            Assert.Empty(Messages);
            f.Dispose();
        }

        [Fact]
        public void F3ShowsTheItemSummaryOfTheCurrentLine()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // With the code cell current, F3 must show one grd_products summary and no message.
            C<DataGridView>(f, "GrdTrans").CurrentCell = C<DataGridView>(f, "GrdTrans")[Col(f, "cItemCode"), 0];
            Dictionary<string, int> shown = Ui.ClosePreview();
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.F3));
            Assert.Empty(msgs);
            Assert.Equal(1, shown["grd_products"]);
            f.Dispose();
        }

        [Fact]
        public void PreviousPurchaseIsEmailedToTheSupplierWithItsPdf()
        {
            // The mail sink of stubs/ stands for the company's mail server.
            string mail = Path.Combine(Path.GetTempPath(), "purchases-tests-mail");
            // The folder is emptied first so that its only file is this fact's mail. The sink
            // listens on 2607, the port Start writes into the company's mail settings, and the
            // sleep gives it time to start.
            if (Directory.Exists(mail)) Directory.Delete(mail, true);
            Process sink = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestDb.InstallDir, "..", "stubs", "MailSink", "bin", "Debug", "MailSink.exe") + "\" 2607 \"" + mail + "\"") { UseShellExecute = false });
            System.Threading.Thread.Sleep(1500);
            // On the suite's one UI thread, where the mail client's completion is posted back.
            TestDb.EnsureSetup();
            try
            {
                TestDb.Ui(() =>
                {
                    FrmMain f = Start();
                    List<string> msgs = Messages;
                    Purchase(f, "GotoCashPurchase", "PT-INV13");
                    FindPrevious(f, "Cash Purchase", "PT-INV13");
                    int id = Ui.Get<int>(f, "selTransID");
                    C<Button>(f, "BtnTransEmail").PerformClick();
                    Assert.Equal("supplier@test.local", C<TextBox>(f, "txtEmailTo").Text);
                    // Send: its internet check asks the sink too (InternetCheckAddress in Purchases.Tests.dll.config).
                    C<Button>(f, "BtnNavBar_Next").PerformClick();
                    string sent = "SELECT COUNT(*) FROM emails_sent_history WHERE Failed = 0 AND Recipient LIKE 'supplier@test.local%'";
                    // The send completes later, so the loop waits up to 50 rounds for a sent, not
                    // failed, history row. The mail file must name the supplier and carry the
                    // purchase's PDF.
                    for (int i = 0; i < 50 && Convert.ToInt64(Ui.Scalar(sent)) == 0; i++) Ui.Pump();
                    Assert.Empty(msgs);
                    Assert.Equal(1L, Convert.ToInt64(Ui.Scalar(sent)));
                    string eml = File.ReadAllText(Directory.GetFiles(mail)[0]);
                    Assert.Contains("X-Sink-To: <supplier@test.local>", eml);
                    Assert.Contains("Cash_Purchase_" + id + ".pdf", eml);
                    f.Dispose();
                });
            }
            finally { sink.Kill(); }
        }

        [Fact]
        public void ASecondPurchaseWithTheSameInvoiceNumberIsFlaggedAndRenamed()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV14");
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV14";
            // Leaving the invoice box with a number already used shows the prompt and appends
            // "_1", so PT-INV14 becomes PT-INV14_1.
            Ui.Call(f, "TxtInvoiceNo_Leave", null, EventArgs.Empty);
            Ui.Pump();
            Assert.Equal(new[] { "Previous transaction found" }, Headings(msgs));
            Assert.Equal("PT-INV14_1", C<TextBox>(f, "TxtTrans_InvoiceNo").Text);
            f.Dispose();
        }

        [Fact]
        public void EditedCashPurchaseStaysAnEditAfterTheSupplierSearchAndMovesTheStockByTheDifference()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV15");
            // Trace: 5 + 1 (PT-INV15) + 1 (PT-INV15A) = 7. Editing the cash purchase from 1 to 2
            // adds only the difference, 1, giving 8 and a total of 20.00.
            Purchase(f, "GotoAccountPurchase", "PT-INV15A");   // another kind made before the purchase is looked up
            FindPrevious(f, "Cash Purchase", "PT-INV15");
            Ui.Click(f, "BtnTransEdit_Click");
            C<Button>(f, "BtnTrans_SupplierSearch").PerformClick();
            C<Button>(f, "BtnNavBar_Previous").PerformClick();
            Assert.Equal("Cash Purchase (Edit)", C<Label>(f, "LblNavBar_Title").Text.Trim());
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            Assert.Equal("PT-ITEM", g[Col(f, "cItemCode"), 0].Value);
            Type(g, Col(f, "cQty"), 0, "2");
            Ui.Click(f, "BtnNext_Click");
            Pay(f, "20.00");
            Assert.Empty(msgs);
            Assert.Equal(8m, Qty());
            Assert.Equal(20m, Dec("SELECT TotalIncl FROM cash_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV15' AND SupplierID = " + Sup));
            f.Dispose();
        }

        [Fact]
        public void AccountPurchaseOfACompanyWithoutAVatNumberTakesTheCompanysTaxRateForListedItemsAndKeepsItWhenEdited()
        {
            // The tests' company has no VAT number and a rate of 0, which the form reads as it starts: here 10,
            // so that an inclusive price is above the cost. The item's own rate is 15.
            TestDb.EnsureSetup();
            // VATrate 10 is set before Start and reset in finally as soon as Start returns or
            // throws, since the form reads it only while starting.
            Ui.Exec("UPDATE companies SET VATrate = 10 WHERE ID = 1");
            FrmMain f;
            try { f = Start(); }
            finally { Ui.Exec("UPDATE companies SET VATrate = 0 WHERE ID = 1"); }
            Ui.Exec("UPDATE suppliers SET TaxOnInvoice = 'Inclusive' WHERE CompanyID = 1 AND SupplierID = " + Sup);
            Ui.Call(f, "GotoAccountPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // Three lines of PT-ITEM: a typed code, a pick from the item search, and a pick after
            // the item is opened for edit and saved.
            Ui.Click(f, "BtnItemSearch_Click");
            FindTestItem(f);
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnItemSearch_Click");
            FindTestItem(f);
            Ui.Click(f, "BtnEdit_Click");
            Ui.Click(f, "BtnNext_Click");   // saves the item, whose list row is then written from the edit screen
            Ui.Click(f, "BtnNext_Click");
            C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV22";
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            string totals = "SELECT CONCAT(TotalIncl, '|', TotalVAT) FROM credit_purchases WHERE CompanyID = 1 AND InvoiceNo = 'PT-INV22' AND SupplierID = " + Sup;
            Assert.Empty(Messages);
            // Trace: 3 units at 10.00 plus 10% is 33.00 with 3.00 tax; the item's own 15% would
            // give 34.50. Editing the first line to 2 makes 4 units: 44.00 with 4.00 tax.
            Assert.Equal("33.00|3.0000", Ui.Scalar(totals));
            // Edited, the three lines keep the company's rate.
            FindPrevious(f, "Account Purchase", "PT-INV22");
            Ui.Click(f, "BtnTransEdit_Click");
            Type(C<DataGridView>(f, "GrdTrans"), Col(f, "cQty"), 0, "2");
            Ui.Click(f, "BtnNext_Click");
            Ui.Click(f, "BtnNext_Click");
            Ui.Pump();
            Assert.Empty(Messages);
            Assert.Equal("44.00|4.0000", Ui.Scalar(totals));
            f.Dispose();
        }

        [Fact]
        public void F6ListsTheItemsPurchaseHistory()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Purchase(f, "GotoCashPurchase", "PT-INV16");
            Purchase(f, "GotoAccountPurchase", "PT-INV17");
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            // F6 lists the item's purchases, one cash and one account, as two rows of ItemHistory.
            Ui.Call(f, "FrmMain_KeyDown", f, new KeyEventArgs(Keys.F6));
            Assert.Empty(msgs);
            Assert.Equal("ItemHistory", Ui.Get<object>(f, "transType").ToString());
            Assert.Equal(2, C<DataGridView>(f, "GrdTransSearch").RowCount);
            f.Dispose();
        }

        [Fact]
        public void SidePanelShowsThePictureQtyOnOrderAndAlternativeItems()
        {
            string pictures = Path.Combine(TestDb.InstallDir, "Resources", "Pictures");
            Directory.CreateDirectory(pictures);
            // A 2×2 picture is written before Start, with the side panel on. The order line (Qty
            // 3, none purchased) and the alternative code PT-ALT are inserted after Start, before
            // the item is entered.
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(2, 2)) b.Save(Path.Combine(pictures, "pt-item.png"));
            FrmMain f = Start(sidePanel: 1);
            Ui.Exec(string.Format("UPDATE products SET PictureName = 'pt-item.png' WHERE CompanyID = 1 AND ProductID = {0};" +
                "INSERT INTO products SET CompanyID = 1, ProductID = {1}, ProductCode = 'PT-ALT', Description = 'Alternative', QtyAvailable = 4, IsProduct = 1, Status = 'Active';" +
                "INSERT INTO alt_supplier_codes SET CompanyID = 1, MainItemID = {0}, AltCode = 'PT-ALT';" +
                "INSERT INTO purchase_orders_items SET CompanyID = 1, SupplierID = {2}, ProductID = {0}, RelatedID = 0, Qty = 3, QtyPurchased = 0, Status = 'Active'", Item, Item + 1, Sup));
            List<string> msgs = Messages;
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            Assert.Empty(msgs);
            Assert.Contains("Qty on Purchase Order: 3", C<Label>(f, "lblItemDetails").Text);
            DataGridView alt = C<DataGridView>(f, "grdAltItems");
            Assert.Equal("PT-ALT", alt[Col(f, "cSidePanelItemCode"), 0].Value);
            PictureBox pic = C<PictureBox>(f, "picItem");
            // A picture other than the error image means the file was found and loaded.
            Assert.NotSame(pic.ErrorImage, pic.Image);
            f.Dispose();
        }

        [Fact]
        public void WithSellingPricesFollowingTheCostAnItemWithoutACostKeepsItsSellingPriceWhenPurchasedAndEdited()
        {
            TestDb.EnsureSetup();
            // Start does not reset this option, so it is cleared in finally.
            Ui.Exec("UPDATE purchases_config SET UpdateSellingPricesAfterPurchase = 1 WHERE CompanyID = 1");
            try
            {
                FrmMain f = Start();
                List<string> msgs = Messages;
                string noCost = "UPDATE products SET CostPrice = 0 WHERE CompanyID = 1 AND ProductID = " + Item;
                string selling = "SELECT SellingPrice FROM products WHERE CompanyID = 1 AND ProductID = " + Item;
                Ui.Call(f, "GotoCashPurchase");
                ChooseSupplier(f);
                // The cost is set to 0 after the line is entered at 10.00, and again before the
                // edit. The selling price must stay 20 both times rather than follow a cost of 0.
                EnterItem(f, "PT-ITEM");   // at 10.00, while the item's cost is then set to 0
                Ui.Exec(noCost);
                C<TextBox>(f, "TxtTrans_InvoiceNo").Text = "PT-INV30";
                Ui.Click(f, "BtnNext_Click");
                Pay(f, "10.00");
                Assert.Equal(20m, Dec(selling));
                Ui.Exec(noCost);
                FindPrevious(f, "Cash Purchase", "PT-INV30");
                Ui.Click(f, "BtnTransEdit_Click");
                Type(C<DataGridView>(f, "GrdTrans"), Col(f, "cQty"), 0, "2");
                Ui.Click(f, "BtnNext_Click");
                Pay(f, "20.00");
                Assert.Empty(msgs);
                Assert.Equal(20m, Dec(selling));
                f.Dispose();
            }
            finally { Ui.Exec("UPDATE purchases_config SET UpdateSellingPricesAfterPurchase = 0 WHERE CompanyID = 1"); }
        }

        [Fact]
        public void AQuantityOfZeroOnATaxInclusivePurchaseAndATotalTypedOnThatLineKeepTheUnitPrice()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            Ui.Exec("UPDATE suppliers SET TaxOnInvoice = 'Inclusive' WHERE CompanyID = 1 AND SupplierID = " + Sup);
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            EnterItem(f, "PT-ITEM");
            DataGridView g = C<DataGridView>(f, "GrdTrans");
            // Spaces are removed from the cell text before conversion, since the cells may hold
            // formatted text.
            Func<int, decimal> cell = col => Convert.ToDecimal(g[col, 0].Value.ToString().Replace(" ", ""));
            decimal price = cell(Col(f, "cUnitPrice"));
            Type(g, Col(f, "cQty"), 0, "0");
            Assert.Equal(0m, cell(Col(f, "cTotal")));
            // A total of 50 on a line of quantity 0 gives no unit price to work back to (50 / 0),
            // so the price read before must stay.
            Type(g, Col(f, "cTotal"), 0, "50");
            Assert.Equal(price, cell(Col(f, "cUnitPrice")));
            Assert.Empty(msgs);
            f.Dispose();
        }

        [Fact]
        public void AServiceOpenedForEditAfterAStockedProductStaysAService()
        {
            FrmMain f = Start();
            List<string> msgs = Messages;
            // The service is inserted after Start with IsProduct 0. Opening the stocked item for
            // edit first must not carry its type over to the service's edit screen.
            Ui.Exec("INSERT INTO products SET CompanyID = 1, ProductID = " + (Item + 1) + ", ProductCode = 'PT-SVC', Description = 'Purchases Test Service', SellingPrice = 30, IsProduct = 0, Status = 'Active'");
            Ui.Call(f, "GotoCashPurchase");
            ChooseSupplier(f);
            Ui.Click(f, "BtnItemSearch_Click");
            FindTestItem(f);   // 5 in stock
            Ui.Click(f, "BtnEdit_Click");
            Ui.Click(f, "BtnPrev_Click");
            C<TextBox>(f, "TxtItemSearch").Text = "PT-SVC";
            Ui.Call(f, "SearchForItemFromItemSearch");
            DataGridView s = C<DataGridView>(f, "GrdItemSearch");
            s.CurrentCell = s[Col(f, "cSearchItemCode"), 0];
            s.Rows[0].Selected = true;
            Ui.Click(f, "BtnEdit_Click");
            Assert.True(C<RadioButton>(f, "OptService").Checked);
            Assert.Empty(msgs);
            f.Dispose();
        }

        [Fact]
        public void AClaimQuantityLeftHoldingOnlyADecimalPointGetsItsQuantityBack()
        {
            FrmMain f = Start();
            Ui.Call(f, "GotoClaim");
            Ui.Click(f, "BtnClaim_ChooseSupplier_Click");
            ChooseSupplier(f);
            Ui.Click(f, "BtnClaim_ChooseItem_Click");
            FindTestItem(f);
            Ui.Click(f, "BtnNext_Click");
            TextBox qty = C<TextBox>(f, "TxtClaim_Qty");
            // The Enter handler runs first, as focusing the box would. A quantity of only "." on
            // Leave must give back the text held before.
            Ui.Call(f, "TxtClaim_Qty_Enter", null, EventArgs.Empty);
            string before = qty.Text;
            qty.Text = ".";
            Ui.Call(f, "TxtClaim_Qty_Leave", null, EventArgs.Empty);
            Assert.Equal(before, qty.Text);
            f.Dispose();
        }
    }
}
