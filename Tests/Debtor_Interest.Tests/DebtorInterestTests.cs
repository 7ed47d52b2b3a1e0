/*
 * Drives the debtor-interest form against a live MySQL test database and checks both the rows it
 * writes and the controls it shows. Each test calls Start, which clears rows left under the T-
 * prefix by earlier runs and shows a fresh form. The test then seeds clients or sales with direct
 * SQL, clicks buttons or calls the form's handlers by name, and disposes the form at the end.
 * Tests run one at a time because they share the same database rows, the configured company and
 * the open windows.
 */
extern alias DebtorInterest;
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using frmMain = DebtorInterest::Program.frmMain;
using frmFlyOut = DebtorInterest::Program.frmFlyOut;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DebtorInterestTests
    {
        /// <summary>
        /// Clearing before the form is built means no grid the form loads at start can pick up T-
        /// rows from an earlier run that failed.
        /// </summary>
        static frmMain Start()
        {
            TestDb.EnsureSetup();
            // The tests' own rows (names T-...) from an earlier run are removed first.
            Ui.Exec("DELETE FROM clients WHERE Name LIKE 'T-%' OR ClientNumber LIKE 'T-%'; DELETE FROM credit_sales WHERE ClientName LIKE 'T-%'; " +
                "DELETE FROM debtor_journals WHERE ClientName LIKE 'T-%'; DELETE FROM companies WHERE Name LIKE 'T-%'");
            frmMain f = new frmMain();
            // The form is shown and pumped before it is returned, so its start-up connection and
            // company lookup have finished before a test reads them.
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// ClientNumber and Name get the same text, so Start's T- cleanup matches the client on
        /// either column. over is the interest period text, e.g. "30 Days", and rate is the
        /// percentage charged.
        /// </summary>
        static void AddClient(int company, int id, string name, string over, decimal rate) =>
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = {1}, ClientNumber = '{2}', Name = '{2}', InterestOver = '{3}', InterestValue = {4}",
                company, id, name, over, rate));

        [Fact]
        public void StartReadsTheNavigatorsFilesAndConnects()
        {
            frmMain f = Start();
            Assert.True(Ui.Get<bool>(f, "isConnected"));
            Assert.Equal(TestDb.CompanyID, f.companyID);
            Assert.Equal(TestDb.CompanyName, Ui.Get<Label>(f, "lblCurrentCompany").Text);
            // At start the pMain page must be the selected tab of tabMain; both controls are found
            // by name anywhere under the form.
            Assert.Same(f.Controls.Find("pMain", true)[0], ((TabControl)f.Controls.Find("tabMain", true)[0]).SelectedTab);
            f.Dispose();
        }

        [Fact]
        public void ChangeCompanyIsUsedFromThenOn()
        {
            frmMain f = Start();
            // A second company with one client gives the switch something to show. The grid check
            // at the end proves the client list is then read with the new company's ID.
            Ui.Exec("INSERT INTO companies SET Name = 'T-Other', Status = 'Active'");
            int other = Convert.ToInt32(Ui.Scalar("SELECT ID FROM companies WHERE Name = 'T-Other'"));
            AddClient(other, 1, "T-Other client", "No Interest", 0);
            Ui.Click(f, "btnChange_Click");
            ListView companies = Ui.Get<ListView>(f, "lvCompanies");
            // Each list row's text is its company ID, so only the new company's row is left
            // selected before Next.
            foreach (ListViewItem item in companies.Items) item.Selected = item.Text == other.ToString();
            Ui.Click(f, "btnNext_Click");
            Assert.Equal(other, f.companyID);
            Assert.Equal("T-Other", Ui.Get<Label>(f, "lblCurrentCompany").Text);

            Ui.Click(f, "btnConfigureDebtors_Click");
            DataGridView grid = Ui.Get<DataGridView>(f, "grdClients");
            Assert.Equal(1, grid.RowCount);
            Assert.Equal("T-Other client", grid[0, 0].Value);
            f.Dispose();
            // Start also deletes T- companies and clients, so a run that fails before this line is
            // cleared on the next start.
            Ui.Exec("DELETE FROM companies WHERE Name = 'T-Other'; DELETE FROM clients WHERE Name LIKE 'T-%'");
        }

        [Fact]
        public void ConfigureSavesTheClientsInterestFromTheSidePanel()
        {
            frmMain f = Start();
            AddClient(f.companyID, 9101, "T-Cfg", "No Interest", 0);
            Ui.Click(f, "btnConfigureDebtors_Click");
            DataGridView grid = Ui.Get<DataGridView>(f, "grdClients");
            int row = 0;
            while (grid[Ui.Get<DataGridViewColumn>(f, "cClientID").Index, row].Value.ToString() != "9101") row++;
            grid.CurrentCell = grid[0, row];
            // Setting CurrentCell does not raise CellClick, so the handler is called directly with
            // the same row to open the side panel for that client.
            Ui.Call(f, "grdClients_CellClick", null, new DataGridViewCellEventArgs(0, row));
            frmFlyOut side = f.Rightflyout;
            Assert.True(side.Visible);
            // The wait lets the fly-out finish sliding in before its position is checked.
            Ui.Pump(1000);
            Assert.True(side.Left <= f.Width - side.Width, "the side panel slides in over the main form");
            Assert.Equal("No Interest", Ui.Get<ComboBox>(side, "cboInterestOver").Text);

            Ui.Get<ComboBox>(side, "cboInterestOver").Text = "60 Days";
            Ui.Get<TextBox>(side, "txtInterestValue").Text = "1.5";
            // F9 on the side panel saves. The stored value reads 1.50 because the column keeps two
            // decimals, and the grid row must show the new period too.
            Ui.Call(side, "frmFlyOut_KeyDown", null, new KeyEventArgs(Keys.F9));
            Assert.Equal("60 Days|1.50", Ui.Scalar("SELECT CONCAT(InterestOver, '|', InterestValue) FROM clients WHERE ClientID = 9101 AND CompanyID = " + f.companyID));
            Assert.Equal("60 Days", grid[Ui.Get<DataGridViewColumn>(f, "cClientInterestOver").Index, row].Value);
            f.Dispose();
        }

        [Fact]
        public void PostInterestJournalsOverdueBalancesAndCanPostAgain()
        {
            frmMain f = Start();
            AddClient(f.companyID, 9201, "T-Overdue", "30 Days", 2);
            AddClient(f.companyID, 9202, "T-Current", "30 Days", 2);
            Ui.Exec(string.Format("INSERT INTO credit_sales SET CompanyID = {0}, ClientID = 9201, ClientName = 'T-Overdue', `Date` = CURDATE() - INTERVAL 2 MONTH, TotalIncl = 1000; " +
                "INSERT INTO credit_sales SET CompanyID = {0}, ClientID = 9202, ClientName = 'T-Current', `Date` = CURDATE(), TotalIncl = 500", f.companyID));
            // The tests' clients' journals, and empty ones that a post might leave.
            string journals = "SELECT COUNT(*) FROM debtor_journals WHERE (ClientName LIKE 'T-%' OR ClientName = '') AND CompanyID = " + f.companyID;
            // This count is the baseline. Each confirmed post must add exactly one journal for the
            // overdue client and none for the client whose sale is dated today.
            long before = Convert.ToInt64(Ui.Scalar(journals));

            // No, then Yes and OK twice: each message gives its own answer, and after one the form
            // takes clicks again.
            Button post = Ui.Get<Button>(f, "btnPostInterest");
            var seen = Ui.Answer(f, "BtnMessageCancel");
            // Three presses. The first is answered Cancel, so the count stays at before + 0; the
            // second and third are confirmed and add one each, giving before + 1 and then before +
            // 2.
            for (int posted = 0; posted <= 2; posted++)
            {
                post.PerformClick();
                Assert.True(Ui.Enabled(f), "the form is enabled after a message");
                Assert.Equal(before + posted, Convert.ToInt64(Ui.Scalar(journals)));
            }
            // Five messages in all: a confirmation for the cancelled press, then a confirmation
            // and a result for each of the two posts. Only the text before the first colon is
            // compared.
            Assert.Equal(new[] { "Post Interest", "Post Interest", "Interest added to overdue accounts", "Post Interest", "Interest added to overdue accounts" }, seen.Select(m => m.Split(':')[0]));
            // 2 % of the 1000 sale two months back is 20.00 per post, so two posts sum to 40.00.
            // The client's TotalDue must hold the same total.
            Assert.Equal("40.00", Ui.Scalar("SELECT SUM(Amount) FROM debtor_journals WHERE ClientID = 9201 AND CompanyID = " + f.companyID).ToString());
            Assert.Equal("40.00", Ui.Scalar("SELECT TotalDue FROM clients WHERE ClientID = 9201 AND CompanyID = " + f.companyID).ToString());
            f.Dispose();
        }

        [Fact]
        public void AKilledConnectionIsMadeAgainAndItsMessageGoes()
        {
            frmMain f = Start();
            var seen = Ui.Answer(f);
            Assert.Null(Ui.LoseConnection(f, Ui.Get<MySqlConnection>(f, "cnnMySql")));
            // Exactly one message may appear while the connection is made again, and it must be
            // the lost-connection notice.
            Assert.StartsWith("Connection with database is lost!", Assert.Single(seen));
            f.Dispose();
        }

        [Fact]
        public void MultiUserStartTakesTheWorkstationsUser()
        {
            TestDb.EnsureSetup();
            // A multi-user company with this workstation's row as the Navigator's login writes it.
            string station = " FROM workstation_state WHERE ComputerName = '" + Environment.MachineName + "'";
            // The current IsMultiUser is kept so the finally block can put it back whatever the
            // test's outcome.
            object multi = Ui.Scalar("SELECT IsMultiUser FROM companies WHERE ID = " + TestDb.CompanyID);
            // Deleting this machine's rows first leaves the inserted row as the only one, holding
            // the user name the form must take at start.
            Ui.Exec("DELETE" + station + "; UPDATE companies SET IsMultiUser = 1 WHERE ID = " + TestDb.CompanyID + "; " +
                "INSERT INTO workstation_state SET CompanyID = " + TestDb.CompanyID + ", ComputerName = '" + Environment.MachineName + "', LastUserName = '" + TestDb.UserName + "'");
            try
            {
                frmMain f = Start();
                Assert.Equal(TestDb.UserName, f.currentUserName);
                f.Dispose();
            }
            finally
            {
                Ui.Exec("DELETE" + station + "; UPDATE companies SET IsMultiUser = " + multi + " WHERE ID = " + TestDb.CompanyID);
            }
        }
    }
}
