/*
 * Reads, in multi-user mode, the last user name stored for this company's workstation, matched by
 * computer name or IP, into currentUserName. It reuses the shared command and reader fields. It
 * also sizes the header font by form width and disposes designer components.
 */
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace Program {
    public partial class frmMain : System.Windows.Forms.Form {
        void GetCurrentLoggedInUser() {
            if (isMultiUser == true) {
                cmmMySql.CommandText = "SELECT LastUserName FROM workstation_state WHERE CompanyID = @companyID AND (ComputerName = @computerName OR ComputerIP = @computerIP)";
                // Stops parameters from earlier queries on the shared command being sent again.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                try {

                // With no match, currentUserName keeps its previous value; with several matching
                // rows, only the first is used.
                if (drMySql.HasRows) {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                } finally {
                    drMySql.Close();
                }
            }
        }

        void AdjustHeaderLabelSize() {
            // For example, a 900-pixel-wide form gets 16 point, and 1024 or wider gets 42.
            if (this.Width < 1024) lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 16);
            else lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
