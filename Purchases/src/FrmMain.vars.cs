/*
 * Form-wide fields shared by the partial FrmMain files: a reused MySQL reader, the selected
 * supplier and the grid colour scheme.
 */
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MyControls;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Global variables

        private MySql.Data.MySqlClient.MySqlDataReader drMySql;
        private int supplierID_Purchase;

        private int SupplierID
        {
            get { return supplierID_Purchase; }
            // Setting the ID also refreshes supplierName_Purchase.
            set
            {
                supplierID_Purchase = value;
                supplierName_Purchase = GetSelectedSupplierName(supplierID_Purchase);
            }
        }
        private Color schemeBackColor = Color.FromArgb(75, 75, 75);

        #endregion
    }
}
