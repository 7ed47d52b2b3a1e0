// The enums FrmMain names but no file of Sales held (their members as FrmMain's code uses them; the
// ones Purchases shares stand in its FrmMain.SidePanel.cs), and the empty namespaces two files import.
namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// MessageReturn and MessageColor set no explicit values, so each member's underlying
        /// number is its position, counting from 0.
        /// </summary>
        enum MessageReturn { OK, Cancel, NA }
        enum MessageColor { Green, Blue, Red }
        /// <summary>
        /// MenuLocation, MenuWidth and MenuOffset are separate enums, so a value of one cannot be
        /// passed where another is expected without a cast.
        /// </summary>
        enum MenuLocation { OverCaller, BellowCaller }
        enum MenuWidth { Auto, CallerWidth }
        enum MenuOffset { Left, Right }
        enum MenuItemType { Button, Label, Divider, TextBox }
        enum ItemState { Add, Edit, Remove, Search }
        enum NotificationColor { Green, Blue, Red }
        enum DefaultInvoiceType { CashInvoice, AccInvoice, Choose }
        enum AfterTrans { askToPrint, print, email, save, askToPrintPickingSlip, printPickingSlip, gotoMainMenu }
        enum AfterAddingItemToGrid { NewLine, QtyColumn, PriceColumn, DescriptionColumn }
        enum FillSearchMode { Normal, ImportOrders }
        enum DrawerType { USB, USB_1, RJ11, None }
        /// <summary>
        /// UpdateTrans and AppendTransItems branch on CashInvoice, CreditInvoice, IBT, Quotation,
        /// ProformaInvoice and SalesOrder; NA is the last member.
        /// </summary>
        enum TransType { CashInvoice, CashRefund, CreditInvoice, CreditNote, ReceiptAccount, ReceiptCash, Journal, Payout, Deposit, DepositRefund, Quotation, ProformaInvoice, SalesOrder, IBT, IbtReturn, Recurring, ItemHistory, Bookmark, NA }
        enum TransState { Add, Edit, Search, Import, ItemHistory, SearchBookmarks, CreateTransaction, NA }
        enum ScreenLayout { MainMenu, UserLogin, Password, ClientSearch, ClientInfo, ItemSearch, ItemInfo, TransCommon, TransDetails, TransDiscount, Description, TransImport, TransSearch, TransReturnSelectedTrans, TransConfirm, SelectedTransOptions, RecurringChooseTransType, ExportTo, EmailTo, PrinterOverride, Receipt, Journal, Payout, Deposit }
        enum ClientState { Add, Edit, Search }
        enum Status { Active, InActive, WalkIn }
        enum PasswordOverrideReason { PriceChange, RemoveItemFromGrid, NA }
        /// <summary>
        /// CustomRequiredFor declares no members, so without a cast its only value is the default
        /// 0.
        /// </summary>
        enum CustomRequiredFor { }
        enum UnderCostOptions { Ignore, Prevent, Warn }
        enum OverQuantityOptions { Ignore, Prevent, Warn }
        /// <summary>
        /// Only LinkedItemsOptions.Hide makes UpdateTrans and AppendTransItems move the stock of an
        /// item's linked products.
        /// </summary>
        enum LinkedItemsOptions { Hide, Show }
    }
}

namespace Menu { }
namespace MyClasses { }
