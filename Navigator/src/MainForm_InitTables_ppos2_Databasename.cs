/*
 * Builds the MySQL DDL for several configuration, licence and purchase tables, and brings existing
 * copies of most of them up to date. Each CreateTable_ method writes one CREATE TABLE statement
 * into the shared newTable buffer and copies it into sbFinal; no statement is sent to the server
 * here. Column definition text comes from dicDefaultColumns, keyed by the same name constants that
 * the UpdateTable_ methods use. Each UpdateTable_ method builds a name-to-false dictionary of the
 * table's columns other than ID and passes it, with the bare table name, to
 * RemoveMatchingColumnsFromDictionary and then to AddMissingColumnsToTable. The CREATE methods
 * rely on newTable being empty on entry, and each one leaves it empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Writes the CREATE TABLE statement for items_config: ID first, then 29 setting columns,
        /// then the primary key. The statement is appended to sbFinal and newTable is cleared. Any
        /// column added here also has to go into the dictionary in UpdateTable_items_config;
        /// otherwise only newly created tables get it.
        /// </summary>
        public void CreateTable_items_config()
        {
            // The table name is qualified with databaseName, so the statement targets that schema
            // whatever the connection's default database is. Any text still in newTable from an
            // earlier call would end up in front of CREATE, which is why every CREATE method here
            // clears the buffer when it finishes.
            newTable.Append("CREATE TABLE " + databaseName + ".items_config (");
            // Column text is looked up by its constant rather than written inline. A column shared
            // by several tables, such as CompanyID here and in the purchases, sales and convert
            // tables, therefore gets identical definition text in each. Every definition is
            // followed by ", " so the next definition or the closing key clause can follow it
            // directly.
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_DefaultItemType] + ", ");
            newTable.Append(dicDefaultColumns[_StockTakeMethod] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_ShowQtyAvailable] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_LoadRecords] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_LoadRecords_OrderBy] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_LoadRecords_ShowZeroQty] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_AfterSavingSheet] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_AfterSavingSheet_PrintTo] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_VarianceOrderBy] + ", ");
            newTable.Append(dicDefaultColumns[_StockTake_VarianceShow] + ", ");
            newTable.Append(dicDefaultColumns[_ItemMaintenanceReasons] + ", ");
            newTable.Append(dicDefaultColumns[_ItemWeightMeasuredIn] + ", ");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ", ");
            newTable.Append(dicDefaultColumns[_WorkWithUOM] + ", ");
            newTable.Append(dicDefaultColumns[_WorkWithItemSubDescription] + ", ");
            newTable.Append(dicDefaultColumns[_WorkWithGpPerItem] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo] + ", ");
            newTable.Append(dicDefaultColumns[_UseThisLabel] + ", ");
            newTable.Append(dicDefaultColumns[_PrintSellingPrice] + ", ");
            newTable.Append(dicDefaultColumns[_PrintCustom1] + ", ");
            newTable.Append(dicDefaultColumns[_PrintCustom2] + ", ");
            newTable.Append(dicDefaultColumns[_PrintCustom3] + ", ");
            newTable.Append(dicDefaultColumns[_AfterAddingItemToGridDo] + ", ");
            newTable.Append(dicDefaultColumns[_OrderBy] + ", ");
            newTable.Append(dicDefaultColumns[_ShowRetailPrice] + ", ");
            newTable.Append(dicDefaultColumns[_Custom1] + ", ");
            newTable.Append(dicDefaultColumns[_Custom2] + ", ");
            newTable.Append(dicDefaultColumns[_Custom3] + ", ");
            // This closes the column list that opens in the CREATE line. The backticked `ID` must
            // match the column name that the _ID definition produces, because MySQL rejects a key
            // on a column the statement does not define. The trailing "\r\n" puts each statement
            // on its own line in sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            // The finished statement is only collected here. Several CREATE calls in a row add one
            // statement per line to sbFinal, in the order the methods were called.
            sbFinal.Append(newTable.ToString());
            // Clearing here is what keeps the next CREATE method's precondition true. Without it,
            // the next call would append its statement after this one, and that method would copy
            // both into sbFinal, so this table would appear twice.
            newTable.Clear();
        }

        /// <summary>
        /// Builds the set of items_config columns the schema expects, and the helpers use it
        /// against the live table. ID is left out, and the other 29 names match the columns after
        /// ID in CreateTable_items_config. The table name is passed as a bare string, not qualified
        /// by databaseName, so it has to match the name in the CREATE statement exactly.
        /// </summary>
        public void UpdateTable_items_config()
        {
            // A collection initializer calls Add for each entry. If two of these constants ever
            // held the same string, building the dictionary would throw ArgumentException before
            // either helper ran. Every flag starts as false.
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
            {
                { _CompanyID, false }, { _DefaultItemType, false }, { _StockTakeMethod, false }, { _StockTake_ShowQtyAvailable, false }, { _StockTake_LoadRecords, false }, { _StockTake_LoadRecords_OrderBy, false }, { _StockTake_LoadRecords_ShowZeroQty, false }, { _StockTake_AfterSavingSheet, false }, { _StockTake_AfterSavingSheet_PrintTo, false }, { _StockTake_VarianceOrderBy, false }, { _StockTake_VarianceShow, false }, { _ItemMaintenanceReasons, false }, { _ItemWeightMeasuredIn, false }, { _UnitOfMeasure, false }, { _WorkWithUOM, false }, { _WorkWithItemSubDescription, false }, { _WorkWithGpPerItem, false }, { _PrintTo, false }, { _UseThisLabel, false }, { _PrintSellingPrice, false }, { _PrintCustom1, false }, { _PrintCustom2, false }, { _PrintCustom3, false }, { _AfterAddingItemToGridDo, false }, { _OrderBy, false }, { _ShowRetailPrice, false }, { _Custom1, false }, { _Custom2, false }, { _Custom3, false }
            };
            // The returned dictionary, not the one built above, is what the next call gets. This
            // call has to come first because its result is the next call's only input.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "items_config");
            // The column text for whatever this call adds is not passed in here. Only names and
            // flags cross this boundary, together with the table name.
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "items_config");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for purchases_config: ID, CompanyID, default purchase
        /// type and grid behaviour, then four groups of seven columns. The groups are PrintTo_,
        /// Copies_, SlipSize_ and AfterTransDo_, each with the same seven suffixes from
        /// CashPurchase to PurchaseOrder. Custom labels and values, discount, side-panel and
        /// purchase options follow.
        /// </summary>
        public void CreateTable_purchases_config()
        {
            // As in the other CREATE methods, this assumes newTable is empty. The schema comes
            // from databaseName at the moment of the call.
            newTable.Append("CREATE TABLE " + databaseName + ".purchases_config (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_DefaultPurchaseType] + ", ");
            newTable.Append(dicDefaultColumns[_AfterAddingItemToGridDo] + ", ");
            // A new document kind needs a member in each of the four suffixed groups, here and in
            // the update list, if it should be handled the same way as the existing seven.
            newTable.Append(dicDefaultColumns[_PrintTo_CashPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CashPurchaseReturn] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_AccPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_DebitNote] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_Payment] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_CreditorJournal] + ", ");
            newTable.Append(dicDefaultColumns[_PrintTo_PurchaseOrder] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_CashPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_CashPurchaseReturn] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_AccPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_DebitNote] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Payment] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_CreditorJournal] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_PurchaseOrder] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_CashPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_CashPurchaseReturn] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_AccPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_DebitNote] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Payment] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_CreditorJournal] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_PurchaseOrder] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_CashPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_CashPurchaseReturn] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_AccPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_DebitNote] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Payment] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_CreditorJournal] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_PurchaseOrder] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel1] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel2] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel3] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel4] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel5] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel6] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue1] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue2] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue3] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue4] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue5] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue6] + ", ");
            newTable.Append(dicDefaultColumns[_AllowDiscount] + ", ");
            newTable.Append(dicDefaultColumns[_ShowDiscountOnDocument] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelPicture] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelNote] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelItemDetails] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelAltItems] + ", ");
            newTable.Append(dicDefaultColumns[_UpdateSellingPricesAfterPurchase] + ", ");
            newTable.Append(dicDefaultColumns[_ProcessLinkedItems] + ", ");
            newTable.Append(dicDefaultColumns[_UseFirstAltCodeForPurchaseOrder] + ", ");
            // Closing key clause. Only ID is keyed in this table; no secondary index is declared,
            // not even on CompanyID.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            // This leaves newTable empty for whichever CREATE method runs next.
            newTable.Clear();
        }

        /// <summary>
        /// Lists the 52 purchases_config columns other than ID, matching the CREATE statement entry
        /// for entry. Each name starts as false and goes to the two helpers under the bare table
        /// name purchases_config.
        /// </summary>
        public void UpdateTable_purchases_config()
        {
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
            {
                { _CompanyID, false }, { _DefaultPurchaseType, false }, { _AfterAddingItemToGridDo, false }, { _PrintTo_CashPurchase, false }, { _PrintTo_CashPurchaseReturn, false }, { _PrintTo_AccPurchase, false }, { _PrintTo_DebitNote, false }, { _PrintTo_Payment, false }, { _PrintTo_CreditorJournal, false }, { _PrintTo_PurchaseOrder, false }, { _Copies_CashPurchase, false }, { _Copies_CashPurchaseReturn, false }, { _Copies_AccPurchase, false }, { _Copies_DebitNote, false }, { _Copies_Payment, false }, { _Copies_CreditorJournal, false }, { _Copies_PurchaseOrder, false }, { _SlipSize_CashPurchase, false }, { _SlipSize_CashPurchaseReturn, false }, { _SlipSize_AccPurchase, false }, { _SlipSize_DebitNote, false }, { _SlipSize_Payment, false }, { _SlipSize_CreditorJournal, false }, { _SlipSize_PurchaseOrder, false }, { _AfterTransDo_CashPurchase, false }, { _AfterTransDo_CashPurchaseReturn, false }, { _AfterTransDo_AccPurchase, false }, { _AfterTransDo_DebitNote, false }, { _AfterTransDo_Payment, false }, { _AfterTransDo_CreditorJournal, false }, { _AfterTransDo_PurchaseOrder, false }, { _CustomLabel1, false }, { _CustomLabel2, false }, { _CustomLabel3, false }, { _CustomLabel4, false }, { _CustomLabel5, false }, { _CustomLabel6, false }, { _CustomValue1, false }, { _CustomValue2, false }, { _CustomValue3, false }, { _CustomValue4, false }, { _CustomValue5, false }, { _CustomValue6, false }, { _AllowDiscount, false }, { _ShowDiscountOnDocument, false }, { _ShowSidePanelPicture, false }, { _ShowSidePanelNote, false }, { _ShowSidePanelItemDetails, false }, { _ShowSidePanelAltItems, false }, { _UpdateSellingPricesAfterPurchase, false }, { _ProcessLinkedItems, false }, { _UseFirstAltCodeForPurchaseOrder, false }
            };
            // The result of the matching step is handed on unchanged, so the column set the add
            // step works from is whatever the matching step returned.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "purchases_config");
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "purchases_config");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for sales_config, the widest table in this file: 96
        /// columns after ID. They cover general sales options, then PrintTo_, Copies_ and SlipSize_
        /// groups with thirteen document suffixes each, an AfterTransDo_ group with twelve, six
        /// each of custom labels, values and required flags, and finally discount, rounding,
        /// default-name and side-panel options.
        /// </summary>
        public void CreateTable_sales_config()
        {
            // Qualified by databaseName like the other CREATE statements. Leftover text in
            // newTable would be placed before this CREATE.
            newTable.Append("CREATE TABLE " + databaseName + ".sales_config (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_SellingUnderCostOption] + ", ");
            newTable.Append(dicDefaultColumns[_SellingOverQtyOption] + ", ");
            newTable.Append(dicDefaultColumns[_InvShowRetailPriceExcl] + ", ");
            newTable.Append(dicDefaultColumns[_DefaultInvoiceType] + ", ");
            newTable.Append(dicDefaultColumns[_ShowAmountDueOnInvoices] + ", ");
            newTable.Append(dicDefaultColumns[_AfterAddingItemToGridDo] + ", ");
            newTable.Append(dicDefaultColumns[_InvSlipNote] + ", ");
            newTable.Append(dicDefaultColumns[_QuotationSlipNote] + ", ");
            newTable.Append(dicDefaultColumns[_StatementNote] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverridePassword] + ", ");
            newTable.Append(dicDefaultColumns[_ShowTransDetailsFirstOnOK] + ", ");
            newTable.Append(dicDefaultColumns[_ExportQuoteToSalesOrderOnly] + ", ");
            newTable.Append(dicDefaultColumns[_ExportSalesOrderToInvoiceOnly] + ", ");
            newTable.Append(dicDefaultColumns[_PriceEmbeddedPrefix] + ", ");
            newTable.Append(dicDefaultColumns[_ItemCodeLength] + ", ");
            // Each PrintTo_ suffix here is repeated in the Copies_, SlipSize_ and AfterTransDo_
            // runs below. The UpdateTable_sales_config dictionary lists the same suffixes, so
            // changes to a group need making in both places.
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
            newTable.Append(dicDefaultColumns[_Copies_CashInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Refund] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Payout] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_AccInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_CreditNote] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Receipt] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Journal] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_Quotation] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_ProformaInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_IBT] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_IBTreturn] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_SalesOrder] + ", ");
            newTable.Append(dicDefaultColumns[_Copies_PickingSlip] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_CashInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Refund] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Payout] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_AccInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_CreditNote] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Receipt] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Journal] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_Quotation] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_ProformaInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_IBT] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_IBTreturn] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_SalesOrder] + ", ");
            newTable.Append(dicDefaultColumns[_SlipSize_PickingSlip] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_CashInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Refund] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Payout] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_AccInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_CreditNote] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Receipt] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Journal] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_Quotation] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_ProformaInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_IBT] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_IBTreturn] + ", ");
            newTable.Append(dicDefaultColumns[_AfterTransDo_SalesOrder] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel1] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel2] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel3] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel4] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel5] + ", ");
            newTable.Append(dicDefaultColumns[_CustomLabel6] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue1] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue2] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue3] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue4] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue5] + ", ");
            newTable.Append(dicDefaultColumns[_CustomValue6] + ", ");
            // The CustomRequired columns pair by number with CustomLabel1–6 and CustomValue1–6
            // above, six of each.
            newTable.Append(dicDefaultColumns[_CustomRequired1] + ", ");
            newTable.Append(dicDefaultColumns[_CustomRequired2] + ", ");
            newTable.Append(dicDefaultColumns[_CustomRequired3] + ", ");
            newTable.Append(dicDefaultColumns[_CustomRequired4] + ", ");
            newTable.Append(dicDefaultColumns[_CustomRequired5] + ", ");
            newTable.Append(dicDefaultColumns[_CustomRequired6] + ", ");
            newTable.Append(dicDefaultColumns[_PayOutReasons] + ", ");
            newTable.Append(dicDefaultColumns[_AllowDiscount] + ", ");
            newTable.Append(dicDefaultColumns[_ShowDiscountOnDocument] + ", ");
            newTable.Append(dicDefaultColumns[_ShowMarginColumnInSalesScreen] + ", ");
            newTable.Append(dicDefaultColumns[_RoundToValue] + ", ");
            newTable.Append(dicDefaultColumns[_QuotationDefaultName] + ", ");
            newTable.Append(dicDefaultColumns[_ProformaDefaultName] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelPicture] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelNote] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelItemDetails] + ", ");
            newTable.Append(dicDefaultColumns[_ShowSidePanelAltItems] + ", ");
            // Only ID is keyed, as in the other config tables.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
            sbFinal.Append(newTable.ToString());
            // Clearing keeps the empty-buffer precondition true for the next CREATE call.
            newTable.Clear();
        }

        /// <summary>
        /// Lists the 96 sales_config columns other than ID, in the same order as the CREATE
        /// statement. If two constants shared a string value, the Add calls behind the initializer
        /// would throw, so every name here has to be distinct.
        /// </summary>
        public void UpdateTable_sales_config()
        {
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
            {
                { _CompanyID, false }, { _SellingUnderCostOption, false }, { _SellingOverQtyOption, false }, { _InvShowRetailPriceExcl, false }, { _DefaultInvoiceType, false }, { _ShowAmountDueOnInvoices, false }, { _AfterAddingItemToGridDo, false }, { _InvSlipNote, false }, { _QuotationSlipNote, false }, { _StatementNote, false }, { _PriceOverridePassword, false }, { _ShowTransDetailsFirstOnOK, false }, { _ExportQuoteToSalesOrderOnly, false }, { _ExportSalesOrderToInvoiceOnly, false }, { _PriceEmbeddedPrefix, false }, { _ItemCodeLength, false }, { _PrintTo_CashInvoice, false }, { _PrintTo_Refund, false }, { _PrintTo_Payout, false }, { _PrintTo_AccInvoice, false }, { _PrintTo_CreditNote, false }, { _PrintTo_Receipt, false }, { _PrintTo_Journal, false }, { _PrintTo_Quotation, false }, { _PrintTo_ProformaInvoice, false }, { _PrintTo_IBT, false }, { _PrintTo_IBTreturn, false }, { _PrintTo_SalesOrder, false }, { _PrintTo_PickingSlip, false }, { _Copies_CashInvoice, false }, { _Copies_Refund, false }, { _Copies_Payout, false }, { _Copies_AccInvoice, false }, { _Copies_CreditNote, false }, { _Copies_Receipt, false }, { _Copies_Journal, false }, { _Copies_Quotation, false }, { _Copies_ProformaInvoice, false }, { _Copies_IBT, false }, { _Copies_IBTreturn, false }, { _Copies_SalesOrder, false }, { _Copies_PickingSlip, false }, { _SlipSize_CashInvoice, false }, { _SlipSize_Refund, false }, { _SlipSize_Payout, false }, { _SlipSize_AccInvoice, false }, { _SlipSize_CreditNote, false }, { _SlipSize_Receipt, false }, { _SlipSize_Journal, false }, { _SlipSize_Quotation, false }, { _SlipSize_ProformaInvoice, false }, { _SlipSize_IBT, false }, { _SlipSize_IBTreturn, false }, { _SlipSize_SalesOrder, false }, { _SlipSize_PickingSlip, false }, { _AfterTransDo_CashInvoice, false }, { _AfterTransDo_Refund, false }, { _AfterTransDo_Payout, false }, { _AfterTransDo_AccInvoice, false }, { _AfterTransDo_CreditNote, false }, { _AfterTransDo_Receipt, false }, { _AfterTransDo_Journal, false }, { _AfterTransDo_Quotation, false }, { _AfterTransDo_ProformaInvoice, false }, { _AfterTransDo_IBT, false }, { _AfterTransDo_IBTreturn, false }, { _AfterTransDo_SalesOrder, false }, { _CustomLabel1, false }, { _CustomLabel2, false }, { _CustomLabel3, false }, { _CustomLabel4, false }, { _CustomLabel5, false }, { _CustomLabel6, false }, { _CustomValue1, false }, { _CustomValue2, false }, { _CustomValue3, false }, { _CustomValue4, false }, { _CustomValue5, false }, { _CustomValue6, false }, { _CustomRequired1, false }, { _CustomRequired2, false }, { _CustomRequired3, false }, { _CustomRequired4, false }, { _CustomRequired5, false }, { _CustomRequired6, false }, { _PayOutReasons, false }, { _AllowDiscount, false }, { _ShowDiscountOnDocument, false }, { _ShowMarginColumnInSalesScreen, false }, { _RoundToValue, false }, { _QuotationDefaultName, false }, { _ProformaDefaultName, false }, { _ShowSidePanelPicture, false }, { _ShowSidePanelNote, false }, { _ShowSidePanelItemDetails, false }, { _ShowSidePanelAltItems, false }
            };
            // The table name is given without databaseName, as in every update method here.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "sales_config");
            // The add step gets only the dictionary that survived the matching step.
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "sales_config");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for convert_items: ID, two item references, a
        /// conversion quantity, CompanyID and a description. Unlike the config tables, it declares
        /// secondary indexes on the two item references and on CompanyID.
        /// </summary>
        public void CreateTable_convert_items()
        {
            // This assumes newTable is empty, as every CREATE method here does.
            newTable.Append("CREATE TABLE " + databaseName + ".convert_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_MainItemID] + ", ");
            newTable.Append(dicDefaultColumns[_ConvertItemID] + ", ");
            // The column sits between the two item-ID columns and CompanyID. Column order in the
            // statement sets the table's column order but nothing else here depends on it.
            newTable.Append(dicDefaultColumns[_QtyToConvert] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            // Each INDEX names a column in backticks. That name must equal the column name
            // produced by the matching dicDefaultColumns entry, because MySQL refuses a CREATE
            // TABLE whose key names a column it does not define. For example, renaming the column
            // behind _MainItemID without changing `MainItemID` here would make the whole statement
            // fail.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `MainItemID` (`MainItemID`), INDEX `ConvertItemID` (`ConvertItemID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");

            // The blank line above is only layout. The statement, indexes included, is copied to
            // sbFinal as one line.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        /// <summary>
        /// Lists the five convert_items columns other than ID. Indexes are not part of this list,
        /// so only columns, not the three indexes, go to the helpers.
        /// </summary>
        public void UpdateTable_convert_items()
        {
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
            {
                { _MainItemID, false }, { _ConvertItemID, false }, { _QtyToConvert, false }, { _CompanyID, false }, { _Description, false }
            };
            // The result passes straight into AddMissingColumnsToTable under the same bare table
            // name.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "convert_items");
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "convert_items");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for license, which has only two columns: ID and the
        /// column for _Key. Its text comes from dicDefaultColumns like every other column.
        /// </summary>
        public void CreateTable_license()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".license (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            // This is the only column apart from ID. Its ", " separator lets the primary key
            // clause follow immediately.
            newTable.Append(dicDefaultColumns[_Key] + ", ");

            // Only ID is keyed, so nothing in this statement prevents several rows with the same
            // _Key value.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            // This leaves newTable empty for the next CREATE method.
            newTable.Clear();
        }

        /// <summary>
        /// A one-entry dictionary: the helpers check only the _Key column for license, because ID
        /// is not listed.
        /// </summary>
        public void UpdateTable_license()
        {
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
                {
                    { _Key, false }
                };
            // The matching and adding steps run in the same order as for the larger tables, even
            // for a single column.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "license");
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "license");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for cash_purchases, a header table: CompanyID, date,
        /// computer and user, supplier identity and name, slip note, supplier invoice number and
        /// date, six custom fields, four totals and TransID. TransID, CompanyID and SupplierID are
        /// indexed.
        /// </summary>
        public void CreateTable_cash_purchases()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".cash_purchases (");
            newTable.Append(dicDefaultColumns[_ID]                          + ", ");
            // From here on the separator is "," without a space. MySQL ignores whitespace between
            // column definitions, so the statement means the same as with ", ".
            newTable.Append(dicDefaultColumns[_CompanyID]                   + ",");
            newTable.Append(dicDefaultColumns[_Date]                        + ",");
            newTable.Append(dicDefaultColumns[_ComputerName]                + ",");
            newTable.Append(dicDefaultColumns[_User]                        + ",");
            newTable.Append(dicDefaultColumns[_SupplierID]                  + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber]              + ",");
            newTable.Append(dicDefaultColumns[_SupplierName]                + ",");
            newTable.Append(dicDefaultColumns[_SlipNote]                    + ",");
            newTable.Append(dicDefaultColumns[_InvoiceNo]                   + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate]                 + ",");
            newTable.Append(dicDefaultColumns[_Custom1]                     + ",");
            newTable.Append(dicDefaultColumns[_Custom2]                     + ",");
            newTable.Append(dicDefaultColumns[_Custom3]                     + ",");
            newTable.Append(dicDefaultColumns[_Custom4]                     + ",");
            newTable.Append(dicDefaultColumns[_Custom5]                     + ",");
            newTable.Append(dicDefaultColumns[_Custom6]                     + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl]                   + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT]                    + ",");
            // The TotalExcl, TotalVAT and TotalIncl definitions also appear in
            // cash_purchases_items below and come from the same dicDefaultColumns entries, so both
            // tables store them identically.
            newTable.Append(dicDefaultColumns[_TotalIncl]                   + ",");
            newTable.Append(dicDefaultColumns[_TotalPaid]                   + ",");
            newTable.Append(dicDefaultColumns[_TransID]                     + ",");
            // The three secondary indexes name `TransID`, `CompanyID` and `SupplierID`. Each must
            // match a column defined above, and each of those columns is in this statement.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;\r\n");            

            sbFinal.Append(newTable.ToString());
            // Clearing the buffer keeps the CREATE methods independent of call order.
            newTable.Clear();
        }

        /// <summary>
        /// Lists the 21 cash_purchases columns other than ID. Custom1–6 appear before InvoiceNo and
        /// InvoiceDate, whereas the CREATE statement puts them after. A Dictionary is keyed by
        /// name, so the two lists share the same set of names rather than the same positions.
        /// </summary>
        public void UpdateTable_cash_purchases()
        {
            Dictionary<string, bool> dicCurrentDatabaseColumnNamesAndExistances = new Dictionary<string, bool>
            {
                { _CompanyID, false }, { _Date, false }, { _ComputerName, false }, { _User, false }, { _SupplierID, false }, { _SupplierNumber, false }, { _SupplierName, false }, { _SlipNote, false }, { _Custom1, false }, { _Custom2, false }, { _Custom3, false }, { _Custom4, false }, { _Custom5, false }, { _Custom6, false }, { _InvoiceNo, false }, { _InvoiceDate, false }, { _TotalExcl, false }, { _TotalVAT, false }, { _TotalIncl, false }, { _TotalPaid, false }, { _TransID, false }
            };
            // The table name is bare, as in the other update methods, and must equal the name in
            // CreateTable_cash_purchases.
            Dictionary<string, bool> dicNotFoundColumnNamesWithExistance = RemoveMatchingColumnsFromDictionary(dicCurrentDatabaseColumnNamesAndExistances, "cash_purchases");
            // Only columns the matching step reported are candidates for the add step.
            AddMissingColumnsToTable(dicNotFoundColumnNamesWithExistance, "cash_purchases");
        }

        /// <summary>
        /// Writes the CREATE TABLE statement for cash_purchases_items, the line table. Each row
        /// carries RelatedID, SupplierID and ProductID references, product code and description,
        /// quantities, totals, original unit price, discount, user and unit of measure. It also has
        /// two columns whose names pair cash purchase return IDs with quantities.
        /// </summary>
        public void CreateTable_cash_purchases_items()
        {
            // This assumes newTable is empty, as the other CREATE methods here do.
            newTable.Append("CREATE TABLE " + databaseName + ".cash_purchases_items (");
            newTable.Append(dicDefaultColumns[_ID]                          + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID]                   + ",");
            // The column is indexed in the key clause below, as are SupplierID, CompanyID and
            // ProductID.
            newTable.Append(dicDefaultColumns[_RelatedID]                   + ",");
            newTable.Append(dicDefaultColumns[_SupplierID]                  + ",");
            newTable.Append(dicDefaultColumns[_ProductID]                   + ",");
            newTable.Append(dicDefaultColumns[_Date]                        + ",");
            newTable.Append(dicDefaultColumns[_InvoiceDate]                 + ",");
            newTable.Append(dicDefaultColumns[_IsProduct]                   + ",");
            newTable.Append(dicDefaultColumns[_ProductCode]                 + ",");
            newTable.Append(dicDefaultColumns[_Description]                 + ",");
            newTable.Append(dicDefaultColumns[_Qty]                         + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable]                + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl]                   + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT]                    + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl]                   + ",");
            // These two adjacent columns are named as a pair, one for return IDs and one for
            // return quantities, but this statement defines no link between their contents.
            newTable.Append(dicDefaultColumns[_RelCashPurchaseReturnIDs]    + ",");
            newTable.Append(dicDefaultColumns[_RelCashPurchaseReturnQtys]   + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice]               + ",");
            newTable.Append(dicDefaultColumns[_Discount]                    + ",");
            newTable.Append(dicDefaultColumns[_User]                        + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure]               + ",");
            // The key clause declares four secondary indexes, the most of any table in this file.
            // Every backticked name must match a column defined above, or MySQL rejects the
            // statement and the table is not created.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;\r\n");

            // Copied to sbFinal as one "\r\n"-terminated line, like every other statement in this
            // file.
            sbFinal.Append(newTable.ToString());
            // Clearing the buffer returns newTable to the empty state that the next CREATE method
            // assumes.
            newTable.Clear();
        }
    }
}
