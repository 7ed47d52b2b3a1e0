/*
 * Saves the purchase on screen as a bookmark in MySQL, lists and removes bookmarks, and builds the
 * main menu whose buttons switch between purchase screens. AddBookmark reads header fields, the
 * flyout and each grid row, then queues every INSERT, UPDATE and DELETE into one SQL batch on the
 * shared command cmmMySql and runs it inside one transaction on cnnMySql. Because all statements
 * share that one command, parameter names carry a row suffix and the parameter list is cleared
 * before and after use. The screen-switching methods record PrevTransType, set CurrTransType and
 * CurrScreenLayout, and then call SetButtonBarState. CreateTransMenu tags each button with an
 * action key, and btnModel_Click maps that key to one of these methods.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {

        #region *** VARIOUS METHODS ***

        /// <summary>
        /// On success returns a pipe followed by the bookmark ID, e.g. "|42", and records it as the
        /// last transaction; on failure everything is rolled back and the error message text is
        /// returned instead.
        /// </summary>
        public string AddBookmark()
        {

            this.Cursor = Cursors.WaitCursor;

            int transid = 0;
            StringBuilder sbQueryMaster = new StringBuilder();
            StringBuilder sbUpdateMaster = new StringBuilder();
            StringBuilder sbQueryItem = new StringBuilder();
            // Stays empty for any type other than cash, account or purchase order, so the
            // TransType column is then written as an empty string.
            string TransTypeShort = string.Empty;

            if (CurrTransType == transType.cash) TransTypeShort = "Cash Purchase";
            else if (CurrTransType == transType.acc) TransTypeShort = "Account Purchase";
            else if (CurrTransType == transType.po) TransTypeShort = "Purchase Order";

            // get new transaction id if its a new transaction  
            if (Rightflyout.selTransID == 0)
            {
                // The next ID is counted per company: with IDs up to 7 it gives 8, and with no
                // rows MAX is NULL so IFNULL yields 1. This query runs before the transaction
                // below is started.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM bookmarks WHERE CompanyID = {0}", companyID);
                transid = Convert.ToInt32(cmmMySql.ExecuteScalar());
                // Only queued here; the empty header row is inserted when the batch runs, just
                // ahead of the UPDATE that fills it.
                sbQueryMaster.AppendFormat("INSERT INTO bookmarks SET CompanyID = {0}, TransID = {1};\r\n", companyID, transid);
            }
            else
            {
                // An existing bookmark keeps its ID and gets no INSERT, so the UPDATE below
                // overwrites its header row.
                transid = Rightflyout.selTransID;
            }

            // Every statement queued from here on commits or rolls back together.
            MySqlTransaction MyTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = MyTrans;
            // Clears parameters left from earlier use of the shared command so names added below
            // cannot collide with them.
            cmmMySql.Parameters.Clear();

            try
            {
                // Numeric IDs and formatted dates are written straight into the SQL, while free
                // text typed by the user goes through parameters.
                sbUpdateMaster.AppendFormat("CompanyID = '{0}', ", companyID);
                sbUpdateMaster.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbUpdateMaster.Append("ComputerName = @ComputerName, ");
                cmmMySql.Parameters.AddWithValue("@ComputerName", computerName);
                sbUpdateMaster.Append("SalesRep_User = @SalesRep_User, ");
                // This parameter is added once but is also referenced by every item INSERT, which
                // works because the whole batch uses one command.
                cmmMySql.Parameters.AddWithValue("@SalesRep_User", isMultiUser ? currentUserName : string.Empty);
                sbUpdateMaster.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                sbUpdateMaster.Append("Client_SupplierName = @Client_SupplierName, ");
                cmmMySql.Parameters.AddWithValue("@Client_SupplierName", supplierName_Purchase);
                sbUpdateMaster.Append("SlipNote = @SlipNote, ");
                cmmMySql.Parameters.AddWithValue("@SlipNote", lblTransSlipNote.Text);
                // Purchase orders store no invoice number or invoice date; only cash and account
                // purchases do.
                if (CurrTransType == transType.acc || CurrTransType == transType.cash)
                {
                    sbUpdateMaster.Append("Invoice_RefNo = @Invoice_RefNo, ");
                    cmmMySql.Parameters.AddWithValue("@Invoice_RefNo", txtInvoiceNo.Text);
                    sbUpdateMaster.AppendFormat("InvoiceDate = '{0}', ", dtpInvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (CurrTransType == transType.acc)
                {
                    sbUpdateMaster.Append("StatementNote = @StatementNoteGrv, ");
                    cmmMySql.Parameters.AddWithValue("@StatementNoteGrv", "GRV - " + Rightflyout.txtFlyOutStatementNote.Text);
                }
                sbUpdateMaster.Append("Custom1 = @Custom1, ");
                cmmMySql.Parameters.AddWithValue("@Custom1", Rightflyout.txtCustom1.Text);
                sbUpdateMaster.Append("Custom2 = @Custom2, ");
                cmmMySql.Parameters.AddWithValue("@Custom2", Rightflyout.txtCustom2.Text);
                sbUpdateMaster.Append("Custom3 = @Custom3, ");
                cmmMySql.Parameters.AddWithValue("@Custom3", Rightflyout.txtCustom3.Text);
                sbUpdateMaster.Append("Custom4 = @Custom4, ");
                cmmMySql.Parameters.AddWithValue("@Custom4", Rightflyout.txtCustom4.Text);
                sbUpdateMaster.Append("Custom5 = @Custom5, ");
                cmmMySql.Parameters.AddWithValue("@Custom5", Rightflyout.txtCustom5.Text);
                sbUpdateMaster.Append("Custom6 = @Custom6, ");
                cmmMySql.Parameters.AddWithValue("@Custom6", Rightflyout.txtCustom6.Text);
                sbUpdateMaster.AppendFormat("TransType = '{0}', ", TransTypeShort);
                sbUpdateMaster.Append("TransGroup = 1, ");
                sbUpdateMaster.Append("TotalExcl = @SubTotal, ");
                // Spaces are stripped from the displayed totals before they are stored, e.g. "1
                // 234.50" becomes "1234.50".
                cmmMySql.Parameters.AddWithValue("@SubTotal", lblSubTotal.Text.Replace(" ", ""));
                sbUpdateMaster.Append("TotalVAT = @TotVat, ");
                cmmMySql.Parameters.AddWithValue("@TotVat", lblTotVat.Text.Replace(" ", ""));
                sbUpdateMaster.Append("TotalIncl = @Total, ");
                cmmMySql.Parameters.AddWithValue("@Total", lblTotal.Text.Replace(" ", ""));
                if (CurrTransType == transType.acc)
                {
                    sbUpdateMaster.Append("StatementNote = @StatementNote, ");
                    cmmMySql.Parameters.AddWithValue("@StatementNote", TransTypeShort + " - " + Rightflyout.txtFlyOutStatementNote.Text);
                }
                // This assignment has no trailing comma, so it must remain the last one in the SET
                // list or the UPDATE becomes invalid SQL.
                sbUpdateMaster.Append("DeliveryAddress = @DeliveryAddress");
                cmmMySql.Parameters.AddWithValue("@DeliveryAddress", Rightflyout.txtDeliveryAddress.Text);
                // The UPDATE follows the queued INSERT in the batch, so for a new bookmark it
                // fills the row created a moment earlier.
                sbQueryMaster.AppendFormat("UPDATE bookmarks SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", sbUpdateMaster.ToString(), transid, companyID);

                // delete all items and re-insert  
                if (Rightflyout.selTransID > 0)
                    sbQueryMaster.AppendFormat("DELETE FROM bookmarks_items WHERE RelatedID = '{0}' AND CompanyID = {1};\r\n", Rightflyout.selTransID, companyID);

                // append the in-transaction items (needed for committing to dbase)  
                foreach (DataGridViewRow dr in grdTrans.Rows)
                {
                    // The row index is appended to parameter names so each row's values stay
                    // distinct in the one command, e.g. row 3 binds @Qty3 and @Description3.
                    string rowKey = dr.Index.ToString();

                    // if item code filled in  
                    if (grdTrans[cItemCode.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // A row with an item code is stored as a full item line holding product,
                        // quantity, prices, tax and an optional discount.
                        sbQueryItem.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", transid.ToString());
                        sbQueryItem.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbQueryItem.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                        sbQueryItem.AppendFormat("ProductID = @ProductID{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@ProductID" + rowKey, grdTrans[cItemID.Index, dr.Index].EditedFormattedValue.ToString());
                        sbQueryItem.Append("SalesRep_User = @SalesRep_User, ");
                        sbQueryItem.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (CurrTransType == transType.acc || CurrTransType == transType.cash)
                            sbQueryItem.AppendFormat("InvoiceDate = '{0}', ", dtpInvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbQueryItem.AppendFormat("IsProduct = @IsProduct{0}, ", rowKey);
                        string isProduct = grdTrans[cIsProduct.Index, dr.Index].EditedFormattedValue.ToString();
                        bool isProductFlag;
                        // Binds a real boolean when the cell text parses as "True" or "False"; any
                        // other text is bound unchanged as a string.
                        cmmMySql.Parameters.AddWithValue("@IsProduct" + rowKey, bool.TryParse(isProduct, out isProductFlag) ? (object)isProductFlag : isProduct);
                        sbQueryItem.AppendFormat("ProductCode = @ProductCode{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@ProductCode" + rowKey, grdTrans[cItemCode.Index, dr.Index].EditedFormattedValue.ToString());
                        sbQueryItem.AppendFormat("Description = @Description{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@Description" + rowKey, grdTrans[cDescription.Index, dr.Index].EditedFormattedValue.ToString());
                        sbQueryItem.AppendFormat("Qty = @Qty{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@Qty" + rowKey, grdTrans[cQty.Index, dr.Index].EditedFormattedValue.ToString());
                        sbQueryItem.AppendFormat("QtyAvailable = @QtyAvailable{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@QtyAvailable" + rowKey, grdTrans[cQtyAvailable.Index, dr.Index].EditedFormattedValue.ToString());
                        sbQueryItem.AppendFormat("OrigUnitPrice = @OrigUnitPrice{0}, ", rowKey);
                        cmmMySql.Parameters.AddWithValue("@OrigUnitPrice" + rowKey, grdTrans[cOrigUnitPrice.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                        // With tax-inclusive supplier pricing the grid total already includes tax,
                        // so the exclusive amount is derived: total 115 with tax 15 stores
                        // TotalExcl 100 and TotalIncl 115.
                        if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                        {
                            // Convert.ToDecimal throws on empty or non-numeric cell text; the
                            // exception lands in the catch below, which rolls back the whole save.
                            sbQueryItem.AppendFormat("TotalExcl = {0}, ", (Convert.ToDecimal(grdTrans[cTotal.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""))
                                        - Convert.ToDecimal(grdTrans[cTotTax.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                            sbQueryItem.AppendFormat("TotalIncl = @TotalIncl{0}, ", rowKey);
                            cmmMySql.Parameters.AddWithValue("@TotalIncl" + rowKey, grdTrans[cTotal.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                        }
                        else
                        {
                            // Otherwise the grid total is exclusive and the inclusive amount is
                            // derived: total 100 with tax 15 stores TotalExcl 100 and TotalIncl
                            // 115.
                            sbQueryItem.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(grdTrans[cTotal.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")).ToString());
                            sbQueryItem.AppendFormat("TotalIncl = {0}, ", (Convert.ToDecimal(grdTrans[cTotal.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""))
                                        + Convert.ToDecimal(grdTrans[cTotTax.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                        }
                        // When the discount cell is empty the Discount column is left out of the
                        // INSERT, so the row takes the table's default for it.
                        if (grdTrans[cDiscount.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            sbQueryItem.AppendFormat("Discount = @Discount{0}, ", rowKey);
                            cmmMySql.Parameters.AddWithValue("@Discount" + rowKey, grdTrans[cDiscount.Index, dr.Index].EditedFormattedValue.ToString());
                        }
                        sbQueryItem.AppendFormat("TotalVAT = @TotalVAT{0};", rowKey);
                        cmmMySql.Parameters.AddWithValue("@TotalVAT" + rowKey, grdTrans[cTotTax.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    } // NON-ITEM  
                    else if (string.IsNullOrEmpty(grdTrans[cIsProduct.Index, dr.Index].EditedFormattedValue.ToString()) &
                        grdTrans[cDescription.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // A row with no item code and no IsProduct value but with a description is
                        // saved as a text-only line. Rows that have neither a code nor a
                        // description, such as the grid's blank new row, are skipped.
                        sbQueryItem.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", transid.ToString());
                        sbQueryItem.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbQueryItem.AppendFormat("Client_SupplierID = '{0}', ", supplierID_Purchase);
                        sbQueryItem.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbQueryItem.AppendFormat("Description = @Description{0};\r\n", rowKey);
                        cmmMySql.Parameters.AddWithValue("@Description" + rowKey, grdTrans[cDescription.Index, dr.Index].EditedFormattedValue.ToString());
                    }

                } // each row in grid  

                // add to the stat query for one commit 
                sbQueryMaster.Append(sbQueryItem.ToString());
                // Header, item deletion and all item inserts go to the server as one
                // multi-statement command, run within the open transaction.
                cmmMySql.CommandText = sbQueryMaster.ToString();
                cmmMySql.ExecuteNonQuery();
                MyTrans.Commit();

                // Records what was just saved, i.e. its ID, supplier and type, for use elsewhere
                // on the form.
                LastTransID = transid;
                lastTransSupplierID = supplierID_Purchase;
                LastTransType = CurrTransType;

                return "|" + transid.ToString();

            }
            catch (Exception ex)
            {
                // An open reader on the shared connection would block the commands that follow, so
                // it is closed first.
                if (drMySql.IsClosed == false) { drMySql.Close(); }
                // The rollback also undoes a queued INSERT, so for a new bookmark the error-note
                // UPDATE below finds no row; it only changes a bookmark that existed before this
                // call.
                MyTrans.Rollback();
                try
                {
                    cmmMySql.Parameters.Clear();
                    // Single quotes in the message are swapped for backticks before it is stored
                    // in SlipNote.
                    cmmMySql.Parameters.AddWithValue("@ErrorNote", ex.Message.Replace("'", "`"));
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = @ErrorNote WHERE TransID = {0} AND CompanyID = {1}", transid, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return ex.Message;
                }
                catch (MySqlException ex2)
                {
                    // If writing the first error note fails, the database error is stored instead
                    // with one more attempt; any failure of that attempt is ignored and its
                    // message is returned.
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@ErrorNote", ex2.Message.Replace("'", "`"));
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = @ErrorNote WHERE TransID = {0} AND CompanyID = {1}", transid, companyID);
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return ex2.Message;
                }
            }
            finally
            {
                // Runs on both success and failure, restoring the cursor and leaving the shared
                // command with no parameters for its next user.
                this.Cursor = Cursors.Default;
                cmmMySql.Parameters.Clear();
                sbUpdateMaster.Clear();
                sbQueryItem.Clear();
                sbQueryMaster.Clear();
            }
        }

        /// <summary>
        /// Discards the current purchase and switches the search screen to bookmark mode. When a
        /// supplier is selected, the list is filtered to that supplier; it shows up to 200
        /// bookmarks, newest first.
        /// </summary>
        public void LoadBookmarks()
        {
            // The previous type is saved here because CurrTransType is replaced further down.
            PrevTransType = CurrTransType;
            VoidTransaction_Purchase();
            // Resetting the selected ID means a later AddBookmark treats the screen as a new
            // bookmark until another one is picked.
            Rightflyout.selTransID = 0;
            CurrScreenLayout = screenLayout.TransSearch;

            // set absolute search bar at the top  
            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Bookmarks";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;
            string strAdd = string.Empty;
            if (supplierID_Purchase > 0)
            {
                    // Pre-fills the search box with at most the first 10 characters of the
                    // supplier button text, e.g. "Northside Timber" becomes "Northside ".
                    if (btnSupplierSearch.Text.Length < 10)
                        txtTransSearch.Text = btnSupplierSearch.Text;
                    else
                        txtTransSearch.Text = btnSupplierSearch.Text.Substring(0, 10);
                    // Extra condition appended to the WHERE clause below; it stays empty when no
                    // supplier is selected.
                    strAdd = string.Format("AND Client_SupplierID = {0}", supplierID_Purchase);
            }
            else
                txtTransSearch.Text = string.Empty;
            SetButtonBarState();
            btnNext.Image = Purchases.Properties.Resources.Next;
            btnNext.Text = "Next";
            btnNext.Visible = true;
            btnRemove.Visible = true;
            CurrTransType = transType.bookmark;

            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            // load up the last transactions  
            string strSQL = string.Format("SELECT * FROM bookmarks WHERE TransGroup = 1 AND CompanyID = {0} {1} ORDER BY `Date` DESC LIMIT 200;", companyID, strAdd);
            txtTransSearch.Focus();
            // Fills grdTransSearch from the query built above; the grid rows were already cleared
            // before it.
            LoadPreviousTransactions(strSQL);

        }

        /// <summary>
        /// Deletes the selected bookmark's header and all of its item lines after the user
        /// confirms, then removes its row from the grid without reloading the list.
        /// </summary>
        public void RemoveSelectedBookmark()
        {

            if (grdTransSearch.RowCount > 0)
            {
                // The ID is taken from the document-number cell of the first selected row.
                string bookmarkID = grdTransSearch.SelectedRows[0].Cells["cTransSearchDocNo"].Value.ToString();
                if (ShowMessage("Confirm Removal of Bookmark", "This will remove the selected bookmark from the database.", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    // remove cursor bookmark records 
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@BookmarkID", bookmarkID);
                    // One parameter serves both DELETE statements, which run together in a single
                    // command.
                    cmmMySql.CommandText = string.Format("DELETE FROM bookmarks WHERE TransID = @BookmarkID AND CompanyID = {0};" +
                                                         "DELETE FROM bookmarks_items WHERE RelatedID = @BookmarkID AND CompanyID = {0};", companyID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                    grdTransSearch.Rows.RemoveAt(grdTransSearch.SelectedRows[0].Index);
                    // Reselects the first cell so a row stays current after the removal, ready for
                    // the next one.
                    if (grdTransSearch.RowCount > 0)
                        grdTransSearch.CurrentCell = grdTransSearch[0, 0];
                }
            }

        }

        #endregion

        #region *** MAIN MENU ***

        /// <summary>
        /// Rebuilds the menu from scratch on each call. Group labels always appear, while each
        /// button appears only when its matching option flag is set.
        /// </summary>
        private void CreateTransMenu()
        {
            flpMain.Controls.Clear();
            AddLabelToWrapPanel("Cash");
            AddButtonToWrapPanel("Cash Purchase", "goto_cash_purchase", toolTip: " Ctrl + C ");
            if (doPurchasesReturns) AddButtonToWrapPanel("Cash Return", "goto_return", toolTip: " Ctrl + R ");
            AddLabelToWrapPanel("Account");
            if (doAccountPurchases) AddButtonToWrapPanel("Account Purchase", "goto_acc_purchase", toolTip: " Ctrl + A ");
            if (doDebitNotes) AddButtonToWrapPanel("Debit Note", "goto_debit_note", toolTip: " Ctrl + N ");
            if (doPurchasesPayments) AddButtonToWrapPanel("Payment", "goto_payment", toolTip: " Ctrl + P ");
            // The Journal button ends its line; when journals are off, an empty label carries the
            // flow break so the "Tools" group still starts on a new line.
            if (doPurchasesJournals) AddButtonToWrapPanel("Journal", "goto_journal", true, " Ctrl + J ");
            if (!doPurchasesJournals) AddLabelToWrapPanel(string.Empty, true);
            AddLabelToWrapPanel("Tools");
            if (doPreviousTransactions) AddButtonToWrapPanel("Previous Transactions", "prev_trans", toolTip: " Ctrl + T ");
            if (manageSuppliers) AddButtonToWrapPanel(btnSupplierSearch_Label, "suppliers", toolTip: " Ctrl + S ");
            if (managePurchasesItems) AddButtonToWrapPanel("Items", "items", toolTip: " Ctrl + I ");
            AddLabelToWrapPanel("Other");
            if (doPurchaseOrders) AddButtonToWrapPanel("Purchase Order", "goto_purchase_order", toolTip: " Ctrl + O ");
        }

        /// <summary>
        /// Creates a large orange group heading; with breakFlow set, the next control starts on a
        /// new line.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlow = false)
        {
            Label label = new Label();
            label.Text = labelText;
            label.TextAlign = ContentAlignment.BottomLeft;
            label.BackColor = schemeBackColor;
            label.Font = new Font("Segoe UI Light", 24);
            label.ForeColor = Color.FromArgb(235, 135, 65);
            label.AutoSize = true;
            label.Margin = new Padding(35, 10, 0, 0);
            label.Padding = new Padding(25, 0, 0, 0);
            if (breakFlow) flpMain.SetFlowBreak(label, true);
            flpMain.Controls.Add(label);
        }

        /// <summary>
        /// Builds a fixed-size flat menu button whose Tag holds the action key read by
        /// btnModel_Click; a tooltip is attached only when its text is non-empty.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "")
        {
            Button button = new Button();
            button.AutoEllipsis = true;
            button.FlatStyle = FlatStyle.Flat;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.Text = buttonText;
            button.Font = new Font("Segoe UI Light", 16);
            button.ForeColor = System.Drawing.Color.White;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseOverBackColor = schemeMouseOver;
            button.Width = 355;
            button.Height = 50;
            button.Margin = new Padding(4, 4, 4, 4);
            button.Padding = new Padding(75, 0, 0, 0);
            button.Tag = buttonTag;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            if (toolTip.Length > 0) tt1.SetToolTip(button, toolTip);

            button.Click += new EventHandler(btnModel_Click);
            if (breakFlow) flpMain.SetFlowBreak(button, true);
            flpMain.Controls.Add(button);
        }

        /// <summary>
        /// Dispatches on the clicked button's Tag, compared in lower case; a tag that matches no
        /// case does nothing.
        /// </summary>
        private void btnModel_Click(object sender, EventArgs e)
        {
            string buttonText = ((Button)sender).Tag.ToString();

            switch (buttonText.ToLower())
            {
                case "goto_cash_purchase": GotoCashPurchase(); break;
                case "goto_return": GotoCashPurchaseReturn(); break;
                case "goto_acc_purchase": GotoAccountPurchase(); break;
                case "goto_debit_note": GotoDebitNote(); break;
                case "goto_payment": GotoPayment(); break;
                case "goto_journal": GotoJournal(); break;
                case "goto_purchase_order": GotoPurchaseOrder(); break;
                case "prev_trans":
                    // Previous Transactions also gets the scheme colour for selected search rows
                    // and puts focus in the search box.
                    PrevTrans();
                    grdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    grdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    txtTransSearch.Focus();
                    break;
                case "suppliers": GotoSuppliers(); break;
                case "items": GotoItems(); break;
            }
        }

        /// <summary>
        /// Sets up cash purchase mode with the invoice date visible and the amount owing hidden.
        /// </summary>
        public void GotoCashPurchase()
        {
            lblTotalOwing.Visible = false;
            lblInvoiceDate.Visible = true;
            dtpInvoiceDate.Visible = true;
            PrevTransType = CurrTransType;
            CurrTransType = transType.cash;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.Main;
            SetButtonBarState();

            grdTrans.Focus();
            // Focus goes to the first missing input: the supplier search if no supplier is chosen,
            // then the invoice number if it is blank, otherwise the item grid.
            if (supplierID_Purchase == 0) SearchForSuppliers(); else if (txtInvoiceNo.Text.Length == 0) txtInvoiceNo.Focus(); else grdTrans.Focus();
        }

        /// <summary>
        /// Opens a search over past cash purchases, newest 200 first, from which a purchase can be
        /// picked for a return.
        /// </summary>
        public void GotoCashPurchaseReturn()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.cash_return;
            CurrTransState = transState.add;
            PrepareSearchScreen();
            CurrScreenLayout = screenLayout.TransSearch_Refund;
            SetButtonBarState();

            // set absolute search bar at the top 
            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search previous Cash Purchases";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;

            grdTransSearch.Rows.Clear();
            grdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            txtTransSearch.Focus();
            // Lets the form repaint the cleared search screen before the query runs.
            Application.DoEvents();
            LoadPreviousTransactions("SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, InvoiceNo FROM cash_purchases WHERE CompanyID = " +
              companyID + " ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Shows the selected supplier's total owing, formatted to 2 decimals, then sets up account
        /// purchase mode with the same focus order as a cash purchase.
        /// </summary>
        public void GotoAccountPurchase()
        {
            lblTotalOwing.Text = " Total owing: " + FormatToDecimal(GetTotOwingForSelSupplier(supplierID_Purchase).ToString(), 2, true);
            lblTotalOwing.Visible = true;
            lblInvoiceDate.Visible = true;
            dtpInvoiceDate.Visible = true;
            PrevTransType = CurrTransType;
            CurrTransType = transType.acc;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.Main;
            SetButtonBarState();

            grdTrans.Focus();
            if (supplierID_Purchase == 0) SearchForSuppliers(); else if (txtInvoiceNo.Text.Length == 0) txtInvoiceNo.Focus(); else grdTrans.Focus();
        }

        /// <summary>
        /// Opens a search over past credit purchases, newest 200 first, for choosing the purchase a
        /// debit note relates to.
        /// </summary>
        public void GotoDebitNote()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.dn;
            CurrTransState = transState.add;
            PrepareSearchScreen();
            CurrScreenLayout = screenLayout.TransReturnSearch;
            SetButtonBarState();

            // set absolute search bar at the top  
            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search previous Purchases";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;

            lblMenuTitle.Text = "Debit Note";
            btnNext.Visible = true;
            grdTransSearch.Rows.Clear();
            grdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            txtTransSearch.Focus();
            Application.DoEvents();
            // Every returned row gets the constant DocType value 'Credit' alongside the stored
            // columns.
            LoadPreviousTransactions("SELECT `Date`, 'Credit' AS DocType, TransID, SupplierName, TotalExcl, TotalIncl, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, InvoiceNo FROM credit_purchases WHERE CompanyID = " +
              companyID + " ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Payments start with choosing a supplier, so this goes straight to the supplier search
        /// with Next shown.
        /// </summary>
        public void GotoPayment()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.pmnt;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.SupplierSearch;
            SetButtonBarState();
            btnNext.Visible = true;
            Application.DoEvents();
            SearchForSuppliers();
        }

        /// <summary>
        /// Journals also start with the supplier search, exactly as payments do.
        /// </summary>
        public void GotoJournal()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.jnl;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.SupplierSearch;
            SetButtonBarState();
            btnNext.Visible = true;
            Application.DoEvents();
            SearchForSuppliers();
        }

        /// <summary>
        /// Purchase orders hide both the invoice date and the amount owing, but use the same focus
        /// order as the other purchase screens.
        /// </summary>
        public void GotoPurchaseOrder()
        {
            lblTotalOwing.Visible = false;
            lblInvoiceDate.Visible = false;
            dtpInvoiceDate.Visible = false;
            PrevTransType = CurrTransType;
            CurrTransType = transType.po;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.Main;
            SetButtonBarState();

            grdTrans.Focus();
            if (supplierID_Purchase == 0) SearchForSuppliers(); else if (txtInvoiceNo.Text.Length == 0) txtInvoiceNo.Focus(); else grdTrans.Focus();
        }

        /// <summary>
        /// Opens the supplier list outside any transaction, so CurrTransType is NA and Next is
        /// hidden.
        /// </summary>
        public void GotoSuppliers()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.NA;
            CurrScreenLayout = screenLayout.SupplierSearch;
            SetButtonBarState();
            SearchForSuppliers();
            lblMenuTitle.Text = btnSupplierSearch_Label;
            lblDivider1.Visible = false;
            Application.DoEvents();
            btnNext.Visible = false;
        }

        /// <summary>
        /// Opens the item list outside any transaction, with CurrTransType set to NA and Next
        /// hidden.
        /// </summary>
        public void GotoItems()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.NA;
            CurrScreenLayout = screenLayout.ItemSearch;
            SetButtonBarState();
            SearchForItems();
            lblMenuTitle.Text = "Items";
            lblDivider1.Visible = false;
            Application.DoEvents();
            btnNext.Visible = false;
        }

        #endregion

    }
}
