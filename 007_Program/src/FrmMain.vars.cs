using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MyControls;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Global variables

        /// <summary>
        /// A single reader shared across queries; it must be closed before the next ExecuteReader.
        /// </summary>
        private MySql.Data.MySqlClient.MySqlDataReader drMySql;
        private TransType transType;
        private TransType previousTransType;
        private TransState transState;
        public DataGridView GrdTrans;
        public TabControl TabControl;
        private TabPage TabPage_TransSearch;
        private Button BtnTransSearchSelection;
        public Button BtnNavBar_Next;
        public Label LblTransSearchTotDue;
        private DelayTextBox TxtTransSearch;
        public DataGridView GrdTransSearch;
        public Label LblTransactionsFor;
        private DataGridViewTextBoxColumn cTransSearchDocNo;
        private DataGridViewTextBoxColumn cTransSearchTransType;
        private DataGridViewTextBoxColumn cTransSearchSupplierName;
        private DataGridViewTextBoxColumn cTransSearchTotExcl;
        private DataGridViewTextBoxColumn cTransSearchTotIncl;
        private DataGridViewTextBoxColumn cTransSearchTotDue;
        private DataGridViewCheckBoxColumn cTransSearchCheck;
        private DataGridViewTextBoxColumn cTransSearchCustom1;
        private DataGridViewTextBoxColumn cTransSearchCustom2;
        private DataGridViewTextBoxColumn cTransSearchCustom3;
        private DataGridViewTextBoxColumn cTransSearchCustom4;
        private DataGridViewTextBoxColumn cTransSearchCustom5;
        private DataGridViewTextBoxColumn cTransSearchCustom6;
        private DataGridViewTextBoxColumn cTransSearchInvoiceNo;
        private DataGridViewTextBoxColumn cItemCode;
        private DataGridViewTextBoxColumn cDescription;
        private DataGridViewTextBoxColumn cItemID;
        private string confCustomLabel1;
        private string confCustomLabel2;
        private string confCustomLabel3;
        private string confCustomLabel4;
        private string confCustomLabel5;
        private string confCustomLabel6;
        private string tableName;
        private Timer tConnectionStatus;
        private MySql.Data.MySqlClient.MySqlCommand cmmMySql;
        /// <summary>
        /// 0 or less means no supplier is selected. Item history then covers all suppliers.
        /// </summary>
        private int supplierID_Purchase;
        private string supplierName_Purchase;
        private int companyID;
        private bool doPurchasesReturns;
        private bool doAccountPurchases;
        private bool doDebitNotes;
        private bool doPurchasesPayments;
        private bool doPurchasesJournals;
        private bool doPurchaseOrders;

        /// <summary>
        /// Setting this also refreshes supplierName_Purchase, which keeps the two in step. Writing
        /// the field directly skips that refresh.
        /// </summary>
        private int SupplierID
        {
            get { return supplierID_Purchase; }
            set
            {
                supplierID_Purchase = value;
                supplierName_Purchase = GetPurchaseSupplierName(supplierID_Purchase);
            }
        }
        /// <summary>
        /// Restores the grid selection colour when GrdTransSearch loses focus.
        /// </summary>
        private Color schemeBackColor;

        #endregion
    }
}
