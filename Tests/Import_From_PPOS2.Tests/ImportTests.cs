/*
 * Tests the import form, which copies the tables of an old database, built here as pos2, into the
 * current company's tables. MakeOldDatabase creates only the tables and columns the import reads,
 * each holding one row made of column defaults. RunImport notes the highest ID of every target
 * table, presses Next, and hands those IDs to a check. It then deletes every newer row and drops
 * the old database. Start and Stop bracket every form: Start sets the message answers before
 * showing the form, and Stop halts its connection timer when the test ends.
 */
extern alias ImportFromPPOS2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.Ui;
using ImportForm = ImportFromPPOS2::Program.frmMain;

namespace Tests
{
    public class ImportTests
    {
        // A small PPOS2 database: only the tables and columns that the import's SQL reads.
        const string OldDatabase = "pos2";
        /// <summary>
        /// Each entry reads "table: column, column, ..." MakeOldDatabase splits it on the colon and
        /// the commas, and ColumnType picks each column's type from its name alone.
        /// </summary>
        static readonly string[] OldTables =
        {
            "cash_sale_return: Date, SalesRep, ClientID, TransInfo2, SlipNote, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "cash_sale_return_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, CostPriceExcl, TotalExcl, TotalIncl",
            "credit_sale: Date, SalesRep, DebtorID, TransInfo2, SlipNote, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "credit_sale_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, CostPriceExcl, TotalExcl, TotalIncl",
            "credit_sale_return: Date, SalesRep, DebtorID, TransInfo2, SlipNote, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "credit_sale_return_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, CostPriceExcl, TotalExcl, TotalIncl",
            "debtor_journal: Date, User, DebtorID, TransInfo2, TotIncl, Reason",
            "debtor_payment: Date, SalesRep, DebtorID, TransInfo2, TotIncl, PaymentMethod",
            "quotation: Date, SalesRep, ClientID, TransInfo2, SlipNote, OrderNo, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "quotation_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, CostPriceExcl, TotalExcl, TotalIncl",
            "creditors: Name, Email, Address1, Address2, Address3, ContactNoWork, LastPurchaseDate, LastReturnDate, LastPaymentDate, LastJournalDate, Current, 30Days, 60Days, 90Days, 120Days, TaxOnInvoice",
            "cash_suppliers: Name, Email, Address1, Address2, Address3, ContactNoWork, LastPurchaseDate, LastReturnDate, TaxOnInvoice",
            "cash_purchase: Date, User, SupplierID, TransInfo2, SlipNote, OrderNo, InvoiceNo, InvoiceDate, TotExcl, TotTax, TotIncl, DocNo, Prefix, AmountPaid",
            "cash_purchase_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, Total, Tax",
            "cash_purchase_return: Date, User, SupplierID, TransInfo2, SlipNote, TotExcl, TotTax, TotIncl, DocNo, Prefix, InvoiceDate",
            "cash_purchase_return_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, Total, Tax",
            "credit_purchase: Date, User, CreditorID, TransInfo2, SlipNote, OrderNo, Other, InvoiceNo, InvoiceDate, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "credit_purchase_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, Total, Tax",
            "credit_purchase_return: Date, User, CreditorID, TransInfo2, SlipNote, TotExcl, TotTax, TotIncl, DocNo, Prefix, InvoiceDate",
            "credit_purchase_return_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, Total, Tax",
            "creditor_journal: Date, User, CreditorID, TransInfo2, TotIncl, Reason",
            "creditor_payment: Date, User, CreditorID, TransInfo2, TotIncl, PaymentMethod",
            "ibt: Date, SalesRep, DebtorID, TransInfo2, SlipNote, TotExcl, DocNo, Prefix",
            "ibt_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, TotalCost",
            "ibt_return: Date, SalesRep, DebtorID, TransInfo2, AccountNote, TotExcl, DocNo, Prefix, RelatedNo",
            "ibt_return_items: DocNo, Prefix, ProductID, Reason, ProductCode, Description, Qty, TotalCost",
            "purchase_order: Date, User, SupplierID, TransInfo2, SlipNote, OrderNo, TotExcl, TotTax, TotIncl, DocNo, Prefix",
            "purchase_order_items: DocNo, Prefix, ProductID, ProductCode, Description, Qty, AvgCostExcl, Tax",
        };

        // Where the import writes, each table with the source rows above giving it at least one row.
        static readonly string[] NewTables =
        {
            "cash_refunds", "cash_refunds_items", "credit_sales", "credit_sales_items", "credit_notes", "credit_notes_items",
            "debtor_journals", "receipts", "quotations", "quotations_items", "suppliers", "creditor_journals",
            "cash_purchases", "cash_purchases_items", "cash_purchases_returns", "cash_purchases_returns_items",
            "credit_purchases", "credit_purchases_items", "debit_notes", "debit_notes_items", "payments",
            "ibt", "ibt_items", "ibt_returns", "ibt_returns_items", "purchase_orders", "purchase_orders_items",
        };

