/*
 * Gives the linkedItems table its nine columns: the link quantity and available quantity are
 * decimal, while the ID, product code, description, the three price columns and the product flag
 * are all stored as strings.
 */
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain
    {
        /// <summary>
        /// Each call adds all nine columns again, so a second call on the same table would try to
        /// reuse names already present.
        /// </summary>
        void InitializeLinkedItemsTable()
        {
            linkedItems.Columns.Add("LinkedItemID", typeof(string));
            linkedItems.Columns.Add("QtyToLink", typeof(decimal));
            linkedItems.Columns.Add("ProductCode", typeof(string));
            linkedItems.Columns.Add("Description", typeof(string));
            linkedItems.Columns.Add("CostPrice", typeof(string));
            linkedItems.Columns.Add("SellingPrice", typeof(string));
            linkedItems.Columns.Add("SellingPriceIncl", typeof(string));
            linkedItems.Columns.Add("QtyAvailable", typeof(decimal));
            linkedItems.Columns.Add("IsProduct", typeof(string));
        } 
    }
}
