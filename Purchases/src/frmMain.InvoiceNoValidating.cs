/*
 * Checks a typed invoice number against earlier cash or account purchases, sizes the menu header
 * font to the form width, opens an item summary report for the selected grid row, and disposes the
 * form's components. The validation handler and the report method both read form-level state such
 * as companyID and the connection settings. The validation handler also reuses the shared cmmMySql
 * command and drMySql reader, so each query clears parameters before use and closes the reader
 * afterwards.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs only when the box has text and the current transaction type is cash or account; any
        /// other type passes validation unchanged.
        /// </summary>
        private void txtInvoiceNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // check if a purchase for this supplier was already captured with this invoice
            if (txtInvoiceNo.Text.Length > 0)
            {
                // do this only for cash/account purchases
                if (CurrTransType == transType.acc | CurrTransType == transType.cash) 
                {
                    // check if a purchase for this supplier was already captured with this invoice
                    bool found = false;
                    // Each matching row overwrites this, so after the loop it holds the last row's
                    // total.
                    string totalIncl = string.Empty;
                    string whereFound = string.Empty;
                    // Number of matching rows, later appended as a suffix; for example "INV7" with
                    // two earlier matches becomes "INV7_2".
                    int counter = 0;

                    // check in cash purchases 
                    if (CurrTransType == transType.cash)
                    {
                        cmmMySql.CommandText = string.Format("SELECT TotalIncl FROM cash_purchases WHERE CompanyID = {0} AND SupplierID = {1} AND InvoiceNo = @InvoiceNo",
                            companyID.ToString(), supplierID_Purchase.ToString()); 
                        // The command object is shared, so parameters from an earlier use are
                        // cleared before @InvoiceNo is added.
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                        // The reader is closed below before the command's connection is used
                        // again, since a MySQL connection allows only one open reader at a time.
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            while (drMySql.Read())
                            {
                                found = true;
                                // TotalIncl is read as text, so it can go into the message without
                                // formatting.
                                totalIncl = drMySql.GetString(0);
                                counter++;
                            }
                            whereFound = "Cash Purchase";
                        }
                        // close reader
                        drMySql.Close();
                        cmmMySql.Parameters.Clear();
                    }

                    // check in account purchases
                    else if (CurrTransType == transType.acc)
                    {
                        cmmMySql.CommandText = string.Format("SELECT TotalIncl FROM credit_purchases WHERE CompanyID = {0} AND SupplierID = {1} AND InvoiceNo = @InvoiceNo",
                            companyID.ToString(), supplierID_Purchase.ToString()); 
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text);
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            while (drMySql.Read())
                            {
                                found = true;
                                totalIncl = drMySql.GetString(0);
                                counter++;
                            }
                            whereFound = "Account Purchase";
                        }
                        // close reader
                        drMySql.Close();
                        cmmMySql.Parameters.Clear();
                    }

                    //  show message if a previous transaction was found
                    if (found)
                    {
                        // cancel event
                        e.Cancel = true;

                        // The format arguments are swapped on purpose: {1} is where the match was
                        // found and {0} is the amount.
                        string s = string.Format("a Previous {1} with an amount of {0} (inclusive) was found matching this invoice number.\nThis may indicate that this invoice was already captured in the system.",
                           totalIncl, whereFound);

                        ShowMessage("Previous transaction found", s, "&OK", string.Empty, true, false, false, MessageColor.Blue);

                        // update invoice number in text box
                        txtInvoiceNo.Text = string.Format("{0}_{1}", txtInvoiceNo.Text, counter.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Forms narrower than 1024 pixels get a 16 pt header; wider ones get 42 pt. Each call
        /// creates a new Font.
        /// </summary>
        private void AdjustHeaderLabelSize()
        {
            // adjust header size
            if (Width < 1024)
                lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 16.0F);
            else
                lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42.0F);
        }

        /// <summary>
        /// Only ReportType.ItemSummary loads a definition here; for any other value the report
        /// object keeps whatever it already holds.
        /// </summary>
        private void ShowReport(ReportType type)
        {
            try
            {
                // With an empty grid nothing is shown and no message appears.
                if (grdTrans.RowCount > 0)
                {
                    // set the cursor
                    Cursor = Cursors.WaitCursor;

                    // set the connection 
                    FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));

                    // open report
                    if (type == ReportType.ItemSummary)
                    {
                        // The report file is resolved relative to the installation folder.
                        report.Load(pposInstallationPath + "\\Programs\\Reports\\Item_Summary.frx");
                    }

                    // set connection string
                    report.Dictionary.Connections[0].ConnectionString = "server=" + serverName + ";port=" + portName +
                        ";User Id=" + userName + ";password=" + password + ";database=" + databaseName;

                    // set parameters
                    report.SetParameterValue("CompanyID", companyID);
                    // The product comes from the item ID cell of the grid's current row.
                    report.SetParameterValue("ProductID", grdTrans[cItemID.Index, grdTrans.CurrentRow.Index].Value.ToString());

                    // show report
                    report.Show(true, this);
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error box appears, so the message is not shown
                // under a wait cursor.
                Cursor = Cursors.Default;
                ShowMessage("Report loading failed", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
            }
            finally
            {
                // Restores the cursor on success too, and also after the report window returns.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose(), not from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
