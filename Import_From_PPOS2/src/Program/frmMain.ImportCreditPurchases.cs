/*
 * Copies purchase-side records (cash purchase returns, credit purchases and their returns,
 * creditor journals, creditor payments) from a source MySQL database into the destination tables,
 * and renumbers some source tables beforehand. Each import method runs one SELECT on cmmImport and
 * reads it through the shared rdImport. It turns every row into a quoted, escaped tuple in the
 * shared strImport builder, then sends all rows as one multi-row INSERT through cmmMySql, stamping
 * each with companyID. The Update*SourceTables methods rewrite the source credit purchase and IBT
 * tables in place so each header's DocNo becomes its ID and each item's DocNo becomes its header's
 * ID; the items update must run before the matching header update. Every method returns a row
 * count, or 1 when there were no rows or an error was shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;
namespace Program
{
    public partial class frmMain : Form
    {
        #region UPDATE-REPLACE FOR NEW VERSION
        #region Cash Purchases Return Import

        /// <summary>
        /// Imports every cash_purchase_return row into cash_purchases_returns as a single INSERT
        /// and returns the number of rows the destination reports as affected. If the source has no
        /// rows or any step inside the try fails, it returns 1, so the result is never zero.
        /// </summary>
        private int ImportCashPurchasesReturnsBatch()
        {
            // The aliases rename source columns to the destination column names, and the reader
            // lookups below use those aliases, so renaming an alias means changing the matching
            // GetString or GetDateTime call.
            cmmImport.CommandText = "SELECT `Date`, `User`, SupplierID, TransInfo2 AS SupplierName, SlipNote, TotExcl AS TotalExcl, TotTax AS TotalVAT, " +
                "TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName, InvoiceDate AS ReturnDate FROM cash_purchase_return";

            // strImport is shared by every import method here, so it must be emptied before a new
            // statement is built.
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            // With no source rows nothing is appended, and control drops to the close-and-return-1
            // path at the end of the method.
            if (rdImport.HasRows)
            {
                try
                {
                    // The column list fixes the order of the values appended per row; CompanyID
                    // comes second to last here, while the items import puts it before `User`.
                    strImport.Append("INSERT INTO cash_purchases_returns (`Date`, `User`, SupplierID, SupplierName, SlipNote, TotalExcl, ");
                    strImport.Append("TotalVAT, TotalIncl, TransID, ComputerName, ReturnDate, CompanyID) VALUES ");

                    while (rdImport.Read())
                    {
                        // Dates are written in the year-month-day 24-hour text form that MySQL
                        // accepts for DATETIME literals, so they do not depend on the machine's
                        // culture settings.
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        // Supplier IDs from this table are shifted by 5000 before insert; for
                        // example, a source SupplierID of 12 is written as '5012'. The matching
                        // items import applies the same shift, so header and item rows carry the
                        // same supplier number.
                        strImport.AppendFormat("'{0}', ", (5000 + rdImport.GetInt32("SupplierID")).ToString());
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        // Money values are read as text and inserted as quoted strings, leaving
                        // MySQL to convert them to the destination column type.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("ReturnDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        // Each tuple ends with "),", so after the loop the builder always ends in
                        // a stray comma that must be cut before the statement runs.
                        strImport.AppendFormat("'{0}'),", companyID);
                    }

                    // The reader is closed in all three exit paths, because rdImport and cmmImport
                    // are reused by the next import method and a MySQL connection allows only one
                    // open reader at a time.
                    rdImport.Close();
                    // Drops the final character (the trailing comma) and adds a semicolon; for
                    // example "... VALUES ('a', ... ,'1')," becomes "... VALUES ('a', ... ,'1');".
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    // A single INSERT can hold every source row, so the timeout is raised to 600
                    // seconds.
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    // The error is shown to the user in a red box and is not rethrown; the caller
                    // only sees the return value.
                    ShowMessage(MessageLocations.Middle, "Import Error - Cash Purchases Returns - Batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    // Returns the same value as an empty source, so the caller cannot tell a
                    // failure apart from one row or from no rows.
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Imports cash purchase return lines into cash_purchases_returns_items as one INSERT,
        /// keeping each line's source DocNo as RelatedID. Its return values follow the same rules
        /// as the header import above.
        /// </summary>
        private int ImportCashPurchasesReturnsItemsBatch()
        {
            // Joins each item to its header on DocNo alone to take the header's Date, SupplierID
            // and User. IsProduct is the constant '1' for every line, and TotalIncl is computed,
            // so a line with Total 100 and Tax 15 is written with TotalIncl 115.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.SupplierID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, " +
                "Total AS TotalExcl, Tax AS TotalVAT, (Total + Tax) AS TotalIncl, c.`User` FROM cash_purchase_return c, cash_purchase_return_items i " +
                "WHERE (c.DocNo = i.DocNo)";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO cash_purchases_returns_items (`Date`, RelatedID, SupplierID, ProductID, IsProduct, ProductCode ");
                    strImport.Append(", Description, Qty,TotalExcl, TotalVAT, TotalIncl, CompanyID, `User`) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        // Same 5000 shift as the header import, so a line whose header has
                        // SupplierID 12 is stored with '5012'.
                        strImport.AppendFormat("'{0}', ", (5000 + rdImport.GetInt32("SupplierID")).ToString());
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        // IsProduct comes from the SELECT as the literal '1', so every imported
                        // line is marked as a product.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        // CompanyID goes before `User` here, matching this table's column list
                        // rather than the header table's order.
                        strImport.AppendFormat("'{0}', ", companyID);
                        // The last value closes the tuple with "),", and the Remove below cuts
                        // that final comma.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("User")));
                    }

                    rdImport.Close();
                    // Same trailing-comma cut and semicolon as the header import.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Cash purchases returns Items - batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }
        #endregion

        #region Total credit Purchase Return Import

        /// <summary>
        /// Renumbers credit_purchase so DocNo equals the row ID. This must run after
        /// UpdateCreditPurchasesItemsSourceTables, which matches items on the old DocNo and Prefix
        /// and then copies the header ID across; if headers were renumbered first the items
        /// would keep the old numbers.
        /// </summary>
        private int UpdateCreditPurchasesSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE credit_purchase SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // Zero changed rows is reported as 1, so an empty table gives 1 and, for example,
                // 250 renumbered rows give 250.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                // On failure the message is shown and 1 is returned, the same as when no rows
                // changed.
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit purchases", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Relinks credit_purchase_items to their headers by writing each header's ID into the
        /// item's DocNo. An item is matched on both DocNo and Prefix, so two headers with the same
        /// DocNo but different Prefix values keep their own items. For example, an item with DocNo
        /// 7 under the prefix of a header whose ID is 42 becomes DocNo 42. Items with no matching
        /// header keep their old DocNo.
        /// </summary>
        private int UpdateCreditPurchasesItemsSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE credit_purchase c, credit_purchase_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // Counts only item rows whose DocNo actually changed; if none changed the result
                // is 1.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit_purchase_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Same renumbering as for credit purchases, and it must likewise come after the matching
        /// items update.
        /// </summary>
        private int UpdateCreditPurchasesReturnsSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE credit_purchase_return SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit purchase return", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Relinks credit_purchase_return_items to their headers the same way, on DocNo plus
        /// Prefix. It must run before UpdateCreditPurchasesReturnsSourceTables, because the match
        /// uses the header's old DocNo.
        /// </summary>
        private int UpdateCreditPurchasesReturnsItemsSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE credit_purchase_return c, credit_purchase_return_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // Zero changed rows is returned as 1, and the catch below also returns 1.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit_purchase_return_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Imports credit purchase lines into credit_purchases_items in one INSERT, with RelatedID
        /// set to the item's DocNo. The join uses DocNo alone. Once the two Update methods have
        /// run, that DocNo is the header's unique ID, so each line meets only its own header.
        /// </summary>
        private int ImportCreditPurchasesItemsBatch()
        {
            // SupplierID is the header's CreditorID as it stands, with no 5000 shift as the cash
            // return imports use. TotalIncl is computed as Total + Tax for each line.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.CreditorID AS SupplierID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, Total AS TotalExcl, Tax AS TotalVAT, " +
                "(Total + Tax) AS TotalIncl, c.`User` FROM credit_purchase c, credit_purchase_items i WHERE (c.DocNo = i.DocNo)";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO credit_purchases_items (`Date`, RelatedID, SupplierID, ProductID, IsProduct, ");
                    strImport.Append("ProductCode, Description, Qty, TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("CompanyID, `User`) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        // The supplier number is inserted as read, so credit purchase lines keep
                        // the creditor numbering of the source.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        // CompanyID comes before `User`, matching the column list above.
                        strImport.AppendFormat("'{0}', ", companyID);
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("User")));
                    }

                    rdImport.Close();
                    // Cuts the trailing comma left by the last tuple and ends the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Credit Purchases Items Batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Imports credit_purchase headers into credit_purchases as one INSERT and returns the
        /// affected row count, or 1 for an empty source or a shown error. OrderNo and Other go into
        /// Custom1 and Custom2, and DocNo, renumbered to the row ID by
        /// UpdateCreditPurchasesSourceTables, becomes TransID.
        /// </summary>
        private int ImportCreditPurchasesBatch()
        {
            cmmImport.CommandText = "SELECT `Date`, `User`, CreditorID AS SupplierID, TransInfo2 AS SupplierName, SlipNote, OrderNo AS Custom1, Other AS Custom2, " +
                "InvoiceNo, InvoiceDate, TotExcl AS TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName FROM credit_purchase";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    // The column list includes TotalPaid and StatementNote, which have no source
                    // column; their values are filled in inside the loop below.
                    strImport.Append("INSERT INTO credit_purchases (`Date`, `User`, SupplierID, SupplierName, SlipNote, Custom1, ");
                    strImport.Append("Custom2, InvoiceNo, InvoiceDate, TotalExcl, TotalVAT, TotalIncl, TotalPaid, ");
                    strImport.Append("TransID, ComputerName, CompanyID, StatementNote) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom1")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom2")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("InvoiceNo")));
                        // InvoiceDate is formatted the same way as Date.
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("InvoiceDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        // TotalPaid is filled from TotalIncl, so each imported purchase's paid
                        // amount equals its total including tax.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        // Adds companyID and the fixed StatementNote text 'GRV - ' as the last two
                        // values, then closes the tuple with "),".
                        strImport.AppendFormat("'{0}', 'GRV - '),", companyID);
                    }

                    rdImport.Close();
                    // Drops the final comma and adds a semicolon before the statement is sent to
                    // the destination.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Credit Purchases", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Imports credit_purchase_return headers into debit_notes, taking the source InvoiceDate
        /// as CreditNoteDate. It returns the affected row count, or 1 when the source is empty or
        /// an error is shown.
        /// </summary>
        private int ImportCreditPurchasesReturnsBatch()
        {
            cmmImport.CommandText = "SELECT `Date`, `User`, CreditorID AS SupplierID, TransInfo2 AS SupplierName, SlipNote, TotExcl AS TotalExcl, TotTax AS TotalVAT, " +
                "TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName, InvoiceDate AS CreditNoteDate FROM credit_purchase_return";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO debit_notes (`Date`, `User`, SupplierID, SupplierName, SlipNote, TotalExcl, ");
                    strImport.Append("TotalVAT, TotalIncl, TransID, ComputerName, CreditNoteDate, CompanyID, StatementNote) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        // CreditorID is inserted unchanged as SupplierID.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        // The CreditNoteDate value comes from the InvoiceDate alias in the SELECT.
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("CreditNoteDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        // Closes each row with companyID and the fixed StatementNote 'DN - '.
                        strImport.AppendFormat("'{0}', 'DN - '),", companyID);
                    }

                    rdImport.Close();
                    // Removes the last comma and terminates the statement before the INSERT runs.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Credit Purchase Return Batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Imports credit purchase return lines into debit_notes_items, joined to their headers on
        /// DocNo alone. The UpdateCreditPurchasesReturns methods make that DocNo the header ID, so
        /// each line meets only its own header.
        /// </summary>
        private int ImportCreditPurchasesReturnsItemsBatch()
        {
            // TotalIncl is computed per line as Total + Tax, and IsProduct is the constant '1' for
            // every line.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.CreditorID AS SupplierID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, " +
                "Total AS TotalExcl, Tax AS TotalVAT, (Total + Tax) AS TotalIncl, c.`User` FROM credit_purchase_return c, credit_purchase_return_items i " +
                "WHERE (c.DocNo = i.DocNo)";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO debit_notes_items (`Date`, RelatedID, SupplierID, ProductID, IsProduct, ProductCode ");
                    strImport.Append(", Description, Qty, TotalExcl, TotalVAT, TotalIncl, CompanyID, `User`) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        // CompanyID comes before `User`, matching the column list above.
                        strImport.AppendFormat("'{0}', ", companyID);
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("User")));
                    }

                    rdImport.Close();
                    // Same trailing-comma cut and semicolon as the other batch imports.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Credit Purchase Returns Items Batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        #endregion

        #region Journals and Payments Import

        /// <summary>
        /// Imports creditor_journal rows into creditor_journals as one INSERT. TransID comes from
        /// the source ID column rather than a DocNo, so no renumbering step is needed. Returns the
        /// affected count, or 1 when the source is empty or an error is shown.
        /// </summary>
        private int ImportCreditorJournals()
        {
            // TotIncl is read as Amount and is used twice below, once for Amount and once for
            // TotalPaid.
            cmmImport.CommandText = "SELECT `Date`, `User`, CreditorID AS SupplierID, TransInfo2 AS SupplierName, TotIncl AS Amount, ID AS TransID, Reason FROM creditor_journal";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO creditor_journals (`Date`, `User`, SupplierID, SupplierName, Amount, ");
                    strImport.Append("TransID, Reason, CompanyID, StatementNote, TotalPaid) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Amount")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Reason")));
                        // Appends companyID and the fixed StatementNote 'JNL - '. The tuple stays
                        // open because TotalPaid is still to come.
                        strImport.AppendFormat("'{0}', 'JNL - ', ", companyID);
                        // TotalPaid repeats the journal Amount; for example, a journal of 250 is
                        // stored with Amount 250 and TotalPaid 250.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("Amount")));
                    }

                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    // These two imports use a 300-second timeout, half that of the purchase
                    // imports.
                    cmmMySql.CommandTimeout = 300;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Creditor Journals", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        /// <summary>
        /// Imports creditor_payment rows into payments as one INSERT, with TransID taken from the
        /// source ID. It returns the affected count, or 1 for an empty source or a shown error.
        /// </summary>
        private int ImportCreditorPayments()
        {
            // TotIncl becomes AmountPaid, and PaymentMethod is copied as stored in the source.
            cmmImport.CommandText = "SELECT `Date`, `User`, CreditorID AS SupplierID, TransInfo2 AS SupplierName, TotIncl AS AmountPaid, ID AS TransID, PaymentMethod FROM creditor_payment";

            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO payments (`Date`, `User`, SupplierID, SupplierName, ");
                    strImport.Append("AmountPaid, TransID, PaymentMethod, CompanyID, IsForAccount, StatementNote) VALUES ");

                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("AmountPaid")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("PaymentMethod")));
                        // Every payment gets companyID, IsForAccount '1' and StatementNote 'PMNT -
                        // ' as its last three values.
                        strImport.AppendFormat("'{0}', '1', 'PMNT - '),", companyID);
                    }

                    rdImport.Close();
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    // 300-second timeout, like the journal import.
                    cmmMySql.CommandTimeout = 300;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Creditor Payments", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();
            return 1;
        }

        #endregion

        #region IBT Import

        /// <summary>
        /// Renumbers the ibt table so DocNo equals ID. It must run after
        /// UpdateIBTItemsSourceTables, which relinks items using the old DocNo.
        /// </summary>
        private int UpdateIBTSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE ibt SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // No changed rows is reported as 1, so the return value is never zero.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - ibt", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Relinks ibt_items to their ibt header by copying the header ID into each item's DocNo,
        /// matching on DocNo and Prefix together. Items with no matching header keep their old
        /// DocNo. It must run before UpdateIBTSourceTables, since that method changes the header
        /// DocNo this match depends on.
        /// </summary>
        private int UpdateIBTItemsSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE ibt c, ibt_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // Zero changed rows becomes 1, and a failure also returns 1, so a result of 1
                // alone does not show whether items were relinked.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - ibt_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Same renumbering for ibt_return. It must follow the return items update.
        /// </summary>
        private int UpdateIBTReturnSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE ibt_return SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // Returns the number of ibt_return rows changed, or 1 when none changed or the
                // update failed.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - ibt_return", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Relinks ibt_return_items to their headers by writing each header's ID into the item's
        /// DocNo. Items whose DocNo and Prefix match no header keep their old DocNo.
        /// </summary>
        private int UpdateIBTReturnItemsSourceTables()
        {
            try
            {
                // Matches on the old DocNo and Prefix, so it must run before
                // UpdateIBTReturnSourceTables renumbers the header table.
                cmmImport.CommandText = "UPDATE ibt_return c, ibt_return_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                Int32 rowschanged = cmmImport.ExecuteNonQuery();
                // No changed rows is reported as 1, the same value the catch below returns.
                return ((rowschanged == 0) ? 1 : rowschanged);
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - ibt_return_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }
        #endregion

        #endregion
    }
}
