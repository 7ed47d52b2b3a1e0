/*
 * Points the cnnImport connection at the PPOS2 database, then runs a fixed list of named import
 * steps one after another on the UI thread. The name of each step is shown in lblImportInfo before
 * it runs. The steps run one at a time against the connection that cmmImport is bound to. If the
 * connection fails, nothing runs. If a step throws, the open reader and the connection are closed,
 * the step's name is shown and the remaining steps are skipped. After the last step the connection
 * is closed and success is reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    partial class frmMain
    {
        // The PPOS2 database, on the server and with the login that Configuration.xml gives.
        string importDatabaseName = "pos2";

        /// <summary>
        /// Opens the PPOS2 database and runs the import steps in order: first the source documents
        /// are renumbered (items before their headers, as the items are matched on the headers'
        /// old DocNo), then each kind of document is copied into this company. A step that catches
        /// its own error has shown it already; one that throws stops the import and is named.
        /// </summary>
        void ImportFromPPOS2()
        {
            // The wait cursor is reset on every exit below: a connection error, a failed step and
            // completion.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // ADO.NET refuses a ConnectionString change while the connection is open, so an
                // open connection is closed first.
                if (cnnImport.State == ConnectionState.Open) cnnImport.Close();
                // The string is built from the shared server, port and login fields, with
                // importDatabaseName as the database.
                cnnImport.ConnectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, importDatabaseName, userName, password);
                cnnImport.Open();
                // Binding cmmImport here makes it run against the PPOS2 database from this point
                // on.
                cmmImport.Connection = cnnImport;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ShowMessage(MessageLocations.Middle, "Cannot open the PPOS2 database", "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                // Returning here means no step runs against a connection that failed to open.
                return;
            }

            // A list rather than a dictionary keeps the running order fixed and pairs each step
            // with the name that is shown while it runs and reported if it fails. All renumbering
            // finishes before any copying starts, and for each kind of document the header rows
            // are imported before their item rows. The loop discards the number each step returns.
            var steps = new List<KeyValuePair<string, Func<int>>>
            {
                new KeyValuePair<string, Func<int>>("Renumber credit sale items", UpdateCreditItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit sales", UpdateCreditSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit return items", UpdateCreditReturnItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit returns", UpdateCreditReturnSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber quotation items", PrepareQuotationItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber quotations", PrepareQuotationSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber cash purchase items", UpdateCashPurchasesItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber cash purchases", UpdateCashPurchasesSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber cash purchase return items", UpdateCashPurchasesReturnsItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber cash purchase returns", UpdateCashPurchasesReturnsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit purchase items", UpdateCreditPurchasesItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit purchases", UpdateCreditPurchasesSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit purchase return items", UpdateCreditPurchasesReturnsItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber credit purchase returns", UpdateCreditPurchasesReturnsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber transfer items", UpdateIBTItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber transfers", UpdateIBTSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber transfer return items", UpdateIBTReturnItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber transfer returns", UpdateIBTReturnSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber purchase order items", UpdatePurchaseOrdersItemsSourceTables),
                new KeyValuePair<string, Func<int>>("Renumber purchase orders", UpdatePurchaseOrdersSourceTables),
                new KeyValuePair<string, Func<int>>("Cash refunds", ImportCashReturnBatch),
                new KeyValuePair<string, Func<int>>("Cash refund items", ImportCashReturnItemsBatch),
                new KeyValuePair<string, Func<int>>("Credit sales", ImportCreditSalesBatch),
                new KeyValuePair<string, Func<int>>("Credit sale items", ImportCreditSalesItemsBatch),
                new KeyValuePair<string, Func<int>>("Credit returns", ImportCreditReturnBatch),
                new KeyValuePair<string, Func<int>>("Credit return items", ImportCreditReturnItemsBatch),
                new KeyValuePair<string, Func<int>>("Debtor journals", ImportDebtorJournals),
                new KeyValuePair<string, Func<int>>("Receipts", ImportDebtorReceipts),
                new KeyValuePair<string, Func<int>>("Quotations", ImportQuotationBatch),
                new KeyValuePair<string, Func<int>>("Quotation items", ImportQuotationItemsBatch),
                new KeyValuePair<string, Func<int>>("Creditors", ImportCreditors),
                new KeyValuePair<string, Func<int>>("Cash suppliers", ImportSuppliers),
                new KeyValuePair<string, Func<int>>("Cash purchases", ImportCashPurchasesBatch),
                new KeyValuePair<string, Func<int>>("Cash purchase items", ImportCashPurchasesItemsBatch),
                new KeyValuePair<string, Func<int>>("Cash purchase returns", ImportCashPurchasesReturnsBatch),
                new KeyValuePair<string, Func<int>>("Cash purchase return items", ImportCashPurchasesReturnsItemsBatch),
                new KeyValuePair<string, Func<int>>("Credit purchases", ImportCreditPurchasesBatch),
                new KeyValuePair<string, Func<int>>("Credit purchase items", ImportCreditPurchasesItemsBatch),
                new KeyValuePair<string, Func<int>>("Credit purchase returns", ImportCreditPurchasesReturnsBatch),
                new KeyValuePair<string, Func<int>>("Credit purchase return items", ImportCreditPurchasesReturnsItemsBatch),
                new KeyValuePair<string, Func<int>>("Creditor journals", ImportCreditorJournals),
                // The opening balances take the TransIDs after the imported creditor journals.
                new KeyValuePair<string, Func<int>>("Creditor opening balances", AddCreditorJournalsAfterImport),
                new KeyValuePair<string, Func<int>>("Creditor payments", ImportCreditorPayments),
                new KeyValuePair<string, Func<int>>("Transfers", ImportIBTBatch),
                new KeyValuePair<string, Func<int>>("Transfer items", ImportIBTItemsBatch),
                new KeyValuePair<string, Func<int>>("Transfer returns", ImportIBTReturnBatch),
                new KeyValuePair<string, Func<int>>("Transfer return items", ImportIBTReturnItemsBatch),
                new KeyValuePair<string, Func<int>>("Purchase orders", ImportPurchaseOrdersBatch),
                new KeyValuePair<string, Func<int>>("Purchase order items", ImportPurchaseOrdersItemsBatch),
            };

            // Steps run strictly in list order, each one only after the previous one has returned.
            foreach (var step in steps)
            {
                lblImportInfo.Text = "Importing: " + step.Key;
                // DoEvents repaints the label before the step blocks the UI thread. It also
                // dispatches any other queued messages, such as clicks, at that moment.
                Application.DoEvents();
                try
                {
                    step.Value();
                }
                catch (Exception ex)
                {
                    // A step that throws in the middle of reading can leave rdImport open on
                    // cnnImport, so the reader is closed before the connection.
                    if (rdImport != null && !rdImport.IsClosed) rdImport.Close();
                    // Nothing here undoes what the earlier steps wrote; the import simply stops.
                    cnnImport.Close();
                    this.Cursor = Cursors.Default;
                    lblImportInfo.Text = "Import stopped at: " + step.Key;
                    ShowMessage(MessageLocations.Middle, "Import stopped at: " + step.Key, "Error Message:" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return;
                }
            }

            // This is reached only when every step has returned, and the connection is closed
            // before the success message is shown.
            cnnImport.Close();
            this.Cursor = Cursors.Default;
            lblImportInfo.Text = "Import from PPOS2 completed.";
            ShowMessage(MessageLocations.Middle, "Import completed", "The PPOS2 history was copied into " + companyName + ".", "&OK", string.Empty, true, false, false, MessageColor.Green);
        }
    }
}
