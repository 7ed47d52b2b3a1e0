/*
 * Builds MySQL schema script text for purchase, returns, debit note, supplier payment, refund and
 * email history tables, and collects every statement in the shared StringBuilder sbFinal instead
 * of running it. Each CreateTable_ method assembles one CREATE TABLE in the shared buffer newTable
 * from column definitions looked up in dicDefaultColumns, copies the text to sbFinal, then clears
 * newTable so the next method starts empty. Each public UpdateTable_ method lists a table's
 * expected column names and passes them with the table name to
 * RemoveMatchingColumnsFromDictionary, then hands that result to AddMissingColumnsToTable. The
 * private UpdateTable_EmailsSentHistory instead reads the live columns through cmmMySql with SHOW
 * COLUMNS and appends its own ALTER TABLE statements. All of them use databaseName, and the create
 * methods need dicDefaultColumns to hold an entry for each key they look up.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Lists the expected data columns of cash_purchases_items and hands them on for
        /// comparison. ID is not in the list, so it is never part of this check. This item list
        /// carries RelCashPurchaseReturnIDs and RelCashPurchaseReturnQtys, where the credit
        /// purchase item list carries the debit note pair.
        /// </summary>
        public void UpdateTable_cash_purchases_items()
        {
            // Keys are the shared column-name constants, the same ones used as keys into
            // dicDefaultColumns by the create methods. Every value starts as false. Dictionary is
            // a reference type, so the helper receives this same instance, not a copy.
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _RelatedID, false },
                { _SupplierID, false },
                { _ProductID, false },
                { _Date, false },
                { _InvoiceDate, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _RelCashPurchaseReturnIDs, false },
                { _RelCashPurchaseReturnQtys, false },
                { _User, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _UnitOfMeasure, false }
            };
            // The table name is passed as a plain string literal, and the next line repeats it.
            // Both literals must name the same table; otherwise columns would be compared against
            // one table while the result is applied to another.
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "cash_purchases_items");
            AddMissingColumnsToTable(missingTableColumns, "cash_purchases_items");
        }

        /// <summary>
        /// Builds the CREATE TABLE for emails_sent_history: ID, then eight data columns, and only a
        /// primary key with no secondary index. With databaseName "shop", the result has the shape
        /// "CREATE TABLE shop.emails_sent_history (&lt;ID def&gt;, &lt;CompanyID
        /// def&gt;,&lt;TransID def&gt;,...,&lt;Recipient def&gt;,PRIMARY KEY  (`ID`)) ENGINE =
        /// InnoDB;" followed by CR LF. Each &lt;def&gt; is the dicDefaultColumns text for that key.
        /// </summary>
        public void CreateTable_emails_sent_history()
        {
            // Prefixing databaseName qualifies the table, so the statement does not depend on
            // which schema is the default when the script runs.
            newTable.Append("CREATE TABLE " + databaseName + ".emails_sent_history (");
            // Every definition is followed by a comma, the last one included. This works because
            // the PRIMARY KEY clause below is the final list item and closes the parenthesis.
            // Dropping one of these commas would join two items and make the SQL invalid.
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_TransType] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_Failed] + ",");
            newTable.Append(dicDefaultColumns[_FailedReason] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_Recipient] + ",");

            // Closes both the key's parenthesis and the column list. The semicolon and CR LF keep
            // each statement collected in sbFinal separate, one per line.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");

            // Nothing is executed here. The statement only becomes text in sbFinal, so the
            // database is unchanged by this method.
            sbFinal.Append(newTable.ToString());
            // The next create method appends to newTable without clearing it first. Skipping this
            // Clear would put this CREATE statement in front of the next one a second time.
            newTable.Clear();
        }

        /// <summary>
        /// Works the same way as the other update methods, for the eight data columns of
        /// emails_sent_history. The list equals the create method's columns minus ID. A column
        /// added to CreateTable_emails_sent_history must be added here as well, or this check will
        /// never look for it.
        /// </summary>
        public void UpdateTable_emails_sent_history()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _TransID, false },
                { _TransType, false },
                { _Date, false },
                { _Failed, false },
                { _FailedReason, false },
                { _User, false },
                { _Recipient, false },
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "emails_sent_history");
            AddMissingColumnsToTable(missingTableColumns, "emails_sent_history");
        }

        /// <summary>
        /// Checks emails_sent_history against the live database without going through the shared
        /// helpers. Its column definitions are written inline here, not taken from
        /// dicDefaultColumns, so editing a definition in one place does not change the other. It
        /// calls ExecuteReader on cmmMySql, so that command needs an open connection with no other
        /// reader open on it.
        /// </summary>
        private void UpdateTable_EmailsSentHistory()
        {
            // One flag per expected column. A flag stays false unless a SHOW COLUMNS row names
            // that column, and each flag still false later produces exactly one ALTER TABLE
            // statement.
            bool foundCompanyID = false;
            bool foundTransID = false;
            bool foundTransType = false;
            bool foundDate = false;
            bool foundFailed = false;
            bool foundFailedReason = false;
            bool foundUser = false;
            bool foundRecipient = false;

            // SHOW COLUMNS returns one row per column, with the column name in the first field.
            // MySQL reports an error if the table does not exist, and nothing in this method
            // catches the resulting exception.
            sqlQuery = "SHOW COLUMNS FROM " + databaseName + ".emails_sent_history";
            cmmMySql.CommandText = sqlQuery;
            // Overwrites the text previously held by the shared cmmMySql before running the query.
            // The reader it opens is kept in the shared drMySql field.
            drMySql = cmmMySql.ExecuteReader();

            // With no rows the loop is skipped and all eight flags stay false. Every ADD COLUMN
            // statement below is then appended.
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    // Field 0 holds the column name. The == comparisons below are ordinal and
                    // case-sensitive, so a stored name that differs from the constant only in
                    // letter case counts as not found.
                    strName = drMySql.GetString(0);
                    // Any name outside the eight checked ones matches no branch and is ignored, ID
                    // included. Extra columns in the table therefore never add statements.
                    if (strName == _CompanyID)
                        foundCompanyID = true;
                    else if (strName == _TransID)
                        foundTransID = true;
                    else if (strName == _TransType)
                        foundTransType = true;
                    else if (strName == _Date)
                        foundDate = true;
                    else if (strName == _Failed)
                        foundFailed = true;
                    else if (strName == _FailedReason)
                        foundFailedReason = true;
                    else if (strName == _User)
                        foundUser = true;
                    else if (strName == _Recipient)
                        foundRecipient = true;
                }
            }

            // The reader must be closed before the connection is used for anything else. The
            // statements built after this point are only appended to sbFinal; none of them is
            // executed.
            drMySql.Close();

            // Common prefix for every ALTER statement below. With databaseName "shop" it reads
            // "ALTER TABLE shop.emails_sent_history ADD COLUMN", followed by a space and the
            // column definition.
            columnFirstPart = string.Format("ALTER TABLE {0}.emails_sent_history ADD COLUMN", databaseName);

            //Add missing columns if any.
            if (!foundCompanyID)
            {
                // Worked example: a table lacking only CompanyID gets exactly one line in sbFinal.
                // That line is "ALTER TABLE shop.emails_sent_history ADD COLUMN `CompanyID`
                // int(10) unsigned NOT NULL default '0';" followed by CR LF.
                column = string.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundTransID)
            {
                column = string.Format("{0} `TransID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundTransType)
            {
                column = string.Format("{0} `TransType` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundDate)
            {
                // Each absent column becomes its own statement ending in CR LF. If both Date and
                // Failed are absent, two lines are added. They follow the fixed order of these
                // checks, not the order of rows returned by SHOW COLUMNS.
                column = string.Format("{0} `Date` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundFailed)
            {
                column = string.Format("{0} `Failed` tinyint(3) NOT NULL default 0;\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundFailedReason)
            {
                column = string.Format("{0} `FailedReason` text NOT NULL default '';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundUser)
            {
                column = string.Format("{0} `User` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            if (!foundRecipient)
            {
                column = string.Format("{0} `Recipient` varchar(145) NOT NULL default '';\r\n", columnFirstPart);
                sbFinal.Append(column);
            }

            newTable.Clear();
        }

        /// <summary>
        /// Builds the CREATE TABLE for cash_purchases_returns. It holds header fields, six custom
        /// fields, the three totals, TransID, RelatedTransID and RelatedInvoiceNumber. Besides the
        /// primary key it declares four secondary indexes.
        /// </summary>
        public void CreateTable_cash_purchases_returns()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_purchases_returns (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_ReturnDate] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_SlipNote] + ",");
            newTable.Append(dicDefaultColumns[_Custom1] + ",");
            newTable.Append(dicDefaultColumns[_Custom2] + ",");
            newTable.Append(dicDefaultColumns[_Custom3] + ",");
            newTable.Append(dicDefaultColumns[_Custom4] + ",");
            newTable.Append(dicDefaultColumns[_Custom5] + ",");
            newTable.Append(dicDefaultColumns[_Custom6] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");

            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedTransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedInvoiceNumber] + ",");

            // The index clauses name their columns literally in backquotes. These names must match
            // the names inside the dicDefaultColumns definitions, so renaming one of those columns
            // also requires editing this string.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `RelatedTransID` (`RelatedTransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// The expected columns equal the create method's columns minus ID, though ReturnDate and
        /// ComputerName appear here in the opposite order. No index names appear in this list, so
        /// the indexes declared at creation are not part of this check.
        /// </summary>
        public void UpdateTable_cash_purchases_returns()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _ReturnDate, false },
                { _ComputerName, false },
                { _User, false },
                { _SupplierID, false },
                { _SupplierNumber, false },
                { _SupplierName, false },
                { _SlipNote, false },
                { _Custom1, false },
                { _Custom2, false },
                { _Custom3, false },
                { _Custom4, false },
                { _Custom5, false },
                { _Custom6, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _TransID, false },
                { _RelatedTransID, false },
                { _RelatedInvoiceNumber, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "cash_purchases_returns");
            AddMissingColumnsToTable(missingTableColumns, "cash_purchases_returns");
        }

        /// <summary>
        /// Builds the CREATE TABLE for cash_purchases_returns_items. It has the line-level columns
        /// of the other item tables, plus Reason. It has no invoice date, discount or original unit
        /// price column.
        /// </summary>
        public void CreateTable_cash_purchases_returns_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_purchases_returns_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");

            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // UnitOfMeasure also takes a trailing comma so the key clause can follow. Item tables
            // index RelatedID and ProductID together with SupplierID and CompanyID, not TransID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Sixteen expected names, the same set as the create method's columns after ID.
        /// </summary>
        public void UpdateTable_cash_purchases_returns_items()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _RelatedID, false },
                { _SupplierID, false },
                { _ProductID, false },
                { _Date, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _Reason, false },
                { _User, false },
                { _UnitOfMeasure, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "cash_purchases_returns_items");
            AddMissingColumnsToTable(missingTableColumns, "cash_purchases_returns_items");
        }

        /// <summary>
        /// Builds the CREATE TABLE for creditor_journals. It has an Amount and Reason, plus
        /// TotalPaid, RelPaymentIDs and StatementNote, and no custom or VAT columns. It declares
        /// three secondary indexes.
        /// </summary>
        public void CreateTable_creditor_journals()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".creditor_journals (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_Amount] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelPaymentIDs] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");

            // The indexes on TransID, CompanyID and SupplierID match three of the columns appended
            // above. Their backquoted names must stay in step with those definitions.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Twelve expected names, matching the create method's columns after ID.
        /// </summary>
        public void UpdateTable_creditor_journals()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _SupplierID, false },
                { _SupplierNumber, false },
                { _SupplierName, false },
                { _Amount, false },
                { _Reason, false },
                { _User, false },
                { _StatementNote, false },
                { _TotalPaid, false },
                { _RelPaymentIDs, false },
                { _TransID, false },
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "creditor_journals");
            AddMissingColumnsToTable(missingTableColumns, "creditor_journals");
        }

        /// <summary>
        /// Builds the CREATE TABLE for credit_purchases. It has invoice number and date, six custom
        /// fields, totals, payment tracking through TotalPaid and RelPaymentIDs, and debit note
        /// tracking through TotalDtNotesIncl and RelDtNoteIDs.
        /// </summary>
        public void CreateTable_credit_purchases()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".credit_purchases (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceNo] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_SlipNote] + ",");
            newTable.Append(dicDefaultColumns[_Custom1] + ",");
            newTable.Append(dicDefaultColumns[_Custom2] + ",");
            newTable.Append(dicDefaultColumns[_Custom3] + ",");
            newTable.Append(dicDefaultColumns[_Custom4] + ",");
            newTable.Append(dicDefaultColumns[_Custom5] + ",");
            newTable.Append(dicDefaultColumns[_Custom6] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");

            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelPaymentIDs] + ",");
            // TotalDtNotesIncl and RelDtNoteIDs appear only in this header table among those built
            // here. Columns added to other tables will not include them.
            newTable.Append(dicDefaultColumns[_TotalDtNotesIncl] + ",");
            newTable.Append(dicDefaultColumns[_RelDtNoteIDs] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");

            // Same index set as creditor_journals: TransID, CompanyID and SupplierID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Twenty-five expected names, the same set as the create method's columns after ID. An
        /// addition to either method must be mirrored in the other.
        /// </summary>
        public void UpdateTable_credit_purchases()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _InvoiceNo, false },
                { _InvoiceDate, false },
                { _ComputerName, false },
                { _User, false },
                { _SupplierID, false },
                { _SupplierNumber, false },
                { _SupplierName, false },
                { _SlipNote, false },
                { _Custom1, false },
                { _Custom2, false },
                { _Custom3, false },
                { _Custom4, false },
                { _Custom5, false },
                { _Custom6, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _TotalPaid, false },
                { _RelPaymentIDs, false },
                { _TotalDtNotesIncl, false },
                { _RelDtNoteIDs, false },
                { _StatementNote, false },
                { _TransID, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "credit_purchases");
            AddMissingColumnsToTable(missingTableColumns, "credit_purchases");
        }

        /// <summary>
        /// Builds the CREATE TABLE for credit_purchases_items. It has the common item columns plus
        /// InvoiceDate, OrigUnitPrice, Discount and the debit note pair.
        /// </summary>
        public void CreateTable_credit_purchases_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".credit_purchases_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");

            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            // RelDebitNoteIDs and RelDebitNoteQtys are two separate columns. The cash purchase
            // item list uses RelCashPurchaseReturnIDs and RelCashPurchaseReturnQtys in the
            // matching place.
            newTable.Append(dicDefaultColumns[_RelDebitNoteIDs] + ",");
            newTable.Append(dicDefaultColumns[_RelDebitNoteQtys] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Twenty expected names, the same set as the create method's columns after ID.
        /// OrigUnitPrice and Discount come before User here, but after it in the create method.
        /// </summary>
        public void UpdateTable_credit_purchases_items()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _RelatedID, false },
                { _SupplierID, false },
                { _ProductID, false },
                { _Date, false },
                { _InvoiceDate, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _RelDebitNoteIDs, false },
                { _RelDebitNoteQtys, false },
                { _User, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _UnitOfMeasure, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "credit_purchases_items");
            AddMissingColumnsToTable(missingTableColumns, "credit_purchases_items");
        }

        /// <summary>
        /// Builds the CREATE TABLE for debit_notes. It matches cash_purchases_returns, except that
        /// TotalPaid, RelPaymentIDs and StatementNote are added and the second date column uses the
        /// _CreditNoteDate key.
        /// </summary>
        public void CreateTable_debit_notes()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".debit_notes (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            // The update list below checks this same _CreditNoteDate key, so both methods use one
            // constant for this column.
            newTable.Append(dicDefaultColumns[_CreditNoteDate] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_SlipNote] + ",");
            newTable.Append(dicDefaultColumns[_Custom1] + ",");
            newTable.Append(dicDefaultColumns[_Custom2] + ",");
            newTable.Append(dicDefaultColumns[_Custom3] + ",");
            newTable.Append(dicDefaultColumns[_Custom4] + ",");
            newTable.Append(dicDefaultColumns[_Custom5] + ",");
            newTable.Append(dicDefaultColumns[_Custom6] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");

            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelPaymentIDs] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedTransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedInvoiceNumber] + ",");

            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `RelatedTransID` (`RelatedTransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Twenty-four expected names, the same set as the create method's columns after ID.
        /// </summary>
        public void UpdateTable_debit_notes()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _CreditNoteDate, false },
                { _ComputerName, false },
                { _User, false },
                { _SupplierID, false },
                { _SupplierNumber, false },
                { _SupplierName, false },
                { _SlipNote, false },
                { _Custom1, false },
                { _Custom2, false },
                { _Custom3, false },
                { _Custom4, false },
                { _Custom5, false },
                { _Custom6, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _TotalPaid, false },
                { _RelPaymentIDs, false },
                { _StatementNote, false },
                { _TransID, false },
                { _RelatedTransID, false },
                { _RelatedInvoiceNumber, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "debit_notes");
            AddMissingColumnsToTable(missingTableColumns, "debit_notes");
        }

        /// <summary>
        /// Builds the CREATE TABLE for debit_notes_items. Its columns and indexes are the same as
        /// those of cash_purchases_returns_items.
        /// </summary>
        public void CreateTable_debit_notes_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".debit_notes_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");

            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Sixteen expected names, identical to the list checked for cash_purchases_returns_items.
        /// </summary>
        public void UpdateTable_debit_notes_items()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _RelatedID, false },
                { _SupplierID, false },
                { _ProductID, false },
                { _Date, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _Reason, false },
                { _User, false },
                { _UnitOfMeasure, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "debit_notes_items");
            AddMissingColumnsToTable(missingTableColumns, "debit_notes_items");
        }

        /// <summary>
        /// Builds the CREATE TABLE for payments. It has PurchasesID, AmountPaid, PaymentMethod, the
        /// IsForAccount and IsForDiscount flags, and TransNumbersPaid. It declares four secondary
        /// indexes, the only one here that indexes PurchasesID.
        /// </summary>
        public void CreateTable_payments()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".payments (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_PurchasesID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_AmountPaid] + ",");
            newTable.Append(dicDefaultColumns[_PaymentMethod] + ",");
            newTable.Append(dicDefaultColumns[_IsForAccount] + ",");
            newTable.Append(dicDefaultColumns[_IsForDiscount] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");

            // Column order in a freshly created table follows the order of these Append calls, so
            // TransNumbersPaid ends up last, after TransID.
            newTable.Append(dicDefaultColumns[_TransNumbersPaid] + ",");

            // Lists PurchasesID as the fourth index, in addition to the TransID, CompanyID and
            // SupplierID indexes used by the other header tables.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`), INDEX `PurchasesID` (`PurchasesID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Fourteen expected names, matching the create method's columns after ID.
        /// </summary>
        public void UpdateTable_payments()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _PurchasesID, false },
                { _SupplierID, false },
                { _SupplierNumber, false },
                { _SupplierName, false },
                { _AmountPaid, false },
                { _PaymentMethod, false },
                { _IsForAccount, false },
                { _IsForDiscount, false },
                { _User, false },
                { _StatementNote, false },
                { _TransID, false },
                { _TransNumbersPaid, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "payments");
            AddMissingColumnsToTable(missingTableColumns, "payments");
        }

        /// <summary>
        /// Builds the CREATE TABLE for cash_refunds. It holds client fields (SalesRep, ClientID,
        /// ClientNumber, ClientName) where the other tables have supplier fields, adds TotalCost
        /// and Rounding, and has no User column.
        /// </summary>
        public void CreateTable_cash_refunds()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_refunds (");
            // Unlike the other create methods, no space follows the comma after the ID definition.
            // MySQL ignores that spacing, so the statement is still valid.
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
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
            newTable.Append(dicDefaultColumns[_Rounding] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedTransID] + ",");
            // ClientID takes the place of SupplierID among the indexes, alongside TransID,
            // RelatedTransID and CompanyID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `RelatedTransID` (`RelatedTransID`), INDEX `ClientID` (`ClientID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Twenty-one expected names, the same set as the create method's columns after ID. Like
        /// the create method, the list has no User column.
        /// </summary>
        public void UpdateTable_cash_refunds()
        {
            var tableColumns = new Dictionary<string, bool> {
                { _CompanyID, false },
                { _Date, false },
                { _ComputerName, false },
                { _SalesRep, false },
                { _ClientID, false },
                { _ClientNumber, false },
                { _ClientName, false },
                { _SlipNote, false },
                { _Custom1, false },
                { _Custom2, false },
                { _Custom3, false },
                { _Custom4, false },
                { _Custom5, false },
                { _Custom6, false },
                { _TotalCost, false },
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _Rounding, false },
                { _TransID, false },
                { _RelatedTransID, false }
            };
            var missingTableColumns = RemoveMatchingColumnsFromDictionary(tableColumns, "cash_refunds");
            AddMissingColumnsToTable(missingTableColumns, "cash_refunds");
        }
    }
}
