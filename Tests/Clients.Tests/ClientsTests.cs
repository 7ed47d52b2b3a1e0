/*
 * Drives the Clients program's main form against a shared test database and checks the rows it
 * writes and the messages it shows. Each test opens a fresh form with Start, which first clears
 * the T- clients and credit sales left by earlier runs. The test then works through the form's
 * controls and private handlers by name with the Ui helper, reads the results back with SQL, and
 * disposes the form. AddClient, Find and Pick replay the user's sequences: Add then F9, search
 * text then Return, and a drop-down choice. Parallel runs are switched off for the assembly
 * because every test shares one database and its T- rows.
 */
extern alias Clients;
using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using frmMain = Clients::Program.frmMain;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Holds one test per feature of the client form; there is no per-test state, and each test
    /// builds and disposes its own form.
    /// </summary>
    public class ClientsTests
    {
        /// <summary>
        /// Returns a new main form that is already shown. The caller owns it and must dispose it at
        /// the end of the test.
        /// </summary>
        static frmMain Start()
        {
            // The database must be ready before the cleanup SQL runs and before the form opens its
            // own connection.
            TestDb.EnsureSetup();
            // The tests' own clients (numbers T-...) from an earlier run are removed first.
            Ui.Exec("DELETE FROM clients WHERE ClientNumber LIKE 'T-%'; DELETE FROM credit_sales WHERE ClientNumber LIKE 'T-%'");
            frmMain f = new frmMain();
            // Show followed by Ui.Pump lets the form handle its pending window messages before any
            // test reads the connection flag or the client count.
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// Reads the form's private companyID. Every insert and query in these tests is limited to
        /// that company, so rows of other companies are left alone.
        /// </summary>
        static int Company(frmMain f) => Ui.Get<int>(f, "companyID");

        /// <summary>
        /// Adds a client the way a user does: Add mode, then the number and name typed in, then F9
        /// passed to the form's key handler, which the tests use as the save key.
        /// </summary>
        static void AddClient(frmMain f, string number, string name)
        {
            Ui.Click(f, "BtnAdd_Click");
            f.TxtClientNumber.Text = number;
            f.txtClientName.Text = name;
            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.F9));
        }

        [Fact]
        public void StartConnectsAndListsTheClients()
        {
            // The config row is written before Start, so the form reads it as it opens.
            TestDb.EnsureSetup();
            // The captions come from the company's clients_config row, which the Navigator's clients options write.
            Ui.Exec("DELETE FROM clients_config WHERE AreaDefaultName = 'T-Suburb'; INSERT INTO clients_config SET CompanyID = " + TestDb.CompanyID + ", AreaDefaultName = 'T-Suburb'");
            try
            {
                frmMain f = Start();
                Assert.True(Ui.Get<bool>(f, "isConnected"));
                Assert.StartsWith("Clients found: ", f.lblClientsFound.Text);
                // LblArea is looked up by name across all nested controls rather than through a
                // field of the form.
                Assert.Equal("T-Suburb", f.Controls.Find("LblArea", true)[0].Text);
                f.Dispose();
            }
            finally
            {
                // The T-Suburb row is removed even when an assert fails, so later tests see the
                // company without it.
                Ui.Exec("DELETE FROM clients_config WHERE AreaDefaultName = 'T-Suburb'");
            }
        }

        [Fact]
        public void SearchFindsAndSelectingFillsTheDetails()
        {
            frmMain f = Start();
            // The two clients share the city Zebraton, so one search finds both of them. The
            // search text is lowercase, so both are found in spite of the capitalized city.
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = 9001, ClientNumber = 'T-S1', Name = 'Searchy One', City = 'Zebraton', CreditLimit = 1500; " +
                "INSERT INTO clients SET CompanyID = {0}, ClientID = 9002, ClientNumber = 'T-S2', Name = 'Searchy Two', City = 'Zebraton'", Company(f)));
            f.txtClientSearch.Text = "zebraton";
            // Return in the search box runs the search.
            Ui.Call(f, "TxtClientSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("Clients found: 2", f.lblClientsFound.Text);
            // The first client found is loaded into the details straight after the search, with no
            // row clicked.
            Assert.Equal("Searchy One", f.txtClientName.Text);
            // Moving the current cell to row 1 changes the grid's selection, and that refills the
            // details from the second client.
            f.grdClientSearch.CurrentCell = f.grdClientSearch[2, 1];
            Assert.Equal("Searchy Two", f.txtClientName.Text);
            f.Dispose();
        }

        [Fact]
        public void AddThenEditCarriesTheNameIntoTheTransactions()
        {
            frmMain f = Start();
            AddClient(f, "T-AE1", "Added Client");
            // This suffix is shared by the two name queries, which read the one added client.
            string where = " FROM clients WHERE ClientNumber = 'T-AE1' AND CompanyID = " + Company(f);
            Assert.Equal("Added Client", Ui.Scalar("SELECT Name" + where));
            // A notification form is shown after the save.
            Assert.True(Ui.Get<Form>(f, "FrmNotification").Visible);
            int id = Convert.ToInt32(Ui.Scalar("SELECT ClientID" + where));
            // A credit sale that still carries the old name is added, so the test can check that
            // the edit rewrites ClientName there as well.
            Ui.Exec(string.Format("INSERT INTO credit_sales SET CompanyID = {0}, ClientID = {1}, ClientName = 'Added Client', ClientNumber = 'T-AE1'", Company(f), id));

            // Row 0 is made current before Edit, so Edit works on the added client.
            f.grdClientSearch.CurrentCell = f.grdClientSearch[2, 0];
            Ui.Click(f, "BtnEdit_Click");
            f.txtClientName.Text = "Edited Client";
            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.F9));
            Assert.Equal("Edited Client", Ui.Scalar("SELECT Name" + where));
            Assert.Equal("Edited Client", Ui.Scalar("SELECT ClientName FROM credit_sales WHERE ClientID = " + id + " AND CompanyID = " + Company(f)));
            f.Dispose();
        }

        /// <summary>
        /// Searches as a user does: the text typed into the search box, then Return handed to the
        /// box's key handler.
        /// </summary>
        static void Find(frmMain f, string text)
        {
            f.txtClientSearch.Text = text;
            Ui.Call(f, "TxtClientSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void ANewClientAfterOneWithAPictureHasNone()
        {
            frmMain f = Start();
            // A client with a stored picture is found first, so its picture is loaded in the form
            // when Add starts.
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = 9041, ClientNumber = 'T-N1', Name = 'Pictured', PictureName = 't-old.png'", Company(f)));
            Find(f, "T-N1");
            AddClient(f, "T-N2", "Unpictured");
            // The new client's PictureName must be an empty string, not the previous client's
            // file.
            Assert.Equal("", Ui.Scalar("SELECT PictureName FROM clients WHERE ClientNumber = 'T-N2' AND CompanyID = " + Company(f)));
            f.Dispose();
        }

        [Fact]
        public void AfterAnEditTheClientsOwnNewNumberIsNoDuplicate()
        {
            frmMain f = Start();
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = 9051, ClientNumber = 'T-E1', Name = 'Renumbered'", Company(f)));
            Find(f, "T-E1");
            Ui.Click(f, "BtnEdit_Click");
            // The number is changed to T-E2, and then Next runs.
            f.TxtClientNumber.Text = "T-E2";
            f.BtnNavBar_Next.PerformClick();
            // When the leave check on the number runs, T-E2 already belongs to this same client,
            // so lblClientExist must stay hidden.
            Ui.Call(f, "TxtClientNumber_Leave", null, EventArgs.Empty);
            Assert.False(f.lblClientExist.Visible);
            f.Dispose();
        }

        [Fact]
        public void RemoveIsRefusedWhileOwingElseAskedAndMarksInActive()
        {
            frmMain f = Start();
            // T-R1 owes 50 and T-R2 owes nothing.
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = 9011, ClientNumber = 'T-R1', Name = 'Owing', TotalDue = 50; " +
                "INSERT INTO clients SET CompanyID = {0}, ClientID = 9012, ClientNumber = 'T-R2', Name = 'Settled'", Company(f)));
            // The "Everything containing" search mode lets the text T-R match both clients.
            Pick(f, "BtnClientSearch_Click", "Everything containing");
            Find(f, "T-R");
            // Gives both statuses in ClientID order as one comma-separated string, for example
            // "Active,InActive".
            string status = "SELECT GROUP_CONCAT(Status ORDER BY ClientID) FROM clients WHERE ClientID IN (9011, 9012) AND CompanyID = " + Company(f);

            // Answered OK, then Cancel, then OK: each message gives its own answer, and after one
            // the form and its drop-down menu take clicks again.
            RadioButton remove = Ui.Get<RadioButton>(f, "BtnNavBar_Remove");
            // seen collects the text of each message shown.
            var seen = Ui.Answer(f, "BtnMessageOK", "BtnMessageCancel");
            // Row 0 is current, which is the owing client, so the removal is refused with the
            // balance message.
            remove.PerformClick();
            Assert.True(Ui.Enabled(f) && Ui.Enabled(Ui.Get<Form>(f, "frmDropDownMenu")), "the form is enabled after a message");
            // Row 1, the settled client, becomes the one to remove.
            f.grdClientSearch.CurrentCell = f.grdClientSearch[2, 1];
            // This removal is answered with Cancel, so both clients stay Active.
            remove.PerformClick();
            Assert.Equal("Active,Active", Ui.Scalar(status));
            // This removal is answered with OK, so the settled client is marked InActive.
            remove.PerformClick();
            Assert.Equal("Active,InActive", Ui.Scalar(status));
            Assert.Equal(new[] { "This client has a balance of 50.00: Settle this amount with a payment or a journal then try again.",
                "Confirm Removal of Client: This will remove `Settled`.", "Confirm Removal of Client: This will remove `Settled`." }, seen);
            // After the removal the grid shows only the owing client.
            Assert.Equal(1, f.grdClientSearch.RowCount);
            f.Dispose();
        }

        [Fact]
        public void AKilledConnectionIsMadeAgainAndItsMessageGoes()
        {
            frmMain f = Start();
            var seen = Ui.Answer(f);
            // The helper's result must be null, and exactly one message must have been shown: the
            // lost-connection message.
            Assert.Null(Ui.LoseConnection(f, Ui.Get<MySqlConnection>(f, "cnnMySql")));
            Assert.StartsWith("Connection with database is lost!", Assert.Single(seen));
            f.Dispose();
        }

        [Fact]
        public void EscapeOnAnEmptyListAsksToClose()
        {
            frmMain f = Start();
            var seen = Ui.Answer(f, "BtnMessageCancel");
            // T-NONE matches no client, so the list is empty.
            Find(f, "T-NONE");
            // The grid is given the focus and the loop is pumped, so the form sees the grid as the
            // focused control when Escape arrives.
            f.grdClientSearch.Focus();
            Ui.Pump();
            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.Escape));
            // The close request is answered with Cancel, so the program stays open until the test
            // disposes it.
            Assert.Equal(new[] { "Close Program: This will close Clients" }, seen);
            f.Dispose();
        }

        [Fact]
        public void ALostConnectionWhileCheckingTheNumberIsShown()
        {
            frmMain f = Start();
            var seen = Ui.Answer(f);
            Ui.Click(f, "BtnAdd_Click");
            f.TxtClientNumber.Text = "T-L1";
            // KILL with the connection's ServerThread id ends the form's MySQL session on the
            // server, so the next query fails.
            Ui.Exec("KILL " + Ui.Get<MySqlConnection>(f, "cnnMySql").ServerThread);
            Ui.Call(f, "TxtClientNumber_Leave", null, EventArgs.Empty);
            Assert.StartsWith("Problem checking the client number in the database.", Assert.Single(seen));
            f.Dispose();
        }

        /// <summary>
        /// Opens a drop-down through the named handler and clicks the menu button whose text
        /// matches. If no button matches, the helper throws, so an option that has gone fails the
        /// test clearly.
        /// </summary>
        static void Pick(frmMain f, string handler, string text)
        {
            Ui.Click(f, handler);
            foreach (Control c in Ui.Get<FlowLayoutPanel>(f, "flpDropDownMenu").Controls)
                if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return; }
            throw new Exception(text + " is not offered");
        }

        [Fact]
        public void PickersRulesAndNumberOnlyTyping()
        {
            frmMain f = Start();
            // This is the main account the new client is linked to, and its ClientID 9021 is the
            // MainClientID expected in the saved row.
            Ui.Exec(string.Format("INSERT INTO clients SET CompanyID = {0}, ClientID = 9021, ClientNumber = 'T-P1', Name = 'Head Office', IsMainAccount = 1, Area = 'Northside'", Company(f)));
            Ui.Click(f, "BtnAdd_Click");
            f.TxtClientNumber.Text = "T-P1";
            // T-P1 already exists, so the check shows lblClientExist.
            Ui.Call(f, "TxtClientNumber_Leave", null, EventArgs.Empty);
            Assert.True(f.lblClientExist.Visible);
            f.TxtClientNumber.Text = "T-P2";
            f.txtClientName.Text = "Branch";
            // T-P2 is free, so the label is hidden again.
            Ui.Call(f, "TxtClientNumber_Leave", null, EventArgs.Empty);
            Assert.False(f.lblClientExist.Visible);

            Pick(f, "BtnTabOptions_Click", "Details");
            Pick(f, "BtnClientArea_Click", "Northside");
            Pick(f, "BtnMainAccount_Click", "Head Office");
            Pick(f, "BtnPriceOverrideRule_Click", "Give x% discount");
            Assert.Equal("Northside", f.btnClientArea.Text);
            Assert.True(f.txtPriceOverrideValue.Visible);
            // The letter goes to one key handler and the digit to another. Handled set to true
            // means the key was rejected.
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5');
            Ui.Call(f, "TxtPriceOverrideValue_KeyPress", null, letter);
            Ui.Call(f, "TxtCreditLimit_KeyPress", null, digit);
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            // The typed value 7.5 is read back from the database as 7.50.
            f.txtPriceOverrideValue.Text = "7.5";

            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.F9));
            // The saved row has the area, the rule, the value and the main client's id, joined
            // with '|' in that order.
            Assert.Equal("Northside|Give x% discount|7.50|9021", Ui.Scalar("SELECT CONCAT_WS('|', Area, PriceOverrideRule, PriceOverrideValue, MainClientID) FROM clients WHERE ClientNumber = 'T-P2' AND CompanyID = " + Company(f)));
            f.Dispose();
        }

        [Fact]
        public void PictureIsCopiedAssignedAndCleared()
        {
            frmMain f = Start();
            // This is where assigned pictures are copied. The copy from an earlier run is deleted,
            // so File.Exists proves the file was copied in this run.
            string pictures = Path.Combine(TestDb.InstallDir, "Resources", "Pictures");
            Directory.CreateDirectory(pictures);
            File.Delete(Path.Combine(pictures, "t-pic.png"));
            string picked = Path.Combine(Path.GetTempPath(), "t-pic.png");
            // A 4×4 bitmap saved to the temp folder is the file the user picks.
            using (var bmp = new System.Drawing.Bitmap(4, 4)) bmp.Save(picked);

            // The file dialog is answered as a user would: the file's path typed, then Open, a second
            // after it shows (Mono's dialog deadlocks when closed while it still draws the folder's pictures).
            Timer t = new Timer { Interval = 200 };
            int ticks = 0;
            t.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms)
                    if (d.GetType().Name == "DialogForm" && ++ticks == 5) { t.Stop(); Answer(d, picked); return; }
            };
            t.Start();
            Ui.Click(f, "BtnAdd_Click");
            Pick(f, "BtnTabOptions_Click", "Picture");
            // The handler waits inside the file dialog until the timer answers it.
            Ui.Click(f, "btnPicAssign_Click");
            Assert.True(File.Exists(Path.Combine(pictures, "t-pic.png")));
            f.TxtClientNumber.Text = "T-PIC";
            f.txtClientName.Text = "Pictured";
            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.F9));
            Assert.Equal("t-pic.png", Ui.Scalar("SELECT PictureName FROM clients WHERE ClientNumber = 'T-PIC' AND CompanyID = " + Company(f)));

            // Row 0 is made current and Edit is pressed, so the form reloads the saved client and
            // its picture.
            f.grdClientSearch.CurrentCell = f.grdClientSearch[2, 0];
            Ui.Click(f, "BtnEdit_Click");
            PictureBox pic = Ui.Get<PictureBox>(f, "picItem");
            // The loaded image must not be the error image, which shows the copied file was read.
            Assert.NotSame(pic.ErrorImage, pic.Image);
            Pick(f, "BtnTabOptions_Click", "Picture");
            // The picture is cleared, and F9 then saves an empty PictureName.
            Ui.Click(f, "btnPicClear_Click");
            Ui.Call(f, "FrmMain_KeyDown", null, new KeyEventArgs(Keys.F9));
            Assert.Equal("", Ui.Scalar("SELECT PictureName FROM clients WHERE ClientNumber = 'T-PIC' AND CompanyID = " + Company(f)));
            f.Dispose();
        }

        /// <summary>
        /// Answers an open file dialog. The dialog form's owner field leads to the FileDialog, and
        /// reflection reads the name box and Open button from private fields of FileDialog in the
        /// runtime these tests use. Typing the path and clicking the button is what closes the
        /// dialog.
        /// </summary>
        static void Answer(Form dialog, string path)
        {
            object fileDialog = Ui.Get<object>(dialog, "owner");
            Func<string, object> field = name => typeof(FileDialog).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fileDialog);
            ((ComboBox)field("fileNameComboBox")).Text = path;
            ((Button)field("openSaveButton")).PerformClick();
        }
    }
}
