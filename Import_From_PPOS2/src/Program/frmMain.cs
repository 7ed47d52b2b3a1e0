/*
 * Copies records from the source tables (cash and credit sale returns, credit sales, their item
 * lines, debtor journals and debtor payments) into target tables, and rewrites DocNo in the credit
 * and quotation source tables. Each import method runs a SELECT on cmmImport and reads it through
 * the shared rdImport. It writes each row as one escaped value tuple into the shared strImport
 * builder, closes the reader, then sends a single multi-row INSERT through cmmMySql with companyID
 * attached to every row. The prepare methods set each header's DocNo to its ID and point item rows
 * at that ID through a join on DocNo and Prefix, so the item rewrite has to run while the header
 * still holds its old DocNo. Errors are shown with ShowMessage, and every method returns 1 instead
 * of 0 when nothing is written or a failure is caught.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Imports cash_sale_return to cash_refunds
        /// </summary>
        private int ImportCashReturnBatch()
        {
            // Reads every cash_sale_return header and renames source columns (TransInfo2, TotExcl,
            // TotTax, TotIncl, DocNo, Prefix) to the target names, so the loop below can fetch
            // each value by the name of the column it fills. There is no WHERE clause, so each run
            // copies the whole table.
            cmmImport.CommandText =
                    "SELECT `Date`, SalesRep, ClientID, TransInfo2 AS ClientName, SlipNote, TotExcl AS " +
                    "TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix " +
                    "AS ComputerName FROM cash_sale_return";

            // strImport is shared by all the import methods, so text left from an earlier batch
            // has to be cleared before this INSERT is built.
            strImport.Clear();

            // ExecuteReader sits outside the try, so a failing SELECT is not caught here and
            // propagates to the caller with no message shown.
            rdImport = cmmImport.ExecuteReader();

            // With no rows no INSERT is built, because a VALUES clause without tuples is invalid
            // SQL; control falls through to the Close below and the method returns 1.
            if (rdImport.HasRows)
            {
                try
                {
                    // The column list order must match the order of the AppendFormat calls in the
                    // loop, one value per column. A column added here without a matching
                    // AppendFormat, or the reverse, shifts every later value into the wrong column
                    // or breaks the column count.
                    strImport.Append(
                        "INSERT INTO cash_refunds (`Date`, SalesRep, ClientID, ClientName, SlipNote, TotalExcl, ");
                    
                    strImport.Append("TotalVAT, TotalIncl, TransID, ComputerName, CompanyID) VALUES ");
                    
                    // Each row becomes one tuple ending in "),". A NULL in any column read with
                    // GetString throws, which jumps to the catch and drops the whole batch,
                    // because nothing has been sent to the target yet.
                    while (rdImport.Read())
                    {
                        
                        // Date, SalesRep, ClientID, ClientName, SlipNote, TotalExcl, TotalVAT, TotalIncl,
                        // TransID, ComputerName, CompanyID

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        // MySqlHelper.EscapeString escapes quotes and backslashes, so text such as
                        // it's stays inside its single-quoted literal instead of ending it early.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));

                        // Totals are read as strings and inserted as quoted literals, and MySQL
                        // converts the quoted text to the column's numeric type on insert.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));

                        // companyID is appended without escaping, and the "),"-ending closes this
                        // row's tuple.
                        strImport.AppendFormat("'{0}'),", companyID);

                    }
                    
                    // The reader is closed before the INSERT runs, which frees cmmImport's
                    // connection; all values are already in strImport, so no more reads are
                    // needed.
                    rdImport.Close();

                    // Drops the comma left by the last tuple and ends the statement, so "...'PC1',
                    // '3')," becomes "...'PC1', '3');". Remove(Length - 1, 1) relies on at least
                    // one tuple having been appended, which the HasRows check guarantees.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                  
                    // All rows go in one statement, so a large source table gives one long query.
                    // It gets a 600-second timeout and also has to fit within the server's maximum
                    // packet size.
                    cmmMySql.CommandTimeout = 600;

                    // Returns the affected-row count the server reports for the single INSERT.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Closing here covers exceptions raised inside the read loop, which leave the
                    // loop before the normal Close runs.
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    // A caught failure returns 1, the same value as an empty source table, so the
                    // return value alone does not tell a failure from one imported row.
                    return 1;
                }
            }

            // Reached only when the SELECT returned no rows.
            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports directly from cash_sale_return_items to cash_refunds_items
        /// </summary>
        private int ImportCashReturnItemsBatch()
        {
            // Joins each cash_sale_return_items row to its header on DocNo to take the header's
            // Date, ClientID and SalesRep. TotalCost is quantity times unit cost, so Qty 3 at
            // CostPriceExcl 20 gives 60, and TotalVAT is TotalIncl minus TotalExcl, so 115 and 100
            // give 15. IsProduct is the constant '1' on every row. Items with no matching header
            // are dropped by the inner join.
            cmmImport.CommandText =
                    "SELECT c.`Date`, i.DocNo AS RelatedID, c.ClientID, i.ProductID, '1' AS IsProduct, " +
                    "i.ProductCode, i.Description, i.Qty, i.Qty * i.CostPriceExcl AS TotalCost, " +
                    "TotalExcl AS TotalSellingExcl, (TotalIncl - TotalExcl) AS TotalVAT, TotalIncl AS " +
                    "TotalSellingIncl, c.SalesRep FROM cash_sale_return c, cash_sale_return_items i " +
                    "WHERE (c.DocNo = i.DocNo)"; 

            // Clears the shared builder so the header INSERT from ImportCashReturnBatch is not
            // carried into this statement.
            strImport.Clear();

            // As above, a failing SELECT here escapes the method uncaught.
            rdImport = cmmImport.ExecuteReader();

            // An empty join result skips the INSERT and returns 1.
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append(
                        "INSERT INTO cash_refunds_items (`Date`, RelatedID, ClientID, ProductID, IsProduct, ProductCode ");

                    // The leading comma continues the column list from the previous Append.
                    // Together the two strings name fourteen columns, matching the fourteen values
                    // written per row below.
                    strImport.Append(
                        ", Description, Qty, TotalCost, TotalSellingExcl, TotalVAT, TotalSellingIncl, CompanyID, SalesRep) VALUES ");
                    
                    // The values are written in the column-list order, with CompanyID second to
                    // last and SalesRep last.
                    while (rdImport.Read())
                    {
                        
                        // Date, RelatedID, ClientID, ProductID, IsProduct, ProductCode, Description, Qty, TotalCost, TotalSellingExcl,
                        // TotalVAT, TotalSellingIncl, CompanyID, SalesRep

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingIncl")));

                        // CompanyID is placed before SalesRep to match the column list, unlike the
                        // header imports, where it ends the tuple.
                        strImport.AppendFormat("'{0}', ", companyID);

                        // SalesRep closes the tuple with "),", and that trailing comma is stripped
                        // after the loop.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                    }
                    rdImport.Close();

                    // Strips the final comma and adds the terminating semicolon, as in the header
                    // import.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    cmmMySql.CommandTimeout = 600;

                    // Returns the number of item rows inserted by the single statement.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    // Failures return 1 after the message is shown, matching the empty case.
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Update source tables - credit_sale.DocNo
        /// </summary>
        private int UpdateCreditSourceTables()
        {
            // Sets each credit_sale DocNo to that row's ID. UpdateCreditItemsSourceTables matches
            // items against the header's DocNo, so it has to run before this statement, or items
            // would only match headers whose ID already equals their DocNo.
            try
            {
                cmmImport.CommandText = "UPDATE credit_sale SET DocNo = ID";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // Zero affected rows is turned into 1, so this method never returns 0, and a
                // caught failure returns 1 as well.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                // The message title names the table being prepared, so the failing step can be
                // identified.
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }


        /// <summary>
        ///  Update source tables - credit_sale_items.DocNo
        /// </summary>
        private int UpdateCreditItemsSourceTables()
        {
            try
            {
                // Points each item at its header's ID, matching only when both DocNo and Prefix
                // agree. For example, a header with ID 57, DocNo 12 and Prefix 'A' changes item
                // (12, 'A') to DocNo 57, while item (12, 'B') is left for the header with Prefix
                // 'B'. After this and the header update, item and header DocNo both equal the
                // header ID, which lets ImportCreditSalesItemsBatch join on DocNo alone.
                cmmImport.CommandText = "UPDATE credit_sale c, credit_sale_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) " +
                                        "AND (i.Prefix = c.Prefix)";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // As with the header update, 0 is reported as 1.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit_items", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }


        /// <summary>
        /// Update source tables - credit_sale_return.DocNo
        /// </summary>
        private int UpdateCreditReturnSourceTables()
        {
            try
            {
                // Same renumbering for credit_sale_return. UpdateCreditReturnItemsSourceTables
                // reads the old header DocNo, so it has to run before this statement.
                cmmImport.CommandText = "UPDATE credit_sale_return SET DocNo = ID";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // Never returns 0; zero affected rows and failures both give 1.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit return", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }


        /// <summary>
        /// Update source tables - credit_sale_return_items.DocNo
        /// </summary>
        private int UpdateCreditReturnItemsSourceTables()
        {
            try
            {
                // Uses the return header's original DocNo and Prefix to set each return item's
                // DocNo to the header ID. ImportCreditReturnItemsBatch then relies on both sides
                // holding that ID when it joins on DocNo alone.
                cmmImport.CommandText = "UPDATE credit_sale_return c, credit_sale_return_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) " +
                                        "AND (i.Prefix = c.Prefix)";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // Zero affected rows becomes 1 here too.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - credit_return_items", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }


        /// <summary>
        /// Imports directly from credit_sale_items to credit_sales_items
        /// </summary>
        private int ImportCreditSalesItemsBatch()
        {
            // Same item query as the cash returns, but the client comes from the header's DebtorID
            // renamed to ClientID. The join uses DocNo only, so it links the right header only
            // after the credit renumbering has given items and headers the same ID-based DocNo.
            cmmImport.CommandText =
                    "SELECT c.`Date`, i.DocNo AS RelatedID, c.DebtorID AS ClientID, i.ProductID, '1' AS IsProduct, " +
                    "i.ProductCode, i.Description, i.Qty, i.Qty * i.CostPriceExcl AS TotalCost, " +
                    "TotalExcl AS TotalSellingExcl, (TotalIncl - TotalExcl) AS TotalVAT, TotalIncl AS " +
                    "TotalSellingIncl, c.SalesRep FROM credit_sale c, credit_sale_items i " +
                    "WHERE (c.DocNo = i.DocNo)";

            // Clears the shared builder before this batch is built.
            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            // No joined rows means no INSERT and a return value of 1.
            if (rdImport.HasRows)
            {
                try
                {
                    // The column list is split over three Appends and names fourteen columns,
                    // matching the values written per row.
                    strImport.Append("INSERT INTO credit_sales_items (`Date`, RelatedID, ClientID, ProductID, IsProduct, ");

                    strImport.Append("ProductCode, Description, Qty, TotalCost, TotalSellingExcl, TotalVAT, TotalSellingIncl, ");

                    strImport.Append("CompanyID, SalesRep) VALUES ");
                    
                    while (rdImport.Read())
                    {
                     
                        // Date is formatted as "yyyy-MM-dd HH:mm:ss", a quoted literal that MySQL
                        // accepts for a DATETIME column.
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingIncl")));

                        // CompanyID goes before SalesRep, matching its place in the column list.
                        strImport.AppendFormat("'{0}', ", companyID);

                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                    }
                    rdImport.Close();

                    // Strips the trailing comma from the last tuple and ends the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";

                    cmmMySql.CommandTimeout = 600;

                    // Returns the row count of the one INSERT.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    // The title marks this as the credit-sales-items step.
                    ShowMessage(MessageLocations.Middle, "Import Error (Credit Sales Items)", "Error Message:" + ex.Message, "&OK", string.Empty,
                                true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports directly from credit_sale to credit_sales
        /// </summary>
        private int ImportCreditSalesBatch()
        {
            // Reads each credit_sale header, including the six Custom columns, and maps DebtorID
            // to ClientID and Prefix to ComputerName. TransID takes DocNo, which holds the
            // header's ID once UpdateCreditSourceTables has run.
            cmmImport.CommandText =
                    "SELECT `Date`, SalesRep, DebtorID AS ClientID, TransInfo2 AS ClientName, SlipNote, Custom1, Custom2, Custom3, Custom4, Custom5, " +
                    "Custom6, TotExcl AS TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName FROM credit_sale";

            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    // TotalPaid and StatementNote in this column list have no source column; the
                    // loop fills them from TotalIncl and a fixed text.
                    strImport.Append(
                        "INSERT INTO credit_sales (`Date`, SalesRep, ClientID, ClientName, SlipNote, Custom1, ");

                    strImport.Append("Custom2, Custom3, Custom4, Custom5, Custom6, TotalExcl, TotalVAT, TotalIncl, TotalPaid, ");

                    strImport.Append("TransID, ComputerName, CompanyID, StatementNote) VALUES ");
                    
                    // Each tuple has nineteen values, in the column-list order.
                    while (rdImport.Read())
                    {
                        
                        // Date,SalesRep,ClientID,ClientName,SlipNote,Custom1,Custom2,Custom3,Custom4,Custom5,Custom6
                        // ,TotalExcl,TotalVAT,TotalIncl,TotalPaid,TransID,ComputerName,CompanyID,StatementNote

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom1")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom2")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom3")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom4")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom5")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom6")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));

                        // TotalIncl is appended a second time to fill TotalPaid, so each imported
                        // credit sale has TotalPaid equal to its total, for example 230.00 and
                        // 230.00.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));

                        // Ends the tuple with CompanyID and the fixed StatementNote 'INV - '.
                        strImport.AppendFormat("'{0}', 'INV - '),", companyID);

                    }
                    rdImport.Close();

                    // Removes the last comma and ends the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    cmmMySql.CommandTimeout = 600;

                    // Returns the affected-row count of the single INSERT.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Closing here covers exceptions raised while reading.
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error (Credit Sales)", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports directly from credit_sale_return to credit_notes
        /// </summary>
        private int ImportCreditReturnBatch()
        {
            // Reads each credit_sale_return header for credit_notes, mapping DebtorID to ClientID.
            // TransID takes DocNo, which holds the ID after UpdateCreditReturnSourceTables.
            cmmImport.CommandText =
                    "SELECT `Date`, SalesRep, DebtorID AS ClientID, TransInfo2 AS ClientName, SlipNote, TotExcl AS TotalExcl, TotTax AS TotalVAT, " +
                    "TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName FROM credit_sale_return";

            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append(
                        "INSERT INTO credit_notes (`Date`, SalesRep, ClientID, ClientName, SlipNote, TotalExcl, ");

                    // StatementNote has no source column; each row gets the fixed text written at
                    // the end of its tuple.
                    strImport.Append("TotalVAT, TotalIncl, TransID, ComputerName, CompanyID, StatementNote) VALUES ");
                    
                    // Twelve values per row, in the column-list order.
                    while (rdImport.Read())
                    {
                        
                        // Date, SalesRep, ClientID, ClientName, SlipNote, TotalExcl, TotalVAT, TotalIncl,
                        // TransID, ComputerName, CompanyID, StatementNote

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));

                        // Ends the tuple with CompanyID and the fixed StatementNote 'CN - '.
                        strImport.AppendFormat("'{0}', 'CN - '),", companyID);

                    }
                    
                    rdImport.Close();

                    // Removes the trailing comma and terminates the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    cmmMySql.CommandTimeout = 600;

                    // Returns the number of credit notes inserted.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error (Credit Return)", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    // A failure returns 1, as an empty table does.
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports directly from credit_sale_return_items to credit_notes_items
        /// </summary>
        private int ImportCreditReturnItemsBatch()
        {
            // Return items joined to their headers on DocNo alone. TotalCost is Qty times
            // CostPriceExcl, and TotalVAT is TotalIncl minus TotalExcl, so 2 at 10 gives a cost of
            // 20, and 57.50 less 50.00 gives a VAT of 7.50.
            cmmImport.CommandText =
                    "SELECT c.`Date`, i.DocNo AS RelatedID, c.DebtorID AS ClientID, i.ProductID, '1' AS IsProduct, " +
                    "i.ProductCode, i.Description, i.Qty, i.Qty * i.CostPriceExcl AS TotalCost, " +
                    "TotalExcl AS TotalSellingExcl, (TotalIncl - TotalExcl) AS TotalVAT, TotalIncl AS " +
                    "TotalSellingIncl, c.SalesRep FROM credit_sale_return c, credit_sale_return_items i " +
                    "WHERE (c.DocNo = i.DocNo)"; 

            // Clears the builder shared with the other imports.
            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append(
                        "INSERT INTO credit_notes_items (`Date`, RelatedID, ClientID, ProductID, IsProduct, ProductCode ");

                    // The leading comma joins this string to the previous column list, giving
                    // fourteen columns with CompanyID before SalesRep.
                    strImport.Append(
                        ", Description, Qty, TotalCost, TotalSellingExcl, TotalVAT, TotalSellingIncl, CompanyID, SalesRep) VALUES ");
                    
                    while (rdImport.Read())
                    {
                        
                        // Date, RelatedID, ClientID, ProductID, IsProduct, ProductCode, Description, Qty, TotalCost, TotalSellingExcl,
                        // TotalVAT, TotalSellingIncl, CompanyID, SalesRep
                        
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalCost")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingExcl")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalSellingIncl")));

                        // CompanyID before SalesRep, matching the column list.
                        strImport.AppendFormat("'{0}', ", companyID);

                        // SalesRep ends the tuple; the last trailing comma is stripped after the
                        // loop.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                    }
                    
                    rdImport.Close();

                    // Strips the final comma and appends the semicolon.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    cmmMySql.CommandTimeout = 600;

                    // Returns the row count of the one INSERT.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error (Credit Return Items)", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports debtor_journal to debtor_journals
        /// </summary>
        private int ImportDebtorJournals()
        {
            // Reads debtor_journal and renames User to SalesRep and TotIncl to Amount. TransID
            // takes ID directly, so this import does not depend on any DocNo renumbering.
            cmmImport.CommandText =
                    "SELECT `Date`, User AS SalesRep, DebtorID AS ClientID, TransInfo2 AS ClientName, TotIncl AS Amount, " +
                    "ID AS TransID, Reason FROM debtor_journal";

            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    // TotalPaid and StatementNote have no source column; the loop fills them from
                    // Amount and a fixed text.
                    strImport.Append(
                        "INSERT INTO debtor_journals (`Date`, SalesRep, ClientID, ClientName, Amount, ");
                    
                    strImport.Append("TransID, Reason, CompanyID, StatementNote, TotalPaid) VALUES ");
                    
                    // Ten values per row, in the column-list order.
                    while (rdImport.Read())
                    {
                        
                        // Date, SalesRep, ClientID, ClientName, Amount, TransID, Reason, CompanyID, StatementNote, TotalPaid

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Amount")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Reason")));

                        // CompanyID is followed by the fixed StatementNote 'JNL - ', and the tuple
                        // is left open for TotalPaid.
                        strImport.AppendFormat("'{0}', 'JNL - ', ", companyID);

                        // Amount is appended again to fill TotalPaid, so a journal of 150.00 is
                        // stored with TotalPaid 150.00, and the tuple is closed.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("Amount")));

                    }
                    
                    rdImport.Close();

                    // Strips the final comma and ends the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    // This batch gets a 300-second timeout, half that of the sale imports.
                    cmmMySql.CommandTimeout = 300;

                    // Returns the number of journal rows inserted.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error (Debtor Journals)", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    // A failure returns 1 after the message is shown.
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }


        /// <summary>
        /// Imports debtor_payment to receipts
        /// </summary>
        private int ImportDebtorReceipts()
        {
            // Reads debtor_payment and renames TotIncl to AmountPaid; TransID takes ID, as in the
            // journal import.
            cmmImport.CommandText =
                    "SELECT `Date`, SalesRep, DebtorID AS ClientID, TransInfo2 AS ClientName, TotIncl AS AmountPaid, ID AS TransID, " +
                    "PaymentMethod FROM debtor_payment";

            strImport.Clear();

            rdImport = cmmImport.ExecuteReader();

            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO receipts (`Date`, SalesRep, ClientID, ClientName, ");

                    // IsForAccount and StatementNote have no source column and are filled with
                    // constants in the loop.
                    strImport.Append("AmountPaid, TransID, PaymentMethod, CompanyID, IsForAccount, StatementNote) VALUES ");
                    
                    // Ten values per row, in the column-list order.
                    while (rdImport.Read())
                    {
                        
                        // Date, SalesRep, ClientID, ClientName, AmountPaid, TransID, PaymentMethod, CompanyID, IsForAccount, StatementNote

                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("AmountPaid")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));

                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("PaymentMethod")));

                        // Ends each tuple with CompanyID, IsForAccount '1' and the fixed
                        // StatementNote 'RCPT - '.
                        strImport.AppendFormat("'{0}', '1', 'RCPT - '),", companyID);
                    }
                    
                    rdImport.Close();

                    // Removes the trailing comma and terminates the statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    
                    // 300-second timeout, as for the journals.
                    cmmMySql.CommandTimeout = 300;

                    // Returns the number of receipts inserted.
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    rdImport.Close();

                    ShowMessage(MessageLocations.Middle, "Import Error (Receipts)", "Error Message:" + ex.Message, "&OK",
                                string.Empty, true, false, false, MessageColor.Red);
                    // A failure returns 1, the same as an empty source.
                    return 1;
                }
            }

            rdImport.Close();

            return 1;
        }
    

        /// <summary>
        /// Update source tables - quotation.DocNo
        /// </summary>
        private int PrepareQuotationSourceTables()
        {
            try
            {
                // Sets each quotation DocNo to its ID. PrepareQuotationItemsSourceTables matches
                // items on the header's old DocNo, so it has to run first.
                cmmImport.CommandText = "UPDATE quotation SET DocNo = ID";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // Zero affected rows is reported as 1, so the result is never 0.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - quotation", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }


        /// <summary>
        /// Update source tables - quotation_items.DocNo
        /// </summary>
        private int PrepareQuotationItemsSourceTables()
        {
            try
            {
                // Sets each quotation item's DocNo to its header's ID, matching on both DocNo and
                // Prefix, as in the credit item updates.
                cmmImport.CommandText = "UPDATE quotation c, quotation_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";

                cmmImport.CommandTimeout = 600;

                var rowsImported = cmmImport.ExecuteNonQuery();

                // Zero affected rows becomes 1.
                return rowsImported == 0 ? 1 : rowsImported;
            }
            catch (Exception ex)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - quotation_items", "Error Message:" + ex.Message, "&OK",
                            string.Empty, true, false, false, MessageColor.Red);
                // A caught failure also returns 1, after the message names the quotation_items
                // step.
                return 1;
            }
        }

    }
}
