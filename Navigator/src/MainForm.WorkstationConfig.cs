/*
 * Fills a permissions list for a chosen program area, and saves and loads this computer's
 * cash-drawer and print-destination settings in workstation_config. It also builds the schema for
 * the bookmarks, bookmarks_items, clients_config and general_config tables. Save and Load both use
 * the shared cmmMySql command, and Load also uses the shared drMySql reader. They find a row by
 * company plus computer name or IP, and they mirror each other's drawer-type codes and slash
 * conversion. Each Create method appends one CREATE TABLE statement to sbFinal through the shared
 * newTable builder. Each Update method passes its expected column list through
 * RemoveMatchingColumnsFromDictionary and then AddMissingColumnsToTable.
 */
#region Using directives
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Linq;

using MySql.Data.MySqlClient;

using Microsoft.Win32;
using MySqlBackup;
#endregion

namespace Navigator
{
	public partial class MainForm : Form
	{
		#region Private Methods

        #region Configuration

        /// <summary>
        /// Rebuilds the user-rights list for the given program area. Entries appear in the order
        /// they are added here. Sales, Purchases and Items use fixed fields plus one literal each.
        /// Reports builds its entries from the report files found on disk, so that list changes
        /// with the files installed.
        /// </summary>
        private void AddAvailableUserRightsToList(SelectedProgram selectedProgram)
        {
            // The list is cleared first so that switching areas never mixes in entries from the
            // previous selection. A SelectedProgram value with no case below leaves the list
            // empty.
            lstConfUsersRightsOptions.Items.Clear();

            switch (selectedProgram)
            {
                #region PPOSSelected
                case SelectedProgram.PPOS:
                    lstConfUsersRightsOptions.Items.Add(_configureProgram);
                    lstConfUsersRightsOptions.Items.Add(_useTools);
                    lstConfUsersRightsOptions.Items.Add(_useDashboard);
                    lstConfUsersRightsOptions.Items.Add(_doBackup);
                    lstConfUsersRightsOptions.Items.Add(_doRestore);
                    lstConfUsersRightsOptions.Items.Add(_manageConnections);
                    lstConfUsersRightsOptions.Items.Add(_useConnections);
                    lstConfUsersRightsOptions.Items.Add(_showEditButtonOnPreview);
                    break;
                #endregion
                #region SalesSelected
                case SelectedProgram.Sales:
                    lstConfUsersRightsOptions.Items.Add(doPreviousSalesTransactions);
                    lstConfUsersRightsOptions.Items.Add(doReprintLastSalesTransactions);
                    lstConfUsersRightsOptions.Items.Add(doSalesDiscount);
                    lstConfUsersRightsOptions.Items.Add(doCashSales);
                    lstConfUsersRightsOptions.Items.Add(doSalesRefunds);
                    lstConfUsersRightsOptions.Items.Add(doPayouts);
                    lstConfUsersRightsOptions.Items.Add(doAccountInvoices);
                    lstConfUsersRightsOptions.Items.Add(doCreditNotes);
                    lstConfUsersRightsOptions.Items.Add(doSalesReceipts);
                    lstConfUsersRightsOptions.Items.Add(doSalesJournals);
                    lstConfUsersRightsOptions.Items.Add(doQuotations);
                    lstConfUsersRightsOptions.Items.Add(doProformaInvoices);
                    lstConfUsersRightsOptions.Items.Add(doCustomItemRefund);
                    lstConfUsersRightsOptions.Items.Add(doIBT);
                    lstConfUsersRightsOptions.Items.Add(doIBTReturns);
                    lstConfUsersRightsOptions.Items.Add(doSalesOrders);
                    lstConfUsersRightsOptions.Items.Add(doDeposits);
                    lstConfUsersRightsOptions.Items.Add(doDepositRefunds);
                    lstConfUsersRightsOptions.Items.Add(doRecurring);
                    lstConfUsersRightsOptions.Items.Add(doGridItemRemoval);
                    lstConfUsersRightsOptions.Items.Add(allowNegativeQty_Sales);
                    lstConfUsersRightsOptions.Items.Add(manageClients);
                    lstConfUsersRightsOptions.Items.Add(manageSalesItems);
                    // This is literal text rather than a field, and the same string is also added
                    // to the Purchases list. Code that matches entries by their text will see
                    // identical wording in both areas.
                    lstConfUsersRightsOptions.Items.Add("Allow overrides per item as configured in Items");
                    lstConfUsersRightsOptions.Items.Add(allowGpOverride);
                    lstConfUsersRightsOptions.Items.Add(editInvoices);
                    lstConfUsersRightsOptions.Items.Add(addRegularClients);
                    lstConfUsersRightsOptions.Items.Add(addWalkInClients);
                    break;
                #endregion
                #region PurchasesSelected
                case SelectedProgram.Purchases:
                    lstConfUsersRightsOptions.Items.Add(doPreviousPurchasesTransactions);
                    lstConfUsersRightsOptions.Items.Add(doReprintLastPurchasesTransactions);
                    lstConfUsersRightsOptions.Items.Add(doPurchasesDiscount);
                    lstConfUsersRightsOptions.Items.Add(doCashPurchases);
                    lstConfUsersRightsOptions.Items.Add(doPurchasesReturns);
                    lstConfUsersRightsOptions.Items.Add(doAccountPurchases);
                    lstConfUsersRightsOptions.Items.Add(doDebitNotes);
                    lstConfUsersRightsOptions.Items.Add(doPurchasesPayments);
                    lstConfUsersRightsOptions.Items.Add(doPurchasesJournals);
                    lstConfUsersRightsOptions.Items.Add(doPurchaseOrders);
                    lstConfUsersRightsOptions.Items.Add(doClaims);
                    lstConfUsersRightsOptions.Items.Add(doPurchasesCustomItemRefund);
                    lstConfUsersRightsOptions.Items.Add(allowNegativeQty_Purchases);
                    lstConfUsersRightsOptions.Items.Add(manageSuppliers);
                    lstConfUsersRightsOptions.Items.Add(managePurchasesItems);
                    lstConfUsersRightsOptions.Items.Add("Allow overrides per item as configured in Items");
                    lstConfUsersRightsOptions.Items.Add(editPurchases);
                    lstConfUsersRightsOptions.Items.Add(showGpAndSellingPriceColumn);
                    break;
                #endregion
                #region ItemsSelected
                case SelectedProgram.Items:
                    lstConfUsersRightsOptions.Items.Add(changeQtyAvailable);
                    lstConfUsersRightsOptions.Items.Add(changeCostPrice);
                    lstConfUsersRightsOptions.Items.Add(changeTaxRate);
                    lstConfUsersRightsOptions.Items.Add(allowBulkChanges);
                    lstConfUsersRightsOptions.Items.Add(allowManufacturing);
                    lstConfUsersRightsOptions.Items.Add(allowQtyConverter);
                    lstConfUsersRightsOptions.Items.Add(allowStockTake);
                    lstConfUsersRightsOptions.Items.Add(allowStockTake_DoPreparation);
                    lstConfUsersRightsOptions.Items.Add(allowStockTake_DoDuringStockTake);
                    lstConfUsersRightsOptions.Items.Add(allowStockTake_DoFinalizing);
                    lstConfUsersRightsOptions.Items.Add(allowQtyMaintenance);
                    lstConfUsersRightsOptions.Items.Add(allowLabelGenerator);
                    lstConfUsersRightsOptions.Items.Add(canAddItems);
                    lstConfUsersRightsOptions.Items.Add(canEditItems);
                    lstConfUsersRightsOptions.Items.Add(canRemoveItems);
                    break;
                #endregion
                #region ReportsSelected
                case SelectedProgram.Reports:
                    // If any exception occurs, the rest of the scan stops. Entries already added
                    // stay in the list, and the message text is shown in a plain message box.
                    try
                    {
                        // The path is built by plain concatenation, so it depends on BaseDirectory
                        // ending in a path separator. For example, "C:\App\" gives
                        // "C:\App\Reports".
                        string reportsMainFolder = AppDomain.CurrentDomain.BaseDirectory + "Reports";
                        // Searches all subfolders recursively. If the Reports folder does not
                        // exist, GetFiles throws, and the catch below shows the error with no
                        // report rights listed.
                        string[] reportFiles = Directory.GetFiles(reportsMainFolder, "*.frx", SearchOption.AllDirectories);

                        foreach (string reportFile in reportFiles)
                        {
                            // The comparison ignores case, so a report named Base, base or BASE in
                            // any subfolder is never offered as a right.
                            if (string.Compare(Path.GetFileNameWithoutExtension(reportFile), "Base", true) != 0)
                            {
                                // Splitting the folder path on backslashes gives its segments.
                                // Last() is the report's immediate parent folder, which becomes
                                // the category shown before the report name.
                                string[] directoryNames = Path.GetDirectoryName(reportFile).Split('\\');
                                string reportName = Path.GetFileNameWithoutExtension(reportFile);

                                // Reports\Page2\Sales\Daily_Totals.frx becomes "Page2: Sales:
                                // Daily Totals", and Reports\Sales\Daily_Totals.frx becomes
                                // "Sales: Daily Totals". A file placed directly in Reports gets
                                // "Reports:" as its category. Contains checks every segment of the
                                // full path, including folders above Reports.
                                if (directoryNames.Contains("Page2")) lstConfUsersRightsOptions.Items.Add("Page2: "
                                                                    + directoryNames.Last() + ": "
                                                                    + reportName.Replace("_", " "));
                                else lstConfUsersRightsOptions.Items.Add(directoryNames.Last() + ": "
                                                                    + reportName.Replace("_", " "));
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    // Reached on success and after the catch alike, so a failed scan still leaves
                    // the method normally.
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Writes this workstation's drawer and print settings for the given company. It first
        /// tries an UPDATE on a row matching this computer's name or IP. Only when no row is
        /// affected does it INSERT a new row carrying the same values plus the name and IP.
        /// Failures are reported to the user and are not rethrown.
        /// </summary>
        private void SaveWorkstationConfig(int companyID)
        {
            try
            {
                StringBuilder sbComputerConfig = new StringBuilder();

                // Starts as "none", so button text that matches none of the four labels is stored
                // as "none".
                string drawerType = "none";

                // Maps the button's display label to the stored code, ignoring case.
                // LoadWorkstationConfig maps the codes back to the same labels, so any new drawer
                // type must be added in both places.
                if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeNone, true) == 0) drawerType = "none";
                else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB, true) == 0) drawerType = "usb";
                else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB_1, true) == 0) drawerType = "usb_1";
                else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeRJ11, true) == 0) drawerType = "rj11";

