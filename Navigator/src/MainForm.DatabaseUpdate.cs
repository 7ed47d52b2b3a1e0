/*
 * Brings the MySQL schema up to the layout the program expects, and applies color schemes to the
 * form's controls. UpdateTable lists the existing tables and marks them in dicTablesFound. It then
 * uses reflection to call, for each key, a CreateTable_ method if the table is absent or an
 * UpdateTable_ method if it is present. CreateTable_ methods build a CREATE TABLE statement in
 * newTable from the column definitions in dicDefaultColumns. UpdateTable_ methods compare an
 * expected column list with SHOW COLUMNS and queue ALTER TABLE statements for the gaps; both kinds
 * only append to sbFinal, which UpdateTable runs as one command and then clears. The skin section
 * sets per-scheme color fields, then walks the control tree and recolors buttons, list controls,
 * radio buttons and check boxes.
 */
namespace Navigator {
    #region Using Directives
    using System;
    using System.IO;
    using System.Data;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Collections.Generic;
    using System.Text;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Security.Authentication;

    using System.Xml;

    using MySql.Data.MySqlClient;
    using MySqlBackup;

    using FastReport;
    using FastReport.Data;
    #endregion

    public partial class MainForm : Form {
        /// <summary>
        /// Queues any expected deposits column that the live table lacks. Each key must be a key of
        /// dicDefaultColumns, because AddMissingColumnsToTable looks up the full definition there.
        /// Each key must also appear only once, because a repeated key makes the collection
        /// initializer throw. The bool values are never read by the helpers; only the keys matter.
        /// </summary>
        public void UpdateTable_deposits() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _TransID, false }
             ,{ _RelRcptID, false }
             ,{ _ClientID, false }
             ,{ _ClientNumber, false }
             ,{ _Name, false }
             ,{ _Email, false }
             ,{ _BillingAddress, false }
             ,{ _ContactNo, false }
             ,{ _IDNo, false }
             ,{ _CompanyID, false }
             ,{ _DepositAmount, false }
             ,{ _DepositDate, false }
             ,{ _IsRefunded, false }
             ,{ _RefundDate, false }
             ,{ _SalesRep, false }
             ,{ _Note, false }
            };
            // The same dictionary comes back with every column reported by SHOW COLUMNS removed,
            // so it holds only the absent names; if the table already has all sixteen, it comes
            // back empty.
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "deposits");

            // Only queues ALTER TABLE text in sbFinal; nothing in the database changes until
            // UpdateTable runs the whole batch.
            AddMissingColumnsToTable(missingColumns, "deposits");
        }
        /// <summary>
        /// Builds the claims CREATE TABLE statement in the shared newTable builder from the clauses
        /// in dicDefaultColumns, so those values are whole column definitions including the column
        /// name. Every column is followed by a separator so the key and index clause can close the
        /// list. The text moves into sbFinal and nothing is executed here.
        /// </summary>
        public void CreateTable_claims() {
            // databaseName is joined in as raw text, so the table is created in the schema named
            // by that field.
            newTable.Append("CREATE TABLE " + databaseName + ".claims (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_TransID] + ", ");
            newTable.Append(dicDefaultColumns[_Date] + ", ");
            newTable.Append(dicDefaultColumns[_SupplierID] + ", ");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ", ");
            newTable.Append(dicDefaultColumns[_Name] + ", ");
            newTable.Append(dicDefaultColumns[_ProductID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductCode] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            newTable.Append(dicDefaultColumns[_Qty] + ", ");
            newTable.Append(dicDefaultColumns[_TotalCost] + ", ");
            newTable.Append(dicDefaultColumns[_Status] + ", ");
            newTable.Append(dicDefaultColumns[_IsFinalized] + ", ");
            newTable.Append(dicDefaultColumns[_FinalizedDate] + ", ");
            newTable.Append(dicDefaultColumns[_RelatedNo] + ", ");
            newTable.Append(dicDefaultColumns[_SalesRep] + ", ");
            newTable.Append(dicDefaultColumns[_Note] + ", ");
            // Indexes exist only when the table is built here; UpdateTable_claims adds missing
            // columns but never indexes.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            // Clearing is required because newTable is shared by every CreateTable_ method, and
            // leftover text would be prefixed to the next statement.
            newTable.Clear();
        }
        /// <summary>
        /// ID is left out of the expected list because it is created with the table as the primary
        /// key. Every other claims column from CreateTable_claims is listed, so a claims table
        /// missing any of them gains it.
        /// </summary>
        public void UpdateTable_claims() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _CompanyID, false }
             ,{ _TransID, false }
             ,{ _Date, false }
             ,{ _SupplierID, false }
             ,{ _SupplierNumber, false }
             ,{ _Name, false }
             ,{ _ProductID, false }
             ,{ _ProductCode, false }
             ,{ _Description, false }
             ,{ _Qty, false }
             ,{ _TotalCost, false }
             ,{ _Status, false }
             ,{ _IsFinalized, false }
             ,{ _FinalizedDate, false }
             ,{ _RelatedNo, false }
             ,{ _SalesRep, false }
             ,{ _Note, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "claims");

            AddMissingColumnsToTable(missingColumns, "claims");
        }
        /// <summary>
        /// Follows the same pattern, but Location and Category are looked up by string literal.
        /// Each literal must match a dicDefaultColumns key exactly, or the indexer throws
        /// KeyNotFoundException and the exception reaches the caller of UpdateTable before sbFinal
        /// runs.
        /// </summary>
        public void CreateTable_item_maintenance() {
            newTable.Append("CREATE TABLE " + databaseName + ".item_maintenance (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductCode] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            newTable.Append(dicDefaultColumns[_CostPrice] + ", ");
            newTable.Append(dicDefaultColumns[_SellingPrice] + ", ");
            newTable.Append(dicDefaultColumns[_SellingPriceIncl] + ", ");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ", ");
            newTable.Append(dicDefaultColumns[_QtyFound] + ", ");
            newTable.Append(dicDefaultColumns[_IsProduct] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductID] + ", ");
            newTable.Append(dicDefaultColumns[_Reason] + ", ");
            newTable.Append(dicDefaultColumns[_Note] + ", ");
            newTable.Append(dicDefaultColumns[_Date] + ", ");
            newTable.Append(dicDefaultColumns[_User] + ", ");
            newTable.Append(dicDefaultColumns["Location"] + ", ");
            newTable.Append(dicDefaultColumns[_SubLocation] + ", ");
            newTable.Append(dicDefaultColumns["Category"] + ", ");
            newTable.Append(dicDefaultColumns[_SubCategory] + ", ");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// This list must stay in step with CreateTable_item_maintenance, including the two literal
        /// keys, so a table created by that method reports no missing columns here.
        /// </summary>
        public void UpdateTable_item_maintenance() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _ProductCode, false }
             ,{ _Description, false }
             ,{ _CostPrice, false }
             ,{ _SellingPrice, false }
             ,{ _SellingPriceIncl, false }
             ,{ _QtyAvailable, false }
             ,{ _QtyFound, false }
             ,{ _IsProduct, false }
             ,{ _CompanyID, false }
             ,{ _ProductID, false }
             ,{ _Reason, false }
             ,{ _Note, false }
             ,{ _Date, false }
             ,{ _User, false }
             ,{ "Location", false }
             ,{ _SubLocation, false }
             ,{ "Category", false }
             ,{ _SubCategory, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "item_maintenance");

            AddMissingColumnsToTable(missingColumns, "item_maintenance");
        }
        /// <summary>
        /// Builds the per-workstation settings table: the drawer settings plus one PrintTo_ column
        /// per document type. Besides the primary key it has no index.
        /// </summary>
        public void CreateTable_workstation_config() {
            newTable.Append("CREATE TABLE " + databaseName + ".workstation_config (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerName] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerIP] + ", ");
            newTable.Append(dicDefaultColumns[_LastUserName] + ", ");
            newTable.Append(dicDefaultColumns[_DrawerType] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Comport] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode1] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode2] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode3] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode4] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode5] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode6] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode7] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Kickercode8] + ", ");
            newTable.Append(dicDefaultColumns[_Drawer_Slipprinter] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CashInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Refund] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Payout] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_AccInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CreditNote] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Receipt] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Journal] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Quotation] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_ProformaInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_IBT] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_IBTreturn] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_SalesOrder] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_PickingSlip] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CashPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CashPurchaseReturn] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_AccPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_DebitNote] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Payment] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CreditorJournal] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_PurchaseOrder] + ", ");
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            // Logs the generated statement to the console; it must stay above the Clear call, or
            // an empty string would be printed.
            System.Console.WriteLine("*** WORKSTATION CONFIG *** " + newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Lists the 35 columns that CreateTable_workstation_config adds after ID. A new PrintTo_
        /// column must be added in both places, or existing workstation_config tables will not gain
        /// it.
        /// </summary>
        public void UpdateTable_workstation_config() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _CompanyID, false }
             ,{ _ComputerName, false }
             ,{ _ComputerIP, false }
             ,{ _LastUserName, false }
             ,{ _DrawerType, false }
             ,{ _Drawer_Comport, false }
             ,{ _Drawer_Kickercode1, false }
             ,{ _Drawer_Kickercode2, false }
             ,{ _Drawer_Kickercode3, false }
             ,{ _Drawer_Kickercode4, false }
             ,{ _Drawer_Kickercode5, false }
             ,{ _Drawer_Kickercode6, false }
             ,{ _Drawer_Kickercode7, false }
             ,{ _Drawer_Kickercode8, false }
             ,{ _Drawer_Slipprinter, false }
             ,{ _PrintTo_CashInvoice, false }
             ,{ _PrintTo_Refund, false }
             ,{ _PrintTo_Payout, false }
             ,{ _PrintTo_AccInvoice, false }
             ,{ _PrintTo_CreditNote, false }
             ,{ _PrintTo_Receipt, false }
             ,{ _PrintTo_Journal, false }
             ,{ _PrintTo_Quotation, false }
             ,{ _PrintTo_ProformaInvoice, false }
             ,{ _PrintTo_IBT, false }
             ,{ _PrintTo_IBTreturn, false }
             ,{ _PrintTo_SalesOrder, false }
             ,{ _PrintTo_PickingSlip, false }
             ,{ _PrintTo_CashPurchase, false }
             ,{ _PrintTo_CashPurchaseReturn, false }
             ,{ _PrintTo_AccPurchase, false }
             ,{ _PrintTo_DebitNote, false }
             ,{ _PrintTo_Payment, false }
             ,{ _PrintTo_CreditorJournal, false }
             ,{ _PrintTo_PurchaseOrder, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "workstation_config");

            AddMissingColumnsToTable(missingColumns, "workstation_config");
        }
        /// <summary>
        /// Builds a smaller table with only the four identity columns that also open
        /// workstation_config.
        /// </summary>
        public void CreateTable_workstation_state() {
            newTable.Append("CREATE TABLE " + databaseName + ".workstation_state (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerName] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerIP] + ", ");
            newTable.Append(dicDefaultColumns[_LastUserName] + ", ");
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Example: if workstation_state already has CompanyID, ComputerName and ComputerIP, SHOW
        /// COLUMNS removes those three and one ALTER TABLE for LastUserName is queued.
        /// </summary>
        public void UpdateTable_workstation_state() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _CompanyID, false }
             ,{ _ComputerName, false }
             ,{ _ComputerIP, false }
             ,{ _LastUserName, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "workstation_state");

            AddMissingColumnsToTable(missingColumns, "workstation_state");
        }
        /// <summary>
        /// The separators here have no trailing space, which MySQL does not need. Besides the
        /// primary key, TransID, CompanyID and ClientID are indexed.
        /// </summary>
        public void CreateTable_ibt() {
            newTable.Append("CREATE TABLE " + databaseName + ".ibt (");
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
            newTable.Append(dicDefaultColumns[_TotalReturnsIncl] + ",");
            newTable.Append(dicDefaultColumns[_RelReturnIDs] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Its 23 keys mirror CreateTable_ibt after ID.
        /// </summary>
        public void UpdateTable_ibt() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _CompanyID, false }
             ,{ _Date, false }
             ,{ _ComputerName, false }
             ,{ _SalesRep, false }
             ,{ _MainClientID, false }
             ,{ _ClientID, false }
             ,{ _ClientNumber, false }
             ,{ _ClientName, false }
             ,{ _SlipNote, false }
             ,{ _Custom1, false }
             ,{ _Custom2, false }
             ,{ _Custom3, false }
             ,{ _Custom4, false }
             ,{ _Custom5, false }
             ,{ _Custom6, false }
             ,{ _TotalCost, false }
             ,{ _TotalPaid, false }
             ,{ _RelReceiptIDs, false }
             ,{ _TotalReturnsIncl, false }
             ,{ _RelReturnIDs, false }
             ,{ _StatementNote, false }
             ,{ _TransID, false }
             ,{ _DeliveryAddress, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "ibt");

            AddMissingColumnsToTable(missingColumns, "ibt");
        }
        /// <summary>
        /// Besides the primary key, ClientID, RelatedID, CompanyID and ProductID are indexed. Only
        /// the separator after ID carries a space.
        /// </summary>
        public void CreateTable_ibt_items() {
            newTable.Append("CREATE TABLE " + databaseName + ".ibt_items (");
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
            newTable.Append(dicDefaultColumns[_RelIBTreturnIDs] + ",");
            newTable.Append(dicDefaultColumns[_RelIBTreturnQtys] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Keys match CreateTable_ibt_items after ID, so RelIBTreturnIDs, RelIBTreturnQtys, Weight
        /// and UnitOfMeasure are added to an existing ibt_items table that lacks them.
        /// </summary>
        public void UpdateTable_ibt_items() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _CompanyID, false }
             ,{ _RelatedID, false }
             ,{ _ClientID, false }
             ,{ _ProductID, false }
             ,{ _Date, false }
             ,{ _IsProduct, false }
             ,{ _ProductCode, false }
             ,{ _Description, false }
             ,{ _SubDescription, false }
             ,{ _Qty, false }
             ,{ _QtyAvailable, false }
             ,{ _TotalCost, false }
             ,{ _RelIBTreturnIDs, false }
             ,{ _RelIBTreturnQtys, false }
             ,{ _SalesRep, false }
             ,{ _Weight, false }
             ,{ _UnitOfMeasure, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "ibt_items");

            AddMissingColumnsToTable(missingColumns, "ibt_items");
        }
        /// <summary>
        /// Besides the primary key, only CompanyID gets an index.
        /// </summary>
        public void CreateTable_alt_supplier_codes() {
            newTable.Append("CREATE TABLE " + databaseName + ".alt_supplier_codes (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_MainItemID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_AltCode] + ", ");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        public void UpdateTable_alt_supplier_codes() {
            Dictionary<string, bool> dicTemporaryColumns = new Dictionary<string, bool>()
            {
              { _MainItemID, false }
             ,{ _CompanyID, false }
             ,{ _AltCode, false }
            };
            Dictionary<string, bool> missingColumns = RemoveMatchingColumnsFromDictionary(dicTemporaryColumns, "alt_supplier_codes");

            AddMissingColumnsToTable(missingColumns, "alt_supplier_codes");
        }

        /// <summary>
        /// Runs the schema pass only when the file is missing or its stored revision differs from
        /// the running build, so a restart on the same build skips the database work. The file is
        /// written again afterwards unless the schema pass throws, including after a parse error.
        /// </summary>
        void InitDatabaseUpdate() {
            System.Console.WriteLine("Updating the (InitDatabaseUpdate()) DB " + System.DateTime.Now.ToString());
            // update database if the last update was essentially done before another update
            // get version from XML "LastVersion.xml"
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "LastVersion.xml";
            // Without the file there is no stored revision to compare, so the schema pass always
            // runs.
            if (File.Exists(fileName)) {
                bool mustUpdate = false;
                try {
                    // Both versions are parsed inside the try. An empty or malformed value from
                    // either source makes the Version constructor throw, and mustUpdate then stays
                    // false, so no schema pass runs on this start.
                    Version applicationVersion = new Version(Application.ProductVersion);
                    // returns the version string from the XML file
                    Version lastVersion = new Version(GetLastVersionFromXML(fileName));
                    // if the versions mismatch (versions are stored in revision)
                    if (applicationVersion.Revision != lastVersion.Revision) {
                        mustUpdate = true;
                    }
                } catch (Exception) {
                    // Replaces the unreadable file with the running version straight away; the
                    // write after the if block produces the same content again.
                    WriteLastVersionToXML(fileName);
                }
                if (mustUpdate) {
                    UpdateTable();
                }
            } else {
                UpdateTable();
            }
            WriteLastVersionToXML(fileName);
            System.Console.WriteLine("Finished updating the DB " + System.DateTime.Now.ToString());
        }
        /// <summary>
        /// Runs the same pass without the version check. When none of the listed tables exist,
        /// every entry stays false and only CreateTable_ methods are called.
        /// </summary>
        void CreateNewDatabase() {
            UpdateTable();
        }
        /// <summary>
        /// Works in two phases that share cmmMySql and the drMySql field. First the table listing
        /// is read and closed. Then each table's method runs, and the UpdateTable_ methods open
        /// their own SHOW COLUMNS readers on the same command. The collected statements run last,
        /// in a single ExecuteNonQuery.
        /// </summary>
        void UpdateTable() {
            // return all tables in the database "SHOW TABLES FROM databsename"
            sqlQuery = "SHOW TABLES FROM " + databaseName;
            cmmMySql.CommandText = sqlQuery;
            drMySql = cmmMySql.ExecuteReader();

            // string to store the current found table
            string tableFound = string.Empty;
            // Tables that MySQL returns but that are not keys of dicTablesFound are ignored; only
            // listed tables are ever created or checked.
            if (drMySql.HasRows) {
                while (drMySql.Read()) {
                    // set the table found to currently returned value in the query
                    tableFound = drMySql.GetString(0);

                    // check if the table found has a key name of the values defined in
                    // the table dic "dicTablesFound". If so, set the value to true which
                    // is just a flag that this table exists
                    if (dicTablesFound.ContainsKey(tableFound)) {
                        dicTablesFound[tableFound] = true;
                    }
                }
            }
            // The reader must be closed before the loop below, because
            // RemoveMatchingColumnsFromDictionary opens a new reader on the same command and
            // connection, and the MySQL connector allows only one open reader per connection.
            drMySql.Close();

            string method = string.Empty;
            // dictionary full of the entire table list to be checked of validity in the current DB
            foreach (KeyValuePair<string, bool> pair in dicTablesFound) {
                // table wasn't found, and thus needs to be created
                if (!pair.Value) {
                    // The method name is the key with a prefix, so each key needs public,
                    // parameterless CreateTable_ and UpdateTable_ methods with exactly that
                    // suffix. For the key ibt_items, the call goes to CreateTable_ibt_items or
                    // UpdateTable_ibt_items.
                    method = "CreateTable_" + pair.Key;
                    System.Console.WriteLine(method);
                    CallMethodFromString(method);
                }
                // table exists, but needs to be checked for addition of new columns were added
                // by the dev team
                else {
                    method = "UpdateTable_" + pair.Key;
                    System.Console.WriteLine(method);
                    CallMethodFromString(method);
                }
            }

            // Nothing is sent when every table already exists with all its columns, since then no
            // method appended to sbFinal.
            if (sbFinal.ToString().Length > 0) {
                // All queued CREATE and ALTER statements go out in one command with a 300-second
                // timeout. If a statement fails, the exception leaves this method before sbFinal
                // is cleared.
                cmmMySql.CommandTimeout = 300;
                cmmMySql.CommandText = sbFinal.ToString();
                cmmMySql.ExecuteNonQuery();
            }

            cmmMySql.CommandText = string.Empty;
            // Clearing after execution keeps the next pass from sending these statements again.
            sbFinal.Clear();
        }
        /// <summary>
        /// Scans the whole document and keeps the text of the last last_version element it finds.
        /// With no such element it returns an empty string, which the Version constructor in
        /// InitDatabaseUpdate rejects. Malformed XML makes the reader throw, which is caught by
        /// that caller's try block.
        /// </summary>
        string GetLastVersionFromXML(string fileName) {
            string lastVersion = string.Empty;

            using (XmlTextReader reader = new XmlTextReader(fileName)) {
                while (reader.Read()) {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "last_version")
                        lastVersion = reader.ReadString();
                }
                reader.Close();
            }

            return lastVersion;
        }
        /// <summary>
        /// Overwrites the file with an indented document whose root, LastVersion, holds one
        /// last_version element containing Application.ProductVersion; this is the layout
        /// GetLastVersionFromXML reads back. A null encoding makes XmlTextWriter write UTF-8. The
        /// wait cursor is shown during the write and the default cursor is set afterwards.
        /// </summary>
        void WriteLastVersionToXML(string fileName) {
            Cursor = Cursors.WaitCursor;

            using (XmlTextWriter writer = new XmlTextWriter(fileName, null)) {
                writer.Formatting = Formatting.Indented;

                // start document
                writer.WriteStartDocument();

                // root element
                writer.WriteStartElement("LastVersion");

                // write node for counter value
                writer.WriteElementString("last_version", Application.ProductVersion);
                writer.WriteEndElement();

                // end document
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }

            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Lists every table in databaseName and returns true when one name equals tableName under
        /// ordinal, case-sensitive string equality. Any error is shown in a red message box and the
        /// method returns false. The last table name read is left in the shared strName field.
        /// </summary>
        bool DoesTableExist(string tableName) {
            bool result = false;

            try {
                // return all tables in the database "SHOW TABLES FROM databsename"
                sqlQuery = "SHOW TABLES FROM " + databaseName;
                cmmMySql.CommandText = sqlQuery;
                drMySql = cmmMySql.ExecuteReader();

                if (drMySql.HasRows) {
                    while (drMySql.Read()) {
                        // return the table name to strName which in return holds the value of the table name
                        strName = drMySql.GetString(0);

                        // The loop does not stop at a match; it reads every row before the reader
                        // is closed.
                        if (strName == tableName)
                            result = true;
                    }
                }

                drMySql.Close();
            } catch (Exception ex) {
                ShowMessage("Cannot complete operation due to the following error:",
                    ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }

            return result;
        }
        /// <summary>
        /// Changes the dictionary passed in and returns that same instance. Each column name from
        /// SHOW COLUMNS is removed if present, and Dictionary.Remove simply returns false for names
        /// not in it. The dictionaries built in this file use the default case-sensitive comparer.
        /// Example: expected {MainItemID, CompanyID, AltCode} against a table holding ID, CompanyID
        /// and AltCode leaves {MainItemID}.
        /// </summary>
        Dictionary<string, bool> RemoveMatchingColumnsFromDictionary(Dictionary<string, bool> dic, string tableName) {
            // get the avaialble columns of the current table
            sqlQuery = string.Format("SHOW COLUMNS FROM {0}.{1}",
                databaseName, tableName);
            cmmMySql.CommandText = sqlQuery;
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows) {
                string strColumnName = string.Empty;
                while (drMySql.Read()) {
                    // set the value to the columns found in the table
                    strColumnName = drMySql.GetString(0);

                    // remove column to leave the columns that are unmatched
                    dic.Remove(strColumnName);
                }
            }
            // Closed here so that the next command on cmmMySql, whether another SHOW COLUMNS or
            // the final batch, can run.
            drMySql.Close();

            return dic;
        }
        /// <summary>
        /// Appends one ALTER TABLE ... ADD COLUMN statement for each remaining key. It uses the
        /// same dicDefaultColumns definition a CreateTable_ method would use, so an added column
        /// gets the same definition as one built with the table. An empty dictionary appends
        /// nothing. Each statement passes through the shared column field before going into
        /// sbFinal.
        /// </summary>
        void AddMissingColumnsToTable(Dictionary<string, bool> dicMissingColumns, string tableName) {
            // add missing columns to the table
            foreach (KeyValuePair<string, bool> pair in dicMissingColumns) {
                column = string.Format("ALTER TABLE {0}.{1} ADD COLUMN {2};\r\n",
                    databaseName, tableName, dicDefaultColumns[pair.Key]);
                sbFinal.Append(column);
            }
        }
        #region METHOD INVOKE
        /// <summary>
        /// Finds the method by exact name on this form's runtime type. Type.GetMethod(string) sees
        /// only public members, so the CreateTable_ and UpdateTable_ methods must stay public. If
        /// no method has that name, GetMethod returns null and the Invoke line throws. An exception
        /// thrown inside the target arrives wrapped in TargetInvocationException, and the null
        /// argument list means the target must take no parameters.
        /// </summary>
        void CallMethodFromString(string methodName) {
            Type thisType = this.GetType();
            MethodInfo method = thisType.GetMethod(methodName);
            method.Invoke(this, null);
        }
        #endregion
        #region SKIN THEME
        /// <summary>
        /// Recolors the children of control and recurses into each child that is not one of the
        /// five handled types. Types are compared exactly with GetType(), so a subclass of Button
        /// or CheckBox falls to the recursive branch and is not recolored itself. The root is
        /// painted only when it is exactly a TabPage, so other containers such as panels keep their
        /// own BackColor.
        /// </summary>
        void SkinControl(Control control) {
            if (control.GetType() == typeof(TabPage)) {
                control.BackColor = schemeBackColor;
            }

            foreach (Control c in control.Controls) {
                // BUTTON
                if (c.GetType() == typeof(Button)) {
                    // 2 exceptions when changing the theme
                    if (c.Name == btnUsersRightsCheckAll.Name ||
                        c.Name == btnUsersRightsUncheckAll.Name) {
                        c.BackColor = schemeButtonColor;
                    } else {
                        c.BackColor = schemeBackColor;
                    }
                    ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                }
                // LISTVIEW
                else if (c.GetType() == typeof(ListView)) {
                    // List controls are drawn 5 steps lighter per channel than the background;
                    // with the Default scheme's (75,75,75) that gives (80,80,80).
                    c.BackColor = StyleColorPlusX(5, schemeBackColor);
                }
                // CHECKLISTBOX
                else if (c.GetType() == typeof(CheckedListBox)) {
                    c.BackColor = StyleColorPlusX(5, schemeBackColor);
                }
                // RADIO BUTTON
                else if (c.GetType() == typeof(RadioButton)) {
                    c.BackColor = schemeBackColor;
                    // BUTTON
                    ((RadioButton)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((RadioButton)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((RadioButton)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                // CHECK BOX
                else if (c.GetType() == typeof(CheckBox)) {
                    c.BackColor = schemeBackColor;
                    // BUTTON
                    ((CheckBox)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((CheckBox)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((CheckBox)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                } else
                    SkinControl(c);
            }
        }
        /// <summary>
        /// Raises each channel by x independently; a channel that would pass 255 keeps its old
        /// value instead of being capped. Example: (250,100,0) with x = 10 gives (250,110,10). The
        /// result is always opaque, because Color.FromArgb(r,g,b) sets alpha to 255. A negative x
        /// lowers the channels, and FromArgb throws if one falls below 0.
        /// </summary>
        Color StyleColorPlusX(int x, Color color) {
            int R = color.R;
            int G = color.G;
            int B = color.B;

            if (R + x <= 255)
                R += x;
            if (G + x <= 255)
                G += x;
            if (B + x <= 255)
                B += x;

            return Color.FromArgb(R, G, B);

        }
        /// <summary>
        /// Mirrors StyleColorPlusX: a channel that would fall below 0 keeps its value. Example:
        /// (5,20,30) with x = 10 gives (5,10,20).
        /// </summary>
        Color StyleColorMinusX(int x, Color color) {
            int R = color.R;
            int G = color.G;
            int B = color.B;

            if (R - x >= 0)
                R -= x;
            if (G - x >= 0)
                G -= x;
            if (B - x >= 0)
                B -= x;

            return Color.FromArgb(R, G, B);

        }
        /// <summary>
        /// Every SetScheme_ method keeps the same order. It records the scheme, sets the form's
        /// BackColor and copies it into schemeBackColor, sets the hover, pressed and checked
        /// colors, and derives schemeButtonColor from the back color. Only then does it call
        /// SkinControl, which reads all of these fields. Here the button color is (75,75,75) plus
        /// 12, giving (87,87,87).
        /// </summary>
        void SetScheme_Default(Control control) {
            scheme = Scheme.Default;

            BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(97, 97, 97);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            schemeButtonColor = StyleColorPlusX(12, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// The hover color is the back color raised by 20 on each channel and the pressed color is
        /// lowered by 20; StyleColorPlusX with 10 gives the button color (150,107,69).
        /// </summary>
        void SetScheme_Brown(Control control) {
            scheme = Scheme.Brown;

            BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// StyleColorPlusX with 10 turns (0,88,95) into (10,98,105) for the two buttons that use
        /// schemeButtonColor.
        /// </summary>
        void SetScheme_Blue(Control control) {
            scheme = Scheme.Blue;

            BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// Hover is the back color raised by 20, and (44,94,46) plus 10 gives the button color
        /// (54,104,56).
        /// </summary>
        void SetScheme_Green(Control control) {
            scheme = Scheme.Green;

            BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// (96,0,0) plus 10 gives the button color (106,10,10); the hover color is again the back
        /// color raised by 20.
        /// </summary>
        void SetScheme_Red(Control control) {
            scheme = Scheme.Red;

            BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// (178,24,65) plus 10 gives the button color (188,34,75), and hover is raised by 20 per
        /// channel.
        /// </summary>
        void SetScheme_Pink(Control control) {
            scheme = Scheme.Pink;

            BackColor = Color.FromArgb(178, 24, 65);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(198, 44, 85);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        /// <summary>
        /// (127,119,52) plus 10 gives the button color (137,129,62); hover is raised by 20 per
        /// channel.
        /// </summary>
        void SetScheme_Bonsai(Control control) {
            scheme = Scheme.Bonsai;

            BackColor = Color.FromArgb(127, 119, 52);
            schemeBackColor = BackColor;
            schemeMouseOver = Color.FromArgb(147, 139, 72);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(control);
        }
        #endregion
    }
}