        /// <summary>
        /// The checks run in order and the first match wins. A name ending in Date is tested before
        /// the numeric rule, and TaxOnInvoice gets its own rule because it contains "Tax" and would
        /// otherwise become DECIMAL.
        /// </summary>
        static string ColumnType(string column)
        {
            if (column.EndsWith("Date")) return "DATETIME NOT NULL DEFAULT '2020-01-01 10:00:00'";
            // DocNo, RelatedNo and every ...ID column default to 1, so the default rows point at
            // each other: item rows belong to document 1, and documents belong to client, supplier
            // or creditor 1.
            if (column == "DocNo" || column == "RelatedNo" || column.EndsWith("ID")) return "INT NOT NULL DEFAULT 1";
            // Every row gets Prefix A unless it sets its own, as the second credit sale does with
            // B.
            if (column == "Prefix") return "VARCHAR(20) NOT NULL DEFAULT 'A'";
            if (column == "TaxOnInvoice") return "VARCHAR(20) NOT NULL DEFAULT 'addon'";
            // Any name containing one of these parts is an amount or a quantity, e.g. TotIncl,
            // CostPriceExcl, AmountPaid or 30Days; each defaults to 10.
            if (new[] { "Tot", "Qty", "Cost", "Tax", "Amount", "Current", "Days" }.Any(column.Contains)) return "DECIMAL(12,2) NOT NULL DEFAULT 10";
            // Everything else, such as TransInfo2 or Reason, is text that defaults to x.
            return "VARCHAR(60) NOT NULL DEFAULT 'x'";
        }

        /// <summary>Makes the old database with one row in every table (DocNo 1, Prefix A), and a
        /// second credit sale under another Prefix with the same DocNo, as PPOS2's tills left them.</summary>
        static void MakeOldDatabase(string leaveOut = null)
        {
            // Dropping first means the build starts from nothing even after a run that stopped
            // before its cleanup.
            var sql = new List<string> { "DROP DATABASE IF EXISTS " + OldDatabase, "CREATE DATABASE " + OldDatabase };
            foreach (string table in OldTables)
            {
                string name = table.Split(':')[0];
                // leaveOut drops one table entirely, so a test can make one step of the import
                // fail.
                if (name == leaveOut) continue;
                var columns = table.Split(':')[1].Split(',').Select(c => c.Trim());
                sql.Add($"CREATE TABLE {OldDatabase}.{name} (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    string.Join(", ", columns.Select(c => $"`{c}` {ColumnType(c)}")) + ")");
                // An empty column list with empty values inserts one row made only of defaults,
                // whose AUTO_INCREMENT ID is 1.
                sql.Add($"INSERT INTO {OldDatabase}.{name} () VALUES ()");
            }
            // The default item becomes P-A. A second sale with Prefix B and the same DocNo 1 then
            // gets its own item, P-B. The import test checks that each pair stays matched after
            // renumbering.
            sql.Add($"UPDATE {OldDatabase}.credit_sale_items SET ProductCode = 'P-A'");
            sql.Add($"INSERT INTO {OldDatabase}.credit_sale (Prefix) VALUES ('B')");
            sql.Add($"INSERT INTO {OldDatabase}.credit_sale_items (Prefix, ProductCode) VALUES ('B', 'P-B')");
            // The statements run one by one in list order, since every table must exist before its
            // insert.
            sql.ForEach(statement => Exec(statement));
        }

        /// <summary>Starts the add-in as Main does, its messages answered with the given buttons, then OK.</summary>
        static ImportForm Start(out List<string> messages, params string[] buttons)
        {
            TestDb.EnsureSetup();
            var form = new ImportForm();
            // Answer is set up before Show, not after, so it also covers any message the form
            // shows while loading.
            messages = Answer(form, buttons);
            form.Show();
            // DoEvents lets the form's load and shown handling finish before the caller uses the
            // form.
            Application.DoEvents();
            return form;
        }

        static void Stop(ImportForm form)
        {
            // The connection-status timer is stopped so it does not go on firing after the test is
            // over. Hide is skipped when the form has already closed itself, as in the close test.
            Get<Timer>(form, "tConnectionStatus").Stop();
            if (!form.IsDisposed) form.Hide();
        }

        /// <summary>Presses Next (the import) and answers every message with OK, returning the
        /// messages shown. Rows the import adds to this database are removed after the check has
        /// read them.</summary>
        static List<string> RunImport(Action<ImportForm, Dictionary<string, long>> check)
        {
            TestDb.EnsureSetup();
            // IFNULL turns an empty table's MAX into 0, so every row in it counts as new. For
            // example, with a highest ID of 57 the check counts IDs 58 and up, and the cleanup
            // deletes them.
            var maxIDs = NewTables.ToDictionary(t => t, t => Convert.ToInt64(Scalar($"SELECT IFNULL(MAX(ID), 0) FROM {t}")));
            ImportForm form = Start(out List<string> messages);
            try
            {
                // The check runs as soon as Next returns, so it relies on the import having
                // finished inside the click.
                form.btnNext.PerformClick();
                check(form, maxIDs);
            }
            finally
            {
                Stop(form);
                // The cleanup is in finally, so a failed check still removes the rows the run
                // added and drops the old database.
                foreach (var t in maxIDs) Exec($"DELETE FROM {t.Key} WHERE ID > {t.Value}");
                Exec("DROP DATABASE IF EXISTS " + OldDatabase);
            }
            return messages;
        }

