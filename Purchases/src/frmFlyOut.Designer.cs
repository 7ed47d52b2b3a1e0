namespace Program
{
    partial class frmFlyOut
    {
        public enum Caller
        {
            SlipNote,

            ItemDetails,
            SupplierDetails,
            Discount,
            Payment,
            PrintOptions,
            EmailOptions,
            PrevTrans,
            MenuTools,
            MenuGoTo,
            BarcodeScanner_Purchases,
            BarcodeScanner_Items,
            TransDetails,
            Journal,
            AccPayment,
            Account_Purchase,
            Purchase_Order,
            NA
        }

        public enum TaxOnInvoice
        {
            NoTax,
            Exclusive,
            Inclusive
        }
    }
}
