/*
 * Declares the shared vocabulary of MainForm: two enums, string constants naming database columns
 * and user rights, display labels paired with tag keys, and fields for the MySQL reader,
 * connection, command, backup workers, timers and images. It also holds a helper that converts
 * image paths to this system's separators, and native entry points for window focus and a USB
 * drawer library. Almost nothing here runs by itself; the rest of MainForm reads these members, so
 * every string is a contract with stored data or other programs and must keep its exact spelling.
 * A separate static class sends a console Ctrl+C to another process and waits up to ten seconds
 * for it to exit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using MySql.Data.MySqlClient;

namespace Navigator
{
    // Members that the MainForm files use and no file declares.
    public partial class MainForm
    {
        /// <summary>
        /// Members take implicit numbers in declaration order, from Default = 0 to Red = 7. A value
        /// saved as its number changes meaning if a member is inserted or reordered. A value saved
        /// by name, through ToString and Enum.Parse, stops parsing if a member is renamed. Add new
        /// schemes at the end and keep the existing spellings.
        /// </summary>
        private enum Scheme
        {
            Default,
            Black,
            Blue,
            Bonsai,
            Brown,
            Green,
            Pink,
            Red
        }

        /// <summary>
        /// Implicit numbering runs PPOS = 0, Sales = 1, Purchases = 2, Items = 3, Reports = 4,
        /// Other = 5. Casting an int outside 0 to 5 to this enum does not throw. It yields an
        /// unnamed value that matches no member, so a switch over it falls to its default branch.
        /// </summary>
        private enum SelectedProgram
        {
            PPOS,
            Sales,
            Purchases,
            Items,
            Reports,
            Other
        }

        #region Column names
        /// <summary>
        /// Each constant's value is its own name without the leading underscore; for example,
        /// _CashDrawerType holds "CashDrawerType". Code names a column through the constant, so
        /// renaming a database column means changing only the string, and renaming the identifier
        /// changes nothing stored. Because these are const, each value is compiled into every use
        /// and may appear in switch case labels.
        /// </summary>
        private const string _AddToCurrentDescription = "AddToCurrentDescription";
        private const string _Address = "Address";
        private const string _AfterAddingItemToGridDo = "AfterAddingItemToGridDo";
        /// <summary>
        /// The AfterTransDo_, Copies_, PrintTo_ and SlipSize_ families share the same transaction
        /// suffixes, such as AccInvoice, CashInvoice, CreditNote and SalesOrder. Each transaction
        /// type therefore has a matching column in every family. Copies_, PrintTo_ and SlipSize_
        /// also have a PickingSlip entry that AfterTransDo_ has no counterpart for. A new
        /// transaction type needs one entry per family with the identical suffix.
        /// </summary>
        private const string _AfterTransDo_AccInvoice = "AfterTransDo_AccInvoice";
        private const string _AfterTransDo_AccPurchase = "AfterTransDo_AccPurchase";
        private const string _AfterTransDo_CashInvoice = "AfterTransDo_CashInvoice";
        private const string _AfterTransDo_CashPurchase = "AfterTransDo_CashPurchase";
        private const string _AfterTransDo_CashPurchaseReturn = "AfterTransDo_CashPurchaseReturn";
        private const string _AfterTransDo_CreditNote = "AfterTransDo_CreditNote";
        private const string _AfterTransDo_CreditorJournal = "AfterTransDo_CreditorJournal";
        private const string _AfterTransDo_DebitNote = "AfterTransDo_DebitNote";
        private const string _AfterTransDo_IBT = "AfterTransDo_IBT";
        private const string _AfterTransDo_IBTreturn = "AfterTransDo_IBTreturn";
        private const string _AfterTransDo_Journal = "AfterTransDo_Journal";
        private const string _AfterTransDo_Payment = "AfterTransDo_Payment";
        private const string _AfterTransDo_Payout = "AfterTransDo_Payout";
        private const string _AfterTransDo_ProformaInvoice = "AfterTransDo_ProformaInvoice";
        private const string _AfterTransDo_PurchaseOrder = "AfterTransDo_PurchaseOrder";
        private const string _AfterTransDo_Quotation = "AfterTransDo_Quotation";
        private const string _AfterTransDo_Receipt = "AfterTransDo_Receipt";
        private const string _AfterTransDo_Refund = "AfterTransDo_Refund";
        private const string _AfterTransDo_SalesOrder = "AfterTransDo_SalesOrder";
        private const string _AllowDiscount = "AllowDiscount";
        private const string _AltCode = "AltCode";
        private const string _AltNo = "AltNo";
        private const string _AltProductCode = "AltProductCode";
        private const string _Amount = "Amount";
        private const string _AmountPaid = "AmountPaid";
        private const string _Area = "Area";
        private const string _AreaDefaultName = "AreaDefaultName";
        private const string _AutoBackup = "AutoBackup";
        private const string _AutoBackupInterval = "AutoBackupInterval";
        private const string _BackupDestination = "BackupDestination";
        private const string _BankingDetails = "BankingDetails";
        private const string _BillingAddress = "BillingAddress";
        private const string _CaseQty = "CaseQty";
        /// <summary>
        /// The CashDrawer* names here and the Drawer_* names further down are two separate sets of
        /// column names, each covering a com port, eight kicker codes, a slip printer and a type.
        /// Their spelling and letter case differ, for example CashDrawerComPort against
        /// Drawer_Comport. A lookup must use the set that matches the table being read; the sets
        /// are not interchangeable.
        /// </summary>
        private const string _CashDrawerComPort = "CashDrawerComPort";
        private const string _CashDrawerKickerCode1 = "CashDrawerKickerCode1";
        private const string _CashDrawerKickerCode2 = "CashDrawerKickerCode2";
        private const string _CashDrawerKickerCode3 = "CashDrawerKickerCode3";
        private const string _CashDrawerKickerCode4 = "CashDrawerKickerCode4";
        private const string _CashDrawerKickerCode5 = "CashDrawerKickerCode5";
        private const string _CashDrawerKickerCode6 = "CashDrawerKickerCode6";
        private const string _CashDrawerKickerCode7 = "CashDrawerKickerCode7";
        private const string _CashDrawerKickerCode8 = "CashDrawerKickerCode8";
        private const string _CashDrawerSlipPrinter = "CashDrawerSlipPrinter";
        private const string _CashDrawerType = "CashDrawerType";
        private const string _CellNo = "CellNo";
        private const string _ChangeDescription = "ChangeDescription";
        private const string _ChangePrice = "ChangePrice";
        private const string _City = "City";
        private const string _CityDefaultName = "CityDefaultName";
        private const string _ClientID = "ClientID";
        private const string _ClientName = "ClientName";
        private const string _ClientNumber = "ClientNumber";
        private const string _Client_SupplierID = "Client_SupplierID";
        private const string _Client_SupplierName = "Client_SupplierName";
        private const string _Client_SupplierNumber = "Client_SupplierNumber";
        private const string _CompanyID = "CompanyID";
        private const string _ComputerIP = "ComputerIP";
        private const string _ComputerName = "ComputerName";
        private const string _ContactNo = "ContactNo";
        private const string _ConvertItemID = "ConvertItemID";
        private const string _Copies_AccInvoice = "Copies_AccInvoice";
        private const string _Copies_AccPurchase = "Copies_AccPurchase";
        private const string _Copies_CashInvoice = "Copies_CashInvoice";
        private const string _Copies_CashPurchase = "Copies_CashPurchase";
        private const string _Copies_CashPurchaseReturn = "Copies_CashPurchaseReturn";
        private const string _Copies_CreditNote = "Copies_CreditNote";
        private const string _Copies_CreditorJournal = "Copies_CreditorJournal";
        private const string _Copies_DebitNote = "Copies_DebitNote";
        private const string _Copies_IBT = "Copies_IBT";
        private const string _Copies_IBTreturn = "Copies_IBTreturn";
        private const string _Copies_Journal = "Copies_Journal";
        private const string _Copies_Payment = "Copies_Payment";
        private const string _Copies_Payout = "Copies_Payout";
        private const string _Copies_PickingSlip = "Copies_PickingSlip";
        private const string _Copies_ProformaInvoice = "Copies_ProformaInvoice";
        private const string _Copies_PurchaseOrder = "Copies_PurchaseOrder";
        private const string _Copies_Quotation = "Copies_Quotation";
        private const string _Copies_Receipt = "Copies_Receipt";
        private const string _Copies_Refund = "Copies_Refund";
        private const string _Copies_SalesOrder = "Copies_SalesOrder";
        private const string _CostPrice = "CostPrice";
        private const string _CreditLimit = "CreditLimit";
        private const string _CreditNoteDate = "CreditNoteDate";
        private const string _CurrentValue = "CurrentValue";
        /// <summary>
        /// The Custom, CustomLabel, CustomRequired and CustomValue families each run from 1 to 6. A
        /// seventh custom field needs a new constant in every family that uses the index.
        /// </summary>
        private const string _Custom1 = "Custom1";
        private const string _Custom2 = "Custom2";
        private const string _Custom3 = "Custom3";
        private const string _Custom4 = "Custom4";
        private const string _Custom5 = "Custom5";
        private const string _Custom6 = "Custom6";
        private const string _CustomLabel1 = "CustomLabel1";
        private const string _CustomLabel2 = "CustomLabel2";
        private const string _CustomLabel3 = "CustomLabel3";
        private const string _CustomLabel4 = "CustomLabel4";
        private const string _CustomLabel5 = "CustomLabel5";
        private const string _CustomLabel6 = "CustomLabel6";
        private const string _CustomRequired1 = "CustomRequired1";
        private const string _CustomRequired2 = "CustomRequired2";
        private const string _CustomRequired3 = "CustomRequired3";
        private const string _CustomRequired4 = "CustomRequired4";
        private const string _CustomRequired5 = "CustomRequired5";
        private const string _CustomRequired6 = "CustomRequired6";
        private const string _CustomValue1 = "CustomValue1";
        private const string _CustomValue2 = "CustomValue2";
        private const string _CustomValue3 = "CustomValue3";
        private const string _CustomValue4 = "CustomValue4";
        private const string _CustomValue5 = "CustomValue5";
        private const string _CustomValue6 = "CustomValue6";
        private const string _Date = "Date";
        private const string _DateCreated = "DateCreated";
        private const string _DefaultInvoiceType = "DefaultInvoiceType";
        private const string _DefaultItemType = "DefaultItemType";
        private const string _DefaultPurchaseType = "DefaultPurchaseType";
        private const string _DeliveryAddress = "DeliveryAddress";
        private const string _DepositAmount = "DepositAmount";
        private const string _DepositDate = "DepositDate";
        /// <summary>
        /// Unlike its neighbours, _Description is a readonly instance field rather than a const.
        /// Every MainForm instance therefore holds its own copy. It cannot appear where C# requires
        /// a constant expression, such as a case label or an attribute argument.
        /// </summary>
        private readonly string _Description = "Description";
        private const string _Discount = "Discount";
        private const string _DoCompleteBackup = "DoCompleteBackup";
        private const string _DrawerType = "DrawerType";
        private const string _Drawer_Comport = "Drawer_Comport";
        private const string _Drawer_Kickercode1 = "Drawer_Kickercode1";
        private const string _Drawer_Kickercode2 = "Drawer_Kickercode2";
        private const string _Drawer_Kickercode3 = "Drawer_Kickercode3";
        private const string _Drawer_Kickercode4 = "Drawer_Kickercode4";
        private const string _Drawer_Kickercode5 = "Drawer_Kickercode5";
        private const string _Drawer_Kickercode6 = "Drawer_Kickercode6";
        private const string _Drawer_Kickercode7 = "Drawer_Kickercode7";
        private const string _Drawer_Kickercode8 = "Drawer_Kickercode8";
        private const string _Drawer_Slipprinter = "Drawer_Slipprinter";
        private const string _Email = "Email";
        private const string _EmailAccount = "EmailAccount";
        private const string _EmailAddress = "EmailAddress";
        private const string _EmailPassword = "EmailPassword";
        private const string _EmailSMTPAddress = "EmailSMTPAddress";
        private const string _EmailSMTPPort = "EmailSMTPPort";
        private const string _EmailUserName = "EmailUserName";
        private const string _Event = "Event";
        private const string _EventID = "EventID";
        private const string _ExportQuoteToSalesOrderOnly = "ExportQuoteToSalesOrderOnly";
        private const string _ExportSalesOrderToInvoiceOnly = "ExportSalesOrderToInvoiceOnly";
        private const string _ExportTransNo = "ExportTransNo";
        private const string _ExportTransType = "ExportTransType";
        private const string _Failed = "Failed";
        private const string _FailedReason = "FailedReason";
        private const string _FaxNo = "FaxNo";
        private const string _FinYearStartMonth = "FinYearStartMonth";
        private const string _FinalizedDate = "FinalizedDate";
        private const string _HideFromPurchases = "HideFromPurchases";
        private const string _HideFromSales = "HideFromSales";
        private const string _ID = "ID";
        private const string _IDNo = "IDNo";
        private const string _Industry = "Industry";
        private const string _IndustryDefaultName = "IndustryDefaultName";
        private const string _InterestOver = "InterestOver";
        private const string _InterestValue = "InterestValue";
        private const string _InvShowRetailPriceExcl = "InvShowRetailPriceExcl";
        private const string _InvSlipNote = "InvSlipNote";
        private const string _InvoiceDate = "InvoiceDate";
        private const string _InvoiceNo = "InvoiceNo";
        private const string _InvoiceSize = "InvoiceSize";
        private const string _InvoiceStylePath = "InvoiceStylePath";
        private const string _Invoice_RefNo = "Invoice_RefNo";
        private const string _IsFinalized = "IsFinalized";
        private const string _IsForAccount = "IsForAccount";
        private const string _IsForDeposit = "IsForDeposit";
        private const string _IsForDiscount = "IsForDiscount";
        private const string _IsMainAccount = "IsMainAccount";
        private const string _IsMultiUser = "IsMultiUser";
        private const string _IsNegativeItem = "IsNegativeItem";
        private const string _IsOnPromotion = "IsOnPromotion";
        private const string _IsPortableDatabase = "IsPortableDatabase";
        private const string _IsProduct = "IsProduct";
        private const string _IsRefunded = "IsRefunded";
        private const string _ItemCodeLength = "ItemCodeLength";
        private const string _ItemMaintenanceReasons = "ItemMaintenanceReasons";
        private const string _ItemWeightMeasuredIn = "ItemWeightMeasuredIn";
        private const string _Key = "Key";
        private const string _LastAccountInvoiceDate = "LastAccountInvoiceDate";
        private const string _LastAccountPurchaseDate = "LastAccountPurchaseDate";
        private const string _LastAccountTransDate = "LastAccountTransDate";
        private const string _LastCashInvoiceDate = "LastCashInvoiceDate";
        private const string _LastCashPurchaseDate = "LastCashPurchaseDate";
        private const string _LastCashPurchaseReturnDate = "LastCashPurchaseReturnDate";
        private const string _LastCashRefundDate = "LastCashRefundDate";
        private const string _LastCashTransDate = "LastCashTransDate";
        private const string _LastCreditNoteDate = "LastCreditNoteDate";
        private const string _LastDatePurchased = "LastDatePurchased";
        private const string _LastDateSold = "LastDateSold";
        private const string _LastDebitNoteDate = "LastDebitNoteDate";
        private const string _LastJournalDate = "LastJournalDate";
        private const string _LastManufactureDate = "LastManufactureDate";
        private const string _LastManufactureQty = "LastManufactureQty";
        private const string _LastPaymentDate = "LastPaymentDate";
        private const string _LastReceiptDate = "LastReceiptDate";
        private const string _LastTransDate = "LastTransDate";
        private const string _LastUserName = "LastUserName";
        private const string _LinkedItemID = "LinkedItemID";
        private const string _LinkedItemQty = "LinkedItemQty";
        private const string _LinkedItemsOptions = "LinkedItemsOptions";
        private const string _LogoPath = "LogoPath";
        private const string _MainClientID = "MainClientID";
        private const string _MainClient_SupplierID = "MainClient_SupplierID";
        private const string _MainItemID = "MainItemID";
        private const string _MainSupplierID = "MainSupplierID";
        private const string _ManufactureItemID = "ManufactureItemID";
        private const string _ManufactureQty = "ManufactureQty";
        private const string _MaxDiscount = "MaxDiscount";
        private const string _MaxQty = "MaxQty";
        private const string _MinGP = "MinGP";
        private const string _MinQty = "MinQty";
        private const string _Name = "Name";
        private const string _NickName = "NickName";
        private const string _Note = "Note";
        private const string _OrderBy = "OrderBy";
        private const string _OrigUnitPrice = "OrigUnitPrice";
        private const string _Password = "Password";
        private const string _PayOutReasons = "PayOutReasons";
        private const string _PaymentMethod = "PaymentMethod";
        private const string _PaymentMethods = "PaymentMethods";
        private const string _PictureName = "PictureName";
        private const string _PreviousValue = "PreviousValue";
        private const string _PriceEmbeddedPrefix = "PriceEmbeddedPrefix";
        private const string _PriceOverrideExcl1 = "PriceOverrideExcl1";
        private const string _PriceOverrideExcl2 = "PriceOverrideExcl2";
        private const string _PriceOverrideExcl3 = "PriceOverrideExcl3";
        private const string _PriceOverridePassword = "PriceOverridePassword";
        private const string _PriceOverrideRule = "PriceOverrideRule";
        private const string _PriceOverrideValue = "PriceOverrideValue";
        private const string _PrintCustom1 = "PrintCustom1";
        private const string _PrintCustom2 = "PrintCustom2";
        private const string _PrintCustom3 = "PrintCustom3";
        private const string _PrintSellingPrice = "PrintSellingPrice";
        private const string _PrintTo = "PrintTo";
        private const string _PrintTo_AccInvoice = "PrintTo_AccInvoice";
        private const string _PrintTo_AccPurchase = "PrintTo_AccPurchase";
        private const string _PrintTo_CashInvoice = "PrintTo_CashInvoice";
        private const string _PrintTo_CashPurchase = "PrintTo_CashPurchase";
        private const string _PrintTo_CashPurchaseReturn = "PrintTo_CashPurchaseReturn";
        private const string _PrintTo_CreditNote = "PrintTo_CreditNote";
        private const string _PrintTo_CreditorJournal = "PrintTo_CreditorJournal";
        private const string _PrintTo_DebitNote = "PrintTo_DebitNote";
        private const string _PrintTo_IBT = "PrintTo_IBT";
        private const string _PrintTo_IBTreturn = "PrintTo_IBTreturn";
        private const string _PrintTo_Journal = "PrintTo_Journal";
        private const string _PrintTo_Payment = "PrintTo_Payment";
        private const string _PrintTo_Payout = "PrintTo_Payout";
        private const string _PrintTo_PickingSlip = "PrintTo_PickingSlip";
        private const string _PrintTo_ProformaInvoice = "PrintTo_ProformaInvoice";
        private const string _PrintTo_PurchaseOrder = "PrintTo_PurchaseOrder";
        private const string _PrintTo_Quotation = "PrintTo_Quotation";
        private const string _PrintTo_Receipt = "PrintTo_Receipt";
        private const string _PrintTo_Refund = "PrintTo_Refund";
        private const string _PrintTo_SalesOrder = "PrintTo_SalesOrder";
        private const string _ProcessLinkedItems = "ProcessLinkedItems";
        private const string _ProductCode = "ProductCode";
        private const string _ProductID = "ProductID";
        private const string _ProformaDefaultName = "ProformaDefaultName";
        private const string _ProgramsToUse = "ProgramsToUse";
        private const string _PromotionFromDate = "PromotionFromDate";
        private const string _PromotionPriceIncl = "PromotionPriceIncl";
        private const string _PromotionToDate = "PromotionToDate";
        private const string _PurchasesID = "PurchasesID";
        private const string _Qty = "Qty";
        private const string _QtyAvailable = "QtyAvailable";
        private const string _QtyBackup = "QtyBackup";
        private const string _QtyCounted = "QtyCounted";
        private const string _QtyDecimalValue = "QtyDecimalValue";
        private const string _QtyFound = "QtyFound";
        private const string _QtyPurchased = "QtyPurchased";
        private const string _QtySold = "QtySold";
        private const string _QtyToConvert = "QtyToConvert";
        private const string _QtyToLink = "QtyToLink";
        private const string _QuotationDefaultName = "QuotationDefaultName";
        private const string _QuotationSlipNote = "QuotationSlipNote";
        private const string _Reason = "Reason";
        private const string _Recipient = "Recipient";
        private const string _RefNo = "RefNo";
        private const string _RefundDate = "RefundDate";
        private const string _RegNo = "RegNo";
        /// <summary>
        /// The Rel...IDs and Rel...Qtys names come in matching pairs for CashPurchaseReturn,
        /// CashRefund, CreditNote, DebitNote and IBTreturn. Shorter names such as RelCrNoteIDs and
        /// RelDtNoteIDs sit alongside the longer ones. Each is a distinct string, so RelCrNoteIDs
        /// and RelCreditNoteIDs name different columns and cannot stand in for each other.
        /// </summary>
        private const string _RelCashPurchaseReturnIDs = "RelCashPurchaseReturnIDs";
        private const string _RelCashPurchaseReturnQtys = "RelCashPurchaseReturnQtys";
        private const string _RelCashRefundIDs = "RelCashRefundIDs";
        private const string _RelCashRefundQtys = "RelCashRefundQtys";
        private const string _RelCrNoteIDs = "RelCrNoteIDs";
        private const string _RelCreditNoteIDs = "RelCreditNoteIDs";
        private const string _RelCreditNoteQtys = "RelCreditNoteQtys";
        private const string _RelDebitNoteIDs = "RelDebitNoteIDs";
        private const string _RelDebitNoteQtys = "RelDebitNoteQtys";
        private const string _RelDtNoteIDs = "RelDtNoteIDs";
        private const string _RelIBTreturnIDs = "RelIBTreturnIDs";
        private const string _RelIBTreturnQtys = "RelIBTreturnQtys";
        private const string _RelPaymentIDs = "RelPaymentIDs";
        private const string _RelRcptID = "RelRcptID";
        private const string _RelReceiptIDs = "RelReceiptIDs";
        private const string _RelReturnIDs = "RelReturnIDs";
        private const string _RelatedID = "RelatedID";
        private const string _RelatedInvoiceNumber = "RelatedInvoiceNumber";
        private const string _RelatedNo = "RelatedNo";
        private const string _RelatedTransID = "RelatedTransID";
        private const string _RetailPrice = "RetailPrice";
        private const string _ReturnDate = "ReturnDate";
        private const string _RoundToValue = "RoundToValue";
        private const string _Rounding = "Rounding";
        private const string _SalesID = "SalesID";
        private const string _SalesRep = "SalesRep";
        private const string _SalesRep_User = "SalesRep_User";
        private const string _Scheme = "Scheme";
        private const string _SellingOverQtyOption = "SellingOverQtyOption";
        private const string _SellingPrice = "SellingPrice";
        private const string _SellingPriceIncl = "SellingPriceIncl";
        private const string _SellingUnderCostOption = "SellingUnderCostOption";
        private const string _ShowAmountDueOnInvoices = "ShowAmountDueOnInvoices";
        private const string _ShowDiscountOnDocument = "ShowDiscountOnDocument";
        private const string _ShowMarginColumnInSalesScreen = "ShowMarginColumnInSalesScreen";
        private const string _ShowRetailPrice = "ShowRetailPrice";
        private const string _ShowSidePanelAltItems = "ShowSidePanelAltItems";
        private const string _ShowSidePanelItemDetails = "ShowSidePanelItemDetails";
        private const string _ShowSidePanelNote = "ShowSidePanelNote";
        private const string _ShowSidePanelPicture = "ShowSidePanelPicture";
        private const string _ShowTransDetailsFirstOnOK = "ShowTransDetailsFirstOnOK";
        private const string _SlipNote = "SlipNote";
        private const string _SlipSize_AccInvoice = "SlipSize_AccInvoice";
        private const string _SlipSize_AccPurchase = "SlipSize_AccPurchase";
        private const string _SlipSize_CashInvoice = "SlipSize_CashInvoice";
        private const string _SlipSize_CashPurchase = "SlipSize_CashPurchase";
        private const string _SlipSize_CashPurchaseReturn = "SlipSize_CashPurchaseReturn";
        private const string _SlipSize_CreditNote = "SlipSize_CreditNote";
        private const string _SlipSize_CreditorJournal = "SlipSize_CreditorJournal";
        private const string _SlipSize_DebitNote = "SlipSize_DebitNote";
        private const string _SlipSize_IBT = "SlipSize_IBT";
        private const string _SlipSize_IBTreturn = "SlipSize_IBTreturn";
        private const string _SlipSize_Journal = "SlipSize_Journal";
        private const string _SlipSize_Payment = "SlipSize_Payment";
        private const string _SlipSize_Payout = "SlipSize_Payout";
        private const string _SlipSize_PickingSlip = "SlipSize_PickingSlip";
        private const string _SlipSize_ProformaInvoice = "SlipSize_ProformaInvoice";
        private const string _SlipSize_PurchaseOrder = "SlipSize_PurchaseOrder";
        private const string _SlipSize_Quotation = "SlipSize_Quotation";
        private const string _SlipSize_Receipt = "SlipSize_Receipt";
        private const string _SlipSize_Refund = "SlipSize_Refund";
        private const string _SlipSize_SalesOrder = "SlipSize_SalesOrder";
        private const string _StatementNote = "StatementNote";
        private const string _Status = "Status";
        private const string _StockTakeMethod = "StockTakeMethod";
        private const string _StockTake_AfterSavingSheet = "StockTake_AfterSavingSheet";
        private const string _StockTake_AfterSavingSheet_PrintTo = "StockTake_AfterSavingSheet_PrintTo";
        private const string _StockTake_LoadRecords = "StockTake_LoadRecords";
        private const string _StockTake_LoadRecords_OrderBy = "StockTake_LoadRecords_OrderBy";
        private const string _StockTake_LoadRecords_ShowZeroQty = "StockTake_LoadRecords_ShowZeroQty";
        private const string _StockTake_ShowQtyAvailable = "StockTake_ShowQtyAvailable";
        private const string _StockTake_VarianceOrderBy = "StockTake_VarianceOrderBy";
        private const string _StockTake_VarianceShow = "StockTake_VarianceShow";
        private const string _SubCategory = "SubCategory";
        private const string _SubDescription = "SubDescription";
        private const string _SubLocation = "SubLocation";
        private const string _SupplierID = "SupplierID";
        private const string _SupplierName = "SupplierName";
        private const string _SupplierNumber = "SupplierNumber";
        private const string _TaxOnInvoice = "TaxOnInvoice";
        private const string _TotalCost = "TotalCost";
        private const string _TotalCrNotesIncl = "TotalCrNotesIncl";
        private const string _TotalDtNotesIncl = "TotalDtNotesIncl";
        private const string _TotalDue = "TotalDue";
        private const string _TotalExcl = "TotalExcl";
        private const string _TotalIncl = "TotalIncl";
        private const string _TotalPaid = "TotalPaid";
        private const string _TotalReturnsIncl = "TotalReturnsIncl";
        private const string _TotalSellingExcl = "TotalSellingExcl";
        private const string _TotalSellingIncl = "TotalSellingIncl";
        private const string _TotalVAT = "TotalVAT";
        private const string _TransGroup = "TransGroup";
        private const string _TransID = "TransID";
        private const string _TransNumbersPaid = "TransNumbersPaid";
        private const string _TransType = "TransType";
        private const string _UnitOfMeasure = "UnitOfMeasure";
        private const string _UpdateSellingPricesAfterPurchase = "UpdateSellingPricesAfterPurchase";
        private const string _UseFirstAltCodeForPurchaseOrder = "UseFirstAltCodeForPurchaseOrder";
        private const string _UseThisLabel = "UseThisLabel";
        private const string _User = "User";
        private const string _UserID = "UserID";
        private const string _UserName = "UserName";
        private const string _UserRights = "UserRights";
        private const string _VATamount = "VATamount";
        private const string _VATno = "VATno";
        /// <summary>
        /// _VATrate and _VatRate differ only in letter case and hold different strings. A
        /// case-sensitive comparison in C# treats them as two names. MySQL column names are not
        /// case-sensitive, so in SQL text both spellings reach the same column.
        /// </summary>
        private const string _VATrate = "VATrate";
        private const string _VatRate = "VatRate";
        private const string _Weight = "Weight";
        private const string _WorkWithGpPerItem = "WorkWithGpPerItem";
        private const string _WorkWithItemSubDescription = "WorkWithItemSubDescription";
        private const string _WorkWithUOM = "WorkWithUOM";
        #endregion

        #region User rights (the other programs match these texts, prefixed with the program's digit)
        /// <summary>
        /// A right is identified by its exact text. Any change to wording, spacing or punctuation
        /// turns it into a different right, and it then no longer matches rights stored under the
        /// old text. This includes the backticks used as apostrophes and the spelling as written.
        /// The leading underscore on the first eight identifiers is only naming; only the string
        /// value is compared.
        /// </summary>
        private const string _configureProgram = "Do Configurations to this program";
        private const string _useTools = "Use Tools on Main Screen";
        private const string _useDashboard = "Use the Dashboard on the tools menu";
        private const string _doBackup = "Allow to backup QUALALIA";
        private const string _doRestore = "Allow to restore QUALALIA files from a previous backup";
        private const string _manageConnections = "Allow to Add, Edit or Remove Connections";
        private const string _useConnections = "Allow to use Connections";
        private const string _showEditButtonOnPreview = "Show Edit button when documents or reports are previewed";
        /// <summary>
        /// The sales rights start here and run to addWalkInClients. The purchase rights run from
        /// doPreviousPurchasesTransactions to showGpAndSellingPriceColumn, and the item rights run
        /// from changeQtyAvailable to the end. In pairs such as "Access to Previous Transactions
        /// (Sales)" and "(Purchases)", the bracketed word is the only difference, so it must stay
        /// in place or the two rights collapse into one.
        /// </summary>
        private const string doPreviousSalesTransactions = "Access to Previous Transactions (Sales)";
        private const string doReprintLastSalesTransactions = "Reprint last Transaction (Sales)";
        private const string doSalesDiscount = "Allow to give Sales Discounts";
        private const string doCashSales = "Allow Cash Sales";
        private const string doSalesRefunds = "Allow Sale Refunds";
        private const string doPayouts = "Allow Payouts";
        private const string doAccountInvoices = "Allow Account Invoices";
        private const string doCreditNotes = "Allow Sale Credit Notes";
        private const string doSalesReceipts = "Allow Account Payments from Clients";
        private const string doSalesJournals = "Allow Account Journals to Clients";
        private const string doQuotations = "Allow Quotations";
        private const string doProformaInvoices = "Allow Proforma Invoices";
        private const string doCustomItemRefund = "Allow to add custom items during Cash Refunds & Credit Notes";
        private const string doIBT = "Allow Inter-branch Transfers (IBT`s)";
        private const string doIBTReturns = "Allow IBT Returns";
        private const string doSalesOrders = "Allow Sales Orders";
        private const string doDeposits = "Allow Deposits";
        private const string doDepositRefunds = "Allow Deposit Refunds";
        private const string doRecurring = "Allow Recurring Transactions";
        private const string doGridItemRemoval = "Allow to remove a line from the sales grid";
        private const string allowNegativeQty_Sales = "Allow Negative Qty`s in grid";
        private const string manageClients = "Manage Clients";
        private const string manageSalesItems = "Manage Items on Invoices";
        private const string allowGpOverride = "Allow to override the GP% as configured in Items";
        private const string editInvoices = "Edit previous Invoices";
        private const string addRegularClients = "Can add Regular clients";
        private const string addWalkInClients = "Can add Walk-In clients";
        private const string doPreviousPurchasesTransactions = "Access to Previous Transactions (Purchases)";
        private const string doReprintLastPurchasesTransactions = "Reprint last Transaction (Purchases)";
        private const string doPurchasesDiscount = "Allow to give purchase Discounts";
        private const string doCashPurchases = "Allow Cash Purchases";
        private const string doPurchasesReturns = "Allow Purchases Returns";
        private const string doAccountPurchases = "Allow Account Purchases";
        private const string doDebitNotes = "Allow Purchases Debit Notes";
        private const string doPurchasesPayments = "Allow Account Payments to Suppliers";
        private const string doPurchasesJournals = "Allow Account Journals to Suppliers";
        private const string doPurchaseOrders = "Allow Purchase Orders";
        private const string doClaims = "Allow to proccess Claims";
        private const string doPurchasesCustomItemRefund = "Allow to add custom items during Cash Returns & Debit Notes";
        /// <summary>
        /// This text differs from allowNegativeQty_Sales only by the word "purchase". If both
        /// strings became equal, the two constants would name the same right, and granting one
        /// would grant the other.
        /// </summary>
        private const string allowNegativeQty_Purchases = "Allow Negative Qty`s in purchase grid";
        private const string manageSuppliers = "Manage Suppliers";
        private const string managePurchasesItems = "Manage Items on Purchases";
        private const string editPurchases = "Edit previous Purchases";
        private const string showGpAndSellingPriceColumn = "Show GP and Selling Price column in purchase screens";
        private const string changeQtyAvailable = "Change Qty Available in Edit mode";
        private const string changeCostPrice = "Change Cost Price in Edit mode";
        private const string changeTaxRate = "Change Tax Rate in Edit mode";
        private const string allowBulkChanges = "Allow Bulk Changes";
        private const string allowManufacturing = "Allow Manufacturing";
        private const string allowQtyConverter = "Allow Qty Converter";
        /// <summary>
        /// The four stock-take rights all begin with "Allow Stock Taking". A check that compared
        /// only a prefix, or used Contains, would match the general right inside the three phase
        /// rights, so comparisons must use the whole string.
        /// </summary>
        private const string allowStockTake = "Allow Stock Taking";
        private const string allowStockTake_DoPreparation = "Allow Stock Taking - Preparation";
        private const string allowStockTake_DoDuringStockTake = "Allow Stock Taking - During stock take";
        private const string allowStockTake_DoFinalizing = "Allow Stock Taking - Finalizing";
        private const string allowQtyMaintenance = "Allow Qty Maintenance";
        private const string allowLabelGenerator = "Allow Label Generator";
        private const string canAddItems = "Can Add new Items";
        private const string canEditItems = "Can Edit current Items";
        private const string canRemoveItems = "Can Remove current Items";
        #endregion

        #region Texts
        /// <summary>
        /// Each text in this region is a readonly instance field rather than a const. It can be
        /// read in any expression but cannot serve as a switch case label. These texts are separate
        /// from the column constants, so editing a label never renames a column.
        /// </summary>
        private readonly string appName = "PPOS";
        private readonly string useDefaultPrinterString = "Use default printer";
        /// <summary>
        /// The four drawer-type labels are distinct strings. A selection compared against them
        /// depends on this exact text, including the words in brackets.
        /// </summary>
        private readonly string conf_DrawerTypeNone = "None";
        private readonly string conf_DrawerTypeUSB = "USB (serial port)";
        private readonly string conf_DrawerTypeUSB_1 = "USB (drawer interface)";
        private readonly string conf_DrawerTypeRJ11 = "RJ11 (through the slip printer)";
        private readonly string conf_TypeChoose = "Choose";
        private readonly string conf_DoNothing = "Do nothing";
        private readonly string conf_ItemTypeDetails = "Item Details";
        private readonly string conf_ItemTypeStockTake = "Stock Take";
        private readonly string conf_StockTakeTypeWall = "Wall to Wall";
        private readonly string conf_StockTakeTypeSubLocation = "Sub Location";
        private readonly string conf_StockTakeTypeSubCategory = "Sub Category";
        private readonly string conf_LinkedItemsHide = "Hide linked items";
        private readonly string conf_LinkedItemsShow = "Show linked items";
        private readonly string conf_PurchaseTypeCash = "Cash Purchase";
        private readonly string conf_PurchaseTypeAccount = "Account Purchase";
        /// <summary>
        /// Each action label below comes with a companion ...Tag string that holds a short,
        /// separate word. The label can be reworded without touching its tag. Changing a tag alters
        /// whatever is matched on that tag, so edit each member of a pair on its own terms. Keep
        /// tags unique across the group; two equal tags could not be told apart.
        /// </summary>
        private readonly string conf_AskToPrintDocument = "Ask to print the document";
        private readonly string conf_AskToPrintDocumentTag = "askToPrint";
        private readonly string conf_PrintDocument = "Print the document";
        private readonly string conf_PrintDocumentTag = "print";
        private readonly string conf_EmailDocument = "E-mail the document";
        private readonly string conf_EmailDocumentTag = "email";
        private readonly string conf_SaveDocument = "Save the document as PDF";
        private readonly string conf_SaveDocumentTag = "save";
        private readonly string conf_AskToPrintPickingSlip = "Ask to print a picking slip";
        private readonly string conf_AskToPrintPickingSlipTag = "askToPrintPickingSlip";
        private readonly string conf_PrintPickingSlip = "Print a picking slip";
        private readonly string conf_PrintPickingSlipTag = "printPickingSlip";
        private readonly string conf_GotoMainMenu = "Go to the main menu";
        private readonly string conf_GotoMainMenuTag = "gotoMainMenu";
        private readonly string afterAddingItemToGrid_NewLine = "Goto a new line";
        private readonly string afterAddingItemToGrid_GotoQty = "Goto the Qty column";
        private readonly string afterAddingItemToGrid_GotoPrice = "Goto the Price column";
        private readonly string afterAddingItemToGrid_GotoDescription = "Goto the Description column";
        private readonly string customRequiredForSalesOrder = "Sales Order";
        private readonly string customRequiredForProformaInvoice = "Proforma Invoice";
        /// <summary>
        /// These four hold their own names as values, like the column constants, but as readonly
        /// instance fields. A key written under one of them must be read back with the same field.
        /// </summary>
        private readonly string itemType = "itemType";
        private readonly string itemName = "itemName";
        private readonly string itemTag = "itemTag";
        private readonly string itemWidth = "itemWidth";
        #endregion

        /// <summary>
        /// MySql.Data allows one open data reader per connection. While this reader is open,
        /// running another command on the same connection throws InvalidOperationException. Because
        /// it is a shared field, a reader left open by one method blocks the next query. It must be
        /// closed or disposed before the connection runs anything else.
        /// </summary>
        private MySqlDataReader drMySql;

        // Backup and restore (MainForm.Dashboard.cs, MainForm.Backup.cs)
        private MySql.Data.MySqlClient.MySqlBackup mb;
        /// <summary>
        /// A MySqlConnection and its MySqlCommand are not thread-safe. While a background worker
        /// uses conn or cmd, the UI thread must not issue commands through them, and a second
        /// worker must not use them either.
        /// </summary>
        private MySqlConnection conn;
        private MySqlCommand cmd;
        /// <summary>
        /// DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are raised
        /// back on the UI thread when RunWorkerAsync was called from it, so only those events may
        /// touch controls. Calling RunWorkerAsync while IsBusy is true throws
        /// InvalidOperationException, so each worker runs one job at a time.
        /// </summary>
        private BackgroundWorker bwExport;
        private BackgroundWorker bwImport;
        private BackgroundWorker bwCopy;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread through the message loop. A tick
        /// handler can therefore read shared fields and update controls directly. A slow handler
        /// freezes the form, and ticks stop whenever Enabled is false.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// As int, these counters hold at most 2,147,483,647. A percentage taken from them must
        /// multiply before dividing, or cast first. For example, with curBytes 500 and totalBytes
        /// 1000, 500 / 1000 is 0 in integer division, while 500 * 100 / 1000 gives 50. A totalBytes
        /// of 0 makes any such division throw DivideByZeroException.
        /// </summary>
        private int totalBytes;
        private int curBytes;

        /// <summary>
        /// Like timer1 and timer2, these tick on the UI thread. Calling Stop and then Start
        /// restarts the full Interval, so a pending tick can be pushed back that way.
        /// </summary>
        private System.Windows.Forms.Timer TimerNotifyWait;
        private System.Windows.Forms.Timer TimerNotifyHide;

        /// <summary>
        /// An Image holds unmanaged GDI+ resources. An image loaded with Image.FromFile also keeps
        /// its file locked until disposed, so that file cannot be overwritten or deleted while a
        /// field still refers to it. Dispose the old image before assigning a new one to either
        /// field.
        /// </summary>
        private Image imgLogo;
        private Image imgStyle;
        private int currControl = 0;
        private DropDownCheckBoxClicked dropDownCheckBoxClicked;

        /// <summary>
        /// Image files are opened by the native GDI+ library, which MONO_IOMAP does not reach, so
        /// the path gets this system's separators (no change on Windows).
        /// </summary>
        private static string NativePath(string path)
        {
            // Every backslash is replaced, so "Images\logo.png" becomes "Images/logo.png" where
            // the separator is '/'. On Windows the separator is already '\', and the same text
            // comes back. A null path throws NullReferenceException, and a path with no backslash
            // is returned as given.
            return path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        #region Windows calls
        /// <summary>
        /// P/Invoke resolves a native function at its first call, not when the class loads.
        /// Declaring these therefore costs nothing where the libraries are absent, but calling one
        /// there throws DllNotFoundException or EntryPointNotFoundException. ShowWindow's nCmdShow
        /// takes the user32 SW_ show-state numbers. Its bool result reports whether the window was
        /// visible before the call, not success.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// The result is the id of the thread that created the window. With lpdwProcessId passed as
        /// IntPtr.Zero, no process id is written back.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        /// <summary>
        /// Attaching joins the input state of two threads, including focus and the foreground
        /// window. It stays in effect until the same pair is passed again with fAttach false. Every
        /// successful attach therefore needs a matching detach, or the threads remain linked.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("user32.dll")]
        private static extern bool BringWindowToTop(IntPtr hWnd);
        /// <summary>
        /// This returns the native operating-system thread id, not Thread.ManagedThreadId.
        /// AttachThreadInput and the id from GetWindowThreadProcessId are both native ids, so the
        /// two are comparable only with this value.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        /// <summary>
        /// These usbcr.dll entry points are resolved on first call, so the program starts and runs
        /// without the library until one of them is invoked. Their int results are passed back to
        /// callers as they are, with no check here.
        /// </summary>
        [DllImport("usbcr.dll")]
        private static extern int OpenUSB();
        [DllImport("usbcr.dll")]
        private static extern int DrawerOpen(int ID);
        [DllImport("usbcr.dll")]
        private static extern int CloseUSB();
        #endregion
    }

    /// <summary>
    /// A static holder for Win32 console calls that act on another process's console rather than
    /// this program's window. Its one public method brackets the console attach and the Ctrl+C
    /// suppression so that both are undone before it returns.
    /// </summary>
    static class Experiments
    {
        /// <summary>
        /// SetLastError = true keeps the error code of a failed AttachConsole or FreeConsole,
        /// readable through Marshal.GetLastWin32Error right after the call. The two declarations
        /// below lack it, so their error codes are not preserved.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool AttachConsole(uint dwProcessId);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeConsole();
        [DllImport("kernel32.dll")]
        private static extern bool SetConsoleCtrlHandler(IntPtr handlerRoutine, bool add);
        [DllImport("kernel32.dll")]
        private static extern bool GenerateConsoleCtrlEvent(uint dwCtrlEvent, uint dwProcessGroupId);

        /// <summary>
        /// Sends Ctrl+C to a console program (the portable database server) so it shuts down on its own.
        /// </summary>
        public static void StopProgramByAttachingToItsConsoleAndIssuingCtrlCEvent(Process process)
        {
            // AttachConsole fails when this process already has a console, or when the target has
            // none or has already exited. The method then sends nothing and returns at once
            // without waiting. process.Id throws InvalidOperationException if the Process object
            // is not associated with a running or started process.
            if (AttachConsole((uint)process.Id))
            {
                // Passing a null handler with add = true makes this process ignore Ctrl+C. Without
                // this step, the event generated next would also reach this process, which now
                // shares the target's console, and would end it.
                SetConsoleCtrlHandler(IntPtr.Zero, true);
                // 0 as the event is CTRL_C_EVENT. 0 as the process group means every process
                // attached to the current console, so after attaching, the break goes to the
                // target and to anything else sharing that console.
                GenerateConsoleCtrlEvent(0, 0);
                // Waits at most 10,000 ms. If the process is still running, WaitForExit returns
                // false and the result is not checked. The method carries on either way, and a
                // process that ignored the break is left running.
                process.WaitForExit(10000);
                // The process detaches from the target's console before Ctrl+C handling is
                // restored on the next line. An event still pending on that console then cannot
                // reach this process once it stops ignoring Ctrl+C.
                FreeConsole();
                // A null handler with add = false undoes the earlier call, so this process again
                // reacts to Ctrl+C in the usual way.
                SetConsoleCtrlHandler(IntPtr.Zero, false);
            }
        }
    }
}

// Namespaces that files import and that hold nothing they use.
namespace PPOS.NavigatorObjects { }
namespace Accounting { }