        [Fact]
        public void ImportCopiesTheOldDatabaseIntoTheCompany()
        {
            MakeOldDatabase();
            var messages = RunImport((form, before) =>
            {
                int companyID = form.companyID;
                // Every target table must hold at least one row for this company that is newer
                // than the ID noted before the run.
                foreach (string table in NewTables)
                    Assert.True(Convert.ToInt32(Scalar($"SELECT COUNT(*) FROM {table} WHERE CompanyID = {companyID} AND ID > {before[table]}")) > 0, table + " got no rows");
                // Both credit sales had DocNo 1: after renumbering each keeps its own item.
                Assert.Equal("A:P-A,B:P-B", Scalar("SELECT GROUP_CONCAT(s.ComputerName, ':', i.ProductCode ORDER BY s.ComputerName) " +
                    $"FROM credit_sales s, credit_sales_items i WHERE s.CompanyID = {companyID} AND i.CompanyID = {companyID} AND i.RelatedID = s.TransID AND s.ID > {before["credit_sales"]} AND i.ID > {before["credit_sales_items"]}"));
                // The creditor's opening balances follow the imported creditor journal's TransID.
                Assert.Equal(1L, Convert.ToInt64(Scalar($"SELECT COUNT(*) = COUNT(DISTINCT TransID) FROM creditor_journals WHERE CompanyID = {companyID} AND ID > {before["creditor_journals"]}")));
                // Cash purchases, their returns and items point at the cash supplier as stored: 5000 + its old ID (1).
                Assert.Equal("5001", Scalar("SELECT GROUP_CONCAT(DISTINCT SupplierID) FROM (" + string.Join(" UNION ALL ", new[] { "cash_purchases", "cash_purchases_items", "cash_purchases_returns", "cash_purchases_returns_items" }
                    .Select(t => $"SELECT SupplierID FROM {t} WHERE CompanyID = {companyID} AND ID > {before[t]}")) + ") x"));
            });
            // Only the heading before the first colon is compared. A successful run shows the
            // completion message and nothing else.
            Assert.Equal(new[] { "Import completed" }, messages.Select(m => m.Split(':')[0]));
        }

        [Fact]
        public void AMissingSourceTableStopsTheImportAtItsStep()
        {
            // Without ibt_return the run still imports ibt, a step that comes before the failing
            // one, giving exactly one new row.
            MakeOldDatabase(leaveOut: "ibt_return");
            var messages = RunImport((form, before) =>
                Assert.Equal(1L, Convert.ToInt64(Scalar($"SELECT COUNT(*) FROM ibt WHERE CompanyID = {form.companyID} AND ID > {before["ibt"]}"))));
            // The renumbering steps report their own errors and go on; the import step stops the run.
            Assert.Equal(new[] { "Problem preparing source tables - ibt_return_items", "Problem preparing source tables - ibt_return",
                "Import stopped at" }, messages.Select(m => m.Split(':')[0]));
            // The full text names the step that stopped, Transfer returns, before the error
            // detail.
            Assert.StartsWith("Import stopped at: Transfer returns: Error Message:", messages[2]);
        }

        [Fact]
        public void AMissingOldDatabaseIsToldWithItsWholeHeading()
        {
            // With no old database the import cannot open its source. The check only requires the
            // heading label to be at least as wide as its preferred width, so its whole text
            // shows.
            Exec("DROP DATABASE IF EXISTS " + OldDatabase);
            var messages = RunImport((form, before) =>
            {
                Label heading = Get<Label>(form, "lblMessage");
                Assert.True(heading.Width >= heading.PreferredWidth, heading.Width + " < " + heading.PreferredWidth);
            });
            Assert.StartsWith("Cannot open the PPOS2 database: ", Assert.Single(messages));
        }

        [Fact]
        public void CloseAnsweredCancelThenProceedKeepsThenClosesAndLeavesTheWindowEnabled()
        {
            // The first Close Program message is answered Cancel and the second OK. Cancel must
            // leave the form shown and enabled, and OK must close and dispose it.
            ImportForm form = Start(out List<string> messages, "btnMessageCancel");
            try
            {
                Get<Button>(form, "btnPrev").PerformClick();
                Assert.True(form.Visible && Enabled(form));
                Get<Button>(form, "btnPrev").PerformClick();
                Assert.Equal(new[] { "Close Program", "Close Program" }, messages.Select(m => m.Split(':')[0]));
                Assert.True(form.IsDisposed);
            }
            finally { Stop(form); }
        }

        [Fact]
        public void AKilledConnectionIsToldAndReconnectsByItself()
        {
            ImportForm form = Start(out List<string> messages);
            try
            {
                Assert.Null(LoseConnection(form, form.cnnMySql));
                // Exactly one message may appear while the form reconnects, and it must be the
                // lost-connection notice.
                Assert.StartsWith("Connection with database is lost!", Assert.Single(messages));
            }
            finally { Stop(form); }
        }
    }
}
