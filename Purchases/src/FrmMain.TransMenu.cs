/*
 * Builds the purchases main menu and the claim save and finalize logic of the main form.
 * CreateTransMenu fills FlpMainMenu with headings and buttons according to the do* permission
 * flags, each button carries a tag, and BtnModel_Click maps that tag to one Goto method. Each Goto
 * method records previousTransType, sets transType and transState, and switches the screen layout,
 * often through a supplier search or a list of previous transactions. DoTrans_Claim writes a
 * claim, the matching products stock change and an item_maintenance row through the shared
 * cmmMySql command and drMySql reader. It reads the claims_* fields that LoadSelectedClaim fills.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using FastReport;
using MySql.Data.MySqlClient;
using MyControls;


namespace Program {
    public partial class FrmMain : Form {
        #region METHODS
        private string DoTrans_Claim(bool isFinalized) {
            this.Cursor = Cursors.WaitCursor;

            int intTransID = 0;
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            if (!isFinalized) {
                // The next TransID is the highest for this company plus one, and 1 when the
                // company has no claims yet. For example, with existing IDs 1 to 7 the new claim
                // gets 8. This read and the insert below run before the transaction begins, so the
                // placeholder row stays even if the later updates roll back.
                // The table is locked so that no other session can take the same TransID
                // between the read and the insert.
                cmmMySql.CommandText = "LOCK TABLES claims WRITE";
                cmmMySql.ExecuteNonQuery();
                try {
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM claims WHERE CompanyID = @CompanyID";
                    intTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    cmmMySql.Parameters.AddWithValue("@TransID", intTransID);
                    cmmMySql.CommandText = @"INSERT INTO claims SET CompanyID = @CompanyID, TransID = @TransID";
                    cmmMySql.ExecuteNonQuery();
                }
                finally {
                    cmmMySql.CommandText = "UNLOCK TABLES";
                    cmmMySql.ExecuteNonQuery();
                }
            }

            // Everything from here to the commit runs in one transaction, so the claim update, the
            // stock change and the item_maintenance row are kept or undone together.
            MySqlTransaction trans = mySqlConnection.BeginTransaction();
            cmmMySql.Connection = mySqlConnection;
            cmmMySql.Transaction = trans;

            try {
                decimal intQtyAvailable;
                string strSellingPrice = string.Empty;
                string strSellingPriceIncl = string.Empty;
                string strItemType = string.Empty;

                intQtyAvailable = 0;


                // The product's current stock and prices are read inside the transaction. If no
                // product row matches, QtyAvailable stays 0 and the price and type strings stay
                // empty, and those values are written to item_maintenance as they are.
                cmmMySql.Parameters.AddWithValue("@ItemID", claims_itemID);
                cmmMySql.CommandText = @"SELECT QtyAvailable, SellingPrice, SellingPriceIncl, IsProduct FROM products WHERE CompanyID = @CompanyID AND ProductID = @ItemID";
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    drMySql.Read();
                    intQtyAvailable = drMySql.GetDecimal("QtyAvailable");
                    strSellingPrice = drMySql.GetString("SellingPrice");
                    strSellingPriceIncl = drMySql.GetString("SellingPriceIncl");
                    strItemType = drMySql.GetString("IsProduct");
                }
                // The reader is closed before the next command runs, because a connection cannot
                // execute another command while a reader is open on it.
                drMySql.Close();

                cmmMySql.Parameters.AddWithValue("@ItemCode", claims_itemCode);
                cmmMySql.Parameters.AddWithValue("@Description", claims_description);
                cmmMySql.Parameters.AddWithValue("@UnitCost", claims_unitCost);
                cmmMySql.Parameters.AddWithValue("@SellingPrice", strSellingPrice);
                cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", strSellingPriceIncl);
                cmmMySql.Parameters.AddWithValue("@QtyAvailable", intQtyAvailable);
                cmmMySql.Parameters.AddWithValue("@IsProduct", strItemType);
                // The timestamp is formatted as MySQL DATETIME text, and the same @Now value is
                // used for every statement in the batch.
                cmmMySql.Parameters.AddWithValue("@Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The user is recorded only in multi-user mode. Otherwise an empty string is
                // stored as SalesRep and in item_maintenance.
                cmmMySql.Parameters.AddWithValue("@User", (isMultiUser ? currentUserName : string.Empty));
                cmmMySql.Parameters.AddWithValue("@Status", BtnClaim_Status.Text);
                cmmMySql.Parameters.AddWithValue("@Note", TxtClaim_Note.Text);

                StringBuilder strSQL = new StringBuilder();

                #region FINALIZE CLAIM
                if (isFinalized) {
                    cmmMySql.Parameters.AddWithValue("@RelatedNo", TxtClaim_RefNo.Text);
                    // The claim to finalize is the TransID shown in the document number column of
                    // the current row of GrdTransSearch, the list that GotoFinalizeClaim fills
                    // with unfinalized claims. This assumes the grid has a current cell.
                    cmmMySql.Parameters.AddWithValue("@SelectedTransID", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString());
                    cmmMySql.Parameters.AddWithValue("@Qty", TxtClaim_Qty.Text);
                    // Finalizing puts the claimed quantity back into stock. For example, with
                    // QtyAvailable 10 and a quantity text of "3", QtyFound is 13. Spaces are
                    // stripped before conversion, so "1 000" is read as 1000. Text that is not a
                    // number throws here and takes the rollback path.
                    cmmMySql.Parameters.AddWithValue("@QtyFound", (intQtyAvailable + Convert.ToDecimal(TxtClaim_Qty.Text.Replace(" ", ""))));

                    // All three statements are joined with semicolons and sent as one batch by the
                    // single ExecuteNonQuery below.
                    strSQL.Append(@"UPDATE claims SET IsFinalized = 1, FinalizedDate = @Now, Status = @Status, Note = @Note, RelatedNo = @RelatedNo ");
                    strSQL.Append(@"WHERE TransID = @SelectedTransID AND CompanyID = @CompanyID;");

                    strSQL.Append(@"UPDATE products SET QtyAvailable = (QtyAvailable + @Qty) WHERE CompanyID = @CompanyID AND ProductID = @ItemID;");

                    // The item_maintenance row records the stock before the change (QtyAvailable)
                    // and after it (QtyFound). Its Note holds the finalized claim's TransID.
                    strSQL.Append(@"INSERT INTO item_maintenance SET ");
                    strSQL.Append(@"ProductID = @ItemID, ");
                    strSQL.Append(@"ProductCode = @ItemCode, ");
                    strSQL.Append(@"Description = @Description, ");
                    strSQL.Append(@"CostPrice = @UnitCost, ");
                    strSQL.Append(@"SellingPrice = @SellingPrice, ");
                    strSQL.Append(@"SellingPriceIncl = @SellingPriceIncl, ");
                    strSQL.Append(@"QtyAvailable = @QtyAvailable, ");
                    strSQL.Append(@"QtyFound = @QtyFound, ");
                    strSQL.Append(@"IsProduct = @IsProduct, ");
                    strSQL.Append(@"CompanyID = @CompanyID, ");
                    strSQL.Append(@"Reason = 'Claim - Finalized', ");
                    strSQL.Append(@"Note = @SelectedTransID, ");
                    strSQL.Append(@"`Date` = @Now, ");
                    strSQL.Append(@"`User` = @User;");

                #endregion
                #region NEW CLAIM or EDIT CLAIM
                } else {
                    cmmMySql.Parameters.AddWithValue("@SupplierID", claims_supplierID);
                    cmmMySql.Parameters.AddWithValue("@Name", lblClaim_SupplierName.Text);
                    // For a new claim the quantity leaves stock. For example, with QtyAvailable 10
                    // and Qty "3", QtyFound is 7 and products.QtyAvailable drops by 3.
                    cmmMySql.Parameters.AddWithValue("@Qty", TxtClaim_Qty.Text.Replace(" ", ""));
                    cmmMySql.Parameters.AddWithValue("@TotalCost", claims_totalCost);
                    cmmMySql.Parameters.AddWithValue("@QtyFound", (intQtyAvailable - Convert.ToDecimal(TxtClaim_Qty.Text.Replace(" ", ""))));
                    cmmMySql.Parameters.AddWithValue("@TransNote", intTransID.ToString());

                    // This fills in the placeholder row created before the transaction, matched
                    // through the @TransID parameter added there. If this batch rolls back, that
                    // row keeps only CompanyID and TransID.
                    strSQL.Append(@"UPDATE claims SET CompanyID = @CompanyID, ");
                    strSQL.Append(@"Date = @Now, ");
                    strSQL.Append(@"SupplierID = @SupplierID, ");
                    strSQL.Append(@"Name = @Name, ");
                    strSQL.Append(@"ProductID = @ItemID, ");
                    strSQL.Append(@"ProductCode = @ItemCode, ");
                    strSQL.Append(@"Description = @Description, ");
                    strSQL.Append(@"Qty = @Qty, ");
                    strSQL.Append(@"TotalCost = @TotalCost, ");
                    strSQL.Append(@"Status = @Status, ");
                    strSQL.Append(@"SalesRep = @User, ");
                    strSQL.Append(@"Note = @Note ");
                    strSQL.Append(@"WHERE TransID = @TransID AND CompanyID = @CompanyID;");

                    strSQL.Append(@"UPDATE products SET QtyAvailable = (QtyAvailable - @Qty) WHERE CompanyID = @CompanyID AND ProductID = @ItemID;");

                    strSQL.Append(@"INSERT INTO item_maintenance SET ");
                    strSQL.Append(@"ProductID = @ItemID, ");
                    strSQL.Append(@"ProductCode = @ItemCode, ");
                    strSQL.Append(@"Description = @Description, ");
                    // The prices are stored negated in this row, while the finalize row stores
                    // them positive.
                    strSQL.Append(@"CostPrice = -@UnitCost, ");
                    strSQL.Append(@"SellingPrice = -@SellingPrice, ");
                    strSQL.Append(@"SellingPriceIncl = -@SellingPriceIncl, ");
                    strSQL.Append(@"QtyAvailable = @QtyAvailable, ");
                    strSQL.Append(@"QtyFound = @QtyFound, ");
                    strSQL.Append(@"IsProduct = @IsProduct, ");
                    strSQL.Append(@"CompanyID = @CompanyID, ");
                    strSQL.Append(@"Reason = 'Claim', ");
                    strSQL.Append(@"Note = @TransNote, ");
                    strSQL.Append(@"`Date` = @Now, ");
                    strSQL.Append(@"`User` = @User;");
                }
                #endregion

                cmmMySql.CommandText = strSQL.ToString();
                cmmMySql.ExecuteNonQuery();

                trans.Commit();
                return "|" + intTransID.ToString();
            }
            catch (Exception ex) {
                // An exception can occur while the product reader is still open, so it is closed
                // before the rollback and the note update use the connection.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                trans.Rollback();

                string strReturnValue = string.Empty;
                // The parameters are rebuilt from scratch so the error note update has only the
                // three values it uses.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ErrorNote", ex.Message);
                cmmMySql.Parameters.AddWithValue("@TransID", intTransID);
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                try {
                    // The failure message is written into the claim's Note, on the row matching
                    // intTransID. When this succeeds, the original exception message is returned.
                    cmmMySql.CommandText = @"UPDATE claims SET Note = @ErrorNote WHERE TransID = @TransID AND CompanyID = @CompanyID";
                    cmmMySql.ExecuteNonQuery();

                    strReturnValue = ex.Message;
                }
                catch (MySqlException err) {
                    // If writing the note fails, it is retried with single quotes in the message
                    // turned into backticks, so "can't" is stored as "can`t". The text returned is
                    // then the message of the failed note update, not the original one. If the
                    // retry also throws, the exception leaves the method.
                    cmmMySql.CommandText = @"UPDATE claims SET Note = @ErrorNote WHERE TransID = @TransID AND CompanyID = @CompanyID";
                    cmmMySql.Parameters["@ErrorNote"].Value = ex.Message.Replace("'", "`");
                    cmmMySql.ExecuteNonQuery();

                    strReturnValue = err.Message;
                }

                return strReturnValue;
            }
            finally {
                // This runs after both return paths, so the shared command never carries these
                // parameters into the next call, and the wait cursor is always reset.
                cmmMySql.Parameters.Clear();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the claim screen from one claims row and sets claims_itemID, claims_itemCode and
        /// claims_description, which DoTrans_Claim later reads. If no row matches the company and
        /// transID, the controls and fields keep their previous values. The parameters are cleared
        /// before and after so the shared command starts and ends empty.
        /// </summary>
        private void LoadSelectedClaim(string transID) {
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            cmmMySql.Parameters.AddWithValue("@TransID", transID);
            cmmMySql.CommandText = "SELECT Name, ProductID, ProductCode, Description, Qty, Status, Note FROM claims WHERE CompanyID = @CompanyID AND TransID = @TransID";
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows) {
                drMySql.Read();

                this.lblClaim_SupplierName.Text = drMySql.GetString("Name");

                claims_itemID = drMySql.GetInt32("ProductID");
                claims_itemCode = drMySql.GetString("ProductCode");
                claims_description = drMySql.GetString("Description");

                this.lblClaim_ItemDetails.Text = drMySql.GetString("ProductCode") + Environment.NewLine + drMySql.GetString("Description");
                // The quantity is read with GetString and placed straight into the text box, where
                // DoTrans_Claim later parses it again.
                this.TxtClaim_Qty.Text = drMySql.GetString("Qty");
                this.BtnClaim_Status.Text = drMySql.GetString("Status");
                this.TxtClaim_Note.Text = drMySql.GetString("Note");
            }
            drMySql.Close();
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Rebuilds FlpMainMenu from scratch. Only the first page has content, so with firstPage
        /// false the panel is left empty and firstPageLoaded records which page is shown. A group
        /// heading is added only when at least one of its permission flags is set, and each
        /// button's tag must match a case in BtnModel_Click.
        /// </summary>
        private void CreateTransMenu(bool firstPage) {
            firstPageLoaded = firstPage;

            FlpMainMenu.Controls.Clear();
            if (firstPage) {
                //CASH
                if (doCashPurchases || doPurchasesReturns) {
                    AddLabelToWrapPanel("Cash", false);
                    if (doCashPurchases)
                        AddButtonToWrapPanel("Cash Purchase", "goto_cash_purchase", false, " Ctrl + C ");
                    if (doPurchasesReturns)
                        AddButtonToWrapPanel("Cash Return", "goto_return", false, " Ctrl + R ");
                }

                //ACCOUNT
                if (doAccountPurchases || doDebitNotes || doPurchasesPayments || doPurchasesJournals) {
                    AddLabelToWrapPanel("Account", false);
                    if (doAccountPurchases)
                        AddButtonToWrapPanel("Account Purchase", "goto_acc_purchase", false, " Ctrl + A ");
                    if (doDebitNotes)
                        AddButtonToWrapPanel("Debit Note", "goto_debit_note", false, " Ctrl + N ");
                    if (doPurchasesPayments)
                        AddButtonToWrapPanel("Payment", "goto_payment", false, " Ctrl + P ");
                    // Journal is the last Account button and carries a flow break, so the Tools
                    // group starts on a new row.
                    if (doPurchasesJournals)
                        AddButtonToWrapPanel("Journal", "goto_journal", true, " Ctrl + J ");
                }
                else
                    AddLabelToWrapPanel(string.Empty, true);

                //TOOLS
                if (doPreviousTransactions) {
                    AddLabelToWrapPanel("Tools", false);
                    if (doPreviousTransactions)
                        AddButtonToWrapPanel("Previous Transactions", "prev_trans", false, " Ctrl + T ");
                }

                //OTHER
                if (doPurchaseOrders || doClaims) {
                    AddLabelToWrapPanel("Other", false);
                    if (doPurchaseOrders)
                        AddButtonToWrapPanel("Purchase Order", "goto_purchase_order", false, " Ctrl + O ");
                    if (doClaims) {
                        // The claim buttons pass an empty tooltip, so AddButtonToWrapPanel
                        // attaches none to them.
                        AddButtonToWrapPanel("New Claim", "goto_claim", false, "");
                        AddButtonToWrapPanel("Finalize Claim", "goto_finalize_claim", false, "");
                    }
                }

            }
        }

        /// <summary>
        /// Adds a group heading to the menu panel. When breakFlow is true, the panel starts a new
        /// row after this label.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlow = false) {
            Label label = new Label() {
                Text = labelText,
                TextAlign = ContentAlignment.BottomLeft,
                BackColor = schemeBackColor,
                Font = new Font("Segoe UI Light", 24f),
                ForeColor = Color.FromArgb(235, 135, 65),
                AutoSize = true,
                Margin = new Padding(35, 10, 0, 0),
                Padding = new Padding(25, 0, 0, 0)
            };

            if (breakFlow)
                FlpMainMenu.SetFlowBreak(label, true);

            FlpMainMenu.Controls.Add(label);
        }

        /// <summary>
        /// Adds one menu button whose Tag is the key BtnModel_Click dispatches on. The 75-pixel
        /// left padding leaves room before the text. When breakFlow is true, the next control goes
        /// on a new row.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "") {
            Button btnModel = new Button() {
                AutoEllipsis = true,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = buttonText,
                Font = new Font("Segoe UI Light", 16f),
                ForeColor = Color.White,
                Height = 50,
                Margin = new Padding(4, 4, 4, 4),
                Padding = new Padding(75, 0, 0, 0),
                Tag = buttonTag,
                TextImageRelation = TextImageRelation.ImageBeforeText
            };

            btnModel.FlatAppearance.BorderSize = 0;
            btnModel.FlatAppearance.MouseOverBackColor = schemeMouseOver;

            // The width follows the primary screen's working area. In landscape it is half the
            // height, so 1920x1040 gives 520. Otherwise it is half the width minus 40, so
            // 1080x1880 gives 500.
            if (Screen.PrimaryScreen.WorkingArea.Height < Screen.PrimaryScreen.WorkingArea.Width)
                btnModel.Width = (Screen.PrimaryScreen.WorkingArea.Height / 2);
            else
                btnModel.Width = ((Screen.PrimaryScreen.WorkingArea.Width / 2) - 40);

            if (toolTip.Length > 0)
                ToolTip.SetToolTip(btnModel, toolTip);

            // Every menu button shares this single click handler, which reads the sender's Tag.
            btnModel.Click += new EventHandler(BtnModel_Click);
            if (breakFlow)
                FlpMainMenu.SetFlowBreak(btnModel, true);

            FlpMainMenu.Controls.Add(btnModel);
        }

        private void BtnModel_Click(object sender, EventArgs e) {
            // The tag is lowercased before matching, and a tag that matches no case does nothing.
            string tagName = ((Button)sender).Tag.ToString();

            switch (tagName.ToLower()) {
                case "goto_cash_purchase":
                    GotoCashPurchase();
                    break;
                case "goto_return":
                    GotoCashPurchaseReturn();
                    break;
                case "goto_acc_purchase":
                    GotoAccountPurchase();
                    break;
                case "goto_debit_note":
                    GotoDebitNote();
                    break;
                case "goto_payment":
                    GotoPayment();
                    break;
                case "goto_journal":
                    GotoJournal();
                    break;
                case "goto_purchase_order":
                    GotoPurchaseOrder();
                    break;
                case "goto_claim":
                    GotoClaim();
                    break;
                case "goto_finalize_claim":
                    GotoFinalizeClaim();
                    break;
                case "prev_trans":
                    PrevTrans();
                    // Setting the selection colour to the background colour keeps selected rows of
                    // the search grid from being highlighted.
                    GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    TxtTransSearch.Focus();
                    break;
            }
        }

        //++++++++++++++++++++++++++++++++++++++++ CASH PURCHASE +++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoCashPurchase() {
            // Each Goto method saves the current type in previousTransType before overwriting
            // transType, and opens the new transaction in Add state.
            lblTotalOwing.Visible = false;
            lblInvoiceDate.Visible = true;
            DtpTrans_InvoiceDate.Visible = true;
            previousTransType = transType;
            transType = TransType.CashPurchase;
            transState = TransState.Add;

            GrdTrans.Focus();
            // A supplierID_Purchase of 0 means no supplier is selected, so the supplier search
            // over all suppliers is shown first. Otherwise the transaction screen opens, with
            // focus on the invoice number until one is entered.
            if (supplierID_Purchase == 0) {
                PrepareScreenLayout(ScreenLayout.SupplierSearch);
                supplierState = SupplierState.Search;
                this.OptSupplierSearch_AllSuppliers.Checked = true;
                SearchForSuppliers();
                this.TxtSupplierSearch.Focus();
            }
            else {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                if (TxtTrans_InvoiceNo.Text.Length == 0)
                    TxtTrans_InvoiceNo.Focus();
                else
                    GrdTrans.Focus();
            }
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ CASH PURCHASES RETURN +++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoCashPurchaseReturn() {
            previousTransType = transType;
            transType = TransType.CashReturn;
            transState = TransState.Add;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.Text = "Search previous Purchases";
            this.LblTransactionsFor.Visible = false;
            GrdTransSearch.Rows.Clear();

            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            this.TxtTransSearch.Focus();
            // This processes pending window messages, so the new layout can be drawn before the
            // list query runs.
            Application.DoEvents();

            // This lists up to 200 cash purchases of the current company, newest first. The
            // company ID is joined into the SQL text rather than passed as a parameter.
            LoadPreviousTransactions(@"SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, 
                                    Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, InvoiceNo 
                                    FROM cash_purchases WHERE CompanyID = " + companyID +
                                     " ORDER BY `Date` DESC LIMIT 200");
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ ACCOUNT PURCHASE ++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoAccountPurchase() {
            // The amount owing is fetched for supplierID_Purchase before the check below, so it is
            // computed even when that ID is 0.
            this.lblTotalOwing.Text = " Total owing: " + FormatToDecimal(GetTotOwingForSelSupplier(supplierID_Purchase).ToString(), 2, true);
            lblTotalOwing.Visible = true;
            lblInvoiceDate.Visible = true;
            DtpTrans_InvoiceDate.Visible = true;
            previousTransType = transType;
            transType = TransType.CreditPurchase;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.TransCommon);

            GrdTrans.Focus();
            if (supplierID_Purchase == 0) {
                PrepareScreenLayout(ScreenLayout.SupplierSearch);
                this.LblNavBar_Title.Text = btnSupplierSearch_Label;
                Application.DoEvents();
                this.OptSupplierSearch_AllSuppliers.Checked = true;
                SearchForSuppliers();

                // The add, edit and remove buttons and their dividers are hidden only when the
                // search returned at least one supplier.
                if (GrdSuppliers.Rows.Count > 0) {
                    this.BtnNavBar_Add.Visible = false;
                    this.BtnNavBar_Edit.Visible = false;
                    this.BtnNavBar_Remove.Visible = false;
                    this.LblDividerLeft.Visible = false;
                    this.LblDividerRight.Visible = false;
                }
            }
            else {
                if (TxtTrans_InvoiceNo.Text.Length == 0)
                    TxtTrans_InvoiceNo.Focus();
                else
                    GrdTrans.Focus();
            }
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ DEBIT NOTE ++++++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoDebitNote() {
            previousTransType = transType;
            transType = TransType.DebitNote;
            transState = TransState.Add;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);
            this.BtnTransSearchSelection.Image = null;
            this.BtnTransSearchSelection.Text = "Search previous Purchases";
            this.LblTransactionsFor.Visible = false;
            this.LblNavBar_Title.Text = "Debit Note";
            this.BtnNavBar_Next.Visible = true;
            this.GrdTransSearch.Rows.Clear();

            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            this.TxtTransSearch.Focus();
            Application.DoEvents();

            // This lists up to 200 credit purchases, newest first, with a constant 'Credit'
            // DocType column. Unlike the cash return list, it also shows the Next button.
            LoadPreviousTransactions(@"SELECT `Date`, 'Credit' AS DocType, TransID, SupplierName, TotalExcl, TotalIncl, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, InvoiceNo FROM credit_purchases WHERE CompanyID = " + companyID +
                                     " ORDER BY `Date` DESC LIMIT 200");
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ PAYMENTS ++++++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoPayment() {
            previousTransType = transType;
            transType = TransType.Payment;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.SupplierSearch);
            Application.DoEvents();
            // Payments start from suppliers that owe, while journals start from all suppliers.
            this.OptSupplierSearch_SuppliersOwing.Checked = true;
            SearchForSuppliers();
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ JOURNAL ++++++++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoJournal() {
            previousTransType = transType;
            transType = TransType.Journal;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.SupplierSearch);
            Application.DoEvents();
            this.OptSupplierSearch_AllSuppliers.Checked = true;
            SearchForSuppliers();
        }
        //-------------------------------------------------------------------------------------------------------


        //++++++++++++++++++++++++++++++++++++++++ PURCHASE ORDER +++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoPurchaseOrder() {
            lblTotalOwing.Visible = false;
            // Purchase orders hide both the invoice date and the amount owing. With a supplier
            // already chosen, focus goes straight to the invoice number.
            lblInvoiceDate.Visible = false;
            DtpTrans_InvoiceDate.Visible = false;
            previousTransType = transType;
            transType = TransType.PurchaseOrder;
            transState = TransState.Add;

            if (supplierID_Purchase == 0) {
                PrepareScreenLayout(ScreenLayout.SupplierSearch);
                Application.DoEvents();
                this.OptSupplierSearch_AllSuppliers.Checked = true;
                SearchForSuppliers();
            }
            else {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                this.TxtTrans_InvoiceNo.Focus();
            }
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ CLAIM +++++++++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoClaim() {
            previousTransType = transType;
            transType = TransType.Claims;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.Claims);
        }
        //-------------------------------------------------------------------------------------------------------

        //++++++++++++++++++++++++++++++++++++++++ FINALIZE CLAIM ++++++++++++++++++++++++++++++++++++++++++++++
        //-------------------------------------------------------------------------------------------------------
        private void GotoFinalizeClaim() {
            // Finalizing reuses the Claims type in Edit state, while GotoClaim uses Add. The list
            // shows up to 200 unfinalized claims, oldest first, and SalesRep is aliased as `User`.
            // DoTrans_Claim reads the selected row of this grid when finalizing.
            previousTransType = transType;
            transType = TransType.Claims;
            transState = TransState.Edit;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch_Claims);
            this.BtnTransSearchSelection.Image = null;
            this.BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            this.BtnTransSearchSelection.FlatAppearance.BorderSize = 0;
            this.BtnTransSearchSelection.Text = "Search previous Claims";
            this.LblTransactionsFor.Visible = false;
            this.GrdTransSearch.Rows.Clear();

            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            this.TxtTransSearch.Focus();
            Application.DoEvents();

            String strSelect = "`Date`, Name, TransID, SalesRep as `User`, TotalCost, companyID, SupplierID, ProductCode, Description, Note";
            LoadPreviousTransactions(string.Format(@"SELECT {0} FROM claims WHERE IsFinalized = 0 AND CompanyID = {1} ORDER BY `Date` ASC LIMIT 200", strSelect, companyID));
        }
        //-------------------------------------------------------------------------------------------------------

        private void EditTransaction() {
            // The amount owing and the ordered and back-order quantity columns are hidden first,
            // and only the matching branch shows them again. For cash, credit and order types the
            // state becomes Edit, VoidTransaction runs, and then the row is loaded from that
            // type's table. Any other type only gets the hidden columns and the common layout, and
            // transState is left as it is.
            lblTotalOwing.Visible = false;
            cQtyPurchased.Visible = false;
            cQtyBO.Visible = false;
            if (transType == TransType.CashPurchase) {
                transState = TransState.Edit;
                VoidTransaction();
                LoadSelTrans("cash_purchases", string.Empty);
            }
            else if (transType == TransType.CreditPurchase) {
                lblTotalOwing.Visible = true;
                transState = TransState.Edit;
                VoidTransaction();
                LoadSelTrans("credit_purchases", string.Empty);
                // The amount owing is recalculated after the transaction is loaded, for the
                // supplierID_Purchase in effect at that point.
                this.lblTotalOwing.Text = " Total owing: " + FormatToDecimal(GetTotOwingForSelSupplier(supplierID_Purchase).ToString(), 2, true);
            }
            else if (transType == TransType.PurchaseOrder) {
                transState = TransState.Edit;
                VoidTransaction();
                cQtyPurchased.Visible = true;
                cQtyBO.Visible = true;
                LoadSelTrans("purchase_orders", string.Empty);
            }
            PrepareScreenLayout(ScreenLayout.TransCommon);
        }
        #endregion
    }
}