                // Every fragment ends in ", " except the last one, so the finished string fits
                // both "UPDATE ... SET {0} WHERE" and "INSERT ... SET {0}, ComputerName = ...". A
                // new column must keep the final entry free of a trailing comma.
                sbComputerConfig.AppendFormat("CompanyID = {0}, ", companyID);
                sbComputerConfig.AppendFormat("DrawerType = '{0}', ", drawerType);
                // Each text value is escaped before being placed inside single quotes, so quotes
                // or backslashes typed into the field cannot end the SQL string literal early.
                sbComputerConfig.AppendFormat("drawer_comport = '{0}', ", MySqlHelper.EscapeString(txtConfComPort.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode1 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode1.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode2 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode2.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode3 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode3.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode4 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode4.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode5 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode5.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode6 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode6.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode7 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode7.Text));
                sbComputerConfig.AppendFormat("drawer_kickercode8 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode8.Text));
                // The slip printer is stored without slash conversion, and Load reads it back
                // unchanged, unlike the PrintTo_ values below.
                sbComputerConfig.AppendFormat("drawer_slipprinter = '{0}', ", MySqlHelper.EscapeString(btnConfDrawerSlipPrinter.Text));
                // Backslashes in printer or file paths are stored as forward slashes and turned
                // back on load. For example, "\\PC1\Receipt" is stored as "//PC1/Receipt". The
                // replacement runs before escaping, so the escaper never sees those backslashes.
                sbComputerConfig.AppendFormat("PrintTo_CashInvoice = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_CashInvoice.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Refund = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Refund.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Payout = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Payout.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_AccInvoice = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_AccInvoice.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_CreditNote = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_CreditNote.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Receipt = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Receipt.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Journal = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Journal.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Quotation = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Quotation.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_ProformaInvoice = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_ProformaInvoice.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_IBT = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_IBT.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_IBTreturn = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_IBTreturn.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_SalesOrder = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_SalesOrder.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_PickingSlip = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_PickingSlip.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_CashPurchase = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_CashPurchase.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_CashPurchaseReturn = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_CashPurchaseReturn.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_AccPurchase = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_AccPurchase.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_DebitNote = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_DebitNote.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_Payment = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_Payment.Text.Replace("\\", "/")));
                sbComputerConfig.AppendFormat("PrintTo_CreditorJournal = '{0}', ", MySqlHelper.EscapeString(btnConfPrintTo_CreditorJournal.Text.Replace("\\", "/")));
                // This is the last assignment and has no trailing comma. The INSERT below appends
                // the identity columns after it with its own leading comma.
                sbComputerConfig.AppendFormat("PrintTo_PurchaseOrder = '{0}'", MySqlHelper.EscapeString(btnConfPrintTo_PurchaseOrder.Text.Replace("\\", "/")));

                // The row matches if either the computer name or the IP matches. If one row
                // matches by name and another by IP, both are updated. Only the PrintTo and drawer
                // values come from the form, while CompanyID is written back as the same value it
                // was matched on.
                cmmMySql.CommandText = string.Format("UPDATE workstation_config SET {0} WHERE CompanyID = {1} AND (ComputerName = '{2}' OR ComputerIP = '{3}');",
                                                            sbComputerConfig.ToString(),
                                                            companyID,
                                                            GetComputerName(),
                                                            GetCurrentIP());

                // ExecuteNonQuery returns the row count the server reports for the UPDATE. The
                // zero test below decides whether a new row is needed.
                int rows = cmmMySql.ExecuteNonQuery();

                // Insert data if none is updated
                if (rows == 0)
                {
                    // MySQL's INSERT ... SET form lets the same SET fragment be reused. It adds
                    // ComputerName and ComputerIP, so the new row matches the WHERE used by later
                    // saves and loads.
                    cmmMySql.CommandText = string.Format("INSERT INTO workstation_config SET {0}, ComputerName = '{1}', ComputerIP = '{2}';",
                                                            sbComputerConfig.ToString(),
                                                            GetComputerName(),
                                                            GetCurrentIP());

                    // This INSERT runs only when the UPDATE touched nothing, so a workstation that
                    // already has a row gets no second copy from this path.
                    cmmMySql.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The error is shown in the app's own message dialog with a single OK button. The
                // method then returns normally, and the caller gets no signal that the save
                // failed.
                ShowMessage("Cannot save workstation hardware configuration.",
                            ex.Message,
                            "&OK",
                            string.Empty,
                            true,
                            false,
                            false,
                            MessageColor.Blue);
            }
        }

        /// <summary>
        /// Copies the first workstation_config row for this company and computer into the
        /// configuration controls. When no row matches, every control keeps its current value. If
        /// an error is raised partway through, the controls set before the failure keep their new
        /// values.
        /// </summary>
        private void LoadWorkstationConfig(int companyID)
        {
            try
            {
                // Uses the same company-plus-name-or-IP key as SaveWorkstationConfig, so it reads
                // a row that save would update. There is no ORDER BY, so when several rows match,
                // which one comes first is up to the server.
                cmmMySql.CommandText = string.Format("SELECT * FROM workstation_config WHERE CompanyID = {0} AND (ComputerName = '{1}' OR ComputerIP = '{2}')",
                                                        companyID,
                                                        GetComputerName(),
                                                        GetCurrentIP());

                // The reader is kept in the shared drMySql field. MySQL Connector/NET allows only
                // one open reader per connection, so it must be closed, here or in the catch,
                // before cmmMySql runs anything else.
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {
                    // Only one Read is done, so any further matching rows are ignored.
                    drMySql.Read();

                    // Columns are read by name through the _ fields. A NULL in any column read
                    // here makes GetString throw, which sends control to the catch with only the
                    // earlier controls updated.
                    string cashDrawerSelected = drMySql.GetString(_DrawerType);

                    Console.WriteLine("Cash drawer type:" + cashDrawerSelected);

                    // Turns the stored code back into the display label used by save. An
                    // unrecognised code leaves the button text as it was, and saving then maps
                    // that text again.
                    if (string.Compare(cashDrawerSelected, "none", true) == 0) btnConfDrawer_Type.Text = conf_DrawerTypeNone;
                    else if (string.Compare(cashDrawerSelected, "usb", true) == 0) btnConfDrawer_Type.Text = conf_DrawerTypeUSB;
                    else if (string.Compare(cashDrawerSelected, "usb_1", true) == 0) btnConfDrawer_Type.Text = conf_DrawerTypeUSB_1;
                    else if (string.Compare(cashDrawerSelected, "rj11", true) == 0) btnConfDrawer_Type.Text = conf_DrawerTypeRJ11;

                    // The drawer port and kicker codes are copied as stored, mirroring the escaped
                    // values written by save.
                    txtConfComPort.Text = drMySql.GetString(_Drawer_Comport);
                    txtConfDrawerCode1.Text = drMySql.GetString(_Drawer_Kickercode1);
                    txtConfDrawerCode2.Text = drMySql.GetString(_Drawer_Kickercode2);
                    txtConfDrawerCode3.Text = drMySql.GetString(_Drawer_Kickercode3);
                    txtConfDrawerCode4.Text = drMySql.GetString(_Drawer_Kickercode4);
                    txtConfDrawerCode5.Text = drMySql.GetString(_Drawer_Kickercode5);
                    txtConfDrawerCode6.Text = drMySql.GetString(_Drawer_Kickercode6);
                    txtConfDrawerCode7.Text = drMySql.GetString(_Drawer_Kickercode7);
                    txtConfDrawerCode8.Text = drMySql.GetString(_Drawer_Kickercode8);
                    btnConfDrawerSlipPrinter.Text = drMySql.GetString(_Drawer_Slipprinter);
                    // Reverses the backslash-to-slash conversion done in save, so "//PC1/Receipt"
                    // is shown as "\\PC1\Receipt" again.
                    btnConfPrintTo_CashInvoice.Text = drMySql.GetString(_PrintTo_CashInvoice).Replace("/", "\\");
                    btnConfPrintTo_Refund.Text = drMySql.GetString(_PrintTo_Refund).Replace("/", "\\");
                    btnConfPrintTo_Payout.Text = drMySql.GetString(_PrintTo_Payout).Replace("/", "\\");
                    btnConfPrintTo_AccInvoice.Text = drMySql.GetString(_PrintTo_AccInvoice).Replace("/", "\\");
                    btnConfPrintTo_CreditNote.Text = drMySql.GetString(_PrintTo_CreditNote).Replace("/", "\\");
                    btnConfPrintTo_Receipt.Text = drMySql.GetString(_PrintTo_Receipt).Replace("/", "\\");
                    btnConfPrintTo_Journal.Text = drMySql.GetString(_PrintTo_Journal).Replace("/", "\\");
                    btnConfPrintTo_Quotation.Text = drMySql.GetString(_PrintTo_Quotation).Replace("/", "\\");
                    btnConfPrintTo_ProformaInvoice.Text = drMySql.GetString(_PrintTo_ProformaInvoice).Replace("/", "\\");
                    btnConfPrintTo_IBT.Text = drMySql.GetString(_PrintTo_IBT).Replace("/", "\\");
                    btnConfPrintTo_IBTreturn.Text = drMySql.GetString(_PrintTo_IBTreturn).Replace("/", "\\");
                    btnConfPrintTo_SalesOrder.Text = drMySql.GetString(_PrintTo_SalesOrder).Replace("/", "\\");
                    btnConfPrintTo_PickingSlip.Text = drMySql.GetString(_PrintTo_PickingSlip).Replace("/", "\\");
                    btnConfPrintTo_CashPurchase.Text = drMySql.GetString(_PrintTo_CashPurchase).Replace("/", "\\");
                    btnConfPrintTo_CashPurchaseReturn.Text = drMySql.GetString(_PrintTo_CashPurchaseReturn).Replace("/", "\\");
                    btnConfPrintTo_AccPurchase.Text = drMySql.GetString(_PrintTo_AccPurchase).Replace("/", "\\");
                    btnConfPrintTo_DebitNote.Text = drMySql.GetString(_PrintTo_DebitNote).Replace("/", "\\");
                    btnConfPrintTo_Payment.Text = drMySql.GetString(_PrintTo_Payment).Replace("/", "\\");
                    btnConfPrintTo_CreditorJournal.Text = drMySql.GetString(_PrintTo_CreditorJournal).Replace("/", "\\");
                    btnConfPrintTo_PurchaseOrder.Text = drMySql.GetString(_PrintTo_PurchaseOrder).Replace("/", "\\");
                }

                // Closes the reader on the normal path, including when no rows were found, so the
                // shared connection is free for the next command.
                drMySql.Close();
            }
            catch (Exception exMySql)
            {
                // The null check covers the case where no reader was ever assigned. The IsClosed
                // check avoids closing a reader that was already closed before the failure.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                // Reset cursor
                this.Cursor = Cursors.Default;
                // The database message is shown in the app's dialog. The error is not rethrown, so
                // the caller continues with whatever the controls currently hold.
                ShowMessage("Problem loading workstation configuration",
                            exMySql.Message,
                            "&OK",
                            string.Empty,
                            true,
                            false,
                            false,
                            MessageColor.Blue);
            }
        }
        #endregion

        #region CreateAndUpdateTables

        /// <summary>
        /// Appends a CREATE TABLE statement for bookmarks to sbFinal without running it. Each
        /// column definition is looked up in dicDefaultColumns by its name field, so a missing key
        /// throws KeyNotFoundException. newTable is expected to be empty on entry, because its
        /// contents become the statement.
        /// </summary>
        public void CreateTable_bookmarks()
        {
            // The table name is qualified with databaseName, so the statement targets that
            // database whatever the connection's default database is.
            newTable.Append("CREATE TABLE " + databaseName + ".bookmarks (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
            newTable.Append(dicDefaultColumns[_Invoice_RefNo] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep_User] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_MainClient_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_SlipNote] + ",");
            newTable.Append(dicDefaultColumns[_Custom1] + ",");
            newTable.Append(dicDefaultColumns[_Custom2] + ",");
            newTable.Append(dicDefaultColumns[_Custom3] + ",");
            newTable.Append(dicDefaultColumns[_Custom4] + ",");
            newTable.Append(dicDefaultColumns[_Custom5] + ",");
            newTable.Append(dicDefaultColumns[_Custom6] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_TransType] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_TransGroup] + ",");
            // Every column definition above ends in a comma, so this key clause closes the column
            // list. The primary key is on ID and there is an index on TransID. The "\r\n"
            // separates this statement from the others collected in sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`)) ENGINE = InnoDB;\r\n");
            // sbFinal gathers statements from several Create methods to be run together. Appending
            // here is what schedules the table for creation.
            sbFinal.Append(newTable.ToString());
            // Clearing newTable lets the next Create method reuse the same builder without
            // carrying this statement into its own.
            newTable.Clear();
        }

        /// <summary>
        /// Brings an existing bookmarks table up to the current column set. It lists every column
        /// from CreateTable_bookmarks except ID, all starting at false. The result of
        /// RemoveMatchingColumnsFromDictionary is passed to AddMissingColumnsToTable. A column
        /// added to the Create method but not to this list will not reach databases that already
        /// exist.
        /// </summary>
        public void UpdateTable_bookmarks()
        {
            // ID is left out because the CREATE statement always includes it as the primary key.
            // The trailing comma after the last entry is allowed in a C# collection initializer.
            Dictionary<string, bool> columnsFound = new Dictionary<string, bool>
            {
                {_CompanyID, false},
                {_Date, false},
                {_InvoiceDate,false},
                {_Invoice_RefNo,false},
                {_ComputerName,false},
                {_SalesRep_User, false},
                {_Client_SupplierID,false},
                {_MainClient_SupplierID,false},
                {_Client_SupplierNumber,false},
                {_Client_SupplierName,false},
                {_SlipNote,false},
                {_Custom1,false},
                {_Custom2,false},
                {_Custom3,false},
                {_Custom4,false},
                {_Custom5,false},
                {_Custom6,false},
                {_TotalCost,false},
                {_TotalExcl,false},
                {_TotalVAT,false},
                {_TotalIncl,false},
                {_TotalPaid,false},
                {_TransID,false},
                {_TransType,false},
                {_StatementNote,false},
                {_DeliveryAddress,false},
                {_TransGroup,false},
            };

            // The table name given here must match the one used in the CREATE statement above,
            // since both helper calls receive it as a plain string.
            Dictionary<string, bool> columnsNotFound = RemoveMatchingColumnsFromDictionary(columnsFound, "bookmarks");
            AddMissingColumnsToTable(columnsNotFound, "bookmarks");
        }

        /// <summary>
        /// Builds the CREATE TABLE statement for bookmarks_items in the same way as
        /// CreateTable_bookmarks. The statement is appended to sbFinal and the shared builder is
        /// cleared afterwards.
        /// </summary>
        public void CreateTable_bookmarks_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".bookmarks_items (");
            // The space after this comma, unlike most other lines, only changes the whitespace of
            // the SQL and not its meaning.
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_SubDescription] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep_User] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // The table gets a primary key on ID and separate indexes on RelatedID and ProductID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `RelatedID` (`RelatedID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Adds any missing bookmarks_items columns. It lists every column from
        /// CreateTable_bookmarks_items except ID, so the two lists need to change together.
        /// </summary>
        public void UpdateTable_bookmarks_items()
        {
            Dictionary<string, bool> columnsFound = new Dictionary<string, bool>
            {
                {_CompanyID, false},
                {_RelatedID,false},
                {_Client_SupplierID,false},
                {_ProductID,false},
                {_Date, false},
                {_InvoiceDate,false},
                {_IsProduct, false},
                {_ProductCode,false},
                {_Description,false},
                {_SubDescription,false},
                {_Qty,false},
                {_QtyAvailable,false},
                {_TotalCost,false},
                {_TotalSellingExcl,false},
                {_TotalVAT,false},
                {_TotalSellingIncl,false},
                {_TotalExcl,false},
                {_TotalIncl,false},
                {_SalesRep_User,false},
                {_OrigUnitPrice,false},
                {_Discount,false},
                {_IsOnPromotion,false},
                {_Weight,false},
                {_UnitOfMeasure,false},
            };

            // Both helpers receive the table name as a string, so it must match the name used in
            // CREATE TABLE exactly.
            Dictionary<string, bool> columnsNotFound = RemoveMatchingColumnsFromDictionary(columnsFound, "bookmarks_items");
            AddMissingColumnsToTable(columnsNotFound, "bookmarks_items");
        }

        /// <summary>
        /// Builds the CREATE TABLE statement for clients_config with ID, CompanyID and three
        /// default-name columns. The result goes into sbFinal through newTable.
        /// </summary>
        public void CreateTable_clients_config()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".clients_config (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_AreaDefaultName] + ", ");
            newTable.Append(dicDefaultColumns[_CityDefaultName] + ", ");
            newTable.Append(dicDefaultColumns[_IndustryDefaultName] + ", ");
            // The only key clause is the primary key on ID. There is no extra index on CompanyID.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Adds any missing clients_config columns, using the same four non-ID columns as the
        /// CREATE statement.
        /// </summary>
        public void UpdateTable_clients_config()
        {
            Dictionary<string, bool> columnsFound = new Dictionary<string, bool>
            {
                {_CompanyID, false},
                {_AreaDefaultName, false},
                {_CityDefaultName, false},
                {_IndustryDefaultName, false}
            };

            Dictionary<string, bool> columnsNotFound = RemoveMatchingColumnsFromDictionary(columnsFound, "clients_config");
            AddMissingColumnsToTable(columnsNotFound, "clients_config");
        }

        /// <summary>
        /// Builds the CREATE TABLE statement for general_config. The table has email, backup and
        /// cash-drawer columns, but the drawer settings saved and loaded in this file go to
        /// workstation_config instead, and none of the code here reads these columns.
        /// </summary>
        public void CreateTable_general_config()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".general_config (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_LinkedItemsOptions] + ", ");
            newTable.Append(dicDefaultColumns[_PaymentMethods] + ", ");
            newTable.Append(dicDefaultColumns[_QtyDecimalValue] + ", ");
            newTable.Append(dicDefaultColumns[_IsPortableDatabase] + ", ");
            newTable.Append(dicDefaultColumns[_EmailAccount] + ", ");
            newTable.Append(dicDefaultColumns[_EmailAddress] + ", ");
            newTable.Append(dicDefaultColumns[_EmailUserName] + ", ");
            newTable.Append(dicDefaultColumns[_EmailPassword] + ", ");
            newTable.Append(dicDefaultColumns[_EmailSMTPAddress] + ", ");
            newTable.Append(dicDefaultColumns[_EmailSMTPPort] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerType] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerComPort] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode1] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode2] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode3] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode4] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode5] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode6] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode7] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerKickerCode8] + ", ");
            newTable.Append(dicDefaultColumns[_CashDrawerSlipPrinter] + ", ");
            newTable.Append(dicDefaultColumns[_AutoBackup] + ", ");
            newTable.Append(dicDefaultColumns[_AutoBackupInterval] + ", ");
            newTable.Append(dicDefaultColumns[_DoCompleteBackup] + ", ");
            newTable.Append(dicDefaultColumns[_BackupDestination] + ", ");
            // The statement ends the same way as the others: the key on ID closes the column list,
            // and "\r\n" separates it within sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Adds any missing general_config columns. It lists all 26 non-ID columns from
        /// CreateTable_general_config, in the same order.
        /// </summary>
        public void UpdateTable_general_config()
        {
            Dictionary<string, bool> columnsFound = new Dictionary<string, bool>
            {
                {_CompanyID, false},
                {_LinkedItemsOptions, false},
                {_PaymentMethods, false},
                {_QtyDecimalValue, false},
                {_IsPortableDatabase, false},
                {_EmailAccount, false},
                {_EmailAddress, false},
                {_EmailUserName, false},
                {_EmailPassword, false},
                {_EmailSMTPAddress, false},
                {_EmailSMTPPort, false},
                {_CashDrawerType, false},
                {_CashDrawerComPort, false},
                {_CashDrawerKickerCode1, false},
                {_CashDrawerKickerCode2, false},
                {_CashDrawerKickerCode3, false},
                {_CashDrawerKickerCode4, false},
                {_CashDrawerKickerCode5, false},
                {_CashDrawerKickerCode6, false},
                {_CashDrawerKickerCode7, false},
                {_CashDrawerKickerCode8, false},
                {_CashDrawerSlipPrinter, false},
                {_AutoBackup, false},
                {_AutoBackupInterval, false},
                {_DoCompleteBackup, false},
                {_BackupDestination, false},
            };

            // Missing columns are added only through this path, so an existing general_config
            // table gains a new column only if the column is listed above.
            Dictionary<string, bool> columnsNotFound = RemoveMatchingColumnsFromDictionary(columnsFound, "general_config");
            AddMissingColumnsToTable(columnsNotFound, "general_config");
        }

        #endregion

        #endregion
    }
}
