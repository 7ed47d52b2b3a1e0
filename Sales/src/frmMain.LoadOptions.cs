/*
 * Builds the form's popup menus for printers, payment methods, payout reasons and slip sizes by
 * queueing entries with AddPopupButton, AddPopupTextBox or AddPopupLabel and then calling
 * ShowPopup, which must come last so it shows what was queued. Payment methods and payout reasons
 * come from newline-separated configuration strings. Also reads the machine's IPv4 address and
 * name, switches the screen to list a client's unpaid invoices and journals, and opens the right
 * flyout set up for a new account receipt.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using GlobalFunctions;
using MyControls;

namespace Program
{
    public partial class frmMain : Form
    {           
        #region Classes/Enumerations

        public enum screenLayout
        {
            FollowMode,
            ClientSearch,
            TransSearch,
            TransNew,
            TransReturnSearch,
            TransReturnNew
        }

        public enum transState
        {
            add,
            edit,
            @void,
            search,
        }
        #endregion Classes/Enumerations

        #region LOAD AVAILABLE PRINTERS

        /// <summary>
        /// The default-printer entry is queued first, then one entry per installed printer; each
        /// label gets two leading spaces and the caller's width.
        /// </summary>
        public void LoadAvailablePrinters(Control CallingControl, colorScheme ColorScheme)
        {
            //SKIP QUESTION - PRINT DIRECTLY TO DEFAULT PRINTER
            AddPopupButton("  Use Default Printer", string.Empty, CallingControl.Width, false, true);

            foreach (string sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                AddPopupButton("  " + sPrinter, string.Empty, CallingControl.Width, false, true);
            }

            ShowPopup(CallingControl, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }

        #endregion LOAD AVAILABLE PRINTERS

        #region LOAD PAYMENT OPTIONS

        public void LoadPaymentMethods(Control Caller, Control Container, colorScheme ColorScheme)
        {
            //Load payment methods from config system preferences
            string[] paymethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (paymethods.Length > 0)
            {
                foreach (string item in paymethods)
                {
                    AddPopupButton("  " + item, string.Empty, Caller.Width, false, true);
                }
            }
            else
            {
                // With nothing configured the menu still offers a single Cash entry.
                AddPopupButton("  Cash", string.Empty, Caller.Width, false, true);
            }


            ShowPopup(Caller, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }

        public void GetFirstPaymentMethod(Control Caller)
        {
            string[] paymethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // The first configured name is used as is, without the two spaces the popup labels
            // get; with nothing configured the caller's text is left unchanged.
            if (paymethods.Length > 0) Caller.Text = paymethods[0].ToString();
        }
        #endregion LOAD PAYMENT OPTIONS

        #region LOAD PAYOUT REASONS

        public void LoadPayoutReasons(Control Caller)
        {
            //Load payout reasons from config system preferences
            AddPopupTextBox(Caller.Width);

            //add from config reason types
            string[] reasons = confPayOutReasons.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (reasons.Length > 0)
            {
                foreach (string item in reasons)
                {
                    AddPopupButton("  " + item, string.Empty, Caller.Width, false, true);
                }
            }
            else
            {
                // With no configured reasons only the text box and this label are shown.
                AddPopupLabel("No reasons to choose from", 0);
            }


            // This popup always uses the main form colour scheme instead of taking one from the
            // caller.
            ShowPopup(Caller, menuLocation.OverCaller, colorScheme.MainForm, menuOffset.Left, menuWidth.CallerWidth);
        }

        #endregion LOAD PAYOUT REASONS

        #region LOAD SLIP TYPE

        public void ShowSlipSizeOptions(Control Caller, colorScheme ColorScheme)
        {
            AddPopupButton("  A4", string.Empty, Caller.Width, false, true);
            AddPopupButton("  Slip", string.Empty, Caller.Width, false, true);

            ShowPopup(Caller, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }

        #endregion LOAD SLIP TYPE

        #region GET CURRENT IP OR SYSTEM NAME

        public string GetCurrentIP()
        {
            //Get current IP Address
            try
            {
                System.Net.IPHostEntry host;
                string localIP = "?";



                host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                // Keeps the first IPv4 address; FirstOrDefault returns null if the host has only
                // IPv6 addresses, so null is returned in that case.
                localIP = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();

                return localIP;
            }
            catch (Exception ex)
            {
                // A lookup failure is shown to the user and an empty string is returned.
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        public string GetComputerName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }
        #endregion GET CURRENT IP OR SYSTEM NAME

        #region Get Transactions Due

        /// <summary>
        /// Reads the client from the current cell of grdClients, so a row must be selected before
        /// this runs.
        /// </summary>
        void GetTransactionsDue()
        {
            PrepareSearchScreen();

            btnTransSearchSelection.Image = null;
            btnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnTransSearchSelection.Text = "Search Invoices && Journals Due";
            btnTransSearchSelection.FlatAppearance.BorderSize = 0;

            cTransSearchTotDue.Visible = true;
            cTransSearchCheck.Visible = true;

            lblTransSearchTotDue.Visible = true;
            lblTransSearchTotDue.Text = "0.00";

            lblTransSearchTotSelected.Visible = true;

            // The layout must be set before SetButtonBarState so the button bar matches the
            // receipt search screen.
            CurrScreenLayout = screenLayout.TransReturnSearch;
            SetButtonBarState();

            lblMenuTitle.Text = "Receipt";

            btnNext.Visible = true;



            int clientid = Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentCell.RowIndex].Value);
            string clientname = grdClients[cClientName.Index, grdClients.CurrentCell.RowIndex].Value.ToString();

            // Only the first 15 characters go in the search box; a 20-character name is cut to 15,
            // while a 9-character name is used whole.
            if (clientname.Length >= 15)
                txtTransSearch.Text = clientname.Substring(0, 15);
            else
                txtTransSearch.Text = clientname;


            grdTransSearch.Rows.Clear();
            txtTransSearch.Focus();

            // Lets the cleared grid and the focus change repaint before the query runs.
            Application.DoEvents();

            // Lists the company's credit sales still owing TotalIncl minus paid and credit notes,
            // together with debtor journals still owing Amount minus paid, tagged INV and JNL. The
            // journal half fills the six Custom columns with empty strings so both halves have
            // matching columns. The result is sorted by date, oldest first, and capped at 200
            // rows.
            LoadPreviousTransactions("(SELECT `Date`, TransID, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid - TotalCrNotesIncl) AS TotalDue, 'INV' AS TransType FROM credit_sales WHERE CompanyID = " + companyID + " AND ClientID = " + clientid + " AND (TotalIncl - (TotalPaid + TotalCrNotesIncl) <> 0)) " +
                              " UNION " +
                              "(SELECT `Date`, TransID, ClientName, Amount AS TotalExcl, Amount AS TotalIncl, SalesRep, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, ClientID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType FROM debtor_journals WHERE CompanyID = " + companyID + " AND ClientID = " + clientid + " AND (Amount - TotalPaid <> 0)) ORDER BY `Date` ASC LIMIT 200");

        }

        #endregion Get Transactions Due

        #region Show Account Receipt Screen
        void ShowAccReceiptScreen()
        {
            // Left is the form width plus the flyout width, placing it past the right edge; a
            // 1000-wide form and 300-wide flyout give Left 1300.
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;

            Rightflyout.lblAmountPaid.Visible = true;
            Rightflyout.txtAmountPaid.Visible = true;

            Rightflyout.lblPaymentMethod.Visible = true;
            Rightflyout.btnReceiptMethod.Visible = true;

            Rightflyout.grdPayments.Visible = false;

            Rightflyout.chkPaidInFull.Visible = true;
            Rightflyout.chkPaidInFull.Checked = false;

            Rightflyout.lblReceiptStatementNote.Visible = true;
            Rightflyout.txtReceiptStatementNote.Visible = true;

            Rightflyout.btnSplitReceipt.Visible = false;
            // The total due shown on the search screen is copied into the flyout.
            Rightflyout.lblTotDue.Text = lblTransSearchTotDue.Text;

            GetFirstPaymentMethod(Rightflyout.btnReceiptMethod);
            Rightflyout.txtAmountPaid.Text = string.Empty;

            // flyOutReason marks the flyout as handling an account receipt rather than another
            // flyout task.
            Rightflyout.flyOutReason = frmFlyOut.Caller.AccReceipt;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutAddReceipt;

            Rightflyout.lblFlyOutHeading.Text = "New Receipt";
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;

            Rightflyout.Show(this);
            // Focus is set after Show because the text box cannot take focus while the flyout is
            // hidden.
            Rightflyout.txtAmountPaid.Focus();
        }
        #endregion
    }
}
