/*
 * Generates MySQL-style schema text and column checks for a group of transaction header tables and
 * their line-item tables, and also sets up the data behind a lightweight popup menu. Each
 * CreateTable method builds one CREATE TABLE statement in the shared newTable builder from column
 * definitions looked up in dicDefaultColumns. It then appends that statement to sbFinal and clears
 * newTable, so statements pile up in sbFinal instead of being run here. Each UpdateTable method
 * lists the columns a table should have, apart from ID, and passes that list through
 * RemoveMatchingColumnsFromDictionary into AddMissingColumnsToTable. InitializeDropDownMenu
 * defines the four-column MenuItemData schema and the popup form, and it must run before the
 * AddPopup helpers add rows in that column order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region Database Creation

        #region proforma_invoices

        /// <summary>
        /// Writes one statement that qualifies the table name with databaseName, then lists the ID
        /// definition and 22 further column definitions, followed by the key and index clauses.
        /// newTable must be empty on entry, because nothing here clears it first. The Clear at the
        /// end keeps that true for the next CreateTable call.
        /// </summary>
        public void CreateTable_proforma_invoices()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".proforma_invoices (");
            // Each entry is the full column definition text stored under that column constant, so
            // a type or default changed in dicDefaultColumns changes every table that uses the
            // constant.
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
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
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransType] + ",");
            // Every column definition, this last one included, ends in a comma because the PRIMARY
            // KEY clause that follows closes the list inside the parentheses. Leaving out a comma,
            // or adding a column without one, produces invalid SQL.
            newTable.Append(dicDefaultColumns[_ExportTransNo] + ",");
            // Besides the ID key, this indexes TransID, CompanyID and ClientID. The trailing CRLF
            // separates this statement from the next one appended to sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");

            // This only adds the text to sbFinal; nothing in this method sends it to the database
            // server.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Brings an existing proforma_invoices table up to the column set that
        /// CreateTable_proforma_invoices defines. The list holds those 22 columns without ID, so ID
        /// is never checked here. A column added to the Create method but not to this list is never
        /// handed to the helpers, so existing databases would not receive it.
        /// </summary>
        public void UpdateTable_proforma_invoices()
        {
            // A collection initializer calls Add for each entry, so listing the same column
            // constant twice throws ArgumentException when the method runs. Every value starts as
            // false.
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _Date, false },
                { _ComputerName, false },
                { _SalesRep, false },
                { _ClientID, false },
                { _MainClientID, false },
                { _ClientNumber, false },
                { _ClientName, false },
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
                { _DeliveryAddress, false },
                { _ExportTransType, false },
                { _ExportTransNo, false },
            };

            // The dictionary returned by the comparison goes straight to AddMissingColumnsToTable
            // with the same table name. Both name literals must match each other and the name in
            // the CREATE statement.
            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "proforma_invoices");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "proforma_invoices");

        }

        #endregion
        #region proforma_invoices_items

        /// <summary>
        /// Defines the item table as ID plus 21 columns, with secondary indexes on ClientID,
        /// RelatedID, CompanyID and ProductID. The space after the ID definition's comma is only
        /// whitespace in the SQL.
        /// </summary>
        public void CreateTable_proforma_invoices_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".proforma_invoices_items (");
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
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // Four secondary indexes here, one more than the header table, because ProductID is
            // indexed as well.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            // Same hand-off as the header table: the statement is copied into sbFinal and newTable
            // is emptied for the next CreateTable call.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Lists the 21 non-ID columns of proforma_invoices_items, matching
        /// CreateTable_proforma_invoices_items entry for entry. Keep the two lists in step when
        /// either changes.
        /// </summary>
        public void UpdateTable_proforma_invoices_items()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _RelatedID, false },
                { _ClientID, false },
                { _ProductID, false },
                { _Date, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _SubDescription, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalCost, false },
                { _TotalSellingExcl, false },
                { _TotalVAT, false },
                { _TotalSellingIncl, false },
                { _SalesRep, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _IsOnPromotion, false },
                { _Weight, false },
                { _UnitOfMeasure, false }
            };

            // The table name is a literal here, so renaming the table means changing both calls
            // and the CREATE statement together.
            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "proforma_invoices_items");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "proforma_invoices_items");

        }

        #endregion



        #region quotations

        /// <summary>
        /// Produces the same 23-column layout and index set as proforma_invoices, under the name
        /// quotations. The two are written out separately, so a change to one layout is not carried
        /// over to the other.
        /// </summary>
        public void CreateTable_quotations()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".quotations (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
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
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransType] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransNo] + ",");
            // Same three secondary indexes as proforma_invoices: TransID, CompanyID and ClientID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Mirrors CreateTable_quotations without ID: 22 entries, each starting as false.
        /// </summary>
        public void UpdateTable_quotations()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _Date, false },
                { _ComputerName, false },
                { _SalesRep, false },
                { _ClientID, false },
                { _MainClientID, false },
                { _ClientNumber, false },
                { _ClientName, false },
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
                { _DeliveryAddress, false },
                { _ExportTransType, false },
                { _ExportTransNo, false },
            };

            // Same two-step comparison and addition as the other UpdateTable methods, keyed by the
            // quotations table name.
            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "quotations");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "quotations");

        }

        #endregion
        #region quotations_items

        /// <summary>
        /// Same item layout as proforma_invoices_items: ID plus 21 columns and four secondary
        /// indexes, duplicated here, not shared.
        /// </summary>
        public void CreateTable_quotations_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".quotations_items (");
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
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 21 entries, matching CreateTable_quotations_items minus ID.
        /// </summary>
        public void UpdateTable_quotations_items()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _RelatedID, false },
                { _ClientID, false },
                { _ProductID, false },
                { _Date, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _SubDescription, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalCost, false },
                { _TotalSellingExcl, false },
                { _TotalVAT, false },
                { _TotalSellingIncl, false },
                { _SalesRep, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _IsOnPromotion, false },
                { _Weight, false },
                { _UnitOfMeasure, false }
            };

            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "quotations_items");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "quotations_items");

        }

        #endregion



        #region receipts

        /// <summary>
        /// Builds receipts from ID plus 16 columns. In place of the line totals and custom fields
        /// of the invoice-style headers, it carries the payment fields and a SalesID column.
        /// </summary>
        public void CreateTable_receipts()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".receipts (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_SalesID] + ",");
            newTable.Append(dicDefaultColumns[_MainClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_ClientName] + ",");
            newTable.Append(dicDefaultColumns[_AmountPaid] + ",");
            newTable.Append(dicDefaultColumns[_PaymentMethod] + ",");
            newTable.Append(dicDefaultColumns[_IsForAccount] + ",");
            newTable.Append(dicDefaultColumns[_IsForDiscount] + ",");
            newTable.Append(dicDefaultColumns[_IsForDeposit] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_TransNumbersPaid] + ",");
            // Four secondary indexes here: TransID, CompanyID, ClientID and SalesID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`), INDEX `SalesID` (`SalesID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 16 entries, which are the receipts columns other than ID, in the same order as the
        /// Create method.
        /// </summary>
        public void UpdateTable_receipts()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _Date, false },
                { _TransID, false },
                { _SalesID, false },
                { _MainClientID, false },
                { _ClientID, false },
                { _ClientNumber, false },
                { _ClientName, false },
                { _AmountPaid, false },
                { _PaymentMethod, false },
                { _IsForAccount, false },
                { _IsForDiscount, false },
                { _IsForDeposit, false },
                { _SalesRep, false },
                { _StatementNote, false },
                { _TransNumbersPaid, false },
            };

            // The table name must match the receipts literal used in the CREATE statement for the
            // comparison to look at the right table.
            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "receipts");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "receipts");

        }

        #endregion



        #region recurring

        /// <summary>
        /// Builds recurring from ID plus 26 columns. It uses the Client_Supplier and SalesRep_User
        /// columns where the other header tables use ClientID, ClientNumber, ClientName and
        /// SalesRep, and it adds InvoiceDate, Invoice_RefNo, TotalCost, TotalPaid, TransType,
        /// TransGroup and StatementNote.
        /// </summary>
        public void CreateTable_recurring()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".recurring (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
            newTable.Append(dicDefaultColumns[_Invoice_RefNo] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep_User] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierName] + ",");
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
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_TransType] + ",");
            newTable.Append(dicDefaultColumns[_TransGroup] + ",");
            newTable.Append(dicDefaultColumns[_StatementNote] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            // Only TransID gets a secondary index in this statement, unlike the other header
            // tables, which also index CompanyID and ClientID.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 26 entries, matching the recurring columns other than ID.
        /// </summary>
        public void UpdateTable_recurring()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _Date, false },
                { _InvoiceDate, false },
                { _Invoice_RefNo, false },
                { _ComputerName, false },
                { _SalesRep_User, false },
                { _Client_SupplierID, false },
                { _Client_SupplierNumber, false },
                { _Client_SupplierName, false },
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
                { _TotalPaid, false },
                { _TransID, false },
                { _TransType, false },
                { _TransGroup, false },
                { _StatementNote, false },
                { _DeliveryAddress, false },
            };

            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "recurring");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "recurring");

        }

        #endregion
        #region recurring_items

        /// <summary>
        /// Builds recurring_items from ID plus 24 columns. It holds both the TotalSelling amounts
        /// and the plain TotalExcl and TotalIncl columns, and it adds InvoiceDate to the usual item
        /// fields.
        /// </summary>
        public void CreateTable_recurring_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".recurring_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_Client_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate] + ",");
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
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep_User] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            // Besides the ID key, only RelatedID and ProductID are indexed. There is no CompanyID
            // or client index here, unlike the other item tables.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `RelatedID` (`RelatedID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 24 entries, matching CreateTable_recurring_items minus ID, including both sets of total
        /// columns.
        /// </summary>
        public void UpdateTable_recurring_items()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _RelatedID, false },
                { _Client_SupplierID, false },
                { _ProductID, false },
                { _Date, false },
                { _InvoiceDate, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _SubDescription, false },
                { _Qty, false },
                { _QtyAvailable, false },
                { _TotalCost, false },
                { _TotalSellingExcl, false },
                { _TotalVAT, false },
                { _TotalSellingIncl, false },
                { _TotalExcl, false },
                { _TotalIncl, false },
                { _SalesRep_User, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _IsOnPromotion, false },
                { _Weight, false },
                { _UnitOfMeasure, false }
            };

            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "recurring_items");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "recurring_items");

        }

        #endregion



        #region sales_orders

        /// <summary>
        /// Builds sales_orders from ID plus 22 columns. Compared with quotations, it has no
        /// MainClientID column and adds Status at the end.
        /// </summary>
        public void CreateTable_sales_orders()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".sales_orders (");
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
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransType] + ",");
            newTable.Append(dicDefaultColumns[_ExportTransNo] + ",");
            // Status is the last definition before the key clause, so it keeps its trailing comma
            // like every other column.
            newTable.Append(dicDefaultColumns[_Status] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `ClientID` (`ClientID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 22 entries, matching sales_orders minus ID, with Status present and MainClientID absent
        /// as in the Create method.
        /// </summary>
        public void UpdateTable_sales_orders()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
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
                { _TotalExcl, false },
                { _TotalVAT, false },
                { _TotalIncl, false },
                { _TransID, false },
                { _DeliveryAddress, false },
                { _ExportTransType, false },
                { _ExportTransNo, false },
                { _Status, false }
            };

            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "sales_orders");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "sales_orders");

        }

        #endregion
        #region sales_orders_items

        /// <summary>
        /// Builds sales_orders_items from ID plus 23 columns, which is the quotation item layout
        /// plus QtySold and Status.
        /// </summary>
        public void CreateTable_sales_orders_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".sales_orders_items (");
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
            newTable.Append(dicDefaultColumns[_QtySold] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalCost] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalSellingIncl] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_IsOnPromotion] + ",");
            newTable.Append(dicDefaultColumns[_Weight] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append(dicDefaultColumns[_Status] + ",");
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// 23 entries, matching CreateTable_sales_orders_items minus ID, QtySold and Status
        /// included.
        /// </summary>
        public void UpdateTable_sales_orders_items()
        {
            Dictionary<string, bool> dicExpectedColumns = new Dictionary<string, bool>()
            {
                { _CompanyID, false },
                { _RelatedID, false },
                { _ClientID, false },
                { _ProductID, false },
                { _Date, false },
                { _IsProduct, false },
                { _ProductCode, false },
                { _Description, false },
                { _SubDescription, false },
                { _Qty, false },
                { _QtySold, false },
                { _QtyAvailable, false },
                { _TotalCost, false },
                { _TotalSellingExcl, false },
                { _TotalVAT, false },
                { _TotalSellingIncl, false },
                { _SalesRep, false },
                { _OrigUnitPrice, false },
                { _Discount, false },
                { _IsOnPromotion, false },
                { _Weight, false },
                { _UnitOfMeasure, false },
                { _Status, false }
            };

            // Sends the sales_orders_items comparison result on to AddMissingColumnsToTable, the
            // same sequence the other item tables use.
            Dictionary<string, bool> dicColumnsLeftToBeRemoved = RemoveMatchingColumnsFromDictionary(dicExpectedColumns, "sales_orders_items");
            AddMissingColumnsToTable(dicColumnsLeftToBeRemoved, "sales_orders_items");

        }

        #endregion
        #endregion
        #region Fast Popup Menu

        /// <summary>
        /// Must run once, before any AddPopup call, because it adds the columns that the row arrays
        /// fill. Adding a column whose name is already in MenuItemData throws
        /// DuplicateNameException, so a second call fails at the first Columns.Add.
        /// </summary>
        void InitializeDropDownMenu()
        {
            // This column order fixes the positions used by the object arrays in the AddPopup
            // helpers: type, name, tag, width.
            MenuItemData.Columns.Add(itemType, typeof(MenuItemType));
            MenuItemData.Columns.Add(itemName, typeof(string));
            MenuItemData.Columns.Add(itemTag, typeof(string));
            MenuItemData.Columns.Add(itemWidth, typeof(int));

            FlpDropDownMenu.AutoScroll = true;
            FlpDropDownMenu.AutoSize = true;
            FlpDropDownMenu.Dock = DockStyle.Fill;
            // GrowAndShrink lets the auto-sized panel become smaller as well as larger to fit its
            // contents.
            FlpDropDownMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlpDropDownMenu.FlowDirection = FlowDirection.TopDown;
            FlpDropDownMenu.BorderStyle = BorderStyle.FixedSingle;

            // Top-down flow with wrapping turned off keeps every item in one column. Without it, a
            // new column would start when the height runs out.
            FlpDropDownMenu.WrapContents = false;
            // The popup form is borderless, kept off the taskbar and hidden until something shows
            // it.
            FrmDropDownMenu.ShowInTaskbar = false;
            FrmDropDownMenu.FormBorderStyle = FormBorderStyle.None;
            FrmDropDownMenu.Visible = false;
            FrmDropDownMenu.KeyDown += FrmDropDownMenu_KeyDown;
            // KeyPreview makes the form raise KeyDown before the focused child control receives
            // the key, so FrmDropDownMenu_KeyDown also sees keys pressed while an item has focus.
            FrmDropDownMenu.KeyPreview = true;
            // A manual start position makes the form use the Location set in code rather than one
            // chosen by the system when it is shown.
            FrmDropDownMenu.StartPosition = FormStartPosition.Manual;

            // The panel is added only after it is configured. Dock Fill then sizes it to the
            // form's client area.
            FrmDropDownMenu.Controls.Add(FlpDropDownMenu);
        }

        /// <summary>
        /// Only records a row in MenuItemData; no control is created here.
        /// </summary>
        void AddPopupButton(string menuItemName, string menuItemTag, int itemWidth)
        {
            // The values must follow the column order set in InitializeDropDownMenu, and itemWidth
            // fills the int column.
            MenuItemData.Rows.Add(new object[] { MenuItemType.Button, menuItemName, menuItemTag, itemWidth });

        }

        /// <summary>
        /// Labels get an empty tag and a width of 0, so the row carries only the type and the text.
        /// </summary>
        void AddPopupLabel(string menuItemName)
        {
            MenuItemData.Rows.Add(new object[] { MenuItemType.Label, menuItemName, string.Empty, 0 });

        }

        void AddPopupDivider()
        {
            // A divider row has no name, no tag and a width of 0; only its type sets it apart.
            MenuItemData.Rows.Add(new object[] { MenuItemType.Divider, string.Empty, string.Empty, 0 });
        }

        /// <summary>
        /// Same row shape as a button; only the MenuItemType value differs.
        /// </summary>
        void AddPopupCheckBox(string menuItemName, string menuItemTag, int itemWidth)
        {
            MenuItemData.Rows.Add(new object[] { MenuItemType.CheckBox, menuItemName, menuItemTag, itemWidth });

        }

        #endregion
    }
}
