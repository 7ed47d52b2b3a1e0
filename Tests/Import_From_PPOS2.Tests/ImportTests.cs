extern alias ImportFromPPOS2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using ImportForm = ImportFromPPOS2::Program.frmMain;

namespace Tests
{
    public class ImportTests
    {
        // A small PPOS2 database: only the tables and columns that the import's SQL reads.
        const string OldDatabase = "pos2";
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

        static string ColumnType(string column)
        {
            if (column.EndsWith("Date")) return "DATETIME NOT NULL DEFAULT '2020-01-01 10:00:00'";
            if (column == "DocNo" || column == "RelatedNo" || column.EndsWith("ID")) return "INT NOT NULL DEFAULT 1";
            if (column == "Prefix") return "VARCHAR(20) NOT NULL DEFAULT 'A'";
            if (column == "TaxOnInvoice") return "VARCHAR(20) NOT NULL DEFAULT 'addon'";
            if (new[] { "Tot", "Qty", "Cost", "Tax", "Amount", "Current", "Days" }.Any(column.Contains)) return "DECIMAL(12,2) NOT NULL DEFAULT 10";
            return "VARCHAR(60) NOT NULL DEFAULT 'x'";
        }

        /// <summary>Makes the old database with one row in every table (DocNo 1, Prefix A), and a
        /// second credit sale under another Prefix with the same DocNo, as PPOS2's tills left them.</summary>
        static void MakeOldDatabase(string leaveOut = null)
        {
            var sql = new List<string> { "DROP DATABASE IF EXISTS " + OldDatabase, "CREATE DATABASE " + OldDatabase };
            foreach (string table in OldTables)
            {
                string name = table.Split(':')[0];
                if (name == leaveOut) continue;
                var columns = table.Split(':')[1].Split(',').Select(c => c.Trim());
                sql.Add($"CREATE TABLE {OldDatabase}.{name} (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    string.Join(", ", columns.Select(c => $"`{c}` {ColumnType(c)}")) + ")");
                sql.Add($"INSERT INTO {OldDatabase}.{name} () VALUES ()");
            }
            sql.Add($"UPDATE {OldDatabase}.credit_sale_items SET ProductCode = 'P-A'");
            sql.Add($"INSERT INTO {OldDatabase}.credit_sale (Prefix) VALUES ('B')");
            sql.Add($"INSERT INTO {OldDatabase}.credit_sale_items (Prefix, ProductCode) VALUES ('B', 'P-B')");
            Execute(sql.ToArray());
        }

        static void Execute(params string[] statements)
        {
            using (var cnn = new MySqlConnection(TestDb.ConnectionString))
            {
                cnn.Open();
                foreach (string statement in statements)
                    new MySqlCommand(statement, cnn).ExecuteNonQuery();
            }
        }

        static object Scalar(string sql, int companyID)
        {
            using (var cnn = new MySqlConnection(TestDb.ConnectionString))
            {
                cnn.Open();
                var cmm = new MySqlCommand(sql, cnn);
                cmm.Parameters.AddWithValue("@companyID", companyID);
                return cmm.ExecuteScalar();
            }
        }

        static object Field(object form, string name) =>
            typeof(ImportForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>Starts the add-in as Main does, presses Next and answers every message with OK,
        /// returning the messages shown. Rows the import adds to this database are removed after
        /// the check has read them.</summary>
        static List<string> RunImport(Action<int, Dictionary<string, long>> check)
        {
            TestDb.EnsureSetup();
            var maxIDs = NewTables.ToDictionary(t => t, t => Convert.ToInt64(Scalar($"SELECT IFNULL(MAX(ID), 0) FROM {t}", 0)));
            var messages = new List<string>();
            var form = new ImportForm();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (!((Form)Field(form, "FrmMessage")).Visible) return;
                messages.Add(((Label)Field(form, "lblMessage")).Text + ": " + ((Label)Field(form, "lblSubMessage")).Text);
                typeof(ImportForm).GetMethod("btnMessageOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            try
            {
                form.Show();
                form.btnNext.PerformClick();
                check(form.companyID, maxIDs);
            }
            finally
            {
                timer.Stop();
                form.Hide();
                ((Timer)Field(form, "tConnectionStatus")).Stop();
                foreach (var t in maxIDs) Execute($"DELETE FROM {t.Key} WHERE ID > {t.Value}");
                Execute("DROP DATABASE IF EXISTS " + OldDatabase);
            }
            return messages;
        }

        [Fact]
        public void ImportCopiesTheOldDatabaseIntoTheCompany()
        {
            MakeOldDatabase();
            var messages = RunImport((companyID, before) =>
            {
                foreach (string table in NewTables)
                    Assert.True(Convert.ToInt32(Scalar($"SELECT COUNT(*) FROM {table} WHERE CompanyID = @companyID AND ID > {before[table]}", companyID)) > 0, table + " got no rows");
                // Both credit sales had DocNo 1: after renumbering each keeps its own item.
                Assert.Equal("A:P-A,B:P-B", Scalar("SELECT GROUP_CONCAT(s.ComputerName, ':', i.ProductCode ORDER BY s.ComputerName) " +
                    $"FROM credit_sales s, credit_sales_items i WHERE s.CompanyID = @companyID AND i.CompanyID = @companyID AND i.RelatedID = s.TransID AND s.ID > {before["credit_sales"]} AND i.ID > {before["credit_sales_items"]}", companyID));
                // The creditor's opening balances follow the imported creditor journal's TransID.
                Assert.Equal(1L, Convert.ToInt64(Scalar($"SELECT COUNT(*) = COUNT(DISTINCT TransID) FROM creditor_journals WHERE CompanyID = @companyID AND ID > {before["creditor_journals"]}", companyID)));
            });
            Assert.Equal(new[] { "Import completed" }, messages.Select(m => m.Split(':')[0]));
        }

        [Fact]
        public void AMissingSourceTableStopsTheImportAtItsStep()
        {
            MakeOldDatabase(leaveOut: "ibt_return");
            var messages = RunImport((companyID, before) =>
                Assert.Equal(1L, Convert.ToInt64(Scalar($"SELECT COUNT(*) FROM ibt WHERE CompanyID = @companyID AND ID > {before["ibt"]}", companyID))));
            // The renumbering steps report their own errors and go on; the import step stops the run.
            Assert.Equal(new[] { "Problem preparing source tables - ibt_return_items", "Problem preparing source tables - ibt_return",
                "Import stopped at" }, messages.Select(m => m.Split(':')[0]));
            Assert.StartsWith("Import stopped at: Transfer returns: Error Message:", messages[2]);
        }
    }
}
