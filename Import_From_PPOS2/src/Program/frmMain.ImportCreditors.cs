/*
 * Copies quotations, creditors, cash suppliers, creditor opening balances and cash purchases from
 * the source database into the MySQL target. Each import method runs one SELECT through cmmImport
 * and reads it with rdImport. It builds a single multi-row INSERT in the shared strImport builder,
 * cuts the final comma and runs the statement through cmmMySql, tagging every row with companyID.
 * The source-table update methods rewrite DocNo values in the source so headers and their items
 * can later be joined on DocNo alone. Cash supplier IDs are shifted by 5000 both where suppliers
 * are inserted and where cash purchases refer to them, so the two stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using System.Data.Odbc;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns the number of rows the INSERT affected, or 1 when the source has no rows or the
        /// import fails.
        /// </summary>
        private int ImportQuotationItemsBatch()
        {
            // Inner join of quotation headers to their lines on DocNo, so lines whose DocNo has no
            // header are not read. For Qty 2 and CostPriceExcl 10, TotalCost is 20. For TotalIncl
            // 115 and TotalExcl 100, TotalVAT is 15. IsProduct is the literal '1' for every line,
            // and RelatedID carries the header's DocNo.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.ClientID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, i.Qty * i.CostPriceExcl AS TotalCost, i.TotalExcl AS TotalSellingExcl, (i.TotalIncl - i.TotalExcl) AS TotalVAT, i.TotalIncl AS TotalSellingIncl, c.SalesRep FROM quotation c, quotation_items i WHERE (c.DocNo = i.DocNo)";
            // strImport is shared by every import method, so it must be emptied before a new
            // statement is built into it.
            strImport.Clear();
            // The reader is opened outside the try block, so an error from this SELECT reaches the
            // caller instead of the message box below.
            rdImport = cmmImport.ExecuteReader();
            // An empty source skips the INSERT entirely; the reader is still closed so cmmImport
            // and rdImport can be reused by the next method.
            if (rdImport.HasRows)
            {
                try
                {
                    // The column order here must match the order in which each row's values are
                    // appended in the loop below.
                    strImport.Append("INSERT INTO quotations_items (`Date`, RelatedID, ClientID, ProductID, IsProduct, ");
                    strImport.Append("ProductCode, Description, Qty, TotalCost, TotalSellingExcl, TotalVAT, TotalSellingIncl, ");
                    strImport.Append("CompanyID, SalesRep) VALUES ");
                    // Each source row adds one parenthesised tuple ending in "),", so the text
                    // grows as "VALUES ('..', ..),('..', ..),".
                    while (rdImport.Read())
                    {
                        // Dates are written as "yyyy-MM-dd HH:mm:ss", the text form MySQL accepts
                        // for a DATETIME value.
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        // Every value, numeric ones included, is escaped and wrapped in single
                        // quotes, leaving MySQL to convert quoted numbers to the column types.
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
                        strImport.AppendFormat("'{0}', ", companyID);
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                    }
                    // The reader is closed once all rows are read and before the INSERT runs, so
                    // it is not left open when the next method reuses rdImport.
                    rdImport.Close();

                    // Removes the last character, the comma after the final tuple, and closes the
                    // statement: "...('b')," becomes "...('b');". All rows go to the server in one
                    // statement.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    // The whole table is sent as one statement, so the timeout is raised to 600
                    // seconds.
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    // The reader is closed on the error path as well. The catch also covers
                    // failures of the INSERT itself, after the reader was already closed.
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error (Quotation Items)", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    // A failure returns 1, the same value as an empty source or a single inserted
                    // row.
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }

        /// <summary>
        /// Imports quotation headers and follows the same read, build, trim and execute pattern as
        /// the item import. It returns the affected-row count, or 1 on an empty source or an error.
        /// </summary>
        private int ImportQuotationBatch()
        {
            // Renames source columns to target names: TransInfo2 becomes ClientName, OrderNo
            // becomes Custom1, DocNo becomes TransID and Prefix becomes ComputerName. TransID
            // takes the same DocNo that the item import stores as RelatedID, which links items to
            // their header.
            cmmImport.CommandText = "SELECT `Date`, SalesRep, ClientID, TransInfo2 AS ClientName, SlipNote, OrderNo AS Custom1, TotExcl AS TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName FROM quotation";
            strImport.Clear();
            // cmmImport's CommandTimeout is not set here, so it keeps whatever value an earlier
            // method last gave it.
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO quotations (`Date`, SalesRep, ClientID, ClientName, SlipNote, Custom1, ");
                    strImport.Append("TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("TransID, ComputerName, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SalesRep")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ClientName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom1")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        // companyID closes each tuple and is the only value not taken from the
                        // reader.
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();

                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error (Quotation)", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }

        /// <summary>
        /// Copies account creditors into the target suppliers table, keeping their source ID as
        /// SupplierID. It returns the affected-row count, or 1 on an empty source or an error.
        /// </summary>
        private int ImportCreditors()
        {
            // Rewrites the source table itself before reading, so every creditor stored with
            // TaxOnInvoice 'addon' is imported as 'Exclusive'. This runs outside the try block.
            cmmImport.CommandText = "UPDATE creditors SET TaxOnInvoice = 'Exclusive' WHERE TaxOnInvoice = 'addon'";
            cmmImport.ExecuteNonQuery();

            // TotalDue is the sum of the five aged balances; for Current 10, 30Days 20 and the
            // rest 0 it is 30. LastPurchaseDate fills both LastTransDate and
            // LastAccountPurchaseDate.
            cmmImport.CommandText = "SELECT ID, Name, Email, CONCAT(Address1, '_', Address2, '_', Address3) AS BillingAddress, ContactNoWork AS ContactNo, LastPurchaseDate AS LastTransDate, LastPurchaseDate AS LastAccountPurchaseDate, LastReturnDate AS LastDebitNoteDate, LastPaymentDate, LastJournalDate, (Current + 30Days + 60Days + 90Days + 120Days) AS TotalDue, TaxOnInvoice FROM creditors";
            // The two '_' inside CONCAT are the only underscores in this SQL text, so only they
            // become line breaks. Address lines "1 Main Rd", "Town" and "0001" therefore arrive as
            // three lines of BillingAddress.
            cmmImport.CommandText = cmmImport.CommandText.Replace("_", Environment.NewLine);
            // The timeout is set in seconds and stays on the shared cmmImport for later methods
            // that do not set their own.
            cmmImport.CommandTimeout = 300;
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO suppliers (SupplierID, Name, Email, BillingAddress, ContactNo, LastTransDate, LastAccountPurchaseDate, ");
                    strImport.Append("LastDebitNoteDate, LastPaymentDate, LastJournalDate, TotalDue, TaxOnInvoice, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        // The source ID is kept as SupplierID, unlike cash suppliers, whose IDs
                        // are shifted by 5000 in ImportSuppliers.
                        strImport.AppendFormat("('{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Email")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("BillingAddress")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ContactNo")));
                        // All five dates go through GetDateTime and the same text format as the
                        // other date columns.
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastTransDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastAccountPurchaseDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastDebitNoteDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastPaymentDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastJournalDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalDue")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TaxOnInvoice")));
                        // The final tuple for this creditor ends with companyID and "),", ready
                        // for the comma trim after the loop.
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();

                    // The same trim as the other imports, with a 300-second timeout for the
                    // insert.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 300;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Creditor Import Error", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }

        /// <summary>
        /// Creates opening-balance journals in creditor_journals from each creditor's aged
        /// balances, one journal per non-zero bucket. It returns the affected-row count, or 0 on an
        /// empty source or an error.
        /// </summary>
        private int AddCreditorJournalsAfterImport()
        {
            int primaryKey = 0;

            // Finds the highest TransID already used for this company; IFNULL turns "no journals
            // yet" into 0, so the first new journal gets TransID 1.
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID), 0) FROM creditor_journals WHERE companyID = {0}", companyID);
            primaryKey = Convert.ToInt32(cmmMySql.ExecuteScalar());

            // Reads the five aged buckets separately, because each non-zero bucket becomes its own
            // journal row.
            cmmImport.CommandText = "SELECT ID, Name, (Current + 30Days + 60Days + 90Days + 120Days) AS TotalDue, Current, 30Days, 60Days, 90Days, 120Days FROM creditors";
            cmmImport.CommandTimeout = 300;
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO creditor_journals (CompanyID, SupplierID, `Date`, SupplierName, Amount, ");
                    strImport.Append("Reason, `User`, StatementNote, TransID) VALUES ");
                    while (rdImport.Read())
                    {
                        // The buckets are handled from oldest to newest. With a starting maximum
                        // of 10, a creditor with 120Days 100 and 30Days 50 gets TransID 11, dated
                        // four months back, and TransID 12, dated one month back.
                        if (rdImport.GetDecimal("120Days") != 0)
                        {
                            // primaryKey is incremented only for rows actually written, so
                            // TransIDs run without gaps across all creditors in this batch.
                            primaryKey++;
                            strImport.AppendFormat("('{0}', ", companyID);
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                            // The journal date is backdated from the current time by the bucket's
                            // age: four months for 120Days.
                            strImport.AppendFormat("'{0}', ", DateTime.Now.AddMonths(-4).ToString("yyyy-MM-dd HH:mm:ss"));
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                            // The bucket's own amount is the journal Amount, and Reason states
                            // which bucket it came from.
                            strImport.AppendFormat("'{0}', 'New System, Balance - 120Days', ", MySqlHelper.EscapeString(rdImport.GetString("120Days")));
                            // In single-user mode the `User` column is an empty string; otherwise
                            // it is the current user name, with null treated as empty.
                            if (isMultiUser == false)
                                strImport.Append("'', 'JNL - Balance BBF - 120Days', ");
                            else
                                strImport.AppendFormat("'{0}', 'JNL - Balance BBF - 120Days', ", MySqlHelper.EscapeString(currentUserName ?? string.Empty));
                            // TransID is the running key assigned above, written as text like the
                            // other values.
                            strImport.AppendFormat("'{0}'),", primaryKey.ToString());
                        }

                        if (rdImport.GetDecimal("90Days") != 0)
                        {
                            primaryKey++;
                            strImport.AppendFormat("('{0}', ", companyID);
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                            // The 90Days bucket is backdated three months, continuing the
                            // oldest-to-newest order.
                            strImport.AppendFormat("'{0}', ", DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd HH:mm:ss"));
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                            strImport.AppendFormat("'{0}', 'New System, Balance - 90Days', ", MySqlHelper.EscapeString(rdImport.GetString("90Days")));
                            if (isMultiUser == false)
                                strImport.Append("'', 'JNL - Balance BBF - 90Days', ");
                            else
                                strImport.AppendFormat("'{0}', 'JNL - Balance BBF - 90Days', ", MySqlHelper.EscapeString(currentUserName ?? string.Empty));
                            strImport.AppendFormat("'{0}'),", primaryKey.ToString());
                        }

                        if (rdImport.GetDecimal("60Days") != 0)
                        {
                            primaryKey++;
                            strImport.AppendFormat("('{0}', ", companyID);
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                            // The 60Days bucket is backdated two months.
                            strImport.AppendFormat("'{0}', ", DateTime.Now.AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss"));
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                            strImport.AppendFormat("'{0}', 'New System, Balance - 60Days', ", MySqlHelper.EscapeString(rdImport.GetString("60Days")));
                            if (isMultiUser == false)
                                strImport.Append("'', 'JNL - Balance BBF - 60Days', ");
                            else
                                strImport.AppendFormat("'{0}', 'JNL - Balance BBF - 60Days', ", MySqlHelper.EscapeString(currentUserName ?? string.Empty));
                            strImport.AppendFormat("'{0}'),", primaryKey.ToString());
                        }

                        if (rdImport.GetDecimal("30Days") != 0)
                        {
                            primaryKey++;
                            strImport.AppendFormat("('{0}', ", companyID);
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                            // The 30Days bucket is backdated one month.
                            strImport.AppendFormat("'{0}', ", DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                            strImport.AppendFormat("'{0}', 'New System, Balance - 30Days', ", MySqlHelper.EscapeString(rdImport.GetString("30Days")));
                            if (isMultiUser == false)
                                strImport.Append("'', 'JNL - Balance BBF - 30Days', ");
                            else
                                strImport.AppendFormat("'{0}', 'JNL - Balance BBF - 30Days', ", MySqlHelper.EscapeString(currentUserName ?? string.Empty));
                            strImport.AppendFormat("'{0}'),", primaryKey.ToString());
                        }

                        if (rdImport.GetDecimal("Current") != 0)
                        {
                            primaryKey++;
                            strImport.AppendFormat("('{0}', ", companyID);
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ID")));
                            // The Current bucket is dated now and is the last journal written for
                            // each creditor.
                            strImport.AppendFormat("'{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                            strImport.AppendFormat("'{0}', 'New System, Balance - Current', ", MySqlHelper.EscapeString(rdImport.GetString("Current")));
                            if (isMultiUser == false)
                                strImport.Append("'', 'JNL - Balance BBF - Current', ");
                            else
                                strImport.AppendFormat("'{0}', 'JNL - Balance BBF - Current', ", MySqlHelper.EscapeString(currentUserName ?? string.Empty));
                            strImport.AppendFormat("'{0}'),", primaryKey.ToString());
                        }
                    }
                    rdImport.Close();

                    // The journals of all creditors are sent in one INSERT, after the comma trim.
                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 300;
                    return cmmMySql.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Creditor Journal creation Error", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    // Unlike the other imports, both the error and the empty-source paths return 0
                    // here.
                    return 0;
                }
            }
            else
            {
                rdImport.Close();
                return 0;
            }
        }

        /// <summary>
        /// Copies cash suppliers into the same suppliers table as creditors, with IDs shifted by
        /// 5000. It returns the affected-row count, or 1 on an empty source or an error.
        /// </summary>
        private int ImportSuppliers()
        {
            // Rewrites 'addon' to 'Exclusive' in the source cash_suppliers table before reading,
            // as is done for creditors.
            cmmImport.CommandText = "UPDATE cash_suppliers SET TaxOnInvoice = 'Exclusive' WHERE TaxOnInvoice = 'addon'";
            cmmImport.ExecuteNonQuery();

            // The address parts are joined with '/' and then split into lines by the replace
            // below.
            cmmImport.CommandText = "SELECT ID, Name, Email, CONCAT(Address1, '/', Address2, '/', Address3) AS BillingAddress, ContactNoWork AS ContactNo, LastPurchaseDate AS LastTransDate, LastPurchaseDate AS LastCashPurchaseDate, LastReturnDate AS LastCashPurchaseReturnDate, TaxOnInvoice FROM cash_suppliers";
            // The two '/' in CONCAT are the only slashes in this SQL text, so only they become
            // line breaks; the underscore in cash_suppliers is left as it is.
            cmmImport.CommandText = cmmImport.CommandText.Replace("/", Environment.NewLine);
            cmmImport.CommandTimeout = 300;
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO suppliers (SupplierID, Name, Email, BillingAddress, ContactNo, LastTransDate, LastCashPurchaseDate, LastCashPurchaseReturnDate, TaxOnInvoice, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        // Cash supplier ID 7 is stored as SupplierID 5007.
                        // ImportCashPurchasesItemsBatch and ImportCashPurchasesBatch apply the
                        // same shift, so imported purchases refer to these supplier rows.
                        strImport.AppendFormat("('{0}', ", (5000 + rdImport.GetInt32("ID")).ToString());
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Name")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Email")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("BillingAddress")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ContactNo")));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastTransDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        // LastPurchaseDate fills both LastTransDate and LastCashPurchaseDate, and
                        // LastReturnDate becomes LastCashPurchaseReturnDate.
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastCashPurchaseDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("LastCashPurchaseReturnDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TaxOnInvoice")));
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();

                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 300;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Cash Supplier Import Error", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }

        #region PPOS 2.x Imports
        /// <summary>
        /// Sets every cash_purchase DocNo to its row ID. For 0 affected rows it returns 1;
        /// otherwise it returns the count, and 1 again on error.
        /// </summary>
        private int UpdateCashPurchasesSourceTables()
        {
            try
            {
                // This must run after UpdateCashPurchasesItemsSourceTables, which still needs the
                // old DocNo values to match items to their headers.
                cmmImport.CommandText = "UPDATE cash_purchase SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                int result = cmmImport.ExecuteNonQuery();
                // A zero count is reported as 1, the same value the error path returns.
                if (result == 0)
                    return 1;
                else
                    return result;
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - cash purchase", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Rewrites each item's DocNo to its header's ID, matching on the old DocNo together with
        /// Prefix. Tills A and B can both hold DocNo 5; with header IDs 17 and 18, the items (5, A)
        /// become 17 and (5, B) become 18. It must run before UpdateCashPurchasesSourceTables
        /// changes the header DocNo.
        /// </summary>
        private int UpdateCashPurchasesItemsSourceTables()
        {
            try
            {
                // After both updates, header and item DocNo both equal the header ID, so
                // ImportCashPurchasesItemsBatch can join on DocNo without Prefix.
                cmmImport.CommandText = "UPDATE cash_purchase c, cash_purchase_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                int result = cmmImport.ExecuteNonQuery();
                if (result == 0)
                    return 1;
                else
                    return result;
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - cash_purchase_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Sets every cash_purchase_return DocNo to its row ID, with the same return values as the
        /// cash purchase version.
        /// </summary>
        private int UpdateCashPurchasesReturnsSourceTables()
        {
            try
            {
                // This must follow UpdateCashPurchasesReturnsItemsSourceTables, whose join relies
                // on the old DocNo values.
                cmmImport.CommandText = "UPDATE cash_purchase_return SET DocNo = ID";
                cmmImport.CommandTimeout = 600;
                int result = cmmImport.ExecuteNonQuery();
                if (result == 0)
                    return 1;
                else
                    return result;
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - cash purchase return", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Rewrites return item DocNo to the header ID, matching on the old DocNo and Prefix, and
        /// must run before the header DocNo is changed.
        /// </summary>
        private int UpdateCashPurchasesReturnsItemsSourceTables()
        {
            try
            {
                cmmImport.CommandText = "UPDATE cash_purchase_return c, cash_purchase_return_items i SET i.DocNo = c.ID WHERE (i.DocNo = c.DocNo) AND (i.Prefix = c.Prefix)";
                cmmImport.CommandTimeout = 600;
                int result = cmmImport.ExecuteNonQuery();
                if (result == 0)
                    return 1;
                else
                    return result;
            }
            catch (Exception exc)
            {
                ShowMessage(MessageLocations.Middle, "Problem preparing source tables - cash_purchase_return_items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                return 1;
            }
        }

        /// <summary>
        /// Imports cash purchase lines joined to their headers. It returns the affected-row count,
        /// or 1 on an empty source or an error.
        /// </summary>
        private int ImportCashPurchasesItemsBatch()
        {
            // Total and Tax are not qualified with a table alias. For Total 100 and Tax 15,
            // TotalIncl is 115. `User` comes from the header row, and RelatedID is the rewritten
            // DocNo.
            cmmImport.CommandText = "SELECT c.`Date`, i.DocNo AS RelatedID, c.SupplierID, i.ProductID, '1' AS IsProduct, i.ProductCode, i.Description, i.Qty, Total AS TotalExcl, Tax AS TotalVAT, (Total + Tax) AS TotalIncl, c.`User` FROM cash_purchase c, cash_purchase_items i WHERE (c.DocNo = i.DocNo)";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO cash_purchases_items (`Date`, RelatedID, SupplierID, ProductID, IsProduct, ");
                    strImport.Append("ProductCode, Description, Qty, TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("CompanyID, `User`) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("RelatedID")));
                        // SupplierID gets the same 5000 shift as in ImportSuppliers, so supplier 7
                        // is written as 5007.
                        strImport.AppendFormat("'{0}', ", (5000 + rdImport.GetInt32("SupplierID")).ToString());
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("IsProduct")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ProductCode")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Description")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Qty")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", companyID);
                        // The header's `User` value closes each tuple, after companyID, following
                        // the column list above.
                        strImport.AppendFormat("'{0}'),", MySqlHelper.EscapeString(rdImport.GetString("User")));
                    }
                    rdImport.Close();

                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Cash Purchase Items", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }

        /// <summary>
        /// Imports cash purchase headers with the same pattern as the line import. It returns the
        /// affected-row count, or 1 on an empty source or an error.
        /// </summary>
        private int ImportCashPurchasesBatch()
        {
            // DocNo becomes TransID, which after the source-table updates equals the header ID
            // used as RelatedID on its lines. Prefix becomes ComputerName and AmountPaid becomes
            // TotalPaid.
            cmmImport.CommandText = "SELECT `Date`, `User`, SupplierID, TransInfo2 AS SupplierName, SlipNote, OrderNo AS Custom1, InvoiceNo, InvoiceDate, TotExcl AS TotalExcl, TotTax AS TotalVAT, TotIncl AS TotalIncl, DocNo AS TransID, Prefix AS ComputerName, AmountPaid AS TotalPaid FROM cash_purchase";
            strImport.Clear();
            rdImport = cmmImport.ExecuteReader();
            if (rdImport.HasRows)
            {
                try
                {
                    strImport.Append("INSERT INTO cash_purchases (`Date`, `User`, SupplierID, SupplierName, SlipNote, Custom1, ");
                    strImport.Append("InvoiceNo, InvoiceDate, TotalExcl, TotalVAT, TotalIncl, ");
                    strImport.Append("TransID, ComputerName, TotalPaid, CompanyID) VALUES ");
                    while (rdImport.Read())
                    {
                        strImport.AppendFormat("('{0}', ", rdImport.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("User")));
                        // The shifted supplier ID matches the one stored for this cash supplier by
                        // ImportSuppliers.
                        strImport.AppendFormat("'{0}', ", (5000 + rdImport.GetInt32("SupplierID")).ToString());
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SupplierName")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("SlipNote")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("Custom1")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("InvoiceNo")));
                        // InvoiceDate is read with GetDateTime and written in the same text format
                        // as the other dates.
                        strImport.AppendFormat("'{0}', ", rdImport.GetDateTime("InvoiceDate").ToString("yyyy-MM-dd HH:mm:ss"));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalExcl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalVAT")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalIncl")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TransID")));
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("ComputerName")));
                        // TotalPaid is escaped and quoted like the other amounts, leaving the
                        // conversion to the column type to MySQL.
                        strImport.AppendFormat("'{0}', ", MySqlHelper.EscapeString(rdImport.GetString("TotalPaid")));
                        strImport.AppendFormat("'{0}'),", companyID);
                    }
                    rdImport.Close();

                    cmmMySql.CommandText = strImport.ToString().Remove(strImport.ToString().Length - 1, 1) + ";";
                    cmmMySql.CommandTimeout = 600;
                    return cmmMySql.ExecuteNonQuery();

                }
                catch (Exception exc)
                {
                    rdImport.Close();
                    ShowMessage(MessageLocations.Middle, "Import Error - Cash Purchase Batch", "Error Message:" + exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    return 1;
                }
            }
            else
            {
                rdImport.Close();
                return 1;
            }
        }
        #endregion
    }
}
