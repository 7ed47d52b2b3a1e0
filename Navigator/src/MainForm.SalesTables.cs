/*
 * Builds MySQL-style CREATE TABLE statements for the cash, credit, return, journal and payout
 * tables, and passes the expected column set of each table on for checking against an existing
 * copy. Each CreateTable_ method assembles one statement in the shared newTable builder from
 * definitions looked up in dicDefaultColumns. It then appends that statement to the sbFinal script
 * and clears newTable, so the next Create call starts empty. Each UpdateTable_ method puts the
 * same column keys, minus _ID, into a name-to-false dictionary. It passes that dictionary with the
 * table name to RemoveMatchingColumnsFromDictionary and hands the result to
 * AddMissingColumnsToTable. The Create methods run no SQL themselves; they only add text to
 * sbFinal.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Navigator {
    public partial class MainForm : Form {

        /// <summary>
        /// Appends the cash_refunds_items statement: 19 columns, with ID as primary key and
        /// secondary indexes on CompanyID, ClientID, RelatedID and ProductID. newTable must be
        /// empty on entry, because anything already in it becomes the start of this statement.
        /// </summary>
        public void CreateTable_cash_refunds_items() {
            // databaseName is concatenated unquoted in front of the table name, so a databaseName
            // of shop gives the opening text CREATE TABLE shop.cash_refunds_items ( with the
            // parenthesis left open until the key clause.
            newTable.Append("CREATE TABLE " + databaseName + ".cash_refunds_items (");
            // Every column definition is followed by a comma, the last one included, because the
            // PRIMARY KEY clause comes after it in the same list. A line can therefore be added or
            // removed without touching any other punctuation. The space after the ID definition
            // only changes whitespace in the SQL.
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            // Each key passed to dicDefaultColumns must be present there, because the lookup has
            // no default. The text it returns is pasted in as a whole column definition.
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // This clause closes the parenthesis opened by the CREATE TABLE line and ends the
            // statement with a semicolon and CRLF, so successive statements land on separate lines
            // of sbFinal. It has to stay the last Append. Every indexed name must also be one of
            // the columns above, or the statement is rejected when it is run.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            // The finished text is copied into sbFinal before newTable is cleared. Swapping these
            // two lines would append an empty string and lose the statement.
            sbFinal.Append(newTable.ToString());
            // Leaves newTable empty for whichever CreateTable_ method runs next, since none of
            // them clears it before appending.
            newTable.Clear();
        }

        /// <summary>
        /// Checks cash_refunds_items against the same columns CreateTable_cash_refunds_items
        /// defines. _ID is the only Create column left out, here and in every other UpdateTable_
        /// method in this file; it is the primary key declared in the Create statement.
        /// </summary>
        public void UpdateTable_cash_refunds_items() {
            // Every key starts mapped to false. The collection initializer calls Add for each
            // pair, so listing a column twice throws ArgumentException when this line runs; it is
            // not silently ignored. The 18 keys equal the 18 non-ID columns of the Create method.
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_RelatedID , false}, {_ClientID , false}, {_ProductID , false},
                    {_Date , false},{_IsProduct , false}, {_ProductCode , false},
                    {_Description , false}, {_Qty , false}, {_QtyAvailable , false},
                    {_TotalCost , false}, {_TotalSellingExcl , false},
                    {_TotalVAT , false}, {_TotalSellingIncl , false},
                    {_Reason , false}, {_SalesRep , false}, {_IsOnPromotion , false}, 
                    {_UnitOfMeasure , false}
            };
            // The table name is a separate literal from the one in the CREATE TABLE text, so both
            // must be kept identical by hand. Only the returned dictionary, not check, is passed
            // on.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "cash_refunds_items");
            // Must run after the call above, because it consumes that call's result for the same
            // table.
            AddMissingColumnsToTable(results, "cash_refunds_items");
        }

        /// <summary>
        /// Appends the cash_sales header statement: 25 columns, including six Custom columns,
        /// totals, Rounding, DeliveryAddress and two export fields. It indexes TransID, CompanyID
        /// and ClientID; this table has no RelatedID or ProductID columns to index.
        /// </summary>
        public void CreateTable_cash_sales() {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_sales (");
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
            // Header tables use the TotalExcl and TotalIncl keys, while item tables use
            // TotalSellingExcl and TotalSellingIncl. Both pairs are separate entries that
            // dicDefaultColumns has to hold.
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_Rounding] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransType] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransNo] + ",");
            // The INDEX clauses can be in any order. Only their column names have to match
            // definitions appended above.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");
            // Same append-then-clear pair as the other Create methods; each call adds exactly one
            // statement to sbFinal.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Lists the 24 non-ID cash_sales columns. A column added to CreateTable_cash_sales must
        /// also be added here, otherwise this check never names it.
        /// </summary>
        public void UpdateTable_cash_sales() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_ComputerName , false}, {_SalesRep , false},
                    {_ClientID , false}, {_ClientNumber , false}, {_ClientName , false},
                    {_SlipNote , false}, {_Custom1 , false}, {_Custom2 , false},
                    {_Custom3 , false}, {_Custom4 , false}, {_Custom5 , false},
                    {_Custom6 , false}, {_TotalCost , false}, {_TotalExcl , false},
                    {_TotalVAT , false}, {_TotalIncl , false}, {_TotalPaid , false},
                    {_Rounding , false}, {_TransID , false}, {_DeliveryAddress , false},
                    {_ExportTransType , false}, {_ExportTransNo , false}
            };
            // Same two-step check as the other Update methods, keyed on the literal cash_sales.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "cash_sales");
            AddMissingColumnsToTable(results, "cash_sales");
        }

        /// <summary>
        /// Appends cash_sales_items with 24 columns. It extends the refund-item layout with
        /// SubDescription, RelCashRefundIDs, RelCashRefundQtys, OrigUnitPrice, Discount and Weight,
        /// and it has no Reason column.
        /// </summary>
        public void CreateTable_cash_sales_items() {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_sales_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_SubDescription] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            // The IDs and Qtys columns are appended as a pair. credit_sales_items uses
            // RelCreditNoteIDs and RelCreditNoteQtys in the same place.
            newTable.Append(dicDefaultColumns[_RelCashRefundIDs] + ",");
            newTable.Append(dicDefaultColumns[_RelCashRefundQtys] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // The key clause names the same four secondary indexes as the other item tables, only
            // in a different order, which does not change the resulting indexes.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 23 keys listed in the Create order, which keeps the two lists easy to compare line by
        /// line. Dictionary lookups do not depend on that order.
        /// </summary>
        public void UpdateTable_cash_sales_items() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_RelatedID , false}, {_ClientID , false}, {_ProductID , false},
                    {_Date , false},{_IsProduct , false}, {_ProductCode , false},
                    {_Description , false},{_SubDescription , false}, {_Qty , false},
                    {_QtyAvailable , false}, {_TotalCost , false},
                    {_TotalSellingExcl , false}, {_TotalVAT , false},
                    {_TotalSellingIncl , false}, {_RelCashRefundIDs , false},
                    {_RelCashRefundQtys , false}, {_SalesRep , false},
                    {_OrigUnitPrice , false}, {_Discount , false},
                    {_IsOnPromotion , false}, {_Weight , false},
                    {_UnitOfMeasure , false}
            };
            // The result for cash_sales_items goes straight to AddMissingColumnsToTable, as in
            // every Update method here.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "cash_sales_items");
            AddMissingColumnsToTable(results, "cash_sales_items");
        }

        //
        // credit_notes
        // credit_notes_items
        // credit_sales
        // credit_sales_items
        // ibt_returns
        // ibt_returns_items
        // debtor_journals
        //

        public void CreateTable_credit_notes() {
            // Starts the credit_notes statement: 25 columns. Compared with cash_sales it adds
            // MainClientID, RelReceiptIDs, StatementNote and RelatedTransID, and drops Rounding,
            // DeliveryAddress and the export fields.
            newTable.Append("CREATE TABLE " + databaseName + ".credit_notes (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
            // MainClientID is appended after the client fields here, but before ClientID in
            // credit_sales, ibt_returns and debtor_journals. The position sets only the column
            // order within each new table.
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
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
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelReceiptIDs] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedTransID] + ",");
            // RelatedTransID gets its own index in addition to TransID; ibt_returns is the only
            // other table here that does the same.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `RelatedTransID` (`RelatedTransID`), INDEX `ClientID` (`ClientID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            // Clearing here keeps the credit_notes text out of the next statement built in
            // newTable.
            newTable.Clear();

        }

        /// <summary>
        /// 24 keys matching the non-ID columns of CreateTable_credit_notes, MainClientID and
        /// RelatedTransID included.
        /// </summary>
        public void UpdateTable_credit_notes() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_ComputerName , false}, {_SalesRep , false},
                    {_ClientID , false}, {_ClientNumber , false},{_ClientName , false}, {_MainClientID, false},
                    {_SlipNote , false}, {_Custom1 , false}, {_Custom2 , false},
                    {_Custom3 , false}, {_Custom4 , false}, {_Custom5 , false},
                    {_Custom6 , false}, {_TotalCost , false}, {_TotalExcl , false},
                    {_TotalVAT , false}, {_TotalIncl , false}, {_TotalPaid , false}, {_RelReceiptIDs , false},
                    {_StatementNote , false}, {_TransID , false}, {_RelatedTransID , false}
            };
            // The literal credit_notes has to match the table name used in
            // CreateTable_credit_notes.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "credit_notes");
            AddMissingColumnsToTable(results, "credit_notes");
        }

        /// <summary>
        /// Builds credit_notes_items with the same 19 columns and indexes as cash_refunds_items;
        /// only the table name differs. A change made to one of these layouts is not carried over
        /// to the other.
        /// </summary>
        public void CreateTable_credit_notes_items() {
            newTable.Append("CREATE TABLE " + databaseName + ".credit_notes_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // Same key clause as cash_refunds_items.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// Same 18 keys as UpdateTable_cash_refunds_items, for the same reason: the two Create
        /// methods append the same columns.
        /// </summary>
        public void UpdateTable_credit_notes_items() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_RelatedID , false}, {_ClientID , false}, {_ProductID , false},
                    {_Date , false},{_IsProduct , false}, {_ProductCode , false},
                    {_Description , false}, {_Qty , false}, {_QtyAvailable , false},
                    {_TotalCost , false}, {_TotalSellingExcl , false},
                    {_TotalVAT , false}, {_TotalSellingIncl , false},
                    {_Reason , false}, {_SalesRep , false}, {_IsOnPromotion , false}, 
                    {_UnitOfMeasure , false}
            };
            // Checked against the credit_notes_items table name only.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "credit_notes_items");
            AddMissingColumnsToTable(results, "credit_notes_items");
        }

        /// <summary>
        /// Appends credit_sales with 29 columns, the widest statement in this file. It holds the
        /// cash_sales fields except Rounding, plus MainClientID, RelReceiptIDs, TotalCrNotesIncl,
        /// RelCrNoteIDs and StatementNote.
        /// </summary>
        public void CreateTable_credit_sales() {
            newTable.Append("CREATE TABLE " + databaseName + ".credit_sales (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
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
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelReceiptIDs] + ",");
            // TotalCrNotesIncl and RelCrNoteIDs appear only in credit_sales. Both need entries in
            // dicDefaultColumns for this statement to build.
            newTable.Append(dicDefaultColumns[_TotalCrNotesIncl] + ",");
            newTable.Append(dicDefaultColumns[_RelCrNoteIDs] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransType] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransNo] + ",");
            // Indexes the same three columns as cash_sales; RelatedTransID is not a column of this
            // table, so it is not indexed.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 28 keys, one for each non-ID column of CreateTable_credit_sales, with the credit-note
        /// fields included.
        /// </summary>
        public void UpdateTable_credit_sales() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_ComputerName , false}, {_SalesRep , false},
                    {_MainClientID , false},
                    {_ClientID , false}, {_ClientNumber , false}, {_ClientName , false},
                    {_SlipNote , false}, {_Custom1 , false}, {_Custom2 , false},
                    {_Custom3 , false}, {_Custom4 , false}, {_Custom5 , false},
                    {_Custom6 , false}, {_TotalCost , false}, {_TotalExcl , false},
                    {_TotalVAT , false}, {_TotalIncl , false}, {_TotalPaid , false}, {_RelReceiptIDs , false},
                    {_TotalCrNotesIncl , false}, {_RelCrNoteIDs , false},
                    {_StatementNote , false}, {_TransID , false},
                    {_DeliveryAddress , false}, {_ExportTransType , false}, {_ExportTransNo , false}
            };
            // The returned dictionary, not check itself, is what reaches AddMissingColumnsToTable.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "credit_sales");
            AddMissingColumnsToTable(results, "credit_sales");
        }

        /// <summary>
        /// Builds credit_sales_items with 24 columns, laid out like cash_sales_items except that
        /// the related-document columns are RelCreditNoteIDs and RelCreditNoteQtys.
        /// </summary>
        public void CreateTable_credit_sales_items() {
            newTable.Append("CREATE TABLE " + databaseName + ".credit_sales_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_SubDescription] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            newTable.Append(dicDefaultColumns[_RelCreditNoteIDs] + ",");
            newTable.Append(dicDefaultColumns[_RelCreditNoteQtys] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // Same four secondary indexes as cash_sales_items.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 23 keys. They differ from the cash_sales_items list only in the two RelCreditNote
        /// entries.
        /// </summary>
        public void UpdateTable_credit_sales_items() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_RelatedID , false}, {_ClientID , false}, {_ProductID , false},
                    {_Date , false},{_IsProduct , false}, {_ProductCode , false},
                    {_Description , false},{_SubDescription , false}, {_Qty , false},
                    {_QtyAvailable , false}, {_TotalCost , false},
                    {_TotalSellingExcl , false}, {_TotalVAT , false},
                    {_TotalSellingIncl , false}, {_RelCreditNoteIDs , false},
                    {_RelCreditNoteQtys , false}, {_SalesRep , false},
                    {_OrigUnitPrice , false}, {_Discount , false},
                    {_IsOnPromotion , false}, {_Weight , false},
                    {_UnitOfMeasure , false}
            };
            // Passes the credit_sales_items name through to both helpers.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "credit_sales_items");
            AddMissingColumnsToTable(results, "credit_sales_items");
        }

        /// <summary>
        /// Appends ibt_returns with 22 columns. Unlike the other client header tables it has
        /// TotalCost and TotalPaid but no TotalExcl, TotalVAT or TotalIncl.
        /// </summary>
        public void CreateTable_ibt_returns() {
            newTable.Append("CREATE TABLE " + databaseName + ".ibt_returns (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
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
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelReceiptIDs] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedTransID] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            // Same key clause as credit_notes, with RelatedTransID indexed alongside TransID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `RelatedTransID` (`RelatedTransID`), INDEX `ClientID` (`ClientID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 21 keys mirroring CreateTable_ibt_returns, without the VAT-split totals.
        /// </summary>
        public void UpdateTable_ibt_returns() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_ComputerName , false}, {_SalesRep , false},
                    {_MainClientID , false},
                    {_ClientID , false}, {_ClientNumber , false}, {_ClientName , false},
                    {_SlipNote , false}, {_Custom1 , false}, {_Custom2 , false},
                    {_Custom3 , false}, {_Custom4 , false}, {_Custom5 , false},
                    {_Custom6 , false}, {_TotalCost , false},
                    {_TotalPaid , false}, {_RelReceiptIDs , false},
                    {_TransID , false}, {_RelatedTransID , false},
                    {_StatementNote , false}
            };
            // Checked under the literal ibt_returns.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "ibt_returns");
            AddMissingColumnsToTable(results, "ibt_returns");
        }

        /// <summary>
        /// Builds ibt_returns_items with 15 columns. It keeps TotalCost and Reason but none of the
        /// selling, VAT or promotion columns of the other item tables.
        /// </summary>
        public void CreateTable_ibt_returns_items() {
            newTable.Append("CREATE TABLE " + databaseName + ".ibt_returns_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // Indexes the same four columns as the other item tables, all of which are present in
            // this shorter list.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 14 keys, one per non-ID column appended by CreateTable_ibt_returns_items.
        /// </summary>
        public void UpdateTable_ibt_returns_items() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_RelatedID , false}, {_ClientID , false}, {_ProductID , false},
                    {_Date , false},{_IsProduct , false}, {_ProductCode , false},
                    {_Description , false}, {_Qty , false}, {_QtyAvailable , false},
                    {_TotalCost , false},
                    {_Reason , false}, {_SalesRep , false}, {_UnitOfMeasure , false}
            };
            // Same two-call sequence, keyed on ibt_returns_items.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "ibt_returns_items");
            AddMissingColumnsToTable(results, "ibt_returns_items");
        }

        /// <summary>
        /// Appends debtor_journals with 14 columns. It has a single Amount field in place of the
        /// total columns, and no ComputerName, SlipNote or Custom fields.
        /// </summary>
        public void CreateTable_debtor_journals() {
            newTable.Append("CREATE TABLE " + databaseName + ".debtor_journals (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
            newTable.Append(dicDefaultColumns[_Amount] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid] + ",");
            newTable.Append(dicDefaultColumns[_RelReceiptIDs] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            // Indexes TransID, CompanyID and ClientID, the same set as cash_sales and
            // credit_sales.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 13 keys matching the non-ID debtor_journals columns, Amount and MainClientID included.
        /// </summary>
        public void UpdateTable_debtor_journals() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_MainClientID , false},{_ClientID , false},
                    {_ClientNumber , false}, {_ClientName , false},
                    {_Amount , false}, {_Reason , false}, {_SalesRep , false},
                    {_StatementNote , false}, {_TotalPaid , false},
                    {_RelReceiptIDs , false}, {_TransID , false}
            };
            // Checked under the literal debtor_journals.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "debtor_journals");
            AddMissingColumnsToTable(results, "debtor_journals");
        }

        /// <summary>
        /// Appends payouts, the smallest table here with 10 columns. It is the only one with
        /// AmountPaid, VATamount, PaymentMethod and RelatedNo, and it has no client columns.
        /// </summary>
        public void CreateTable_payouts() {
            newTable.Append("CREATE TABLE " + databaseName + ".payouts (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_AmountPaid] + ",");
            newTable.Append(dicDefaultColumns[_VATamount] + ",");
            newTable.Append(dicDefaultColumns[_PaymentMethod] + ",");
            newTable.Append(dicDefaultColumns[_Reason] + ",");
            newTable.Append(dicDefaultColumns[_RelatedNo] + ",");
            // Only TransID and CompanyID are indexed, because payouts has no ClientID column.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();

        }

        /// <summary>
        /// 9 keys, every payouts column except ID.
        /// </summary>
        public void UpdateTable_payouts() {
            Dictionary<string, bool> check = new Dictionary<string, bool> { {_CompanyID , false},
                    {_Date , false}, {_TransID , false},{_SalesRep , false},
                    {_AmountPaid , false}, {_VATamount , false},
                    {_PaymentMethod , false}, {_Reason , false}, {_RelatedNo , false}
            };
            // The same pattern as every other Update method, keyed on payouts.
            Dictionary<string, bool> results = RemoveMatchingColumnsFromDictionary(check, "payouts");
            AddMissingColumnsToTable(results, "payouts");
        }


    }
}
