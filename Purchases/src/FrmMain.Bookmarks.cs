/*
 * Handles purchase-document work on the main form's transaction screens: removing a purchase
 * order, opening the custom-value drop-downs, converting a selected document into another purchase
 * type, saving and listing bookmarks, and driving the supplier claim screen. All database work
 * goes through the shared cmmMySql command and mySqlConnection, so parameters are cleared before
 * and after use to keep names from one statement out of the next. Form fields such as transType,
 * companyID, supplierID_Purchase and selBookmarkID carry state between methods, and several
 * methods read them before overwriting them. AddBookmark and the claim routine report success with
 * a string made of "|" followed by the new id, and any other string is an error message.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

using MySql.Data.MySqlClient;

using FastReport;

#endregion

namespace Program
{
    /// <summary>
    /// This is the Main Form of the application 
    /// </summary>
    public partial class FrmMain : Form
    {

        #region Sales

        /// <summary>
        /// Deletes the document selected in GrdTransSearch after a confirmation: item rows first,
        /// then the header, both in one MySQL transaction, then removes the grid row.
        /// </summary>
        private void DeleteTrans()
        {
            #region Variables

            // Table stem; the item table is this stem plus "_items", so "purchase_orders" gives
            // "purchase_orders_items".
            string deleteTable = string.Empty;
            string deleteData = string.Empty;

            // Only purchase orders set a table and a display name here; for any other type both
            // stay empty.
            if (transType == TransType.PurchaseOrder)
            {
                deleteTable = "purchase_orders";
                deleteData = "Purchase Order";
            }

            // Confirm Void and Stop Connection Check
            tConnectionStatus.Stop();
            // Confirm Void and Stop Connection Check
            MessageReturn mr = ShowMessage("Confirm removal", string.Format("Do you want to remove the selected {0}?", deleteData), "&Yes", "&No", true, true, false, MessageColor.Blue);
            // The connection-status timer is paused only while the modal prompt is open and is
            // restarted whatever the answer.
            tConnectionStatus.Start();

            if (mr == MessageReturn.OK)
            {

                // The document number comes from the doc-no column of the current row and is sent
                // as the @RelNo parameter in both deletes.
                string relNo = GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();

                // The shared command must be bound to both the connection and the new transaction
                // before it runs, or the deletes would not be covered by the rollback.
                MySqlTransaction transaction = mySqlConnection.BeginTransaction();
                cmmMySql.Connection = mySqlConnection;
                cmmMySql.Transaction = transaction;

                #endregion

                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@RelNo", relNo);

                    // Item rows are matched by RelatedID, which holds the header's TransID, and
                    // are removed before the header they belong to.
                    cmmMySql.CommandText = string.Format("DELETE FROM {1}_items WHERE CompanyID = {0} AND RelatedID = @RelNo", companyID, deleteTable);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.CommandText = string.Format("DELETE FROM {1} WHERE CompanyID = {0} AND TransID = @RelNo", companyID, deleteTable);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();

                    // Remove already Removed Rows Entries 

                    GrdTransSearch.Rows.RemoveAt(GrdTransSearch.SelectedRows[0].Index);

                    // Moves the current cell back to the first row so the grid keeps a valid
                    // position; an empty grid is left without one.
                    if (GrdTransSearch.RowCount > 0) GrdTransSearch.CurrentCell = GrdTransSearch[0, 0];

                    // Commit comes after the grid row is removed, so an exception from the grid
                    // still reaches the catch and rolls back both deletes.
                    transaction.Commit();

                    ShowNotification("Removal successful.", string.Format("{0} # {1} was removed from the database", deleteData, relNo), NotificationColor.Green);

                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // Clears the @RelNo parameter and undoes both deletes before the error is
                    // shown.
                    cmmMySql.Parameters.Clear();
                    transaction.Rollback();
                    // Confirm Void and Stop Connection Check
                    tConnectionStatus.Stop();
                    ShowMessage(string.Format("Problem removing {0}", deleteData), ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    tConnectionStatus.Start();
                }
            }

        }

        #endregion

        #region TransSearch Screen Layout

        /// <summary>
        /// Each custom button opens a drop-down of its own configured lines, sized to and placed
        /// over that button.
        /// </summary>
        void BtnCustom1_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue1_lines, btnCustom1);
        }
        void BtnCustom2_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue2_lines, btnCustom2);
        }
        void BtnCustom3_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue3_lines, btnCustom3);
        }
        void BtnCustom4_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue4_lines, btnCustom4);
        }
        void BtnCustom5_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue5_lines, btnCustom5);
        }
        void BtnCustom6_Click(object sender, EventArgs e)
        {
            ShowCustomValues(confCustomValue6_lines, btnCustom6);
        }

        // Custom Values
        void ShowCustomValues(string[] values, Control caller)
        {
            // Adds each value as an entry indented by two spaces and as wide as the caller; an
            // empty array adds no entries before the menu is shown.
            foreach (string customValue in values)
            {
                AddDropDownButton("  " + customValue, string.Empty, caller.Width, false, true);
            }
            ShowDropDownMenu(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }


        #endregion

        #region Export Purchase Events

        /// <summary>
        /// transType is saved here because ExportTrans overwrites it, and
        /// ReplaceWithOriginalProductCode needs the source type.
        /// </summary>
        void BtnExport_CashPurchase_Click(object sender, EventArgs e)
        {
            TransType originalTrans = transType;
            ExportTrans(TransType.CashPurchase, "Cash Purchase   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            ReplaceWithOriginalProductCode(originalTrans);
        }
        void BtnExport_AccPurchase_Click(object sender, EventArgs e)
        {
            TransType originalTrans = transType;
            ExportTrans(TransType.CreditPurchase, "Account Purchase   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            ReplaceWithOriginalProductCode(originalTrans);
        }
        /// <summary>
        /// Exporting to a purchase order keeps the codes as loaded and does no code replacement.
        /// </summary>
        void BtnExport_PurchaseOrder_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.PurchaseOrder, "Purchase Order   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
        }
        /// <summary>
        /// Turns the document numbered relNo into a new, unsaved document of exportType, loading
        /// its lines from the source type's table.
        /// </summary>
        void ExportTrans(TransType exportType, string headerLabel, string relNo)
        {
            // Both names must be read while transType still holds the source type, before the next
            // assignment replaces it.
            string originalTransFriendlyName = GetFriendlyNameForTransType(this.transType, ": ");
            string originalTransTableName = GetTableNameFromTransType(this.transType);

            // The screen becomes a new entry of the target type.
            this.transType = exportType;
            this.transState = TransState.Add;

            LblNavBar_Title.Text = headerLabel;

            // VoidTransaction runs before LoadSelTrans, which then reads the source document from
            // originalTransTableName by relNo.
            VoidTransaction();

            LoadSelTrans(originalTransTableName, relNo);

            // Records where the new document came from: the source's friendly name and its number.
            exportTransType = originalTransFriendlyName;
            exportTransNo = relNo;

            PrepareScreenLayout(ScreenLayout.TransCommon);

        }
        /// <summary>
        /// When the source was a purchase order, each grid row with a code gets the ProductCode
        /// looked up from products by its ProductID for this company.
        /// </summary>
        void ReplaceWithOriginalProductCode(TransType originalTrans)
        {
            // Replace supplier product code with ours if it exists
            if (originalTrans == TransType.PurchaseOrder)
                foreach (DataGridViewRow r in GrdTrans.Rows)
                {
                    int rowIndex = r.Index;
                    // Rows with a blank code, such as empty lines, are skipped.
                    if (GrdTrans[cItemCode.Index, rowIndex].EditedFormattedValue.ToString().Length > 0)
                    {
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@ProductID", GrdTrans[cItemID.Index, r.Index].Value);
                        cmmMySql.CommandText = "SELECT ProductCode FROM products WHERE ProductID = @ProductID AND CompanyID = " + companyID;
                        // ExecuteScalar yields null when no product matches, and Convert.ToString
                        // turns that into an empty string, so the code cell is then blanked.
                        GrdTrans[cItemCode.Index, rowIndex].Value = Convert.ToString(cmmMySql.ExecuteScalar());
                        cmmMySql.Parameters.Clear();
                    }
                }
        }
        #endregion

        #region Bookmark Functions

        /// <summary>
        /// Saves the entry grid as a bookmark, or reports that there is nothing to save when the
        /// first row has no item code.
        /// </summary>
        void HandleBookmarkOKButton()
        {

            // Check What we have sold...
            if (GrdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
            {
                ShowMessage("Nothing to bookmark", "You have not specified anything to bookmark.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else
            {
                // Holds the id parsed from AddBookmark's result.
                int transID = 0;
                // selBookmarkID (the bookmark taken back, if any) decides between the "added" and
                // "updated" wording.
                int isNew = selBookmarkID;

                // AddBookmark returns "|" plus the bookmark id on success, otherwise the error
                // text.
                string result = AddBookmark();
                if (result[0].ToString() == "|")
                {
                    // For example a result of "|17" gives 17.
                    transID = Convert.ToInt32(result.Substring(1));
                    if (isNew == 0) ShowNotification("New Bookmark added.", string.Format("A Bookmark was created for `{0}`", BtnTrans_SupplierSearch.Text), NotificationColor.Green);
                    else ShowNotification("Bookmark updated.", string.Format("A Bookmark was updated for `{0}`", BtnTrans_SupplierSearch.Text), NotificationColor.Green);
                    Application.DoEvents();
                    // After a successful save the entry is voided, the selected transaction id
                    // reset and focus put on the first grid cell.
                    VoidTransaction();
                    selTransID = 0;
                    GrdTrans.CurrentCell = GrdTrans[0, 0];
                    GrdTrans.Focus();
                }
                else
                {
                    // The failure wording also follows selBookmarkID as captured before the save;
                    // the message body is AddBookmark's error text.
                    if (isNew == 0) ShowMessage("New Bookmark failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    else ShowMessage("Bookmark update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }
        /// <summary>
        /// Builds one multi-statement SQL batch: an INSERT creating the header key when new, an
        /// UPDATE filling every header field, a DELETE of old item rows when editing, then one
        /// INSERT per grid row; the batch runs once inside a transaction.
        /// </summary>
        string AddBookmark()
        {

            this.Cursor = Cursors.WaitCursor;

            #region Variables


            int transID = 0;
            StringBuilder sbBookmark = new StringBuilder();
            StringBuilder sbBookmarkFields = new StringBuilder();
            StringBuilder sbBookmarkItems = new StringBuilder();
            string sTransType = string.Empty;

            // This label is written to the TransType column; any other type leaves it empty.
            if (transType == TransType.CashPurchase) sTransType = "Cash Purchase";
            else if (transType == TransType.CreditPurchase) sTransType = "Account Purchase";
            else if (transType == TransType.PurchaseOrder) sTransType = "Purchase Order";

            // Check if new or Update then populate new entry to start StringBuilder
            if (selBookmarkID == 0)
            {
                // New ids are per company: the current maximum plus one, or 1 when the company has
                // no bookmarks, since MAX over no rows is NULL. A maximum of 41 gives 42. This
                // read runs before the transaction starts.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM bookmarks WHERE CompanyID = {0}", companyID);
                transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                // The INSERT only creates the key row; the UPDATE added later in the same batch
                // fills in its fields.
                sbBookmark.AppendFormat("INSERT INTO bookmarks SET CompanyID = {0}, TransID = {1};\r\n", companyID, transID);
            }
            else
            {
                // Editing reuses the id of the bookmark taken back.
                transID = selBookmarkID;
            }

            MySqlTransaction transaction = mySqlConnection.BeginTransaction();
            cmmMySql.Connection = mySqlConnection;
            cmmMySql.Transaction = transaction;
            #endregion

            try
            {
                // Parameters left from earlier commands are removed so names added below don't
                // clash with them.
                cmmMySql.Parameters.Clear();

                #region Add & Update Header fields
                // sbBookmarkFields collects the SET list; each part ends with ", " except the
                // last.
                sbBookmarkFields.AppendFormat("CompanyID = '{0}', ", companyID);
                sbBookmarkFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbBookmarkFields.Append("ComputerName = @ComputerName, ");
                // The ?? keeps every parameter value non-null, giving an empty string in place of
                // null.
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName() ?? string.Empty);
                sbBookmarkFields.Append("SalesRep_User = @SalesRep_User, ");
                // @SalesRep_User is added once and is referenced again by every product item row
                // in the same batch.
                cmmMySql.Parameters.AddWithValue("@SalesRep_User", (isMultiUser ? currentUserName : string.Empty) ?? string.Empty);
                sbBookmarkFields.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                sbBookmarkFields.Append("Client_SupplierName = @Client_SupplierName, ");
                cmmMySql.Parameters.AddWithValue("@Client_SupplierName", supplierName_Purchase ?? string.Empty);
                sbBookmarkFields.Append("Client_SupplierNumber = @Client_SupplierNumber, ");
                cmmMySql.Parameters.AddWithValue("@Client_SupplierNumber", supplierNumber_Purchase ?? string.Empty);
                // Invoice number and invoice date are only stored for cash and account purchases.
                if (transType == TransType.CreditPurchase || transType == TransType.CashPurchase)
                {
                    sbBookmarkFields.Append("Invoice_RefNo = @Invoice_RefNo, ");
                    cmmMySql.Parameters.AddWithValue("@Invoice_RefNo", TxtTrans_InvoiceNo.Text);
                    sbBookmarkFields.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (transType == TransType.CreditPurchase)
                {
                    sbBookmarkFields.Append("StatementNote = @StatementNote_Grv, ");
                    cmmMySql.Parameters.AddWithValue("@StatementNote_Grv", "GRV - " + txtFlyOutStatementNote.Text);
                }

                // The six custom fields are stored from their text boxes as typed.
                sbBookmarkFields.Append("Custom1 = @Custom1, ");
                cmmMySql.Parameters.AddWithValue("@Custom1", txtCustom1.Text);
                sbBookmarkFields.Append("Custom2 = @Custom2, ");
                cmmMySql.Parameters.AddWithValue("@Custom2", txtCustom2.Text);
                sbBookmarkFields.Append("Custom3 = @Custom3, ");
                cmmMySql.Parameters.AddWithValue("@Custom3", txtCustom3.Text);
                sbBookmarkFields.Append("Custom4 = @Custom4, ");
                cmmMySql.Parameters.AddWithValue("@Custom4", txtCustom4.Text);
                sbBookmarkFields.Append("Custom5 = @Custom5, ");
                cmmMySql.Parameters.AddWithValue("@Custom5", txtCustom5.Text);
                sbBookmarkFields.Append("Custom6 = @Custom6, ");
                cmmMySql.Parameters.AddWithValue("@Custom6", txtCustom6.Text);
                sbBookmarkFields.AppendFormat("TransType = '{0}', ", sTransType);
                // TransGroup 1 is the value LoadBookmarks filters on when listing bookmarks.
                sbBookmarkFields.Append("TransGroup = 1, ");
                sbBookmarkFields.Append("TotalExcl = @Hdr_TotalExcl, ");
                // Totals are taken from the display labels with spaces removed, so "1 234.50" is
                // sent as "1234.50".
                cmmMySql.Parameters.AddWithValue("@Hdr_TotalExcl", LblTrans_SubTotal.Text.Replace(" ", ""));
                sbBookmarkFields.Append("TotalVAT = @Hdr_TotalVAT, ");
                cmmMySql.Parameters.AddWithValue("@Hdr_TotalVAT", LblTrans_TotalVat.Text.Replace(" ", ""));
                sbBookmarkFields.Append("TotalIncl = @Hdr_TotalIncl, ");
                cmmMySql.Parameters.AddWithValue("@Hdr_TotalIncl", LblTrans_Total.Text.Replace(" ", ""));
                if (transType == TransType.CreditPurchase)
                {
                    sbBookmarkFields.Append("StatementNote = @StatementNote, ");
                    cmmMySql.Parameters.AddWithValue("@StatementNote", sTransType + " - " + txtFlyOutStatementNote.Text);
                }
                // The last field has no trailing comma because it closes the SET list.
                sbBookmarkFields.Append("DeliveryAddress = @DeliveryAddress");
                cmmMySql.Parameters.AddWithValue("@DeliveryAddress", txtDeliveryAddress.Text);

                // Update Bookmark
                sbBookmark.AppendFormat("UPDATE bookmarks SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", sbBookmarkFields.ToString(), transID, companyID);
                // When editing, the old item rows are deleted and then rebuilt from the grid by
                // the inserts that follow.
                if (selBookmarkID > 0)
                    sbBookmark.AppendFormat("DELETE FROM bookmarks_items WHERE RelatedID = '{0}' AND CompanyID = {1};\r\n", selBookmarkID, companyID);

                #endregion

                #region Add & Update Transaction Items (Products and Descriptions)

                // Rows with an item code become full item rows; rows without a code, with an empty
                // IsProduct cell and with a description, become description-only rows; all other
                // rows are skipped.
                foreach (DataGridViewRow r in GrdTrans.Rows)
                {
                    if (GrdTrans[cItemCode.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Every row links to the header through RelatedID, which holds transID.
                        sbBookmarkItems.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", transID.ToString());
                        sbBookmarkItems.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbBookmarkItems.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                        // Parameter names carry the grid row index, such as @ProductID3, so each
                        // row has its own names in the single batch.
                        sbBookmarkItems.AppendFormat("ProductID = @ProductID{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@ProductID" + r.Index, GrdTrans[cItemID.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.Append("SalesRep_User = @SalesRep_User, ");
                        sbBookmarkItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (transType == TransType.CreditPurchase || transType == TransType.CashPurchase)
                            sbBookmarkItems.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The IsProduct cell text goes straight into the statement, unquoted.
                        sbBookmarkItems.AppendFormat("IsProduct = {0}, ", GrdTrans[cIsProduct.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.AppendFormat("ProductCode = @ProductCode{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@ProductCode" + r.Index, GrdTrans[cItemCode.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.AppendFormat("Description = @Description{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@Description" + r.Index, GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.AppendFormat("Qty = @Qty{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@Qty" + r.Index, GrdTrans[cQty.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.AppendFormat("QtyAvailable = @QtyAvailable{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@QtyAvailable" + r.Index, GrdTrans[cQtyAvailable.Index, r.Index].EditedFormattedValue.ToString());
                        sbBookmarkItems.AppendFormat("OrigUnitPrice = @OrigUnitPrice{0}, ", r.Index);
                        cmmMySql.Parameters.AddWithValue("@OrigUnitPrice" + r.Index, GrdTrans[cOrigUnitPrice.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", ""));

                        // For inclusive suppliers the grid total already includes tax: a total of
                        // 115 with tax of 15 stores TotalExcl 100 and TotalIncl 115. Otherwise the
                        // total is exclusive: 100 with tax 15 stores TotalExcl 100 and TotalIncl
                        // 115. Text that Convert.ToDecimal cannot parse throws, and the catch
                        // rolls back.
                        if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
                        {
                            sbBookmarkItems.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sbBookmarkItems.AppendFormat("TotalIncl = @TotalIncl{0}, ", r.Index);
                            cmmMySql.Parameters.AddWithValue("@TotalIncl" + r.Index, GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                        }
                        else
                        {
                            sbBookmarkItems.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sbBookmarkItems.AppendFormat("TotalIncl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        }

                        // Discount is only written when the cell has text.
                        if (GrdTrans[cDiscount.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            sbBookmarkItems.AppendFormat("Discount = @Discount{0}, ", r.Index);
                            cmmMySql.Parameters.AddWithValue("@Discount" + r.Index, GrdTrans[cDiscount.Index, r.Index].EditedFormattedValue.ToString());
                        }
                        // Closes the product INSERT with ";" and no line break; MySQL needs only
                        // the semicolon between statements.
                        sbBookmarkItems.AppendFormat("TotalVAT = @TotalVAT{0};", r.Index);
                        cmmMySql.Parameters.AddWithValue("@TotalVAT" + r.Index, GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    }
                    else if (string.IsNullOrEmpty(GrdTrans[cIsProduct.Index, r.Index].EditedFormattedValue.ToString()) & GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Description-only rows store just the link, company, supplier, date and
                        // description.
                        sbBookmarkItems.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", transID.ToString());
                        sbBookmarkItems.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbBookmarkItems.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                        sbBookmarkItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbBookmarkItems.AppendFormat("Description = @Description{0};\r\n", r.Index);
                        cmmMySql.Parameters.AddWithValue("@Description" + r.Index, GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString());
                    }
                }


                // Item inserts go after the header INSERT, UPDATE and DELETE, so a rebuilt
                // bookmark's old rows are gone before the new ones are added.
                sbBookmark.Append(sbBookmarkItems.ToString());

                // The whole batch runs as one command, sharing one parameter collection.
                cmmMySql.CommandText = sbBookmark.ToString();
                cmmMySql.ExecuteNonQuery();

                #endregion

                transaction.Commit();

                // "|" marks success for HandleBookmarkOKButton, followed by the bookmark id.
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                // Closes the shared data reader if it was left open, so the command can be used
                // again on this connection.
                if (!drMySql.IsClosed) drMySql.Close();
                // Undoes every statement in the batch, including the INSERT of a new header.
                transaction.Rollback();

                try
                {
                    // Writes the error text into SlipNote of the bookmark row, with single quotes
                    // turned into backticks so the text stays inside the quoted literal; this only
                    // changes a row that still exists after the rollback.
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", ex.Message.Replace("'", "`"), transID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    // The error text is returned so the caller can show it.
                    return ex.Message;
                }
                catch (MySqlException mySqlEx)
                {
                    // If writing the note fails with a MySqlException, that message is written and
                    // returned instead.
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", mySqlEx.Message.Replace("'", "`"), transID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return mySqlEx.Message;
                }
            }
            finally
            {
                // Runs on every path: the cursor returns to normal and the parameters and builders
                // are emptied.
                this.Cursor = Cursors.Default;

                cmmMySql.Parameters.Clear();

                sbBookmarkFields.Clear();
                sbBookmarkItems.Clear();
                sbBookmark.Clear();
            }

        }
        /// <summary>
        /// Switches to the bookmark list: voids the current entry, restyles the search screen and
        /// loads up to 200 bookmarks, limited to the chosen supplier when there is one.
        /// </summary>
        void LoadBookmarks()
        {

            // Remembers the current type before transType is set to Bookmark below.
            previousTransType = transType;

            VoidTransaction();

            // Reset Selected Transaction back to this
            selTransID = 0;


            // Restore Previous Search Screen Button Layout
            BtnTransSearchSelection.Image = null;
            // Restyles the selection button as a plain text label reading "Bookmarks".
            BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            BtnTransSearchSelection.Text = "Bookmarks";
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;


            string withSupplier = string.Empty;
            // With a supplier chosen, the search box gets at most the first 10 characters of the
            // supplier button text (a 15-character name keeps its first 10) and the query adds a
            // supplier filter.
            if (supplierID_Purchase > 0)
            {
                if (!(BtnTrans_SupplierSearch.Text.Length < 10)) TxtTransSearch.Text = BtnTrans_SupplierSearch.Text.Substring(0, 10);
                else TxtTransSearch.Text = BtnTrans_SupplierSearch.Text;
                withSupplier = string.Format("AND Client_SupplierID = {0}", supplierID_Purchase);
            }
            else TxtTransSearch.Text = string.Empty;

            // The layout is prepared before the Next and Remove buttons are changed, and transType
            // is set after it and before PrepareSearchScreen.
            PrepareScreenLayout(ScreenLayout.TransSearch);

            // Modify Layout
            BtnNavBar_Next.Image = Purchases.Properties.Resources.Next;
            BtnNavBar_Next.Text = "Next";
            BtnNavBar_Next.Visible = true;
            BtnNavBar_Remove.Visible = true;

            transType = TransType.Bookmark;

            PrepareSearchScreen();

            GrdTransSearch.Rows.Clear();
            // Newest first, limited to 200 rows, and only TransGroup 1, the value AddBookmark
            // writes.
            string queryString = string.Format("SELECT * FROM bookmarks WHERE TransGroup = 1 AND CompanyID = {0} {1} ORDER BY `Date` DESC LIMIT 200;", companyID, withSupplier);
            TxtTransSearch.Focus();
            LoadPreviousTransactions(queryString);

        }
        /// <summary>
        /// Deletes the selected bookmark's header and item rows in one command after confirmation,
        /// then removes its grid row; with no rows it does nothing.
        /// </summary>
        void RemoveSelectedBookmark()
        {
            if (GrdTransSearch.RowCount > 0)
            {
                string transID = GrdTransSearch.SelectedRows[0].Cells["cTransSearchDocNo"].Value.ToString();
                if (ShowMessage("Confirm Removal of Bookmark", "This will remove the selected bookmark from the database.", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@TransID", transID);
                    // The same @TransID value matches the header's TransID and the items'
                    // RelatedID.
                    cmmMySql.CommandText = string.Format("DELETE FROM bookmarks WHERE TransID = @TransID AND CompanyID = {0};DELETE FROM bookmarks_items WHERE RelatedID = @TransID AND CompanyID = {0};", companyID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                    GrdTransSearch.Rows.RemoveAt(GrdTransSearch.SelectedRows[0].Index);
                    // Moves the current cell to the first remaining row, if any.
                    if (GrdTransSearch.RowCount > 0) GrdTransSearch.CurrentCell = GrdTransSearch[0, 0];
                }
            }
        }

        #endregion

        #region Supplier Claims Function

        /// <summary>
        /// Opens the supplier search with previousScreenLayout set to Claims, then runs the search.
        /// </summary>
        void BtnClaim_ChooseSupplier_Click(object sender, EventArgs e)
        {
            PrepareScreenLayout(ScreenLayout.SupplierSearch);

            previousScreenLayout = ScreenLayout.Claims;
            SearchForSuppliers();
        }

        void BtnClaim_ChooseItem_Click(object sender, EventArgs e)
        {

            // Single selection means AddItemToClaimsScreen finds one selected row.
            GrdItemSearch.MultiSelect = false;

            previousTransType = transType;

            fillSearchMode = FillSearchMode.Normal;

            // Prepare Search Screen
            PrepareScreenLayout(ScreenLayout.ItemSearch);
            // Lets the form process pending messages, such as repainting the new layout, before
            // the search runs.
            Application.DoEvents();
            SearchForItems();
        }
        /// <summary>
        /// Offers three claim statuses, each with its display text and the stored value.
        /// </summary>
        void BtnClaim_Status_Click(object sender, EventArgs e)
        {
            AddDropDownButton("  awaiting response", "awaiting_response", 0, false, true);
            AddDropDownButton("  accepted", "accepted", 0, false, true);
            AddDropDownButton("  rejected", "rejected", 0, false, true);

            ShowDropDownMenu(BtnClaim_Status, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
        void TxtClaim_Qty_Enter(object sender, EventArgs e)
        {
            // Hold on to Orig Qty, in case they don't type anything 
            origQty = TxtClaim_Qty.Text;

            // Select All
            TxtClaim_Qty.SelectAll();
        }
        /// <summary>
        /// Lets through digits, control keys such as backspace, and one decimal point; any other
        /// key is swallowed.
        /// </summary>
        void TxtClaim_Qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') // Allow only one decimal
            {
                if (TxtClaim_Qty.Text.Contains(".")) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // Disallow non digits
                e.Handled = true;
            }

        }
        void TxtClaim_Qty_Leave(object sender, EventArgs e)
        {
            // If the box is left empty or holding only a decimal point, the quantity it had on entry is put back.
            if (TxtClaim_Qty.Text.Length == 0 || TxtClaim_Qty.Text.Trim() == ".")
                TxtClaim_Qty.Text = origQty;
            else
            {
                // Reformats the entry and recomputes the claim total: a unit cost of 12.50 and a
                // quantity of 3 give 37.50.
                TxtClaim_Qty.Text = FormatQty(Convert.ToDecimal(TxtClaim_Qty.Text.Replace(" ", "")));
                this.claims_totalCost = claims_unitCost * Convert.ToDecimal(TxtClaim_Qty.Text.Replace(" ", ""));
            }
        }
        /// <summary>
        /// Copies the selected item's id, code, description and unit cost into the claim fields and
        /// returns to the claim screen; walking the selection backwards means the row at index 0 is
        /// the one kept when several are selected.
        /// </summary>
        void AddItemToClaimsScreen()
        {
            for (int i = GrdItemSearch.SelectedRows.Count - 1; i >= 0; i--)
            {
                this.claims_itemID = Convert.ToInt32(GrdItemSearch.SelectedRows[i].Cells["cSearchItemID"].Value.ToString());
                this.claims_itemCode = GrdItemSearch.SelectedRows[i].Cells["cSearchItemCode"].Value.ToString();
                this.claims_description = GrdItemSearch.SelectedRows[i].Cells["cSearchDescription"].Value.ToString();
                // Spaces are removed before parsing, so "1 250.00" reads as 1250.00.
                this.claims_unitCost = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchUnitPrice"].Value.ToString().Replace(" ", ""));
                // The total uses whatever quantity the claim box holds at this moment.
                this.claims_totalCost = claims_unitCost * Convert.ToDecimal(TxtClaim_Qty.Text.Replace(" ", ""));

                lblClaim_ItemDetails.Text = claims_itemCode + Environment.NewLine + claims_description;
                PrepareScreenLayout(ScreenLayout.Claims);
                TxtClaim_Qty.Focus();
                TxtClaim_Qty.SelectAll();
            }
        }
        void AddSelectedSupplierDetailsToClaimsScreen()
        {

            // Takes the supplier id and name from the current row of the supplier grid.
            this.claims_supplierID = Convert.ToInt32(GrdSuppliers[cSupplierID.Index, GrdSuppliers.CurrentRow.Index].Value);
            lblClaim_SupplierName.Text = GrdSuppliers[cSupplierName.Index, GrdSuppliers.CurrentRow.Index].Value.ToString();

            PrepareScreenLayout(ScreenLayout.Claims);
        }
        /// <summary>
        /// Resets the item, quantity (to 1), reference and note; the supplier, its label and
        /// claims_unitCost are kept.
        /// </summary>
        void ClearClaimDetails()
        {
            claims_itemID = 0;
            claims_itemCode = string.Empty;
            claims_description = string.Empty;
            claims_totalCost = 0;
            lblClaim_ItemDetails.Text = string.Empty;
            TxtClaim_Qty.Text = "1";
            TxtClaim_RefNo.Text = string.Empty;
            TxtClaim_Note.Text = string.Empty;
        }
        /// <summary>
        /// Saves the claim via DoTrans_Claim, whose result uses the same "|" success marker as
        /// AddBookmark.
        /// </summary>
        void HandleNewClaimOKButton(bool isFinalized)
        {
            string result = DoTrans_Claim(isFinalized);
            if (result[0].ToString() == "|")
            {
                int transID = Convert.ToInt32(result.Substring(1));
                ShowNotification("Transaction Successful", "The claim was finalized for " + lblClaim_SupplierName.Text, NotificationColor.Green);

                Application.DoEvents();

                // A finalized claim clears the form and shows the claims search list with the
                // search rerun; otherwise the form is cleared and GotoClaim is called.
                if (isFinalized)
                {
                    ClearClaimDetails();
                    PrepareScreenLayout(ScreenLayout.TransSearch_Claims);
                    BuildTransSearchQueryFromTextSearch();
                    TxtTransSearch.Focus();
                }
                else
                {
                    ClearClaimDetails();
                    GotoClaim();
                }
            }
            else
            {
                // On failure the returned text is shown as the message.
                ShowMessage("Transaction Failed", result, "OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }
        #endregion

    }
}
