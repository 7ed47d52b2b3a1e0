/*
 * Posts purchase returns and debit notes, and runs the main form's own modal message box and its
 * product search screen. DoReturnTransaction reserves a document number and writes an empty row
 * for it. It then builds every other statement into one text batch and runs that batch inside a
 * single database transaction; if anything fails, it rolls back and records the error on that row.
 * The message box is a borderless dialog shown over a dimming mask form, and its button and Escape
 * handlers store the choice in msgReturn and hide both forms, which ends ShowDialog so ShowMessage
 * can return the choice. InitializeMessage has to run before ShowMessage, because it lays out the
 * labels and buttons and wires those handlers.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using com.google.zxing;
using com.google.zxing.common;
using com.google.zxing.datamatrix;
using MyControls;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Message = System.Windows.Forms.Message;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Returns

        /// <summary>
        /// Posts the rows of grdTransReturn as a cash purchase return or a debit note against
        /// purchase relatedNo for supplier supplierID_Debit. On success it returns "|" followed by
        /// the new TransID; on failure it returns only the exception message, so a caller can tell
        /// the two apart by the leading pipe.
        /// </summary>
        private string DoReturnTransaction(transType TransType)
        {
            Cursor = Cursors.WaitCursor;
            string sqlStatement = string.Empty;
            // Only cash_return and dn pick a table; any other type leaves the name empty, and the
            // queries below then name no table.
            if (TransType == transType.cash_return) sqlStatement = "cash_purchases_returns";
            else if (TransType == transType.dn) sqlStatement = "debit_notes";
            // sbInsert gathers the whole batch in this order: supplier and purchase updates, the
            // header update, each line's stock, purchase-link and linked-item statements, then the
            // line inserts from sbUpdateLI, and last the payment.
            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbUpdateLI = new StringBuilder();
            StringBuilder sbInsertPayment = new StringBuilder();
            StringBuilder sbStock = new StringBuilder();

            //Insert the main transaction details.
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1}", sqlStatement, companyID);
            // The new number is the company's highest TransID plus one, or 1 when the company has
            // none yet. Example: a highest value of 41 gives 42. This read happens before the
            // transaction starts.
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            // The empty row is written on its own, before the transaction, so that a rollback leaves it for the error note.
            cmmMySql.CommandText = string.Format("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};", sqlStatement, companyID, transID);
            cmmMySql.ExecuteNonQuery();

            MySqlTransaction transaction = cnnMySql.BeginTransaction();

            cmmMySql.Connection = cnnMySql;
            // Binding the command to the transaction puts the linked-item reads, the
            // payment-number query and the final batch inside it.
            cmmMySql.Transaction = transaction;

            try
            {
                if (TransType == transType.cash_return)
                {
                    // A cash return only stamps the supplier's dates, because money goes back
                    // through the cash payment added below rather than through the supplier
                    // balance.
                    sbInsert.AppendFormat("UPDATE suppliers SET LastCashPurchaseReturnDate = NOW(), LastTransDate = NOW() WHERE SupplierID = {0} AND CompanyID = {1};", supplierID_Debit, companyID);
                }
                else if (TransType == transType.dn)
                {
                    // A debit note lowers the supplier's TotalDue by the return's total including
                    // tax. Spaces that the label's number formatting may contain are removed so
                    // the text works as an SQL number.
                    sbInsert.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue - {0}, LastDebitNoteDate = NOW(), LastTransDate = NOW() WHERE SupplierID = {1} AND CompanyID = {2};", lblTransReturnTotalIncl.Text.Replace(" ", ""), supplierID_Debit, companyID);
                    // Appends the note number and a space to the invoice's list and adds the total
                    // to TotalDtNotesIncl. TotalPaid drops only when the invoice was fully paid.
                    // Example: TotalIncl 100, TotalPaid 100 and a note of 30 give 70, while a
                    // TotalPaid of 40 stays 40.
                    sbInsert.AppendFormat("UPDATE credit_purchases SET RelDtNoteIDs = CONCAT(RelDtNoteIDs, '{0} '), TotalDtNotesIncl = TotalDtNotesIncl + {1}, TotalPaid = IF(TotalPaid = TotalIncl, TotalPaid - {1}, TotalPaid) WHERE TransID = {2} AND CompanyID = {3};", transID, lblTransReturnTotalIncl.Text.Replace(" ", ""), relatedNo, companyID);
                }


                #region Details

                // sbUpdate is the SET list for the row reserved above. Every entry but TotalIncl
                // ends in a comma, so the optional StatementNote supplies its own leading comma.
                sbUpdate.AppendFormat("CompanyID = '{0}', ", companyID);
                sbUpdate.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbUpdate.AppendFormat("ComputerName = '{0}', ", MySqlHelper.EscapeString(computerName));
                // In single-user mode the user column is written as empty text.
                sbUpdate.AppendFormat("`User` = '{0}', ", MySqlHelper.EscapeString((isMultiUser) ? currentUserName : string.Empty));
                sbUpdate.AppendFormat("SupplierID = '{0}', ", supplierID_Debit);
                sbUpdate.AppendFormat("SupplierName = '{0}', ", MySqlHelper.EscapeString(supplierName_Debit));
                sbUpdate.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(custom1));
                sbUpdate.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(custom2));
                sbUpdate.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(custom3));
                sbUpdate.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(custom4));
                sbUpdate.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(custom5));
                sbUpdate.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(custom6));
                //Related Transaction ID.
                sbUpdate.AppendFormat("RelatedTransID = '{0}', ", relatedNo);
                //Document totals.
                sbUpdate.AppendFormat("TotalExcl = '{0}', ", lblTransReturnTotalExcl.Text.Replace(" ", ""));
                sbUpdate.AppendFormat("TotalVAT = '{0}', ", lblTransReturnTotVat.Text.Replace(" ", ""));
                sbUpdate.AppendFormat("TotalIncl = '{0}'", lblTransReturnTotalIncl.Text.Replace(" ", ""));
                //Statement Note
                if (TransType == transType.dn) sbUpdate.AppendFormat(", StatementNote = 'DN - {0}'", MySqlHelper.EscapeString(txtStatementNote.Text));

                // This fills the row inserted before the transaction rather than adding a second
                // one.
                sbInsert.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", sqlStatement, sbUpdate.ToString(), transID, companyID);

                #endregion

                #region Item Transactions.

                foreach (DataGridViewRow row in grdTransReturn.Rows)
                {
                    // Lines with a quantity to return of zero are skipped. The quantity is
                    // converted from the cell's displayed text.
                    if (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString()) != 0)
                    {
                        // Each line insert ends with ";\r\n" so the statements join into one
                        // batch. They are held in sbUpdateLI and appended only after every stock
                        // statement.
                        sbUpdateLI.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", sqlStatement, transID.ToString());
                        sbUpdateLI.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbUpdateLI.AppendFormat("SupplierID = '{0}', ", supplierID_Debit);
                        sbUpdateLI.AppendFormat("ProductID = '{0}', ", grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                        sbUpdateLI.AppendFormat("`User` = '{0}', ", MySqlHelper.EscapeString((isMultiUser) ? currentUserName : string.Empty));
                        sbUpdateLI.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbUpdateLI.AppendFormat("IsProduct = {0}, ", grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString());
                        sbUpdateLI.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnItemCode.Index, row.Index].Value.ToString()));
                        sbUpdateLI.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnDescription.Index, row.Index].Value.ToString()));
                        sbUpdateLI.AppendFormat("Qty = {0}, ", grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString());
                        // The available quantity is stored as the grid shows it.
                        sbUpdateLI.AppendFormat("QtyAvailable = {0}, ", grdTransReturn[cTransReturnQtyAvailable.Index, row.Index].EditedFormattedValue.ToString());

                        // For an inclusive supplier the grid total already holds tax, so excl =
                        // total − tax; for example, 115 and 15 give 100. Exclusive and no-tax
                        // suppliers take the else branch, where incl = total + tax; for example,
                        // 100 and 15 give 115.
                        if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                        {
                            sbUpdateLI.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) - Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", "")));
                            sbUpdateLI.AppendFormat("TotalIncl = {0}, ", grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", ""));
                        }
                        else
                        {
                            sbUpdateLI.AppendFormat("TotalExcl = {0}, ", grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", ""));
                            sbUpdateLI.AppendFormat("TotalIncl = {0}, ", Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, row.Index].Value.ToString().Replace(" ", "")) + Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", "")));
                        }
                        sbUpdateLI.AppendFormat("TotalVAT = {0}, ", grdTransReturn[cTransReturnTotalTax.Index, row.Index].Value.ToString().Replace(" ", ""));
                        sbUpdateLI.AppendFormat("Reason = '{0}';\r\n ", MySqlHelper.EscapeString(grdTransReturn[cTransReturnReason.Index, row.Index].EditedFormattedValue.ToString()));

                        //Update product QtyAvailable.
                        if (grdTransReturn[cTransReturnIsProduct.Index, row.Index].Value.ToString() == "1")
                        {
                            // Only rows with IsProduct "1" lose stock, by the quantity returned,
                            // since the goods leave the store.
                            sbInsert.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};", grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString(), grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString(), companyID);
                        }
                        //Related Purchase Records.
                        if (TransType == transType.cash_return)
                        {
                            // Adds the return number and the returned quantity to the matching
                            // product line of the original cash purchase.
                            sbInsert.AppendFormat("UPDATE cash_purchases_items SET RelCashPurchaseReturnIDs = CONCAT(RelCashPurchaseReturnIDs, '{0} '), RelCashPurchaseReturnQtys = RelCashPurchaseReturnQtys + {1} WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};", transID, grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString(), companyID, relatedNo, grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                        }
                        else if (TransType == transType.dn)
                        {
                            // Adds the note number and the returned quantity to the matching
                            // product line of the original credit purchase.
                            sbInsert.AppendFormat("UPDATE credit_purchases_items SET RelDebitNoteIDs = CONCAT(RelDebitNoteIDs, '{0} '), RelDebitNoteQtys = RelDebitNoteQtys + {1} WHERE CompanyID = {2} AND RelatedID = {3} AND ProductID = {4};", transID, grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].Value.ToString(), companyID, relatedNo, grdTransReturn[cTransReturnItemID.Index, row.Index].Value.ToString());
                        }

                        // Check for linked items
                        cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, grdTransReturn[cTransReturnItemID.Index, row.Index].EditedFormattedValue.ToString());
                        // This lookup runs at once rather than in the batch, so its reader has to
                        // be closed before the next ExecuteReader. Replacing CommandText here is
                        // harmless because the batch lives in sbInsert.
                        drMySql = cmmMySql.ExecuteReader();
                        bool hasRows = false;
                        if (drMySql.HasRows)
                        {
                            hasRows = true;
                            while (drMySql.Read())
                            {
                                // The values are positional and must follow linkedItems' column
                                // order, which is read below by name (LinkedItemID, QtyToLink and
                                // so on). The quantity stored as QtyToLink is scaled: the per-unit
                                // link quantity times the quantity returned. Example: 2 per unit
                                // with 3 returned gives 6.
                                linkedItems.Rows.Add(new object[] {
                                    drMySql.GetString("ProductID"),
                                    drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, row.Index].EditedFormattedValue.ToString()),
                                    drMySql.GetString("ProductCode"),
                                    drMySql.GetString("Description"),
                                    drMySql.GetString("CostPrice"),
                                    drMySql.GetString("SellingPrice"),
                                    drMySql.GetString("SellingPriceIncl"),
                                    drMySql.GetString("QtyAvailable"),
                                    drMySql.GetString("IsProduct")
                                    });
                            }
                        }
                        drMySql.Close();
                        // hasRows lets the collected rows be processed after the reader is closed.
                        if (hasRows)
                        {
                            foreach (DataRow dr in linkedItems.Rows)
                            {
                                // Each linked item loses its scaled quantity from stock in the
                                // same batch.
                                sbInsert.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};", (decimal)dr["QtyToLink"], companyID, (string)dr["LinkedItemID"]);
                                // Logs each linked item's movement with negated prices. QtyFound
                                // is the stock as read minus the scaled quantity; for example, 20
                                // in stock with 6 returned gives 14.
                                sbStock.Append("INSERT INTO item_maintenance SET ");
                                sbStock.AppendFormat("ProductID = '{0}', ", (string)dr["LinkedItemID"]);
                                sbStock.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string)dr["ProductCode"]));
                                sbStock.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string)dr["Description"]));
                                sbStock.AppendFormat("CostPrice = -{0}, ", (string)dr["CostPrice"]);
                                sbStock.AppendFormat("SellingPrice = -{0}, ", (string)dr["SellingPrice"]);
                                sbStock.AppendFormat("SellingPriceIncl = -{0}, ", (string)dr["SellingPriceIncl"]);
                                sbStock.AppendFormat("QtyAvailable = {0}, ", (decimal)dr["QtyAvailable"]);
                                sbStock.AppendFormat("QtyFound = {0}, ", (decimal)dr["QtyAvailable"] - (decimal)dr["QtyToLink"]);
                                sbStock.AppendFormat("IsProduct = {0}, ", (string)dr["IsProduct"]);
                                sbStock.AppendFormat("CompanyID = '{0}', ", companyID);
                                if (TransType == transType.cash_return) sbStock.Append("Reason = 'Linked Item - Cash Purchase Return', ");
                                else if (TransType == transType.dn) sbStock.Append("Reason = 'Linked Item - Cash Purchase Return', ");
                                sbStock.AppendFormat("Note = '{0}', ", transID.ToString());
                                sbStock.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                sbStock.AppendFormat("`User` = '{0}';", MySqlHelper.EscapeString((isMultiUser) ? currentUserName : string.Empty));
                            }
                            // The log is appended for each line, and both buffers are then cleared
                            // so the next line's linked items are not repeated.
                            sbInsert.Append(sbStock.ToString());
                            sbStock.Clear();
                            linkedItems.Clear();
                        }
                    }
                }
                // Append the Item transactions.
                sbInsert.Append(sbUpdateLI.ToString());

                #endregion

                #region Payments

                // Only a cash return creates a payment record, and its amount is the return's
                // total including tax.
                if (TransType == transType.cash_return)
                {
                    // The payment number is the highest TransID among non-account payments plus
                    // one, or 1 if there are none.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE IsForAccount = 0 AND CompanyID = " + companyID;
                    int TransIDPayment = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    sbInsertPayment.AppendFormat("INSERT INTO payments SET CompanyID = '{0}', ", companyID);
                    // The payment refers to origPurchaseNo, not to relatedNo.
                    sbInsertPayment.AppendFormat("PurchasesID = '{0}', ", origPurchaseNo);
                    sbInsertPayment.AppendFormat("TransID = '{0}', ", TransIDPayment);
                    sbInsertPayment.AppendFormat("SupplierID = '{0}', ", supplierID_Debit);
                    sbInsertPayment.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sbInsertPayment.AppendFormat("SupplierName = '{0}', ", MySqlHelper.EscapeString(supplierName_Debit));
                    sbInsertPayment.AppendFormat("AmountPaid = {0}, ", Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")).ToString().Replace(" ", ""));
                    sbInsertPayment.Append("PaymentMethod = 'Cash', ");
                    sbInsertPayment.AppendFormat("`User` = '{0}', ", MySqlHelper.EscapeString((isMultiUser) ? currentUserName : string.Empty));
                    sbInsertPayment.Append("IsForAccount = 0;\r\n");

                    sbInsert.Append(sbInsertPayment.ToString());
                    sbInsertPayment.Clear();
                }

                #endregion

                #region Final Task

                // All gathered statements run as one command. If any of them fails, an exception
                // is thrown before Commit, and the catch rolls the whole batch back.
                cmmMySql.CommandText = sbInsert.ToString();
                cmmMySql.ExecuteNonQuery();
                transaction.Commit();

                Cursor = Cursors.Default;
                LastTransID = transID;
                lastTransSupplierID = supplierID_Debit;
                LastTransType = transType.cash_return;
                // The leading pipe marks success for the caller.
                return "|" + transID.ToString();
                #endregion
            }
            catch (Exception exp)
            {
                if (!drMySql.IsClosed) drMySql.Close();
                // The rollback undoes the batch. The reserved row stays because it was inserted
                // before the transaction began.
                transaction.Rollback();

                try
                {
                    // The error text is saved in the reserved row's SlipNote, with apostrophes
                    // turned into backticks before escaping.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", sqlStatement, MySqlHelper.EscapeString(exp.Message.Replace("'", "`")), transID, companyID);
                    cmmMySql.ExecuteNonQuery();

                    return exp.Message;
                }
                catch (MySqlException mysqlExp)
                {
                    // If saving the first error fails, the second error's text is written instead,
                    // any further failure is ignored, and that message is returned.
                    cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", sqlStatement, MySqlHelper.EscapeString(mysqlExp.Message.Replace("'", "`")), transID, companyID);
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }

                    return mysqlExp.Message;
                }
            }
            finally
            {
                // Runs on both success and failure. linkedItems is a form field, so rows left in
                // it would be added into the next call.
                Cursor = Cursors.Default;
                sbUpdate.Clear();
                sbInsertPayment.Clear();
                sbUpdateLI.Clear();
                sbStock.Clear();
                linkedItems.Clear();
                sbInsert.Clear();
            }
        }

        #endregion
        #region Initialisations

        /// <summary>
        /// Initialises the Message.
        /// </summary>
        private void InitializeMessage()
        {
            //Set properties for the Mask.
            frmMask.ShowInTaskbar = false;
            // The mask is a 60% opaque black borderless form that dims the main form while a
            // message shows.
            frmMask.Opacity = 0.6;
            frmMask.AllowTransparency = true;
            frmMask.FormBorderStyle = FormBorderStyle.None;
            frmMask.BackColor = Color.Black;
            frmMask.Width = 2;
            frmMask.Height = 2;
            // Showing and then hiding the 2 by 2 pixel mask leaves it created but hidden;
            // ShowMessage later sizes it over the main form.
            frmMask.Show();
            frmMask.Hide();

            //Set properties for the Message.
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(tlpMessage);
            FrmMessage.StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets frmMessage_KeyDown see Escape even while a button has focus.
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(frmMessage_KeyDown);

            //Panel with TableLayoutPanel.
            //Panel.
            tlpMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            //TableLayoutPanel.
            tlpMessage.ColumnCount = 8;
            //Initialise ColumnStyles.
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50)); //1
            // The three percent columns split the spare width 50:150:50, so the text column is
            // three times as wide as each outer margin. Autosize columns hold the buttons, and 5
            // px columns space them apart.
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150)); //2
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); //3
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5)); //4
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); //5
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5)); //6
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize)); //7
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50)); //8

            //Add labels to the Panel.
            tlpMessage.Controls.Add(lblMessage, 1, 1);
            tlpMessage.Controls.Add(lblSubMessage, 1, 2);

            //Add buttons to the Panel.
            tlpMessage.Controls.Add(btnMessageOK, 2, 3);
            tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
            tlpMessage.Controls.Add(btnMessageClose, 6, 3);

            //TableLayoutPanel.
            tlpMessage.Name = "tlpMessage";

            //TableLayoutPanel.
            tlpMessage.RowCount = 5;
            //Initialise RowStyles.
            tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40)); //1
            // Rows are a 40 px top margin, two 50% rows for the texts, an autosize row for the
            // buttons and a 40 px bottom margin.
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50)); //2
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50)); //3
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize)); //4
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40)); //5

            //Labels.
            //lblMessage.
            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            lblMessage.Font = new Font("Segoe UI", 20);
            lblMessage.ForeColor = Color.WhiteSmoke;
            lblMessage.Location = new Point(123, 71);
            lblMessage.Size = new Size(139, 37);
            lblMessage.Text = string.Empty;

            //lblSubMessage.
            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            // The sub message spans columns 1 and 2, so long text can run into the first button
            // column.
            tlpMessage.SetColumnSpan(this.lblSubMessage, 2);
            lblSubMessage.Font = new Font("Segoe UI", 11);
            lblSubMessage.ForeColor = Color.WhiteSmoke;
            lblSubMessage.Location = new Point(123, 71);
            lblSubMessage.Size = new Size(139, 37);
            lblSubMessage.Text = string.Empty;
            // The 25 px left margin indents the sub message under the main message.
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            //Buttons.
            //btnMessageOK.
            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            // The ampersand makes Alt+O press the button.
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new Font("Segoe UI", 11);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            // Each button handler sets msgReturn and hides the dialog, which ends ShowDialog in
            // ShowMessage.
            btnMessageOK.Click += new EventHandler(btnMessageOK_Click);

            //btnMessageCancel.
            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new Font("Segoe UI", 11);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 45;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;
            btnMessageCancel.Click += new EventHandler(btnMessageCancel_Click);

            //btnMessageClose.
            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new Font("Segoe UI", 11);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += new EventHandler(btnMessageClose_Click);
        }

        #endregion
        #region Message

        /// <summary>
        /// NA is returned for Escape and whenever neither OK nor Cancel was chosen.
        /// </summary>
        public enum MessageReturn { OK, Cancel, NA };
        public enum MessageColor { Red, Blue, Green };

        /// <summary>
        /// Shows the Message to the user with customised values.
        /// </summary>
        /// <param name="message">Main Message.</param>
        /// <param name="subMessage">Sub Message.</param>
        /// <param name="okButtonText">OK Button Text.</param>
        /// <param name="cancelButtonText">Cancel Button Text.</param>
        /// <param name="okButtonVisible">Show OK button.</param>
        /// <param name="cancelButtonVisible">Show Cancel button.</param>
        /// <param name="closeButtonVissible">Show Close button.</param>
        /// <param name="msgColor">Background Color.</param>
        /// <returns>The Message Return.</returns>
        public MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            //Do the Task.
            if (frmMask.Visible) frmMask.Visible = false;
            // Places the mask 2 px inside the main form on each side. Example: a 1024×768 form at
            // (100, 50) gives a 1020×764 mask at (102, 52).
            if (!(frmMask.Top == Top)) //Last show
            {
                frmMask.Top = Top + 2;
                frmMask.Left = Left + 2;
                frmMask.Width = Width - 4;
                frmMask.Height = Height - 4;
            }
            // Passing this as owner keeps the mask above the main form.
            frmMask.Show(this);
            // The dialog is as wide as the main form, so it forms a band across it.
            FrmMessage.Width = this.Width;
            FrmMessage.Left = this.Left;

            //Check Color.
            if (msgColor == MessageColor.Green) FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue) FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red) FrmMessage.BackColor = Color.FromArgb(229, 0, 0);

            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;

            FrmMessage.StartPosition = FormStartPosition.CenterScreen;
            FrmMessage.Height = 260;
            // The layout is resized on every call because the dialog's width follows the form.
            tlpMessage.Height = FrmMessage.Height;
            tlpMessage.Width = FrmMessage.Width;
            // Focus goes to the first visible button, in the order OK, Cancel, Close.
            if (btnMessageOK.Visible) btnMessageOK.Focus();
            else if (btnMessageCancel.Visible) btnMessageCancel.Focus();
            else btnMessageClose.Focus();
            //Return calculated value.
            FrmMessage.ShowDialog(this);
            // ShowDialog returns once a handler hides FrmMessage, and the result comes from
            // msgReturn rather than from DialogResult.
            if (msgReturn == MessageReturn.OK)
            {
                return MessageReturn.OK;
            }
            else if (msgReturn == MessageReturn.Cancel)
            {
                return MessageReturn.Cancel;
            }
            return MessageReturn.NA;
        }

        #endregion
        #region frmMessage

        /// <summary>
        /// Capture the escape key to Cancel.
        /// </summary>
        private void frmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape gives the same NA result as a dialog closed without a choice.
                    msgReturn = MessageReturn.NA;
                    FrmMessage.Hide();
                    frmMask.Hide();
                    break;
            }
        }

        /// <summary>
        /// Handles the Click-events of the buttons.
        /// </summary>
        private void btnMessageOK_Click(object sender, EventArgs e)
        {
            // OK and Cancel hide both forms but keep them for the next message.
            msgReturn = MessageReturn.OK;
            FrmMessage.Hide();
            frmMask.Hide();
        }

        private void btnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.Hide();
            frmMask.Hide();
        }

        private void btnMessageClose_Click(object sender, EventArgs e)
        {
            //Force everything to shut down and exit application.
            FrmMessage.Close();
            // Close shuts the whole application, not just the dialog.
            frmMask.Close();
            frmPopupMenu.Close();
            Application.Exit();
        }

        #endregion

        private void txtItemSearch_TextChanged(object sender, EventArgs e)
        {
            // Live search runs only while the item search tab is showing, so text changes
            // elsewhere don't query.
            if (tabMain.SelectedTab == pItemSearch)
            {
                SearchForItemFromItemSearch();
            }
        }

        private void txtItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with exactly one row in the grid takes the Next action instead of
                // searching again.
                if (grdItemSearch.RowCount == 1) // Add Code.
                {
                    btnNext.PerformClick();
                }
                else // Do the search.
                {
                    SearchForItemFromItemSearch();
                }
            }
        }

        private void SearchForItemFromItemSearch()
        {
            // Matches the escaped text anywhere in code, description or note, returning at most
            // 500 products by description. Placeholder {2} is the status and {1} is the search
            // text.
            FillItemSearchGrid(string.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{2}' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') ORDER BY Description LIMIT 500", companyID, MySqlHelper.EscapeString(txtItemSearch.Text), Status.Active));
        }

        private void SearchForItems()
        {
            int prodID = 0;
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ProductID), 0) FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{1}'", companyID, Status.Active);
            // IFNULL turns an empty result into 0, which means the company has no active product
            // that is visible to purchases.
            prodID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            if (prodID == 0)
            {
                // With no products to choose from, the new item screen opens instead of an empty
                // search.
                ShowNewItemScreen(true);
            }
            else
            {
                PrevTransType = CurrTransType;
                CurrScreenLayout = screenLayout.ItemSearch;
                SetButtonBarState();
                // DoEvents processes pending UI messages so the new layout paints before the query
                // runs.
                Application.DoEvents();

                if (txtItemSearch.Text.Length == 0)
                {
                    // An empty search box lists the first 500 products by description.
                    FillItemSearchGrid(string.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{1}' ORDER BY Description LIMIT 500", companyID, Status.Active));
                    txtItemSearch.Text = string.Empty;
                    txtItemSearch.Focus();
                    // Selected rows use the colour scheme's background.
                    grdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    grdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                }
                else
                {
                    // Existing text is selected so typing replaces it, and the grid keeps its
                    // earlier results.
                    txtItemSearch.SelectAll();
                    txtItemSearch.Focus();
                }
            }
        }
    }
}
