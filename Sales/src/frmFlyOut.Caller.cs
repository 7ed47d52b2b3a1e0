/*
 * Declares the nested Caller enumeration of twenty-four named values inside the partial frmFlyOut
 * form.
 */
using System.Windows.Forms;
using System.Data.Odbc;
using System.Drawing.Printing;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// No member sets a value, so each takes its declaration position from zero; inserting or
        /// reordering members renumbers every later one.
        /// </summary>
        public enum Caller
        {
            SlipNote,
            ItemDetails,
            ClientDetails,
            Discount,
            Receipt,
            PrintOptions,
            EmailOptions,
            PrevTrans,
            MenuConfProgram,
            MenuConfUsers,
            MenuTools,
            MenuGoTo,
            PayOuts,
            BarcodeScanner_Sales,
            BarcodeScanner_Items,
            TransDetails,
            Journal,
            AccReceipt,
            Password,
            AccountInvoice,
            Quotation,
            Proforma,
            IBT,
            /// <summary>
            /// As the last member, NA has the value 23.
            /// </summary>
            NA
        };
    }
}
