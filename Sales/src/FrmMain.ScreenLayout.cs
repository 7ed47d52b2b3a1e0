/*
 * Switches the main form between its screens, each a tab of one TabControl, keeps the shared MySQL
 * connection alive, and controls which cells of the transaction grid may be edited.
 * PrepareScreenLayout reads form-wide state such as transType, transState, clientState, itemState
 * and the permission flags, then sets titles, column visibility and labels, calls PrepareNavBar
 * and finally selects a tab and focuses a control. ConnectToDB and TimerConnectionStatus_Tick both
 * work on the same cnnMySql/cmmMySql pair: the first opens it from given values, the second probes
 * it or reopens it from stored fields. The GrdTrans handlers record each cell's value before an
 * edit, decide whether the edit may start, and pass a typed item code on to FindItem.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Windows.Forms;
using FastReport;
using FastReport.Export.Csv;
using FastReport.Export.Pdf;
using MySql.Data.MySqlClient;
using Sales.Properties;
namespace Program
{
    public partial class FrmMain : Form
    {
        #region Screen Layout

        /// <summary>
        /// Builds the screen for the requested layout in one switch. Each case picks a title in
        /// navBarText, calls PrepareNavBar with an image, label and enabled flag for the left and
        /// right buttons plus seven flags between them, and selects the tab for that screen. A
        /// value matched by no case changes nothing except re-enabling BtnTrans_ClientAdd. Several
        /// cases also read the current transaction and client state, so that state must be set
        /// before this method is called.
        /// </summary>
        private void PrepareScreenLayout(ScreenLayout screenLayout)
        {
            // Stays empty when a case sets no title: Password and Description never set one, and
            // neither do states that no branch matches, such as a transState other than Add or
            // Edit.
            string navBarText = string.Empty;

            // Re-enabled on every call, so that turning it off for a walk-in-only setup during one
            // visit to the transaction screen does not carry over to the next. Only the
            // TransCommon branches below turn it off again.
            BtnTrans_ClientAdd.Enabled = true;

            // navigation bar and panel layout
            switch (screenLayout)
            {
                case ScreenLayout.UserLogin:
                    navBarText = "Login";
                    PrepareNavBar(true, navBarText,
                                  Resources.Close, "Close", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);

                    TabControl.SelectedTab = TabPage_UserLogin;
                    break;
                case ScreenLayout.TransCommon:
                    // transType holds one value, so at most one of the blocks below runs, even
                    // though CashInvoice and CreditInvoice are separate ifs ahead of the Quotation
                    // chain.
                    if (transType == TransType.CashInvoice)
                    {
                        if (transState == TransState.Add) navBarText = "Cash Invoice";
                        else if (transState == TransState.Edit) navBarText = "Cash Invoice (Edit)";
                        // GP shows only when working with minimum GP. Discount needs both
                        // doSalesDiscount and allowDiscount: with doSalesDiscount true and
                        // allowDiscount false the column is hidden. The single & gives the same
                        // result as && on these plain booleans.
                        cGP.Visible = workWithMinGP;
                        cUnitPrice.Visible = true;
                        cTotal.Visible = true;
                        cDiscount.Visible = doSalesDiscount & allowDiscount;
                        // Cash sales have no account balance, so the owing label is hidden.
                        LblTotalOwing.Visible = false;
                        txtTransSlipNote.Text = invoiceSlipNote;
                    }

                    if (transType == TransType.CreditInvoice)
                    {
                        // A recurring account invoice gets one title whatever its transState.
                        if (isRecurringTrans)
                        {
                            navBarText = "Account Invoice (Recurring)";
                        }
                        else
                        {
                            if (transState == TransState.Add) navBarText = "Account Invoice";
                            else if (transState == TransState.Edit) navBarText = "Account Invoice (Edit)";
                        }

                        if (!addRegularClient & addWalkInClient)
                        {
                            BtnTrans_ClientAdd.Enabled = false;
                        }

                        cGP.Visible = workWithMinGP;
                        cUnitPrice.Visible = true;
                        cTotal.Visible = true;
                        cDiscount.Visible = doSalesDiscount & allowDiscount;
                        // The balance for clientID_Invoice is read once, when the layout is built,
                        // and formatted to two decimals with the "Total owing:" prefix.
                        decimal totOwing = GetTotOwingForSelClient(clientID_Invoice);
                        LblTotalOwing.Text = " Total owing: " + FormatToDecimal(totOwing.ToString(), 2, true);
                        LblTotalOwing.Visible = true;
                        txtTransSlipNote.Text = invoiceSlipNote;
                    }

                    if (transType == TransType.Quotation)
                    {
                        // Quotation titles use the configurable quotationDefaultName with trailing
                        // spaces, so a quotation named "Estimate" in edit mode shows "Estimate
                        // (Edit)  ".
                        if (transState == TransState.Add) navBarText = string.Format("{0}   ", quotationDefaultName);
                        else if (transState == TransState.Edit) navBarText = string.Format("{0} (Edit)  ", quotationDefaultName);
                        cGP.Visible = workWithMinGP;
                        cUnitPrice.Visible = true;
                        cTotal.Visible = true;
                        cDiscount.Visible = doSalesDiscount & allowDiscount;
                        LblTotalOwing.Visible = false;
                        txtTransSlipNote.Text = quotationSlipNote;
                    }
                    else if (transType == TransType.ProformaInvoice)
                    {
                        // Pro-forma titles follow the same pattern as quotations, using
                        // proformaDefaultName, but the slip note is the invoice one.
                        if (transState == TransState.Add) navBarText = string.Format("{0}   ", proformaDefaultName);
                        else if (transState == TransState.Edit) navBarText = string.Format("{0} (Edit)  ", proformaDefaultName);

                        if (!addRegularClient & addWalkInClient)
                        {
                            BtnTrans_ClientAdd.Enabled = false;
                        }

                        cGP.Visible = workWithMinGP;
                        cUnitPrice.Visible = true;
                        cTotal.Visible = true;
                        cDiscount.Visible = doSalesDiscount & allowDiscount;
                        LblTotalOwing.Visible = false;
                        txtTransSlipNote.Text = invoiceSlipNote;
                    }
                    else if (transType == TransType.IBT)
                    {
                        // An IBT uses fixed titles and, like account invoices, blocks adding a
                        // client in walk-in-only setups.
                        if (transState == TransState.Add) navBarText = "I.B.T.   ";
                        else if (transState == TransState.Edit) navBarText = "I.B.T. (Edit)  ";
                        if (!addRegularClient & addWalkInClient)
                        {
                            BtnTrans_ClientAdd.Enabled = false;
                        }
                        // An IBT shows no price, total, GP or discount columns. It still shows the
                        // owing label, with the balance read for the chosen client when the
                        // screen opens.
                        cGP.Visible = false;
                        cUnitPrice.Visible = false;
                        cTotal.Visible = false;
                        cDiscount.Visible = false;
                        LblTotalOwing.Text = " Total owing: " + FormatToDecimal(GetTotOwingForSelClient(clientID_Invoice).ToString(), 2, true);
                        LblTotalOwing.Visible = true;
                        // An IBT carries no slip note, so any text left from an earlier invoice or
                        // quotation is cleared.
                        txtTransSlipNote.Text = string.Empty;
                    }
                    else if (transType == TransType.SalesOrder)
                    {
                        // This default stays when transState is neither Add nor Edit. In Add the
                        // format gives "Sales Order" followed by five spaces, because the argument
                        // already ends in two spaces.
                        navBarText = "Sales Order";
                        if (transState == TransState.Add) navBarText = string.Format("{0}   ", "Sales Order  ");
                        else if (transState == TransState.Edit) navBarText = string.Format("{0} (Edit)  ", "Sales Order  ");
                        if (!addRegularClient & addWalkInClient)
                        {
                            BtnTrans_ClientAdd.Enabled = false;
                        }
                        cGP.Visible = workWithMinGP;
                        cUnitPrice.Visible = true;
                        cTotal.Visible = true;
                        cDiscount.Visible = doSalesDiscount & allowDiscount;
                        LblTotalOwing.Visible = false;
                        txtTransSlipNote.Text = invoiceSlipNote;
                    }

                    // A recurring transaction ends on this screen, so the right button is OK
                    // instead of Next. The flags in between are the same in both calls.
                    if (isRecurringTrans)
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, false, false, false, false, true, false,
                                      Resources.OK, "OK", true);
                    }
                    else
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, false, false, false, false, true, false,
                                      Resources.Next, "Next", true);
                    }

                    // Focus is set after the tab is selected, since a WinForms control on a hidden
                    // tab page cannot take focus.
                    TabControl.SelectedTab = TabPage_TransMain;
                    GrdTrans.Focus();
                    break;
                case ScreenLayout.MainMenu:
                    // The main menu title is the program name.
                    navBarText = programName;
                    // No recurring invoice is being built once the menu shows, so a document
                    // started from it is a real one.
                    EndRecurringTrans();

                    // firstPageLoaded decides the left button: Close when set, otherwise Prev,
                    // with the right button's last flag then passed as false.
                    if (firstPageLoaded)
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Close, "Close", true, false, false, false, false, false, false,
                                      Resources.parent, "More", true);
                    }
                    else
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                      Resources.parent, "More", false);
                    }
                    TabControl.SelectedTab = TabPage_MainMenu;
                    break;
                case ScreenLayout.ClientSearch:
                    navBarText = "Choose a Client";

                    // Cash invoices and quotations relabel the two search options as walk-ins and
                    // regulars. Receipts, journals, IBTs and all other types use client-owing and
                    // all-clients, so the meaning of the same two radio buttons depends on
                    // transType.
                    if (transType == TransType.CashInvoice || transType == TransType.Quotation)
                    {
                        // manageClients takes precedence and turns on the widest flag set.
                        // Otherwise either add permission sets a single extra flag, and with
                        // neither only the plain set is passed.
                        if (manageClients)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, true, true, true, false, false, true,
                                          Resources.Next, "Next", true);
                        }
                        else if (addRegularClient || addWalkInClient)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, true, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        OptClientSearch_ClientsOwing_OrWalkins.Text = strWalkIns;
                        OptClientSearch_AllClients_OrRegulars.Text = strRegulars;
                    }
                    else if (transType == TransType.ReceiptAccount || transType == TransType.Journal || transType == TransType.IBT)
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                      Resources.Next, "Next", true);
                        OptClientSearch_ClientsOwing_OrWalkins.Text = strClientOwing;
                        OptClientSearch_AllClients_OrRegulars.Text = strAllClients;
                    }
                    else
                    {
                        // Of the four add-permission combinations, only addRegularClient changes
                        // the call. Both cases with it true pass the extra flag, and both with it
                        // false pass the plain set, so a walk-in-only setup looks the same as no
                        // add permission at all.
                        if (manageClients)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, true, true, true, false, false, true,
                                          Resources.Next, "Next", true);
                        }
                        else if (!addRegularClient & addWalkInClient)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else if (addRegularClient & !addWalkInClient)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, true, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else if (addRegularClient & addWalkInClient)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, true, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else if (!addRegularClient & !addWalkInClient)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        OptClientSearch_ClientsOwing_OrWalkins.Text = strClientOwing;
                        OptClientSearch_AllClients_OrRegulars.Text = strAllClients;
                    }
                    // Focus goes to the search box so the user can type a client name as soon as
                    // the screen opens.
                    TabControl.SelectedTab = TabPage_ClientSearch;
                    txtClientSearch.Focus();
                    break;
                case ScreenLayout.ClientInfo:
                    // The title depends on both clientState and the walk-in option. For example,
                    // Edit with OptWalkIn checked gives "Update Walk-in". A clientState other than
                    // Add or Edit leaves the title empty.
                    if (clientState == ClientState.Add)
                    {
                        if (OptWalkIn.Checked) navBarText = "New Walk-in";
                        else navBarText = "New Client";
                    }
                    else if (clientState == ClientState.Edit)
                    {
                        if (OptWalkIn.Checked) navBarText = "Update Walk-in";
                        else navBarText = "Update Client";
                    }

                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_ClientDetails;
                    break;
                case ScreenLayout.ItemSearch:
                    navBarText = "Choose an Item";
                    // Only users who manage items get the extra flags on the item search bar.
                    if (manageItems)
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, true, true, true, false, false, true,
                                      Resources.Next, "Next", true);
                    }
                    else
                    {
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                      Resources.Next, "Next", true);
                    }
                    TabControl.SelectedTab = TabPage_ItemSearch;
                    break;
                case ScreenLayout.ItemInfo:
                    // Without discount permission, the maximum-discount field, its label and its
                    // percent sign are hidden on the item screen.
                    if (!allowDiscount)
                    {
                        LblMaxDiscount.Visible = false;
                        TxtMaxDiscount.Visible = false;
                        LblMaxDiscountPerc.Visible = false;
                    }
                    if (itemState == ItemState.Add) navBarText = "New Item";
                    else if (itemState == ItemState.Edit) navBarText = "Update Item";

                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_ItemDetails;
                    break;
                case ScreenLayout.TransSearch:
                    // Account receipts list outstanding transactions. Every other type, Recurring
                    // included, gets the general title.
                    if (transType == TransType.ReceiptAccount) navBarText = "Outstanding Transactions";
                    else navBarText = "Previous Transactions";

                    // On the recurring list Next creates the ticked transactions; a row is edited
                    // or removed through the other buttons.
                    if (transType == TransType.Recurring)
                    {
                        // For recurring transactions this call passes three extra flags, matching
                        // the row actions described above.
                        PrepareNavBar(true, navBarText,
                                      Resources.Previous, "Prev", true, true, true, true, false, false, false,
                                      Resources.Next, "Next", true);
                    }
                    else
                    {
                        // The bar depends on transState. Search and ItemHistory pass false for the
                        // right button's last flag, while Add and SearchBookmarks pass true.
                        // SearchBookmarks also sets one extra flag and replaces the title.
                        if (transState == TransState.Add)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else if (transState == TransState.Search)
                        {
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", false);
                        }
                        else if (transState == TransState.SearchBookmarks)
                        {
                            navBarText = "Saved Bookmarks";
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, true, false, false, false, false,
                                          Resources.Next, "Next", true);
                        }
                        else if (transState == TransState.ItemHistory)
                        {
                            navBarText = "Item History";
                            PrepareNavBar(true, navBarText,
                                          Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                          Resources.Next, "Next", false);
                        }
                    }
                    TabControl.SelectedTab = TabPage_TransSearch;
                    break;
                case ScreenLayout.TransReturnSelectedTrans:
                    // Refund screens are titled by type. Any other transType leaves the title
                    // empty.
                    if (transType == TransType.CashRefund) navBarText = "Cash Refund";
                    else if (transType == TransType.CreditNote) navBarText = "Credit Note";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_TransReturn;
                    break;
                case ScreenLayout.Receipt:
                    // Payment methods are loaded into GrdPayments and tlpAddPayment before any row
                    // is added, and the code below works on the rows they create.
                    if (transState == TransState.Add) navBarText = "New Receipt";
                    else if (transState == TransState.Edit) navBarText = "Update Receipt";

                    LoadPaymentMethods(GrdPayments, tlpAddPayment);

                    if (transType == TransType.CashInvoice)
                    {
                        string strClientName;
                        // When the button still shows its default label, no client has been
                        // chosen, so the heading gets no name line.
                        if (BtnTrans_ClientSearch.Text == btnTrans_ClientSearch_Label) strClientName = string.Empty;
                        else strClientName = BtnTrans_ClientSearch.Text;
                        // The heading is the friendly type name, a line break, then the client
                        // name, which may be empty.
                        LblReceiptHeading.Text = string.Format("{0} {1} {2}", GetFriendlyNameForTransType(transType, string.Empty), Environment.NewLine, strClientName);
                        lblReceiptStatementNote.Visible = false;
                        txtReceiptStatementNote.Visible = false;

                        // The invoice total is read back from the total label with its spaces
                        // removed, so "1 234.50" becomes 1234.50. Convert.ToDecimal parses with
                        // the current culture and throws if the text is not a number.
                        decimal totalDue = Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", ""));
                        BtnTotDue.Text = FormatToDecimal(totalDue.ToString(), 2, false);
                    }
                    else if (transType == TransType.ReceiptAccount)
                    {
                        // The debtor's name comes from the row of grdClients that holds the
                        // current cell, so a client row must be selected before this layout is
                        // built.
                        LblReceiptHeading.Text = "Receipt for Debtor" + Environment.NewLine + grdClients[cClientName.Index, grdClients.CurrentCell.RowIndex].Value.ToString();
                        lblReceiptStatementNote.Visible = true;
                        txtReceiptStatementNote.Visible = true;

                        // Account receipts get an extra "Discount" payment row, stamped with the
                        // current time and a zero amount, next to the loaded methods.
                        GrdPayments.Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Discount", "0.00");
                        // The grid grows 40 pixels per row on top of a 45-pixel base. With three
                        // rows it is 45 + 120 = 165 pixels high.
                        GrdPayments.Height = 45 + (40 * GrdPayments.Rows.Count);
                    }

                    // The difference starts equal to the total due, since nothing has been paid
                    // yet. For account receipts BtnTotDue is not set here, so it keeps whatever
                    // text it already holds.
                    lblTotDifference.Text = BtnTotDue.Text;
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_AddReceipt;
                    // The cursor starts on the amount column of the first row, which assumes the
                    // payment grid has at least one row.
                    GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, 0];
                    GrdPayments.Focus();
                    break;
                case ScreenLayout.Journal:
                    navBarText = "Journal";
                    // The journal is titled with the chosen client's name, and earlier journal
                    // input is cleared before the balances are shown.
                    LblJournalTitle.Text = clientName_Journal;
                    ClearJournalDetials();
                    // The current balance for clientID_Journal is shown to two decimals. The
                    // balance after the journal starts out the same, because no amount has been
                    // entered yet.
                    LblJnlCurrentTotDue.Text = FormatToDecimal(GetTotOwingForSelClient(clientID_Journal).ToString(), 2, false);
                    LblJnlTotDueAfter.Text = LblJnlCurrentTotDue.Text;
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransJournal;
                    TxtJnlAmount.Focus();
                    break;
                case ScreenLayout.TransImport:
                    navBarText = "Import Transactions";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    // Import reuses the transaction search tab and differs only in its title and
                    // bar.
                    TabControl.SelectedTab = TabPage_TransSearch;
                    break;
                case ScreenLayout.Payout:
                    navBarText = "Payout";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransPayout;
                    break;
                case ScreenLayout.Deposit:
                    navBarText = "New Deposit";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_Deposit;
                    break;
                case ScreenLayout.RecurringChooseTransType:
                    navBarText = "Recurring Transaction";
                    // The right button's last flag is false until a type is chosen on the next
                    // tab.
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_RecurringTransTypeChoose;
                    break;
                case ScreenLayout.Password:
                    // navBarText is still empty here, so the password screen opens with a blank
                    // title.
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_Password;
                    break;
                case ScreenLayout.Description:
                    // The description screen is also given the empty title.
                    // ShowAddDescriptionScreen puts its heading in lblDescriptionTitle instead.
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_Description;
                    break;
                case ScreenLayout.TransConfirm:
                    string strExportSource = string.Empty;
                    // The export source is added only when an export number is present. For
                    // example, exportTransType "Quotation" and exportTransNo "12" add a new line
                    // reading "Export from Quotation #: 12".
                    if (exportTransNo.Length > 0) strExportSource = Environment.NewLine + "Export from " + exportTransType + " #: " + exportTransNo;
                    string strConfirmTitle = string.Empty;

                    if (transType == TransType.CreditInvoice)
                    {
                        // Format item {0} appears twice, so the new-invoice title breaks both
                        // before and after "for": "Confirm New Account Invoice", a line break,
                        // "for", a line break, then the client button text. The edit title stays
                        // on one line.
                        if (transState == TransState.Add) strConfirmTitle = string.Format("Confirm New Account Invoice {0} for {0} {1}", Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;
                        else if (transState == TransState.Edit) strConfirmTitle = "Confirm Account Invoice Update for " + BtnTrans_ClientSearch.Text + strExportSource;

                        LblTransConfirm_Total.Text = LblTrans_Total.Text;
                    }
                    else if (transType == TransType.Quotation)
                    {
                        // For quotations {1} is the line break used twice, and {0} is the
                        // configured quotation name.
                        if (transState == TransState.Add) strConfirmTitle = string.Format("Confirm New {0} {1} for {1} {2}", quotationDefaultName, Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;
                        else if (transState == TransState.Edit) strConfirmTitle = string.Format("Confirm {0} Update {1} for {1} {2}", quotationDefaultName, Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;

                        LblTransConfirm_Total.Text = LblTrans_Total.Text;
                    }
                    else if (transType == TransType.ProformaInvoice)
                    {
                        if (transState == TransState.Add) strConfirmTitle = string.Format("Confirm New {0} {1} for {1} {2}", proformaDefaultName, Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;
                        else if (transState == TransState.Edit) strConfirmTitle = string.Format("Confirm {0} Update {1} for {1} {2}", proformaDefaultName, Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;

                        LblTransConfirm_Total.Text = LblTrans_Total.Text;

                    }
                    else if (transType == TransType.IBT)
                    {
                        // IBT titles follow the same two-break layout but never add the export
                        // source line.
                        if (transState == TransState.Add) strConfirmTitle = string.Format("Confirm New IBT {0} for {0} {1}", Environment.NewLine, BtnTrans_ClientSearch.Text);
                        else if (transState == TransState.Edit) strConfirmTitle = string.Format("Confirm IBT Update {0} for {0} {1}", Environment.NewLine, BtnTrans_ClientSearch.Text);

                        LblTransConfirm_Total.Text = LblTrans_Total.Text;
                    }
                    else if (transType == TransType.SalesOrder)
                    {
                        if (transState == TransState.Add) strConfirmTitle = string.Format("Confirm New Sales Order {0} for {0} {1}", Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;
                        else if (transState == TransState.Edit) strConfirmTitle = string.Format("Confirm Sales Order Update {0} for {0} {1}", Environment.NewLine, BtnTrans_ClientSearch.Text) + strExportSource;

                        LblTransConfirm_Total.Text = LblTrans_Total.Text;
                    }
                    else if (transType == TransType.Deposit)
                    {
                        // A deposit takes its client from the deposit screen's button and its
                        // total from the typed amount, not from the transaction grid.
                        strConfirmTitle = string.Format("Confirm New Deposit {0} for {0} {1}", Environment.NewLine, BtnDeposit_ChooseClient.Text);
                        LblTransConfirm_Total.Text = txtDeposit_Amount.Text;
                    }
                    else if (transType == TransType.DepositRefund)
                    {
                        strConfirmTitle = "Confirm Deposit Refund";
                        // A deposit refund's total is the TotDue cell of the selected search row,
                        // with spaces removed, so a row must be selected in GrdTransSearch.
                        LblTransConfirm_Total.Text = GrdTransSearch[cTransSearchTotDue.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString().Replace(" ", "");
                    }

                    // Types not listed above leave the title empty and keep the total label's
                    // previous text.
                    LblTransConfirm_Title.Text = strConfirmTitle;
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_TransConfirm;
                    break;
                case ScreenLayout.TransDetails:
                    navBarText = "Trans Details";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransDetails;
                    break;
                case ScreenLayout.SelectedTransOptions:
                    navBarText = "Transaction Options";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_SelectedTransOptions;
                    break;
                case ScreenLayout.PrinterOverride:
                    navBarText = "Printer Override";
                    // Printer override and export pass false for the right button's last flag and
                    // move focus to the printer button.
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_PrinterOverride;
                    BtnPrinterOverride_Printer.Focus();
                    break;
                case ScreenLayout.ExportTo:
                    navBarText = "Export To";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_TransExport;
                    BtnPrinterOverride_Printer.Focus();
                    break;
                case ScreenLayout.TransDiscount:
                    navBarText = "Discount";
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_Discount;
                    // The discount box is cleared each time so that a value entered on an earlier
                    // visit is not applied again.
                    txtDiscount.Text = string.Empty;
                    txtDiscount.Focus();
                    break;
                case ScreenLayout.EmailTo:
                    navBarText = "Email To";
                    // Email is the final step here, so the right button is OK and the address box
                    // gets focus.
                    PrepareNavBar(true, navBarText,
                                  Resources.Previous, "Prev", true, false, false, false, false, false, false,
                                  Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_EmailTo;
                    TxtEmailTo.Focus();
                    break;
            }
        }

        #endregion

        #region Database connection

        /// <summary>
        /// Opens the shared connection and returns 1 on success, or the MySqlException error number
        /// on failure, so the caller can tell success from a database error by its code. Exceptions
        /// of other types are not caught here and reach the caller.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            // The values are placed in MySQL connection string keywords (server, port, database,
            // uid and pwd) exactly as given.
            string conString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);

            try
            {
                // An open connection is closed first, so that the new connection string takes
                // effect on a fresh Open.
                if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                cnnMySql.ConnectionString = conString;
                cnnMySql.Open();
                // The shared command is bound only after Open succeeds, so after a failure it
                // stays on whatever connection it had before.
                cmmMySql.Connection = cnnMySql;
                return 1;
            }
            catch (MySqlException ex)
            {
                return ex.Number;
            }
        }

        /// <summary>
        /// Runs on a timer. While connected it sends a read-only probe query. While disconnected it
        /// rebuilds the connection from the stored serverName, portName, databaseName, userName and
        /// passWord fields and reopens it. Any exception in either path marks the link as lost, and
        /// later ticks keep retrying.
        /// </summary>
        private void TimerConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {

                //if your current tasks are writing to the database, then itll give an exception if we try to write from here as well, so just do a meaningless read instead.
                if (isConnected)
                {
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    // The result is discarded. Only whether ExecuteScalar throws matters, and a
                    // throw drops into the catch below.
                    string dummyResult = Convert.ToString(cmmMySql.ExecuteScalar());
                }
                else
                {
                    string conString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, passWord);
                    if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                    cnnMySql.ConnectionString = conString;
                    cnnMySql.Open();
                    cmmMySql.Connection = cnnMySql;

                    // Set only after Open has succeeded, so a failed reconnect leaves isConnected
                    // false for the next tick.
                    isConnected = true;
                    Console.WriteLine("IsConnected = true");

                    //hide the connection lost notice if its up (ended as its buttons end it, so the form is enabled again)
                    if (FrmMessage.Visible) FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                }
            }
            catch (Exception)
            {
                Console.WriteLine("IsConnected = false");
                isConnected = false;
                // The message is queued only when none is showing and the window is not minimized,
                // so repeated failing ticks do not stack up dialogs.
                if ((!FrmMessage.Visible) && (WindowState != FormWindowState.Minimized))
                {
                    // Shown after this tick returns, so that later ticks run and reconnect while it is up.
                    BeginInvoke((Action)(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Set only while GrdTrans_CellValueChanged commits an edit and moves the current cell, so
        /// that the value-changed event raised inside EndEdit returns at once.
        /// </summary>
        bool isEndingGridEdit = false;

        private void GrdTrans_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on the item code column, on a real row (a negative RowIndex is a header),
            // while the cell is in edit mode and not during this handler's own EndEdit.
            if (e.ColumnIndex == cItemCode.Index & e.RowIndex >= 0 & GrdTrans.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                // The typed code is read before the edit is committed: Mono raises this event
                // before it stores the typed text in Value, after Enter has already moved to the
                // next row, and again from inside EndEdit while the cell is still in edit mode
                // (the flag keeps that inner call from looping). The item goes to the edited row.
                string typedCode = GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                // Mono also raises it when a cell left unchanged ends its edit: that line stays as it is.
                if (typedCode == prevItemCode) return;
                // The flag covers only EndEdit and the move back to the edited row. It is cleared
                // before FindItem runs, so later edits are handled normally.
                isEndingGridEdit = true;
                GrdTrans.EndEdit();
                // The current cell returns to the edited row's code cell, because Enter has
                // already moved it to the next row.
                GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                FindItem(typedCode);
            }
        }

        /// <summary>
        /// Runs before a GrdTrans cell enters edit mode. It records the cell's old value in the
        /// matching prev field and sets e.Cancel to block edits that are not allowed. Every column
        /// except the item code needs an item code on the row, or the edit is cancelled.
        /// </summary>
        private void GrdTrans_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cItemCode.Index)
            {
                // prevItemCode is what GrdTrans_CellValueChanged compares the typed code against,
                // to skip cells whose edit ended unchanged.
                prevItemCode = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == cDescription.Index)
            {
                prevDescription = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    // For non-managers with per-item overrides, the row's own flag columns decide:
                    // any text other than "0" allows the action. Otherwise changeDescription and
                    // addToDescription keep the values they already had.
                    if (!isManager & allow_Item_UserOverride) // only check if not Manager
                    {
                        changeDescription = GrdTrans[cChangeDescription.Index, e.RowIndex].EditedFormattedValue.ToString() != "0";
                        addToDescription = GrdTrans[cAddToDescription.Index, e.RowIndex].EditedFormattedValue.ToString() != "0";
                    }

                    // There are three outcomes. Change allows editing in place. Add cancels the
                    // cell edit and opens the add-to-description screen instead. Neither cancels
                    // the edit.
                    if (changeDescription)
                    {
                        e.Cancel = false; //set to false to prevent any weird UI errors from occurring
                    }
                    else if (addToDescription)
                    {
                        e.Cancel = true;
                        ShowAddDescriptionScreen();
                    }
                    else
                    {
                        if (!changeDescription) e.Cancel = true;
                    }
                }
            }
            else if (e.ColumnIndex == cGP.Index)
            {
                // GP can be edited only on a row with an item, and its old value is kept in
                // prevGP.
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    prevGP = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // Restrictions apply only in multi-user mode, so a single-user setup lets GP
                    // be edited freely. Without allowGpOverride, an existing password must already
                    // have been entered correctly. If it has not, the edit is cancelled and the
                    // password screen opens; if no password is set, the edit is simply refused.
                    if (isMultiUser)
                    {
                        if (allowGpOverride)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            if (!allowGpOverride)
                            {
                                if (priceOverridePassword.Length > 0)
                                {
                                    if (!isPasswordCorrect)
                                    {
                                        e.Cancel = true;
                                        ShowPasswordScreen(PasswordOverrideReason.PriceChange);
                                    }
                                }
                                else
                                {
                                    e.Cancel = true; // go back, not allowed to change price)
                                }
                            }
                        }
                    }
                }
                else e.Cancel = true;
            }
            else if (e.ColumnIndex == cQty.Index)
            {
                // A quantity can be edited only on a row with an item, and its old value is kept
                // in prevQty.
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                    prevQty = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                else e.Cancel = true;
            }
            else if (e.ColumnIndex == cDiscount.Index)
            {
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    prevDiscount = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // The discount edit is refused whenever CanGiveDiscount returns false. No
                    // password screen is offered for discounts.
                    if (!CanGiveDiscount()) e.Cancel = true;


                }
                else e.Cancel = true;
            }
            else if (e.ColumnIndex == cUnitPrice.Index || e.ColumnIndex == cTotal.Index)
            {
                // Unit price and total share one rule, keyed on changeSellingPrice. For
                // non-managers with overrides this comes from the row's change-price column.
                // Otherwise it keeps its earlier value.
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    if (!isManager & allow_Item_UserOverride) // Only check if not Manager
                    {
                        changeSellingPrice = (GrdTrans[cChangePrice.Index, e.RowIndex].EditedFormattedValue.ToString() != "0");
                    }

                    if (e.ColumnIndex == cUnitPrice.Index) prevUnitPrice = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    else if (e.ColumnIndex == cTotal.Index) prevTotal = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // This follows the same multi-user password scheme as GP. With
                    // changeSellingPrice false, an already correct password lets the edit start, a
                    // wrong or missing entry opens the password screen, and having no password set
                    // refuses the edit outright.
                    if (isMultiUser)
                    {
                        if (changeSellingPrice)
                        {
                            e.Cancel = false; //set to false to prevent any weird UI errors
                        }
                        else
                        {
                            if (!changeSellingPrice)
                            {
                                if (priceOverridePassword.Length > 0)
                                {
                                    if (!isPasswordCorrect)
                                    {
                                        e.Cancel = true;
                                        ShowPasswordScreen(PasswordOverrideReason.PriceChange);
                                    }
                                }
                                else
                                {
                                    e.Cancel = true; // go back, not allowed to change price)
                                }
                            }
                        }
                    }
                }
                else e.Cancel = true;
            }
        }

        // Shows the 'Add to Description' screen
        private void ShowAddDescriptionScreen()
        {
            // Sets the heading and clears the text box before switching screens, so the
            // Description layout opens empty. Focus is given only after PrepareScreenLayout has
            // selected the Description tab.
            lblDescriptionTitle.Text = "Add to current Description";
            txtFlyOutDescription.Text = string.Empty;
            PrepareScreenLayout(ScreenLayout.Description);
            txtFlyOutDescription.Focus();
        }

        #endregion
    }

}
