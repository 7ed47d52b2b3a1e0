/*
 * Saves the current transaction grid as a bookmark and lists or deletes saved bookmarks. It also
 * builds the left-hand navigation menu, switches the form between transaction modes, and handles
 * entry of payouts. AddBookmark reads the grid, the labels and the Rightflyout fields and builds
 * one multi-statement SQL batch on the shared cmmMySql command, with named parameters, inside a
 * transaction. It returns "|" plus the ID on success or an error message on failure. Menu buttons
 * carry a tag string that btnModel_Click maps to a Goto method. Each Goto method records
 * PrevTransType, sets CurrTransType, CurrTransState and CurrScreenLayout, then calls
 * SetButtonBarState so the button bar matches the new mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Bookmarks
        /// <summary>
        /// Writes one bookmarks header row plus one bookmarks_items row per usable grid line. It
        /// returns "|" followed by the TransID on success, or an exception message on failure, so
        /// callers test the first character, as HandleNewPayoutOKButton does with its own result.
        /// It edits the bookmark in Rightflyout.selTransID when that is non-zero, otherwise it
        /// creates a new one.
        /// </summary>
        public string AddBookmark()
        {

            // The wait cursor is put back in the finally block, so it is restored on success, on
            // failure and on the early return from the catch.
            this.Cursor = Cursors.WaitCursor;

            int newTransID = 0;

            StringBuilder SQL_InsertBookmark = new StringBuilder();

            StringBuilder SQL_Values_Bookmark = new StringBuilder();

            StringBuilder SQL_BookmarkItems = new StringBuilder();

            string transDesc = string.Empty;

            // Maps the current mode to the text stored in the TransType column. Modes not listed
            // here, such as refund or credit note, leave transDesc as an empty string.
            if (CurrTransType == transType.cash_inv)
                transDesc = "Cash Invoice";
            else if (CurrTransType == transType.acc_inv)
                transDesc = "Account Invoice";
            else if (CurrTransType == transType.ibt)
                transDesc = "IBT";
            else if (CurrTransType == transType.prof)
                transDesc = ProformaDefaultName;
            else if (CurrTransType == transType.qtn)
                transDesc = QuotationDefaultName;

            // Generate a new transID for this transaction
            if (Rightflyout.selTransID == 0)
            {
                // A selTransID of 0 means a new bookmark. Its ID is the company's highest TransID
                // plus one, or 1 when the company has none because MAX returns NULL. For example,
                // a highest ID of 41 gives 42. This lookup runs before the transaction below is
                // started.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM bookmarks WHERE CompanyID = {0}", companyID);

                newTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                // The INSERT is only queued, not run, and it sets just the key columns. The UPDATE
                // added later fills in every other column, so new and edited bookmarks go through
                // the same UPDATE statement.
                SQL_InsertBookmark.AppendFormat("INSERT INTO bookmarks SET CompanyID = {0}, TransID = {1};\r\n", companyID, newTransID);
            }
            else
            {
                // Editing reuses the selected ID. No INSERT is queued, so the existing header row
                // is updated in place.
                newTransID = Rightflyout.selTransID;
            }

            //-----------------------------------------
            //  BEGIN TRANSACTION
            //-----------------------------------------
            MySqlTransaction mysqlTran = cnnMySql.BeginTransaction();

            // Binding the command to the connection and the transaction makes the whole batch
            // built below commit or roll back as one unit.
            cmmMySql.Connection = cnnMySql;

            cmmMySql.Transaction = mysqlTran;

            // Removes parameters left over from earlier use of the shared command. Every parameter
            // added from here on belongs to the single batch that is run later.
            cmmMySql.Parameters.Clear();

            try
            {
                // Builds the SET list as comma-separated "column = value" pairs. The last pair,
                // DeliveryAddress, has no trailing comma, which keeps the UPDATE clause
                // well-formed, so any new column must be added before it. Free-text values go in
                // as parameters, while IDs, dates and totals are written straight into the SQL
                // text.
                SQL_Values_Bookmark.AppendFormat("CompanyID = '{0}', ", companyID);
                // Uses the local clock, formatted in the MySQL DATETIME form, for example
                // "2000-01-31 14:05:09".
                SQL_Values_Bookmark.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                SQL_Values_Bookmark.Append("ComputerName = @ComputerName, ");
                cmmMySql.Parameters.AddWithValue("@ComputerName", computerName);
                SQL_Values_Bookmark.Append("SalesRep_User = @SalesRep_User, ");
                // This parameter is declared only once, but the item INSERTs further down refer to
                // it as well. That works because they all run in the same command. It holds an
                // empty string unless the app is in multi-user mode.
                cmmMySql.Parameters.AddWithValue("@SalesRep_User", isMultiUser ? currentUserName : string.Empty);
                SQL_Values_Bookmark.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                SQL_Values_Bookmark.Append("Client_SupplierName = @Client_SupplierName, ");
                cmmMySql.Parameters.AddWithValue("@Client_SupplierName", clientName_Invoice);
                SQL_Values_Bookmark.Append("SlipNote = @SlipNote, ");
                cmmMySql.Parameters.AddWithValue("@SlipNote", lblTransSlipNote.Text);
                SQL_Values_Bookmark.Append("Custom1 = @Custom1, ");
                cmmMySql.Parameters.AddWithValue("@Custom1", Rightflyout.txtCustom1.Text);
                SQL_Values_Bookmark.Append("Custom2 = @Custom2, ");
                cmmMySql.Parameters.AddWithValue("@Custom2", Rightflyout.txtCustom2.Text);
                SQL_Values_Bookmark.Append("Custom3 = @Custom3, ");
                cmmMySql.Parameters.AddWithValue("@Custom3", Rightflyout.txtCustom3.Text);
                SQL_Values_Bookmark.Append("Custom4 = @Custom4, ");
                cmmMySql.Parameters.AddWithValue("@Custom4", Rightflyout.txtCustom4.Text);
                SQL_Values_Bookmark.Append("Custom5 = @Custom5, ");
                cmmMySql.Parameters.AddWithValue("@Custom5", Rightflyout.txtCustom5.Text);
                SQL_Values_Bookmark.Append("Custom6 = @Custom6, ");
                cmmMySql.Parameters.AddWithValue("@Custom6", Rightflyout.txtCustom6.Text);
                SQL_Values_Bookmark.Append("TransType = @TransType, ");
                cmmMySql.Parameters.AddWithValue("@TransType", transDesc);
                // Always 0 here, and LoadBookmarks lists only rows with TransGroup = 0.
                SQL_Values_Bookmark.Append("TransGroup = 0, ");

                // Only if its an IBT, cost price is recorded, else revert to the way it was.
                if (CurrTransType == transType.ibt)
                {
                    // IBT bookmarks store only a cost total, while other types store the excl, VAT
                    // and incl totals. Spaces are stripped from the label text first, so "1
                    // 250.00" is stored as "1250.00".
                    SQL_Values_Bookmark.AppendFormat("TotalCost = '{0}', ", lblTotal.Text.Replace(" ", ""));
                }
                else
                {
                    SQL_Values_Bookmark.AppendFormat("TotalExcl = '{0}', ", lblSubTotal.Text.Replace(" ", ""));
                    SQL_Values_Bookmark.AppendFormat("TotalVAT = '{0}', ", lblTotVat.Text.Replace(" ", ""));
                    SQL_Values_Bookmark.AppendFormat("TotalIncl = '{0}', ", lblTotal.Text.Replace(" ", ""));
                }

                // Only account invoices carry a statement note, stored with the prefix "INV - "
                // ahead of the flyout text.
                if (CurrTransType == transType.acc_inv)
                {
                    SQL_Values_Bookmark.Append("StatementNote = @StatementNote, ");
                    cmmMySql.Parameters.AddWithValue("@StatementNote", "INV - " + Rightflyout.txtFlyOutStatementNote.Text);
                }

                SQL_Values_Bookmark.Append("DeliveryAddress = @DeliveryAddress");
                cmmMySql.Parameters.AddWithValue("@DeliveryAddress", Rightflyout.txtDeliveryAddress.Text);

                // The UPDATE matches on both TransID and CompanyID, because TransIDs are numbered
                // separately for each company.
                SQL_InsertBookmark.AppendFormat("UPDATE bookmarks SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", SQL_Values_Bookmark.ToString(), newTransID, companyID);

                // When editing, all old item rows are deleted before the grid's rows are inserted
                // again, so the stored lines always mirror the grid. A new bookmark has no old
                // rows, so nothing is queued.
                if (Rightflyout.selTransID > 0)
                    SQL_InsertBookmark.AppendFormat("DELETE FROM bookmarks_items WHERE RelatedID = '{0}' AND CompanyID = {1};\r\n",
                        Rightflyout.selTransID,
                        companyID);

                // Rows with an item code become full product lines. Rows with no code but with a
                // description and an empty IsProduct cell become text-only lines. Any other row,
                // such as the blank new row, is skipped.
                foreach (DataGridViewRow row in grdTrans.Rows)
                {
                    if (grdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {

                        SQL_BookmarkItems.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", newTransID.ToString());
                        SQL_BookmarkItems.AppendFormat("CompanyID = '{0}', ", companyID);
                        SQL_BookmarkItems.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                        // Each parameter name ends with the grid row index, for example
                        // @ProductID0 and @ProductID3. This keeps every row's values separate
                        // inside the one command, and skipped rows just leave gaps in the
                        // numbering.
                        SQL_BookmarkItems.AppendFormat("ProductID = @ProductID{0}, ", row.Index);
                        cmmMySql.Parameters.AddWithValue("@ProductID" + row.Index, grdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString());
                        SQL_BookmarkItems.Append("SalesRep_User = @SalesRep_User, ");
                        SQL_BookmarkItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The IsProduct and IsOnPromotion cell texts are placed straight into the
                        // SQL as unquoted values.
                        SQL_BookmarkItems.AppendFormat("IsProduct = {0}, ", grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString());
                        SQL_BookmarkItems.AppendFormat("ProductCode = @ProductCode{0}, ", row.Index);
                        cmmMySql.Parameters.AddWithValue("@ProductCode" + row.Index, grdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString());
                        SQL_BookmarkItems.AppendFormat("Description = @Description{0}, ", row.Index);
                        cmmMySql.Parameters.AddWithValue("@Description" + row.Index, grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString());
                        SQL_BookmarkItems.AppendFormat("Qty = @Qty{0}, ", row.Index);
                        cmmMySql.Parameters.AddWithValue("@Qty" + row.Index, grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString());
                        SQL_BookmarkItems.AppendFormat("QtyAvailable = @QtyAvailable{0}, ", row.Index);
                        cmmMySql.Parameters.AddWithValue("@QtyAvailable" + row.Index, grdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString());

                        if (CurrTransType == transType.ibt)
                        {
                            // An IBT line stores only a cost total, cost price times quantity, for
                            // example 12.50 × 4 = 50.00, and its INSERT ends here.
                            SQL_BookmarkItems.AppendFormat("TotalCost = {0};\r\n",
                                Convert.ToDecimal(grdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) *
                                Convert.ToDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()));
                        }
                        else
                        {
                            // The Discount column is written only when the cell has text.
                            // Otherwise it is left out of the INSERT entirely.
                            if(grdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                            {
                                SQL_BookmarkItems.AppendFormat("Discount = @Discount{0}, ", row.Index);
                                cmmMySql.Parameters.AddWithValue("@Discount" + row.Index, grdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString());
                            }

                            // The cost total is worked out here the same way as for IBT lines,
                            // cost price times quantity.
                            SQL_BookmarkItems.AppendFormat("TotalCost = {0}, ",
                                Convert.ToDecimal(grdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) *
                                Convert.ToDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()));

                            SQL_BookmarkItems.AppendFormat("OrigUnitPrice = @OrigUnitPrice{0}, ", row.Index);
                            cmmMySql.Parameters.AddWithValue("@OrigUnitPrice" + row.Index, grdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));

                            // With confShowExcl set, the grid's total column holds the excl amount
                            // and incl is total plus tax. Otherwise the grid total is incl and
                            // excl is total minus tax. For a total of 100 and tax of 15, the first
                            // case stores excl 100 and incl 115, the second incl 100 and excl 85.
                            if (confShowExcl)
                            {
                                SQL_BookmarkItems.AppendFormat("TotalSellingExcl = @TotalSellingExcl{0}, ", row.Index);
                                cmmMySql.Parameters.AddWithValue("@TotalSellingExcl" + row.Index, grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                                SQL_BookmarkItems.AppendFormat("TotalSellingIncl = {0}, ", (Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                            }
                            else
                            {
                                SQL_BookmarkItems.AppendFormat("TotalSellingExcl = {0}, ", (Convert.ToDecimal(grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
                                SQL_BookmarkItems.AppendFormat("TotalSellingIncl = @TotalSellingIncl{0}, ", row.Index);
                                cmmMySql.Parameters.AddWithValue("@TotalSellingIncl" + row.Index, grdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            }

                            SQL_BookmarkItems.AppendFormat("IsOnPromotion = {0}, ", grdTrans[cIsOnPromotion.Index, row.Index].EditedFormattedValue.ToString());
                            // The VAT column ends the statement for non-IBT product lines, so any
                            // new column must be appended before it.
                            SQL_BookmarkItems.AppendFormat("TotalVAT = @TotalVAT{0};\r\n", row.Index);
                            cmmMySql.Parameters.AddWithValue("@TotalVAT" + row.Index,
                                grdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                        }
                    }
                    else
                    {
                        // The single & evaluates both conditions. A row qualifies only when
                        // IsProduct is empty and a description exists, and it stores the
                        // description alone.
                        if (string.IsNullOrEmpty(grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()) & grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                        {

                            SQL_BookmarkItems.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", newTransID.ToString());
                            SQL_BookmarkItems.AppendFormat("CompanyID = '{0}', ", companyID);
                            SQL_BookmarkItems.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                            SQL_BookmarkItems.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            SQL_BookmarkItems.AppendFormat("Description = @Description{0};\r\n", row.Index);
                            cmmMySql.Parameters.AddWithValue("@Description" + row.Index, grdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString());
                        }
                    }
                }

                // Item statements come after the header statements, so when editing, the DELETE of
                // old items runs before the new INSERTs.
                SQL_InsertBookmark.Append(SQL_BookmarkItems.ToString());

                cmmMySql.CommandText = SQL_InsertBookmark.ToString();

                // The header INSERT or UPDATE, the item DELETE and all item INSERTs run as one
                // multi-statement command.
                cmmMySql.ExecuteNonQuery();

                mysqlTran.Commit();

                // The last-transaction fields are updated only after a successful commit, so a
                // failed save leaves them unchanged.
                LastTransID = newTransID;
                lastTransClientID = clientID_Invoice;
                LastTransType = CurrTransType;

                return "|" + newTransID.ToString();
            }
            catch (Exception x)
            {
                // An open reader on the connection would block the commands that follow, so it is
                // closed before the rollback and the error write.
                if (!drMySql.IsClosed)
                    drMySql.Close();

                mysqlTran.Rollback();

                // Detaching the rolled-back transaction lets the error-logging UPDATE below run on
                // its own.
                cmmMySql.Transaction = null;

                try
                {
                    cmmMySql.Parameters.Clear();
                    // Swaps single quotes in the message for backticks and writes the message into
                    // SlipNote of the bookmark with this ID. The original exception message is
                    // returned to the caller.
                    cmmMySql.Parameters.AddWithValue("@ErrorMessage", x.Message.Replace("'", "`"));
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = @ErrorMessage WHERE TransID = {0} AND CompanyID = {1}", newTransID, companyID);
                    cmmMySql.ExecuteNonQuery();

                    return x.Message;
                }
                catch (Exception mx)
                {
                    cmmMySql.Parameters.Clear();

                    // If writing the error fails too, the caller gets that second message instead
                    // of the first.
                    return mx.Message;
                }
            }
            finally
            {
                // Always clears the shared command's parameters and the builders, whether the save
                // worked or not.
                this.Cursor = Cursors.Default;
                cmmMySql.Parameters.Clear();
                SQL_Values_Bookmark.Clear();
                SQL_BookmarkItems.Clear();
                SQL_InsertBookmark.Clear();
            }
        }

        /// <summary>
        /// Drops the current invoice, switches the form to the search screen in bookmark mode and
        /// lists up to 200 of the newest bookmarks. When a client is selected, only that client's
        /// bookmarks are listed.
        /// </summary>
        public void LoadBookmarks()
        {
            // PrevTransType is captured before VoidTransaction_Invoice runs.
            PrevTransType = CurrTransType;
            VoidTransaction_Invoice();


            // Resetting the selection means the next AddBookmark creates a new bookmark unless one
            // is chosen from the list.
            Rightflyout.selTransID = 0;

            CurrScreenLayout = screenLayout.TransSearch;


            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Bookmarks";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;

            string customerFilter = string.Empty;

            if (clientID_Invoice > 0)
            {
                // Prefills the search box with at most the first 10 characters of the client
                // button text, so "Smith Hardware Ltd" becomes "Smith Hard".
                if (btnClientSearch.Text.Length >= 10)
                    txtTransSearch.Text = btnClientSearch.Text.Substring(0, 10);
                else
                    txtTransSearch.Text = btnClientSearch.Text;

                // This fragment is spliced into the WHERE clause of the query below, and it stays
                // empty when no client is selected.
                customerFilter = string.Format("AND Client_SupplierID = {0}", clientID_Invoice);
            }
            else
                txtTransSearch.Text = string.Empty;

            SetButtonBarState();

            btnNext.Image = global::Sales.Properties.Resources.Next;
            btnNext.Text = "Next";
            btnNext.Visible = true;
            btnRemove.Visible = true;

            // CurrTransType is set to bookmark after SetButtonBarState and before
            // PrepareSearchScreen.
            CurrTransType = transType.bookmark;

            PrepareSearchScreen();

            grdTransSearch.Rows.Clear();

            string SQL_SearchStr = string.Format("SELECT * FROM bookmarks WHERE TransGroup = 0 AND CompanyID = {0} {1} ORDER BY `Date` DESC LIMIT 200;", companyID, customerFilter);

            txtTransSearch.Focus();

            LoadPreviousTransactions(SQL_SearchStr);
        }

        /// <summary>
        /// Takes the value in the cTransSearchDocNo cell of the first selected row as the bookmark
        /// TransID. After the user confirms, it deletes the header and its items in one command,
        /// then removes the row from the grid.
        /// </summary>
        public void RemoveSelectedBookmark()
        {
            // An empty grid means nothing to remove, so the method returns without asking.
            if (grdTransSearch.RowCount > 0)
            {
                string bookmarkID = grdTransSearch.SelectedRows[0].Cells["cTransSearchDocNo"].Value.ToString();

                if (ShowMessage("Confirm Removal of Bookmark", "This will remove the selected bookmark from the database.", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@BookmarkID", bookmarkID);
                    // The same @BookmarkID parameter serves both DELETE statements, so the header
                    // and its items are removed together.
                    cmmMySql.CommandText = string.Format("DELETE FROM bookmarks WHERE TransID = @BookmarkID AND CompanyID = {0};DELETE FROM bookmarks_items WHERE RelatedID = @BookmarkID AND CompanyID = {0};", companyID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                    grdTransSearch.Rows.RemoveAt(grdTransSearch.SelectedRows[0].Index);

                    // Moves the current cell back to the first row so a row stays selected for the
                    // next removal.
                    if (grdTransSearch.RowCount > 0)
                        grdTransSearch.CurrentCell = grdTransSearch[0, 0];
                }
            }
        }
        #endregion

        #region Menu

        /// <summary>
        /// Rebuilds the menu panel. Page one shows buttons grouped under headings, each shown only
        /// when its permission flag is set, and page two shows only the IBT options in the retail
        /// version. Every button's tag is later handled by btnModel_Click.
        /// </summary>
        private void CreateTransMenu(bool firstPage)
        {
            firstPageLoaded = firstPage;    // To load the first or second layout on the Left Flowpanel, when using Ctrl+W shortcut

            // The panel is cleared first, so switching pages replaces the controls instead of
            // adding to them.
            flpMain.Controls.Clear();

            if (firstPage)
            {
                AddLabelToWrapPanel("Cash", false);

                AddButtonToWrapPanel("Cash Invoice", "goto_cash_invoice", false, " Ctrl + C ");

                if (doSalesRefunds)
                    AddButtonToWrapPanel("Cash Refund", "goto_refund", false, " Ctrl + R ");

                AddLabelToWrapPanel("Account", false);

                if (doAccountInvoices)
                    AddButtonToWrapPanel("Account Invoice", "goto_account_invoice", false, " Ctrl + A ");

                if (doCreditNotes)
                    AddButtonToWrapPanel("Credit Note", "goto_credit_note", false, " Ctrl + N ");

                if (doReceipts)
                    AddButtonToWrapPanel("Receipt", "goto_receipt", false, " Ctrl + P ");

                // The Journal button ends its line of the flow. When journals are off, an empty
                // label with a flow break stands in, so the Tools heading still starts on a new
                // line.
                if (doJournals)
                    AddButtonToWrapPanel("Journal", "goto_journal", true, " Ctrl + U ");

                if (!doJournals)
                    AddLabelToWrapPanel(string.Empty, true);

                AddLabelToWrapPanel("Tools", false);

                if (doPreviousTransactions)
                    AddButtonToWrapPanel("Previous Transactions", "prev_trans", false, " Ctrl + T ");

                if(manageClients)
                    AddButtonToWrapPanel(btnClientSearch_Label, "clients", false, " Ctrl + L ");

                if (manageItems)
                    AddButtonToWrapPanel("Items", "items", false, " Ctrl + I ");

                AddLabelToWrapPanel("Other", false);

                if (doPayouts)
                    AddButtonToWrapPanel("Payout", "goto_payout", false, " Ctrl + O ");

                if (doQuotations)
                    AddButtonToWrapPanel(QuotationDefaultName, "goto_quotation", false, " Ctrl + Q ");

                if (doProformaInvoices)
                    AddButtonToWrapPanel(ProformaDefaultName, "goto_proforma", false, " Ctrl + F ");
            }
            else
            {
                // In a non-retail build the second page is left empty.
                if (isRetailVersion)
                {
                    AddLabelToWrapPanel("Other", false);

                    if (doIBT)
                        AddButtonToWrapPanel("Inter-branch Transfers (IBT)", "goto_ibt", false, "");

                    if (doIBTReturns)
                        AddButtonToWrapPanel("IBT Returns", "goto_ibt_return", false, "");
                }
            }
            
        }

        /// <summary>
        /// Adds a heading label. Called with empty text and breakFlow set, it serves only as a
        /// spacer that forces a line break.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlow = false)
        {
            Label lblLeftMenuLabel = new Label();
            lblLeftMenuLabel.Text = labelText;
            lblLeftMenuLabel.TextAlign = ContentAlignment.BottomLeft;
            lblLeftMenuLabel.BackColor = schemeBackColor;
            lblLeftMenuLabel.Font = new Font("Segoe UI Light", 24f);
            lblLeftMenuLabel.ForeColor = Color.FromArgb(235, 135, 65);
            lblLeftMenuLabel.AutoSize = true;
            lblLeftMenuLabel.Margin = new Padding(35, 10, 0, 0);

            lblLeftMenuLabel.Padding = new Padding(25, 0, 0, 0);

            // SetFlowBreak makes the panel start a new line after this control.
            if (breakFlow)
                flpMain.SetFlowBreak(lblLeftMenuLabel, true);

            flpMain.Controls.Add(lblLeftMenuLabel);
        }

        /// <summary>
        /// Adds a fixed-size 355×50 flat menu button. Its Tag is the command that btnModel_Click
        /// acts on, and the tooltip holds the keyboard shortcut text.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "")
        {
            Button lblLeftMenuItem = new Button();

            lblLeftMenuItem.AutoEllipsis = true;
            lblLeftMenuItem.FlatStyle = FlatStyle.Flat;
            lblLeftMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            lblLeftMenuItem.Text = buttonText;
            lblLeftMenuItem.Font = new Font("Segoe UI Light", 16f);
            lblLeftMenuItem.ForeColor = Color.White;
            lblLeftMenuItem.FlatAppearance.BorderSize = 0;
            lblLeftMenuItem.FlatAppearance.MouseOverBackColor = schemeMouseOver;
            lblLeftMenuItem.Width = 355;
            lblLeftMenuItem.Height = 50;
            lblLeftMenuItem.Margin = new Padding(4, 4, 4, 4);
            lblLeftMenuItem.Padding = new Padding(75, 0, 0, 0);
            lblLeftMenuItem.Tag = buttonTag;
            lblLeftMenuItem.TextImageRelation = TextImageRelation.ImageBeforeText;


            // An empty toolTip, as used by the IBT buttons, sets no tooltip.
            if (toolTip.Length > 0)
                tt1.SetToolTip(lblLeftMenuItem, toolTip);

            // All menu buttons share this one handler, which tells them apart only by their Tag.
            lblLeftMenuItem.Click += btnModel_Click;

            if (breakFlow)
                flpMain.SetFlowBreak(lblLeftMenuItem, true);

            flpMain.Controls.Add(lblLeftMenuItem);
        }

        private void btnModel_Click(object sender, EventArgs e)
        {
            // Tags are compared in lower case, and a tag with no matching case does nothing.
            string senderTag = ((Button)sender).Tag.ToString();

            switch (senderTag.ToLower())
            {
                case "goto_cash_invoice":
                    GotoCashInvoice();
                    break;
                case "goto_refund":
                    GotoRefund();
                    break;
                case "goto_payout":
                    GotoPayout();
                    break;
                case "goto_account_invoice":
                    GotoAccountInvoice();
                    break;
                case "goto_credit_note":
                    GotoCreditNote();
                    break;
                case "goto_receipt":
                    GotoReceipt();
                    break;
                case "goto_journal":
                    GotoJournal();
                    break;
                case "goto_quotation":
                    GotoQuotation();
                    break;
                case "goto_proforma":
                    GotoProforma();
                    break;
                case "goto_ibt":
                    GotoIBT();
                    break;
                case "goto_ibt_return":
                    GotoIBTReturn();
                    break;
                case "prev_trans":
                    PrevTrans();
                    // The search box gets focus after PrevTrans so the user can type a search at
                    // once.
                    txtTransSearch.Focus();
                    break;
                case "clients":
                    GotoClients();
                    break;
                case "items":
                    GotoItems();
                    break;
            }
        }

        /// <summary>
        /// Follows the same pattern as the other Goto methods: remember the previous type, set the
        /// new type in add state, set the layout, then refresh the button bar. Cash invoices hide
        /// the owing label and use the default slip note.
        /// </summary>
        public void GotoCashInvoice()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.cash_inv;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.Main;

            SetButtonBarState();

            lblTotalOwing.Visible = false;
            lblTransSlipNote.Text = confSlipNote;
        }

        /// <summary>
        /// A refund starts from a search of previous cash sales, listing the company's 200 newest.
        /// </summary>
        public void GotoRefund()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.refund;
            CurrTransState = transState.add;

            // PrepareSearchScreen runs before the layout switches to the refund search screen.
            PrepareSearchScreen();

            CurrScreenLayout = screenLayout.TransSearch_Refund;

            SetButtonBarState();

            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;
            btnTransSearchSelection.Text = "Search previous Cash Invoices";

            grdTransSearch.Rows.Clear();

            txtTransSearch.Focus();

            // DoEvents lets the screen repaint before the query below blocks the UI thread.
            Application.DoEvents();

            LoadPreviousTransactions("SELECT `Date`, TransID, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID FROM cash_sales WHERE CompanyID = " + companyID + " ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Switches to the payout screen with the first payment method already chosen and the
        /// cursor in the amount box.
        /// </summary>
        public void GotoPayout()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.payout;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.Trans_Payout;

            SetButtonBarState();

            GetFirstPaymentMethod(btnPayOutPaymentMethod);

            txtPayOutAmount.Focus();
        }

        /// <summary>
        /// Fetches the current client's total owing and checks it against the credit limit. Within
        /// the limit, it opens the invoice screen and moves on to client search only if no client
        /// is selected. Over the limit, it still enters account-invoice mode but skips the invoice
        /// screen and shows client search straight away.
        /// </summary>
        public void GotoAccountInvoice()
        {
            bool result = true;

            decimal totOwing = GetTotOwingForSelClient(clientID_Invoice);

            result = !HasCreditLimitBeenReached(totOwing);

            if(result)
            {
                PrevTransType = CurrTransType;

                CurrTransType = transType.acc_inv;
                CurrTransState = transState.add;

                CurrScreenLayout = screenLayout.Main;

                SetButtonBarState();

                // The amount is added to the label text using the decimal's default string form.
                lblTotalOwing.Text = " Total owing: " + totOwing;
                lblTotalOwing.Visible = true;
                lblTransSlipNote.Text = confSlipNote;

                // With no client chosen, the layout moves on from the invoice screen to client
                // search, and the button bar is refreshed again for it.
                if (clientID_Invoice == 0)
                {
                    CurrScreenLayout = screenLayout.ClientSearch;
                    SetButtonBarState();
                    lblMenuTitle.Text = btnClientSearch_Label;
                    Application.DoEvents();

                    SearchForClients();
                }
            }
            else
            {
                // The over-limit branch sets the same mode and labels as the other branch, but
                // goes only to client search.
                PrevTransType = CurrTransType;

                CurrTransType = transType.acc_inv;
                CurrTransState = transState.add;

                lblTotalOwing.Text = " Total owing: " + totOwing;
                lblTotalOwing.Visible = true;
                lblTransSlipNote.Text = confSlipNote;
                lblMenuTitle.Text = btnClientSearch_Label;

                CurrScreenLayout = screenLayout.ClientSearch;
                SetButtonBarState();
                Application.DoEvents();

                SearchForClients();
            }
        }

        /// <summary>
        /// A credit note starts from a search of the company's 200 newest credit_sales rows, each
        /// labelled with the constant DocType 'Credit'.
        /// </summary>
        public void GotoCreditNote()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.cn;
            CurrTransState = transState.add;

            PrepareSearchScreen();

            CurrScreenLayout = screenLayout.TransReturnSearch;

            SetButtonBarState();

            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search previous Invoices";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;
            lblMenuTitle.Text = "Credit Note";
            btnNext.Visible = true;

            grdTransSearch.Rows.Clear();

            txtTransSearch.Focus();

            Application.DoEvents();

            LoadPreviousTransactions("SELECT `Date`, 'Credit' AS DocType, TransID, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID FROM credit_sales WHERE CompanyID = " + companyID + " ORDER BY `Date` DESC LIMIT 200");

        }

        /// <summary>
        /// A receipt has no item grid. It begins at client search with the Next button shown.
        /// </summary>
        public void GotoReceipt()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.rcpt;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.ClientSearch;

            SetButtonBarState();

            btnNext.Visible = true;

            Application.DoEvents();

            SearchForClients();
        }

        /// <summary>
        /// A journal also begins at client search with the Next button shown, the same as a
        /// receipt.
        /// </summary>
        public void GotoJournal()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.jnl;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.ClientSearch;

            SetButtonBarState();

            btnNext.Visible = true;

            Application.DoEvents();

            SearchForClients();
        }

        /// <summary>
        /// A quotation uses its own slip note, confQuotationSlipNote, instead of confSlipNote.
        /// </summary>
        public void GotoQuotation()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.qtn;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.Main;

            SetButtonBarState();

            lblTotalOwing.Visible = false;
            lblTransSlipNote.Text = confQuotationSlipNote;
        }

        /// <summary>
        /// A proforma needs a client, so it goes on to client search when none is selected.
        /// </summary>
        public void GotoProforma()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.prof;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.Main;

            SetButtonBarState();

            lblTotalOwing.Visible = false;
            lblTransSlipNote.Text = confSlipNote;

            if (clientID_Invoice == 0)
            {
                CurrScreenLayout = screenLayout.ClientSearch;
                SetButtonBarState();
                lblMenuTitle.Text = btnClientSearch_Label;
                Application.DoEvents();

                SearchForClients();
            }
        }

        /// <summary>
        /// IBT makes the owing label visible without changing its text here, and clears the slip
        /// note.
        /// </summary>
        public void GotoIBT()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.ibt;
            CurrTransState = transState.add;

            CurrScreenLayout = screenLayout.Main;

            lblTotalOwing.Visible = true;
            lblTransSlipNote.Text = string.Empty;
            SetButtonBarState();


            if (clientID_Invoice == 0)
            {
                CurrScreenLayout = screenLayout.ClientSearch;
                SetButtonBarState();

                lblMenuTitle.Text = btnClientSearch_Label;
                Application.DoEvents();

                SearchForClients();
            }
        }

        /// <summary>
        /// An IBT return starts from a search of previous IBTs. The ibt table has a single
        /// TotalCost column where the sales tables have excl and incl columns.
        /// </summary>
        public void GotoIBTReturn()
        {
            PrevTransType = CurrTransType;

            CurrTransType = transType.ibt_return;
            CurrTransState = transState.add;

            PrepareSearchScreen();

            CurrScreenLayout = screenLayout.TransReturnSearch;

            SetButtonBarState();

            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search previous IBT's";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;
            lblMenuTitle.Text = "IBT Return";
            btnNext.Visible = true;

            grdTransSearch.Rows.Clear();

            txtTransSearch.Focus();

            Application.DoEvents();

            LoadPreviousTransactions("SELECT `Date`, 'IBT Return' AS DocType, TransID, ClientName, TotalCost, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID FROM ibt WHERE CompanyID = " + companyID + " ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Client management uses transType.NA, so no transaction is in progress. The search runs
        /// before the title is set, and the Next button and divider are hidden.
        /// </summary>
        public void GotoClients()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.NA;

            CurrScreenLayout = screenLayout.ClientSearch;

            SetButtonBarState();

            SearchForClients();

            lblMenuTitle.Text = btnClientSearch_Label;
            btnNext.Visible = false;
            lblDivider1.Visible = false;

            Application.DoEvents();
        }

        /// <summary>
        /// Item management mirrors GotoClients, but with the item search screen and an "Items"
        /// title.
        /// </summary>
        private void GotoItems()
        {
            PrevTransType = CurrTransType;
            CurrTransType = transType.NA;

            CurrScreenLayout = screenLayout.ItemSearch;

            SetButtonBarState();

            SearchForItems();

            lblMenuTitle.Text = "Items";
            btnNext.Visible = false;
            lblDivider1.Visible = false;

            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Lets through digits, control keys, one '.' and one '-'. Where the minus sign goes is not
        /// checked, so "12-" can be typed. A first '.' passes because Handled stays false.
        /// </summary>
        private void txtPayOutAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPayOutAmount.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtPayOutAmount.Text.Contains('-'))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When leaving the box, a non-empty amount is reformatted to 2 decimals through
        /// FormatToDecimal. An empty box stays empty.
        /// </summary>
        private void txtPayOutAmount_Leave(object sender, EventArgs e)
        {
            if (txtPayOutAmount.Text.Length > 0)
                txtPayOutAmount.Text = FormatToDecimal(txtPayOutAmount.Text, 2, true);
        }

        /// <summary>
        /// Unlike the payout amount, an empty VAT box is filled with "0.00".
        /// </summary>
        private void txtVatAmount_Leave(object sender, EventArgs e)
        {
            if (txtVatAmount.Text.Length > 0)
                txtVatAmount.Text = FormatToDecimal(txtVatAmount.Text, 2, true);
            else
                txtVatAmount.Text = "0.00";
        }

        /// <summary>
        /// Uses the same key filter as txtPayOutAmount_KeyPress, applied to the VAT box.
        /// </summary>
        private void txtVatAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtVatAmount.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtVatAmount.Text.Contains('-'))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the payment method list for this button inside the payout flyout, using the main
        /// form's colour scheme.
        /// </summary>
        private void btnPayOutPaymentMethod_Click(object sender, EventArgs e)
        {
            LoadPaymentMethods(btnPayOutPaymentMethod, tlpFlyOutPayOut, colorScheme.MainForm);
        }

        private void btnPayOutReason_Click(object sender, EventArgs e)
        {
            // Opens the list of payout reasons for this button. The chosen reason's text appears
            // in the success notification.
            LoadPayoutReasons(btnPayOutReason);
        }

        /// <summary>
        /// Process a payout.
        /// </summary>
        public void HandleNewPayoutOKButton()
        {
            // Holds the new payout ID, parsed from the result only when the payout succeeds.
            int transID = 0;

            // Forces payout mode before DoTrans_Payout runs, and the same value is passed when
            // printing.
            CurrTransType = transType.payout;

            string result = string.Empty;

            result = DoTrans_Payout();

            // A result starting with "|" means success, with the ID after it, so "|57" gives
            // transID 57. Any other text is shown as the error.
            if (result[0].ToString() == "|")
            {
                ShowNotification("Transaction Successful", "The Payout was created for " + btnPayOutReason.Text, NotificationColor.Green);
                Application.DoEvents();

                transID = Convert.ToInt32(result.Substring(1));

                // On success the cash drawer opens and the document prints, then any printer
                // override is reset for the next print.
                OpenCashDrawer();

                Rightflyout.PrintDocumentAfterTrans(CurrTransType, transID, 0, companyID);
                Rightflyout.ResetPrinterOverride();
            }
            else
                ShowNotification("Transaction Failed", "Error message: " + result, NotificationColor.Red);


            // The fields are cleared and the payout screen opened again after both success and
            // failure, ready for the next payout.
            ClearPayoutDetails();
            GotoPayout();
        }

        /// <summary>
        /// Clear the flyout fields
        /// </summary>
        private void ClearPayoutDetails()
        {
            txtPayOutAmount.Text = string.Empty;
            // Resets VAT to "0.00", the same value txtVatAmount_Leave writes for an empty box.
            txtVatAmount.Text = "0.00";
            // The first payment method is chosen again, as GotoPayout also does.
            GetFirstPaymentMethod(btnPayOutPaymentMethod);
            btnPayOutReason.Text = string.Empty;
            txtPayOutRelNo.Text = string.Empty;
        }
    }
}
