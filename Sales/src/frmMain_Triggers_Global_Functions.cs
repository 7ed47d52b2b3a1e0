/*
 * Saves a credit note or an IBT return against an earlier sale or transfer. Each save first
 * reserves a transaction number by inserting an empty header row. It then fills that row, adjusts
 * the client balance and the source document, returns stock for each grid row with a quantity, and
 * books the linked items of each returned product. The work shares the form's single MySQL
 * connection, command, reader field, linkedItems table and the grdTransReturn grid. A leading pipe
 * plus the number is returned on success and the error message on failure, and after a failure the
 * reserved row holds that message in SlipNote.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TextControlLoader;
using System.Data.OleDb;
using System.Net.Sockets;
using MyControls;
using MySql.Data.MySqlClient;
using System.Media;
using System.Data;
using System.Globalization;
using tools;
using ZXing;
using AForge.Video;
using AForge.Video.DirectShow;
using sales_reports;
using System.Net.NetworkInformation;
using Customers;
using Suppliers;

namespace Program
{
    public partial class frmMain : Form
    {

        #region ### CREDIT NOTE EXECUTION

        /// <summary>
        /// Converts a label text, grid value or boxed number to decimal and back with the invariant
        /// culture, so the SQL always gets a dot decimal separator whatever the workstation culture
        /// is. For example, "1 234.50" with its spaces removed by the caller gives "1234.50". An
        /// empty string throws FormatException, which the callers' catch blocks report as the
        /// transaction error.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Saves the credit note on the return grid against the credit sale relatedNo for client
        /// clientID_Credit. It returns "|" plus the new number, or the error message if anything
        /// inside the try fails. The number reservation before the try is outside that handler, so
        /// its failures reach the caller.
        /// </summary>
        private string DoCreditNoteTransaction()
        {
            this.Cursor = Cursors.WaitCursor;

            StringBuilder columns = new StringBuilder();
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();
            StringBuilder itemsSql = new StringBuilder();


            // The number is read with a locking read and its empty row inserted and committed in
            // one transaction, so two workstations cannot take one number; the note's own
            // transaction starts after it, so its rollback leaves the row for the error note.
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = this.cnnMySql;
            cmmMySql.Transaction = trans;

            // With no notes yet for the company, MAX is NULL and IFNULL yields 1. If the highest
            // number is 41, the new note gets 42.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM credit_notes WHERE CompanyID = " + companyID + " FOR UPDATE";
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            cmmMySql.CommandText = "INSERT INTO credit_notes SET CompanyID = " + companyID + ", TransID = " + transID;
            cmmMySql.ExecuteNonQuery();
            trans.Commit();
            trans = cnnMySql.BeginTransaction();
            cmmMySql.Transaction = trans;





            try
            {
                // The header columns are built as one SET list and applied to the reserved row
                // with a single UPDATE, and the last column has no trailing comma.
                columns.AppendFormat("CompanyID = '{0}', ", companyID);
                columns.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                columns.AppendFormat("ComputerName = '{0}', ", computerName);
                // SalesRep is left empty unless the program runs in multi-user mode.
                columns.AppendFormat("SalesRep = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                columns.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                // Free-text fields go through MySqlHelper.EscapeString because they are placed
                // inside quoted SQL literals.
                columns.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Credit ?? string.Empty));
                columns.AppendFormat("RelatedTransID = '{0}', ", relatedNo);
                // The displayed totals may contain spaces as group separators, so these are
                // removed before the text is parsed.
                columns.AppendFormat("TotalExcl = '{0}', ", ToSqlNumber(lblTransReturnTotalExcl.Text.Replace(" ", "")));
                columns.AppendFormat("TotalVAT = '{0}', ", ToSqlNumber(lblTransReturnTotVat.Text.Replace(" ", "")));
                columns.AppendFormat("TotalIncl = '{0}', ", ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")));
                columns.AppendFormat("StatementNote = 'CN - {0}'", MySqlHelper.EscapeString(txtStatementNote.Text));

                cmmMySql.CommandText = "UPDATE credit_notes SET " + columns.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();

                // The note's inclusive total reduces the client's amount due. Crediting 115.00 on
                // a balance of 500.00 leaves 385.00.
                cmmMySql.CommandText = "UPDATE clients SET TotalDue = TotalDue - " + ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")) + ", LastAccountTransDate = NOW(), LastCreditNoteDate = NOW() WHERE ClientID = " + clientID_Credit + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();

                // Each note's number is appended with a trailing space to the sale's list, so two
                // notes 12 and 15 give "12 15 ". The inclusive total is also added to the sale's
                // running credited amount.
                cmmMySql.CommandText = "UPDATE credit_sales SET RelCrNoteIDs = CONCAT(RelCrNoteIDs, '" + transID + " '), TotalCrNotesIncl = TotalCrNotesIncl + " + ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")) + " WHERE TransID = " + relatedNo + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();


                // Only rows whose quantity to return is not zero produce item records, stock
                // changes and linked-item bookings.
                foreach (DataGridViewRow r in grdTransReturn.Rows)
                {
                    // EditedFormattedValue is used so a quantity still being typed in the active
                    // cell is counted too.
                    if (Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].EditedFormattedValue) != 0)
                    {
                        // Item inserts are collected here, separated by line breaks, and sent as
                        // one batch after the loop.
                        itemsSql.AppendFormat("INSERT INTO credit_notes_items SET RelatedID = '{0}', ", transID.ToString());
                        itemsSql.AppendFormat("CompanyID = '{0}', ", companyID);
                        itemsSql.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                        itemsSql.AppendFormat("ProductID = '{0}', ", this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString());
                        itemsSql.AppendFormat("SalesRep = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                        itemsSql.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        itemsSql.AppendFormat("IsProduct = {0}, ", this.grdTransReturn[cTransReturnIsProduct.Index, r.Index].Value.ToString());
                        itemsSql.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnProductCode.Index, r.Index].Value.ToString()));
                        itemsSql.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnDescription.Index, r.Index].Value.ToString()));
                        // Quantities go through ToSqlNumber, so they land in SQL unquoted but with
                        // an invariant decimal point.
                        itemsSql.AppendFormat("Qty = {0}, ", ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value));
                        itemsSql.AppendFormat("QtyAvailable = {0}, ", ToSqlNumber(this.grdTransReturn[cTransReturnQtyAvailable.Index, r.Index].Value));
                        // The line cost is unit cost times quantity returned, so a cost of 12.50
                        // with 2 returned stores 25.00.
                        itemsSql.AppendFormat("TotalCost = {0}, ", (Convert.ToDecimal(this.grdTransReturn[cTransReturnCostPrice.Index, r.Index].Value.ToString().Replace(" ", "")) * Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value)).ToString().Replace(" ", ""));
                        // When confShowExcl is set, the grid's Total column holds the amount
                        // excluding VAT and the inclusive figure is Total plus tax. For example,
                        // 100 plus 15 gives 115.
                        if (confShowExcl)
                        {
                            itemsSql.AppendFormat("TotalSellingExcl = {0}, ", this.grdTransReturn[cTransReturnTotal.Index, r.Index].Value.ToString().Replace(" ", ""));
                            itemsSql.AppendFormat("TotalSellingIncl = {0}, ", (Convert.ToDecimal(this.grdTransReturn[cTransReturnTotal.Index, r.Index].Value.ToString().Replace(" ", "")) + Convert.ToDecimal(this.grdTransReturn[cTransReturnTotalTax.Index, r.Index].Value.ToString().Replace(" ", ""))).ToString());
                        }
                        else
                        {
                            // Otherwise Total is the inclusive amount and the exclusive figure is
                            // Total minus tax. For example, 115 minus 15 gives 100.
                            itemsSql.AppendFormat("TotalSellingExcl = {0}, ", (Convert.ToDecimal(this.grdTransReturn[cTransReturnTotal.Index, r.Index].Value.ToString().Replace(" ", "")) - Convert.ToDecimal(this.grdTransReturn[cTransReturnTotalTax.Index, r.Index].Value.ToString().Replace(" ", ""))).ToString());
                            itemsSql.AppendFormat("TotalSellingIncl = {0}, ", this.grdTransReturn[cTransReturnTotal.Index, r.Index].Value.ToString().Replace(" ", ""));
                        }

                        itemsSql.AppendFormat("IsOnPromotion = {0}, ", this.grdTransReturn[cTransReturnIsOnPromotion.Index, r.Index].Value.ToString());
                        itemsSql.AppendFormat("TotalVAT = {0}, ", this.grdTransReturn[cTransReturnTotalTax.Index, r.Index].Value.ToString().Replace(" ", ""));
                        // The reason comes from the cell's edited display value, and the semicolon
                        // ends this statement within the batch.
                        itemsSql.AppendFormat("Reason = '{0}';\r\n", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnReason.Index, r.Index].EditedFormattedValue.ToString()));

                        //update product stocks
                        if (this.grdTransReturn[cTransReturnIsProduct.Index, r.Index].Value.ToString() == "1")
                        {
                            // Only rows flagged as a product ("1") get their returned quantity
                            // added back to stock. Other rows are recorded but do not change
                            // stock.
                            cmmMySql.CommandText = "UPDATE products SET QtyAvailable = QtyAvailable + " + ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value) + " WHERE ProductID = " + this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString() + " AND CompanyID = " + this.companyID;
                            cmmMySql.ExecuteNonQuery();
                        }

                        // The sale's matching item line is tagged with this note's number and its
                        // credited quantity is increased. These are kept on the sale's item line
                        // per product.
                        cmmMySql.CommandText = "UPDATE credit_sales_items SET RelCreditNoteIDs = CONCAT(RelCreditNoteIDs, '" + transID + " '), RelCreditNoteQtys = RelCreditNoteQtys + " + ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value) + " WHERE CompanyID = " + this.companyID + " AND RelatedID = " + relatedNo + " AND ProductID = " + this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString();
                        cmmMySql.ExecuteNonQuery();

                        // Finds the items linked to the returned product, with each link's
                        // quantity per main unit and the linked product's current stock and
                        // prices.
                        cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, this.grdTransReturn[cTransReturnProductID.Index, r.Index].EditedFormattedValue.ToString());
                        // The reader must be closed before the command runs anything else on this
                        // connection, which is why it is closed right after the loop below.
                        drMySql = cmmMySql.ExecuteReader();
                        bool hasRows = false;
                        if (drMySql.HasRows)
                        {
                            hasRows = true;
                            while (drMySql.Read())
                            {
                                // The linked quantity is scaled by the quantity returned, so a
                                // link of 2 per unit with 3 returned puts back 6. Rows.Add fills
                                // columns by position, so this argument order must match the
                                // linkedItems columns that are read by name below.
                                linkedItems.Rows.Add(drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].EditedFormattedValue.ToString()), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetString("QtyAvailable"), drMySql.GetString("IsProduct"));
                            }
                        }
                        // hasRows is captured before closing so the stock work can run after the
                        // reader is released.
                        drMySql.Close();

                        //update stock
                        if (hasRows)
                        {
                            // Each linked item gets its stock raised by the scaled quantity, and
                            // an item_maintenance record is queued that cites the note number in
                            // its Note field.
                            foreach (DataRow linkedRow in linkedItems.Rows)
                            {
                                cmmMySql.CommandText = string.Format("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2}", (decimal)linkedRow["QtyToLink"], this.companyID, (string)linkedRow["LinkedItemID"]);
                                cmmMySql.ExecuteNonQuery();

                                // The maintenance inserts are collected in one string and sent
                                // together once all the linked rows are queued.
                                sql.Append("INSERT INTO item_maintenance SET ");
                                sql.AppendFormat("ProductID = '{0}', ", (string)linkedRow["LinkedItemID"]);
                                sql.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["ProductCode"]));
                                sql.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["Description"]));
                                sql.AppendFormat("CostPrice = {0}, ", (string)linkedRow["CostPrice"]);
                                sql.AppendFormat("SellingPrice = {0}, ", (string)linkedRow["SellingPrice"]);
                                sql.AppendFormat("SellingPriceIncl = {0}, ", (string)linkedRow["SellingPriceIncl"]);
                                sql.AppendFormat("QtyAvailable = {0}, ", (decimal)linkedRow["QtyAvailable"]);
                                // QtyAvailable is the stock read before the UPDATE above, so
                                // QtyFound is the new level. For example, stock 10 plus 6 returned
                                // records 10 found as 16.
                                sql.AppendFormat("QtyFound = {0}, ", (decimal)linkedRow["QtyAvailable"] + (decimal)linkedRow["QtyToLink"]);
                                sql.AppendFormat("IsProduct = {0}, ", (string)linkedRow["IsProduct"]);
                                sql.AppendFormat("CompanyID = '{0}', ", this.companyID);
                                sql.Append("Reason = 'Linked Item - Credit Note', ");
                                sql.AppendFormat("Note = '{0}', ", transID.ToString());
                                sql.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                sql.AppendFormat("`User` = '{0}';", isMultiUser ? currentUserName : string.Empty);
                            }

                            // All maintenance inserts for this main item run as one
                            // multi-statement command.
                            cmmMySql.CommandText = sql.ToString();
                            cmmMySql.ExecuteNonQuery();

                            // Both collections are emptied so the next grid row does not repeat
                            // this row's linked items.
                            sql.Clear();
                            linkedItems.Clear();
                        }
                    }
                }

                // The queued item inserts run last, inside the same transaction as the stock and
                // sale updates.
                cmmMySql.CommandText = itemsSql.ToString();
                cmmMySql.ExecuteNonQuery();

                // Nothing from the header update onward is kept unless this commit is reached.
                trans.Commit();

                // The last-transaction fields are set only after the commit, so a failed note
                // leaves them at the previous transaction.
                LastTransID = transID;
                lastTransClientID = clientID_Credit;
                LastTransType = transType.cn;

                // The leading pipe separates a success result from an error message. Note 42
                // returns "|42".
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    // An open reader would block the rollback and the error note on this
                    // connection, so it is closed first.
                    if (!drMySql.IsClosed)
                        drMySql.Close();

                    // The rollback undoes the header values, the balance, the stock and the sale
                    // updates together.
                    trans.Rollback();
                    // Single quotes in the message are swapped for backticks so the text stays
                    // inside the quoted literal.
                    cmmMySql.CommandText = "UPDATE credit_notes SET SlipNote = '" + ex.Message.Replace("'", "`") + "' WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();

                    return ex.Message;
                }
                catch (MySqlException mySQLEx)
                {
                    // This is reached when the rollback or the first error note throws. The user
                    // is told, and one more attempt is made to store the message.
                    MessageBox.Show("Rollback error: " + mySQLEx.Message);
                    cmmMySql.CommandText = "UPDATE credit_notes SET SlipNote = '" + mySQLEx.Message.Replace("'", "`") + "' WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    // A failure of this last note is ignored so the error message can still be
                    // returned.
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return mySQLEx.Message;
                }
            }
            finally
            {
                // This runs on both paths. It restores the cursor and empties the shared
                // linkedItems table, so rows left by a failure midway do not carry into the next
                // call.
                this.Cursor = Cursors.Default;
                columns.Clear();
                values.Clear();
                itemsSql.Clear();
                sql.Clear();
                linkedItems.Clear();
            }
        }

        #endregion



        #region ### IBT RETURN EXECUTION

        /// <summary>
        /// Saves a return against IBT transfer relatedNo in the same way as a credit note, with its
        /// own tables, no selling or VAT figures per item, and a different linked-item reason. The
        /// result uses the same "|" plus number on success and the error message on failure.
        /// </summary>
        private string DoIBTreturnTransaction()
        {
            this.Cursor = Cursors.WaitCursor;

            StringBuilder columns = new StringBuilder();
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();
            StringBuilder itemsSql = new StringBuilder();


            // If the highest return is 7, the new one gets 8. If the company has none, IFNULL
            // gives 1.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM ibt_returns WHERE CompanyID = " + companyID;
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            // The empty row is created before the transaction begins, so a later rollback keeps it
            // and the catch block can write the error into it.
            cmmMySql.CommandText = "INSERT INTO ibt_returns SET CompanyID = " + companyID + ", TransID = " + transID;
            cmmMySql.ExecuteNonQuery();

            // The command is tied to this transaction so every statement in the try can be undone
            // together.
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = this.cnnMySql;
            cmmMySql.Transaction = trans;





            try
            {
                columns.AppendFormat("CompanyID = '{0}', ", companyID);
                columns.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                columns.AppendFormat("ComputerName = '{0}', ", computerName);
                columns.AppendFormat("SalesRep = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                columns.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                columns.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(clientName_Credit ?? string.Empty));
                columns.AppendFormat("RelatedTransID = '{0}', ", relatedNo);
                // The return's header stores the grid's inclusive total as TotalCost.
                columns.AppendFormat("TotalCost = '{0}', ", ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")));
                columns.AppendFormat("StatementNote = 'IBT Return - {0}'", MySqlHelper.EscapeString(txtStatementNote.Text));

                cmmMySql.CommandText = "UPDATE ibt_returns SET " + columns.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();

                // The return total is taken off the client's amount due, in the same way as for a
                // credit note.
                cmmMySql.CommandText = "UPDATE clients SET TotalDue = TotalDue - " + ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")) + ", LastAccountTransDate = NOW(), LastCreditNoteDate = NOW() WHERE ClientID = " + clientID_Credit + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();

                // The return's number is appended with a trailing space to the transfer's list,
                // and the total is added to its returned amount.
                cmmMySql.CommandText = "UPDATE ibt SET RelReturnIDs = CONCAT(RelReturnIDs, '" + transID + " '), TotalReturnsIncl = TotalReturnsIncl + " + ToSqlNumber(lblTransReturnTotalIncl.Text.Replace(" ", "")) + " WHERE TransID = " + relatedNo + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();


                // As with credit notes, only rows with a non-zero quantity to return are
                // processed.
                foreach (DataGridViewRow r in grdTransReturn.Rows)
                {
                    if (Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].EditedFormattedValue) != 0)
                    {
                        itemsSql.AppendFormat("INSERT INTO ibt_returns_items SET RelatedID = '{0}', ", transID.ToString());
                        itemsSql.AppendFormat("CompanyID = '{0}', ", companyID);
                        itemsSql.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                        itemsSql.AppendFormat("ProductID = '{0}', ", this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString());
                        itemsSql.AppendFormat("SalesRep = '{0}', ", isMultiUser ? currentUserName : string.Empty);
                        itemsSql.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        itemsSql.AppendFormat("IsProduct = {0}, ", this.grdTransReturn[cTransReturnIsProduct.Index, r.Index].Value.ToString());
                        itemsSql.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnProductCode.Index, r.Index].Value.ToString()));
                        itemsSql.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnDescription.Index, r.Index].Value.ToString()));
                        itemsSql.AppendFormat("Qty = {0}, ", ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value));
                        itemsSql.AppendFormat("QtyAvailable = {0}, ", ToSqlNumber(this.grdTransReturn[cTransReturnQtyAvailable.Index, r.Index].Value));
                        // The line cost is cost price times returned quantity. For example, 8.00
                        // times 3 gives 24.00.
                        itemsSql.AppendFormat("TotalCost = {0}, ", (Convert.ToDecimal(this.grdTransReturn[cTransReturnCostPrice.Index, r.Index].Value.ToString().Replace(" ", "")) * Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value)).ToString().Replace(" ", ""));
                        // Each queued insert ends with a semicolon and a line break so the batch
                        // runs as separate statements.
                        itemsSql.AppendFormat("Reason = '{0}';\r\n", MySqlHelper.EscapeString(this.grdTransReturn[cTransReturnReason.Index, r.Index].EditedFormattedValue.ToString()));

                        //update product stocks
                        if (this.grdTransReturn[cTransReturnIsProduct.Index, r.Index].Value.ToString() == "1")
                        {
                            cmmMySql.CommandText = "UPDATE products SET QtyAvailable = QtyAvailable + " + ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value) + " WHERE ProductID = " + this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString() + " AND CompanyID = " + this.companyID;
                            cmmMySql.ExecuteNonQuery();
                        }

                        // The transfer's matching item line records this return's number and adds
                        // the returned quantity.
                        cmmMySql.CommandText = "UPDATE ibt_items SET RelIBTreturnIDs = CONCAT(RelIBTreturnIDs, '" + transID + " '), RelIBTreturnQtys = RelIBTreturnQtys + " + ToSqlNumber(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].Value) + " WHERE CompanyID = " + this.companyID + " AND RelatedID = " + relatedNo + " AND ProductID = " + this.grdTransReturn[cTransReturnProductID.Index, r.Index].Value.ToString();
                        cmmMySql.ExecuteNonQuery();

                        // Linked items of the returned product are looked up so their stock can be
                        // returned in proportion.
                        cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, this.grdTransReturn[cTransReturnProductID.Index, r.Index].EditedFormattedValue.ToString());
                        drMySql = cmmMySql.ExecuteReader();
                        bool hasRows = false;
                        if (drMySql.HasRows)
                        {
                            hasRows = true;
                            while (drMySql.Read())
                            {
                                // The quantity stored is the link quantity times the returned
                                // quantity, in the column order that the loop below reads.
                                linkedItems.Rows.Add(drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(this.grdTransReturn[cTransReturnQtyToReturn.Index, r.Index].EditedFormattedValue.ToString()), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetString("QtyAvailable"), drMySql.GetString("IsProduct"));
                            }
                        }
                        drMySql.Close();

                        //update stock
                        if (hasRows)
                        {
                            foreach (DataRow linkedRow in linkedItems.Rows)
                            {
                                // Stock of each linked item rises by its scaled quantity inside
                                // the open transaction.
                                cmmMySql.CommandText = string.Format("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2}", (decimal)linkedRow["QtyToLink"], this.companyID, (string)linkedRow["LinkedItemID"]);
                                cmmMySql.ExecuteNonQuery();

                                sql.Append("INSERT INTO item_maintenance SET ");
                                sql.AppendFormat("ProductID = '{0}', ", (string)linkedRow["LinkedItemID"]);
                                sql.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["ProductCode"]));
                                sql.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string)linkedRow["Description"]));
                                sql.AppendFormat("CostPrice = {0}, ", (string)linkedRow["CostPrice"]);
                                sql.AppendFormat("SellingPrice = {0}, ", (string)linkedRow["SellingPrice"]);
                                sql.AppendFormat("SellingPriceIncl = {0}, ", (string)linkedRow["SellingPriceIncl"]);
                                sql.AppendFormat("QtyAvailable = {0}, ", (decimal)linkedRow["QtyAvailable"]);
                                // QtyFound is the stock read before the update plus the quantity
                                // put back.
                                sql.AppendFormat("QtyFound = {0}, ", (decimal)linkedRow["QtyAvailable"] + (decimal)linkedRow["QtyToLink"]);
                                sql.AppendFormat("IsProduct = {0}, ", (string)linkedRow["IsProduct"]);
                                sql.AppendFormat("CompanyID = '{0}', ", this.companyID);
                                sql.Append("Reason = 'Linked Item - IBT Return', ");
                                sql.AppendFormat("Note = '{0}', ", transID.ToString());
                                sql.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                sql.AppendFormat("`User` = '{0}';", isMultiUser ? currentUserName : string.Empty);
                            }

                            // The maintenance records for this main item are sent together, and
                            // then the buffers are cleared for the next row.
                            cmmMySql.CommandText = sql.ToString();
                            cmmMySql.ExecuteNonQuery();

                            sql.Clear();
                            linkedItems.Clear();
                        }
                    }
                }

                // The item inserts for every processed row run as one final batch before the
                // commit.
                cmmMySql.CommandText = itemsSql.ToString();
                cmmMySql.ExecuteNonQuery();

                trans.Commit();

                // These fields change only after a successful commit.
                LastTransID = transID;
                lastTransClientID = clientID_Credit;
                LastTransType = transType.cn;

                // A leading pipe marks success, and the error paths return the plain message
                // instead.
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    // The reader is closed first because the connection cannot run the rollback or
                    // the note while a reader is open.
                    if (!drMySql.IsClosed)
                        drMySql.Close();

                    trans.Rollback();
                    // Backticks replace single quotes so the message can be stored inside the
                    // quoted SlipNote literal.
                    cmmMySql.CommandText = "UPDATE ibt_returns SET SlipNote = '" + ex.Message.Replace("'", "`") + "' WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();

                    return ex.Message;
                }
                catch (MySqlException mySQLEx)
                {
                    // This is reached when the rollback or the first note fails. The user is shown
                    // the message, and a failure of the retry is ignored.
                    MessageBox.Show("Rollback error: " + mySQLEx.Message);
                    cmmMySql.CommandText = "UPDATE ibt_returns SET SlipNote = '" + mySQLEx.Message.Replace("'", "`") + "' WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return mySQLEx.Message;
                }
            }
            finally
            {
                // The cursor is reset and all buffers are emptied on both the success and the
                // failure paths.
                this.Cursor = Cursors.Default;
                columns.Clear();
                values.Clear();
                itemsSql.Clear();
                sql.Clear();
                linkedItems.Clear();
            }
        }

        #endregion

    }
}
