/*
 * Builds a pop-up menu from the rows of MenuItemData, runs what its items do, and maintains the
 * saved database connections shown in lvConnections. A caller fills MenuItemData, sets
 * dropDownCheckBoxClicked when the menu holds check boxes, and calls ShowPopup. ShowPopup creates
 * one control per row, sizes and places FrmDropDownMenu, empties the rows and shows the form.
 * Button clicks are routed by their Tag to a built-in action, to RunAddIn, or into
 * CallingControl's text, while check box clicks add or remove tags in the list that
 * dropDownCheckBoxClicked selects. For connections, lvConnections is the working copy, with
 * columns in a fixed order: name, then subitems 1 to 6 for ip, user name, password, database, port
 * and company number. LoadConnections and SaveConnectionsToXML move that list to and from
 * Connections.xml, and ChangeToSelectedConnection connects with the selected row, loads its
 * company and rewrites Session.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Data;
using System.Xml;
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region Drop Down Menu

        /// <summary>
        /// Rebuilds the menu on every call: the old items are dropped, one control is made per
        /// MenuItemData row in row order, and then the form is sized and placed on screen before it
        /// is shown. MenuItemData must be filled before each call because its rows are cleared near
        /// the end, and it needs at least one row, because the last step selects Controls[0].
        /// </summary>
        void ShowPopup(Control caller, MenuLocation menuLocation, MenuOffset menuOffset, MenuWidth menuWidth)
        {
            // Hiding the form first dismisses a menu that is already open for another control
            // before its contents are replaced.
            FrmDropDownMenu.Visible = false;

            //Set caller/calling control
            CallingControl = caller;

            // Each row adds exactly one control, so after this Clear the control order in
            // FlpDropDownMenu matches the row order of MenuItemData.
            FlpDropDownMenu.Controls.Clear();
            // StyleColorPlusX(5, schemeBackColor) is also given to every Button below, so buttons
            // have the same background as the form until hovered or pressed.
            FrmDropDownMenu.BackColor = StyleColorPlusX(5, schemeBackColor);

            Label tmpLabel;
            Button tmpButton;
            TextBox tmpTextBox;
            CheckBox tmpCheckBox;

            int totalHeight;
            int maxWidth;
            int lastIndex;

            // The row's itemType column picks the control: Divider, Label, TextBox and CheckBox
            // have their own branches, and every other MenuItemType value, named or not, becomes a
            // clickable Button.
            foreach (DataRow menuItem in MenuItemData.Rows)
            {
                // A divider is an empty white Label; its 8-pixel bottom margin is added to the
                // height sum below together with its height.
                if ((MenuItemType)menuItem[itemType] == MenuItemType.Divider)
                {
                    tmpLabel = new Label();

                    tmpLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                    tmpLabel.AutoSize = true;
                    tmpLabel.BackColor = Color.White;
                    tmpLabel.Height = 2;
                    tmpLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);

                    // With a non-Auto width the divider is caller.Width minus vertScrollWidth, the
                    // same width that buttons and check boxes get, so all of them line up.
                    if (menuWidth == MenuWidth.Auto)
                        tmpLabel.AutoSize = true;
                    else
                        tmpLabel.Width = caller.Width - vertScrollWidth;

                    FlpDropDownMenu.Controls.Add(tmpLabel);
                }
                else if ((MenuItemType)menuItem[itemType] == MenuItemType.Label)
                {
                    tmpLabel = new Label();

                    tmpLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                    // itemWidth is read through its string form; a positive value fixes the
                    // heading width, and zero or a negative value lets it autosize. An empty cell
                    // makes Convert.ToInt32 throw a FormatException.
                    if (Convert.ToInt32(menuItem[itemWidth].ToString()) > 0)
                        tmpLabel.Width = Convert.ToInt32(menuItem[itemWidth]);
                    else
                        tmpLabel.AutoSize = true;

                    tmpLabel.Font = new Font("Segoe UI", 11F);
                    tmpLabel.ForeColor = Color.FromArgb(255, 119, 40);
                    // The 10-pixel top margin separates a heading from the item above it, and the
                    // right padding equals vertScrollWidth.
                    tmpLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
                    tmpLabel.Padding = new System.Windows.Forms.Padding(0, 0, vertScrollWidth, 0);
                    tmpLabel.TextAlign = ContentAlignment.BottomLeft;

                    tmpLabel.Text = menuItem[itemName].ToString();

                    FlpDropDownMenu.Controls.Add(tmpLabel);
                }
                else if ((MenuItemType)menuItem[itemType] == MenuItemType.TextBox)
                {
                    // Writes the width to standard output only; it has no effect on layout.
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(menuItem[itemWidth]).ToString());
                    tmpTextBox = new TextBox();
                    tmpTextBox.Height = 45;
                    // The width subtracts vertScrollWidth and another 10 for the 5-pixel left and
                    // right margins. Example: itemWidth 300 and vertScrollWidth 20 give a
                    // 270-pixel box that takes 280 pixels with its margins.
                    tmpTextBox.Width = Convert.ToInt32(menuItem[itemWidth])-vertScrollWidth-10;
                    tmpTextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
                    tmpTextBox.Font = new Font("Segoe UI", 11F);
                    // The text box has no confirm button; pressing Enter in TxtBox_KeyDown is the
                    // only way its text reaches CallingControl.
                    tmpTextBox.KeyDown += new KeyEventHandler(TxtBox_KeyDown);

                    FlpDropDownMenu.Controls.Add(tmpTextBox);
                }
                else if ((MenuItemType)menuItem[itemType] == MenuItemType.CheckBox)
                {
                    tmpCheckBox = new System.Windows.Forms.CheckBox();
                    
                    tmpCheckBox.Text = menuItem[itemName].ToString();
                    tmpCheckBox.Tag = menuItem[itemTag].ToString();
                    // Appearance.Button with a flat style draws the check box as a toggle button.
                    // Its Tag holds the row's itemTag, and DropDownCheckBox_Click adds that tag to
                    // a list or removes it.
                    tmpCheckBox.Appearance = Appearance.Button;
                    tmpCheckBox.FlatAppearance.BorderSize = 0;
                    tmpCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    tmpCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);

                    tmpCheckBox.Font = new Font("Segoe UI", 11F);
                    tmpCheckBox.TextAlign = ContentAlignment.MiddleLeft;
                    tmpCheckBox.ForeColor = Color.White;

                    // Auto lets each item's text set its width; any other MenuWidth gives
                    // caller.Width minus vertScrollWidth.
                    if (menuWidth == MenuWidth.Auto)
                    {
                        tmpCheckBox.AutoSize = true;
                        tmpCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                        tmpCheckBox.Width = caller.Width - vertScrollWidth;

                    tmpCheckBox.Height = 45;
                    // A CheckBox flips Checked before it raises Click (AutoCheck is on by
                    // default), so DropDownCheckBox_Click reads the new state.
                    tmpCheckBox.Click += new System.EventHandler(DropDownCheckBox_Click);

                    FlpDropDownMenu.Controls.Add(tmpCheckBox);
                }
                else
                {
                    // This branch also catches every itemType value not matched above.
                    tmpButton = new Button();

                    tmpButton.FlatStyle = FlatStyle.Flat;
                    // Hover and press colours come from the scheme fields. The BorderSize of 0 is
                    // switched to 1 and back by the focus handlers so the focused item shows a
                    // border.
                    tmpButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    tmpButton.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    tmpButton.BackColor = StyleColorPlusX(5, schemeBackColor);
                    tmpButton.FlatAppearance.BorderSize = 0;
                    
                    tmpButton.Text = menuItem[itemName].ToString();
                    // The Tag decides what a click does: a known keyword runs a built-in action,
                    // any other non-empty tag goes to RunAddIn, and an empty tag copies the button
                    // text into CallingControl.
                    tmpButton.Tag = menuItem[itemTag].ToString();

                    tmpButton.Font = new Font("Segoe UI", 11F);
                    tmpButton.TextAlign = ContentAlignment.MiddleLeft;
                    tmpButton.ForeColor = Color.White;
                    tmpButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                    if (menuWidth == MenuWidth.Auto)
                    {
                        tmpButton.AutoSize = true;
                        tmpButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                        tmpButton.Width = caller.Width - vertScrollWidth;

                    tmpButton.Height = 45;
                    tmpButton.Click += new System.EventHandler(DropDownButton_Click);
                    // GotFocus and LostFocus only toggle the border, which marks the item reached
                    // with the keyboard.
                    tmpButton.GotFocus += new System.EventHandler(BtnDropDownMenu_GotFocus);
                    tmpButton.LostFocus += new System.EventHandler(BtnDropDownMenu_LostFocus);

                    FlpDropDownMenu.Controls.Add(tmpButton);
                }
            }

            //Calculate the height
            totalHeight = 5;
            maxWidth = 0;
            // The height starts at 5 and adds each control's Height and its top and bottom
            // margins. Example: a heading 20 high with a 10 top margin and two buttons of 45 give
            // 5 + 30 + 45 + 45 = 125.
            lastIndex = FlpDropDownMenu.Controls.Count -1;

            // maxWidth keeps the widest control; margins are not included, and the value is only
            // used when the width is not CallerWidth.
            for (int i = 0; i <= lastIndex; i++)
            {
                //Set the height
                totalHeight = totalHeight + FlpDropDownMenu.Controls[i].Height + FlpDropDownMenu.Controls[i].Margin.Bottom + FlpDropDownMenu.Controls[i].Margin.Top;
                
                //Set the maximum width
                if(FlpDropDownMenu.Controls[i].Width>maxWidth)
                    maxWidth = FlpDropDownMenu.Controls[i].Width;
            }

            // The form first gets the full content height; if it would then reach past the bottom
            // of this form, it is shortened to end 10 pixels above that line.
            FrmDropDownMenu.Height = totalHeight;

            // CallerWidth copies the caller's width. Any other value uses the widest item plus
            // vertScrollWidth; for example, a widest item of 180 with vertScrollWidth 17 gives
            // 197.
            if (menuWidth == MenuWidth.CallerWidth)
                FrmDropDownMenu.Width = caller.Width;
            else
                FrmDropDownMenu.Width = maxWidth + vertScrollWidth;

            Console.WriteLine("Menu Location - " + MenuLocation.BellowCaller.ToString());

            // BellowCaller puts the top edge 2 pixels under the caller. Every other MenuLocation
            // takes the second branch, which starts from the caller's own top-left corner.
            if (menuLocation == MenuLocation.BellowCaller)
            {
                //Calculate the screen position - Bellow the caller
                Point pt = caller.Parent.PointToScreen(caller.Location);

                int posX;
                // Left aligns the left edges. Otherwise the right edges align: a caller at X 500
                // that is 100 wide, with a menu 197 wide, gives posX = 500 - 97 = 403.
                if (menuOffset == MenuOffset.Left)
                    posX = pt.X;
                else
                    posX = pt.X - (FrmDropDownMenu.Width - caller.Width);

                int posY = pt.Y + caller.Height + 2;

                FrmDropDownMenu.Location = new Point(posX, posY);
            }
            else
            {
                //Calculate the screen position - To the right of the caller
                Point pt = caller.Parent.PointToScreen(caller.Location);

                // Both sides of each test are in pixels: the caller's screen Y plus the menu
                // height, compared with this form's Height. When the first test holds, the menu's
                // top-left corner is placed on the caller's top-left corner and menuOffset is not
                // used.
                if ((pt.Y + FrmDropDownMenu.Height) < this.Height)
                {
                    FrmDropDownMenu.Location = pt;
                }
                else if (((pt.Y + FrmDropDownMenu.Height) / 2) < this.Height)
                {
                    int posX;
                    if (menuOffset == MenuOffset.Left)
                        posX = pt.X;
                    else
                        posX = pt.X - (FrmDropDownMenu.Width - caller.Width);

                    int posY = pt.Y - (FrmDropDownMenu.Height / 2);
                    // A negative posY is moved to 10, not 0, leaving a small gap under the top of
                    // the screen.
                    if (posY < 0)
                        posY = 10;

                    FrmDropDownMenu.Location = new Point(posX, posY);
                }
                else
                {
                    int posX;
                    if (menuOffset == MenuOffset.Left)
                        posX = pt.X;
                    else
                        posX = pt.X - (FrmDropDownMenu.Width - caller.Width);

                    // The last case lines up the menu's bottom with the caller's bottom: pt.Y
                    // 1700, menu height 300 and caller height 45 give posY = 1700 - 300 + 45 =
                    // 1445.
                    int posY = pt.Y - FrmDropDownMenu.Height + caller.Height;

                    FrmDropDownMenu.Location = new Point(posX, posY);
                }
            }

            //Resize if gong past the bottom of the form
            if (FrmDropDownMenu.Location.Y + totalHeight > this.Height)
                FrmDropDownMenu.Height = this.Height - FrmDropDownMenu.Location.Y - 10;

            // The rows are cleared only now, after every control has been built, so the next
            // ShowPopup starts from an empty table and the caller must fill it again.
            MenuItemData.Rows.Clear();

            FrmDropDownMenu.Show(this.Owner);
            // Selecting the first control lets keys such as Enter and Escape act on the menu at
            // once.
            FlpDropDownMenu.Controls[0].Select();
        }

        /// <summary>
        /// dropDownCheckBoxClicked, set before the menu opens, chooses which list receives the tag:
        /// checking a box adds it and unchecking removes it. A value without a case leaves every
        /// list unchanged.
        /// </summary>
        void DropDownCheckBox_Click(object sender, EventArgs e)
        {
            // The Tag was stored as a string in ShowPopup and is never null there, so ToString
            // gives back the row's itemTag.
            string selectedTag = ((CheckBox)sender).Tag.ToString();

            switch (dropDownCheckBoxClicked)
            {
                // ShowPopup creates every CheckBox unchecked and this handler does not read the
                // list before adding. Reopening the menu and ticking an item whose tag is already
                // in the list therefore calls Add again.
                case DropDownCheckBoxClicked.cash_sale:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCashSale.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCashSale.Remove(selectedTag);
                    }
                    break;
                // Each transaction type from here down follows the same add-or-remove pattern,
                // each with its own ListAfterTransDo list.
                case DropDownCheckBoxClicked.cash_sale_return:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCashSaleReturn.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCashSaleReturn.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.credit_sale:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCreditSale.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCreditSale.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.credit_note:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCreditNote.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCreditNote.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.debtor_payment:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoDebtorPayment.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoDebtorPayment.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.debtor_journal:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoDebtorJournal.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoDebtorJournal.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.ibt:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoIBT.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoIBT.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.ibt_return:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoIBTReturn.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoIBTReturn.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.quotation:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoQuotation.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoQuotation.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.proforma_invoice:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoProformaInvoice.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoProformaInvoice.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.sales_order:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoSalesOrder.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoSalesOrder.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.payout:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoPayout.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoPayout.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.cash_purchase:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCashPurchase.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCashPurchase.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.cash_purchase_return:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCashPurchaseReturn.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCashPurchaseReturn.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.credit_purchase:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCreditPurchase.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCreditPurchase.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.debit_note:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoDebitNote.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoDebitNote.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.creditor_payment:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCreditorPayment.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCreditorPayment.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.creditor_journal:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoCreditorJournal.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoCreditorJournal.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.purchase_order:
                    if (((CheckBox)sender).Checked)
                    {
                        ListAfterTransDoPurchaseOrder.Add(selectedTag);
                    }
                    else
                    {
                        ListAfterTransDoPurchaseOrder.Remove(selectedTag);
                    }
                    break;
                // The custom1 to custom6 cases use the ListCustomNRequiredFor lists instead of the
                // after-transaction lists, with the same add-or-remove pattern.
                case DropDownCheckBoxClicked.custom1:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom1RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom1RequiredFor.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.custom2:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom2RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom2RequiredFor.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.custom3:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom3RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom3RequiredFor.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.custom4:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom4RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom4RequiredFor.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.custom5:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom5RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom5RequiredFor.Remove(selectedTag);
                    }
                    break;
                case DropDownCheckBoxClicked.custom6:
                    if (((CheckBox)sender).Checked)
                    {
                        ListCustom6RequiredFor.Add(selectedTag);
                    }
                    else
                    {
                        ListCustom6RequiredFor.Remove(selectedTag);
                    }
                    break;
            }

        }

        /// <summary>
        /// ShowPopup only attaches this handler to Buttons. If a CheckBox is routed here, it only
        /// inverts Checked and the menu stays open. The comparison uses the exact type, so a
        /// subclass of CheckBox takes the Button branch.
        /// </summary>
        void DropDownButton_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(CheckBox))
            {
                ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
            }
            else
            {
                // The tag is lower-cased only for matching, so "Backup" and "backup" run the same
                // case; the default branch passes the original-case Tag to RunAddIn.
                string selectedTag = ((Button)sender).Tag.ToString().ToLower();

                // An empty tag marks a plain choice: the else branch copies the trimmed button
                // text into CallingControl.
                if (selectedTag.Length > 0)
                {
                    switch (selectedTag)
                    {
                        case "conf_companies":
                            ConfigureCompanies();
                            break;
                        // Both stock-take options hide btnStockTake_PrintSheetTo; only the
                        // print-variance choice shows it.
                        case "stocktake_do_nothing":
                        case "stocktake_view_variance":
                            btnStockTake_PrintSheetTo.Visible = false;
                            break;
                        case "stocktake_print_variance":
                            btnStockTake_PrintSheetTo.Visible = true;
                            break;
                        case "drawer_type":
                            // The chosen text is on CallingControl before SetDrawerConfigType is
                            // called.
                            CallingControl.Text = ((Button)sender).Text.Trim();
                            SetDrawerConfigType();
                            break;
                        case "conf_connections":
                            // Configure makes a double-click in lvConnections press Edit instead
                            // of Next. Edit and Remove stay disabled until
                            // LvConnections_SelectedIndexChanged sees a selection.
                            connState = ConnectionState.Configure;

                            SetNavBarState(NavBarStates.ConfConnections);

                            btnEdit.Enabled = false;
                            btnRemove.Enabled = false;

                            LoadConnections();
                            break;
                        case "backup":
                            BackupPPOS(true);
                            break;
                        case "restore":
                            RestorePPOS();
                            break;
                        case "report_designer":
                            Designer();
                            break;
                        case "change_company":
                            ChangeCompany();
                            break;
                        case "dashboard":
                            ShowDashboard();
                            break;
                        case "dashb_gp":
                            // The dashboard's GP%: shown on its button, and the figures counted again.
                            CallingControl.Text = ((Button)sender).Text.Trim();
                            // RunWorkerAsync throws InvalidOperationException while the worker is
                            // running, so a choice made during a refresh only changes the button
                            // text.
                            if (bwDashBoard.IsBusy == false) bwDashBoard.RunWorkerAsync();
                            break;
                        case "change_connection":
                            // Change makes a double-click in the connection list press btnNext
                            // instead of btnEdit.
                            connState = ConnectionState.Change;
                            SetNavBarState(NavBarStates.ChangeConnection);
                            LoadConnections();
                            break;
                        default:
                            RunAddIn(((Button)sender).Tag.ToString());
                            break;
                    }
                }
                else
                {
                    if (sender.GetType() == typeof(Button))
                        CallingControl.Text = ((Button)sender).Text.Trim();
                }

                // The menu is hidden only after the chosen action returns, and it is hidden for
                // every Button click, including add-ins and plain choices.
                FrmDropDownMenu.Visible = false;
            }
        }

        void BtnDropDownMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }

        void BtnDropDownMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }

        void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the whole text, untrimmed, into CallingControl and hides the menu.
            // Escape hides it without copying, and other keys reach the box as usual.
            if (e.KeyCode == Keys.Return)
            {
                //Do the task and close the window
                CallingControl.Text = ((TextBox)sender).Text;
                FrmDropDownMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //Closes the window without saving
                FrmDropDownMenu.Visible = false;
            }
        }

        void FrmDropDownMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the menu without changing CallingControl or any check box list.
            if (e.KeyCode == Keys.Escape)
            {
                //Closes the window
                FrmDropDownMenu.Visible = false;
            }
        }

        #endregion
        #region Manage Connections

        void LvConnections_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click does what the current mode's main button does: Next when changing
            // connection, Edit otherwise.
            if (connState == ConnectionState.Change)
                btnNext.PerformClick();
            else
                btnEdit.PerformClick();
        }

        void LvConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadSelectedConnectionDetails and RemoveSelectedConnection read SelectedItems[0], so
            // Edit and Remove are enabled only while a row is selected.
            if (lvConnections.SelectedItems.Count > 0)
            {
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Connections.xml is read as a flat stream of elements. Each name element starts a new
        /// row, and the ip, user_name, password, database_name, port_name and company_number
        /// elements that follow are appended as subitems in file order. Subitem positions therefore
        /// depend on element order, and SaveConnectionsToXML writes them in the order that the
        /// index-based readers expect.
        /// </summary>
        void LoadConnections()
        {
            try
            {
                lvConnections.Items.Clear();

                // The file sits in the application's base directory. If it is missing, the list is
                // left empty and no message is shown.
                string xmlFile = AppDomain.CurrentDomain.BaseDirectory + "Connections.xml";

                if (File.Exists(xmlFile))
                {
                    using (XmlTextReader xr = new XmlTextReader(xmlFile)) 
                    {
                        // With no XmlResolver, the reader does not fetch external resources, such
                        // as a DTD, that the file refers to.
                        xr.XmlResolver = null;

                        while (xr.Read()) 
                        {
                            if (xr.NodeType == XmlNodeType.Element)
                            {
                                // String.Compare with ignoreCase true also matches "Name" or
                                // "NAME". ReadString returns the element's text and moves the
                                // reader past it.
                                if (String.Compare(xr.Name, "name", true) == 0)
                                {
                                    lvConnections.Items.Add(xr.ReadString());
                                }
                                else if (String.Compare(xr.Name, "ip", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                                else if (String.Compare(xr.Name, "user_name", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                                else if (String.Compare(xr.Name, "password", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                                else if (String.Compare(xr.Name, "database_name", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                                else if (String.Compare(xr.Name, "port_name", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                                else if (String.Compare(xr.Name, "company_number", true) == 0)
                                    lvConnections.Items[(lvConnections.Items.Count - 1)].SubItems.Add(xr.ReadString());
                            }
                        }

                        xr.Close();
                    }
                }
            }
            catch (Exception xmlMsgEx)
            {
                // The cursor is reset before the message so that it is not left in a wait state.
                this.Cursor = Cursors.Default;
                ShowMessage("Problem opening configuration file", xmlMsgEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        void ClearConnectionDetails()
        {
            txtConnName.Text = string.Empty;
            txtLoginUserName.Text = string.Empty;
            txtLoginPassword.Text = string.Empty;
            txtLoginIP.Text = string.Empty;
            txtLoginDatabaseName.Text = string.Empty;
            txtLoginPort.Text = string.Empty;
            txtLoginCompanyNumber.Text = string.Empty;
        }

        /// <summary>
        /// Copies the selected row into the edit boxes by subitem index 1 to 6. With no selection,
        /// SelectedItems[0] throws and the message is shown. The cursor is reset after either path.
        /// </summary>
        void LoadSelectedConnectionDetails()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                ClearConnectionDetails();

                txtConnName.Text = lvConnections.SelectedItems[0].Text;
                txtLoginIP.Text = lvConnections.SelectedItems[0].SubItems[1].Text;
                txtLoginUserName.Text = lvConnections.SelectedItems[0].SubItems[2].Text;
                // The stored password is passed through EncryptDecrypt.Decrypt only when it is
                // non-empty, so a blank entry stays blank in the box.
                if (lvConnections.SelectedItems[0].SubItems[3].Text.Length > 0)
                    txtLoginPassword.Text = EncryptDecrypt.Decrypt(lvConnections.SelectedItems[0].SubItems[3].Text);
                txtLoginDatabaseName.Text = lvConnections.SelectedItems[0].SubItems[4].Text;
                txtLoginPort.Text = lvConnections.SelectedItems[0].SubItems[5].Text;
                txtLoginCompanyNumber.Text = lvConnections.SelectedItems[0].SubItems[6].Text;
            }
            catch (Exception selConEx)
            {
                ShowMessage("Problem loading the connection details", "Error:" + selConEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends a row in the same column order as LoadConnections. Nothing reaches disk until
        /// SaveConnectionsToXML runs, and names are not checked, so two rows with the same name are
        /// both kept and saved.
        /// </summary>
        void AddConnectionDetailsToListView()
        {
            try
            {
                lvConnections.Items.Add(txtConnName.Text);
                lvConnections.Items[lvConnections.Items.Count -1].SubItems.Add(txtLoginIP.Text);
                lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(txtLoginUserName.Text);
                // The password is stored as EncryptDecrypt.Encrypt returns it, or as an empty
                // string when the box is blank, so column 3 always exists and later indexes stay
                // aligned.
                if (txtLoginPassword.Text.Length > 0)
                    lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(EncryptDecrypt.Encrypt(txtLoginPassword.Text)); 
                else
                    lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(string.Empty);
                lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(txtLoginDatabaseName.Text);
                lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(txtLoginPort.Text);
                lvConnections.Items[lvConnections.Items.Count - 1].SubItems.Add(txtLoginCompanyNumber.Text);

                ShowNotification(txtConnName.Text + " was Added", "", NotificationColor.Green);
            }
            catch (Exception connAddEx)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem adding " + txtConnName.Text, "Error message: " + connAddEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                SetNavBarState(NavBarStates.ConfConnections);
            }
        }

        /// <summary>
        /// Overwrites every column of the selected row. LoadSelectedConnectionDetails shows the
        /// decrypted password, so an edit that leaves the box untouched keeps the password, while
        /// clearing the box clears it.
        /// </summary>
        void UpdateConnectionDetailsInListView()
        {
            try
            {
                lvConnections.SelectedItems[0].Text = txtConnName.Text;
                lvConnections.SelectedItems[0].SubItems[1].Text = txtLoginIP.Text;
                lvConnections.SelectedItems[0].SubItems[2].Text = txtLoginUserName.Text;
                if (txtLoginPassword.Text.Length > 0)
                    lvConnections.SelectedItems[0].SubItems[3].Text = EncryptDecrypt.Encrypt(txtLoginPassword.Text);
                else
                    lvConnections.SelectedItems[0].SubItems[3].Text = string.Empty;
                lvConnections.SelectedItems[0].SubItems[4].Text = txtLoginDatabaseName.Text;
                lvConnections.SelectedItems[0].SubItems[5].Text = txtLoginPort.Text;
                lvConnections.SelectedItems[0].SubItems[6].Text = txtLoginCompanyNumber.Text;

                ShowNotification(txtConnName.Text + " was Updated", "", NotificationColor.Green);
            }
            catch (Exception connEditEx)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem updating " + txtConnName.Text, "Error message: " + connEditEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                SetNavBarState(NavBarStates.ConfConnections);
            }
        }
        
        /// <summary>
        /// Rewrites Connections.xml from lvConnections. Each row becomes seven flat elements under
        /// Connections with no wrapper per connection, which is why LoadConnections treats name as
        /// the start of a row. Column 3 is written as stored, in its encrypted form. A row with
        /// fewer than seven columns throws, and the catch reports it.
        /// </summary>
        void SaveConnectionsToXML()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                string xmlFile = AppDomain.CurrentDomain.BaseDirectory + "Connections.xml";

                // With a null encoding, XmlTextWriter writes UTF-8, and it replaces any existing
                // file.
                using (XmlTextWriter xw = new XmlTextWriter(xmlFile, null))
                {
                    xw.Formatting = System.Xml.Formatting.Indented;
                    xw.WriteStartDocument();
                    xw.WriteStartElement("Connections");

                    //Save connection details
                    for (int i = 0; i <= (lvConnections.Items.Count - 1); i++)
                    {
                        xw.WriteElementString("name", lvConnections.Items[i].Text);
                        xw.WriteElementString("ip", lvConnections.Items[i].SubItems[1].Text);
                        xw.WriteElementString("user_name", lvConnections.Items[i].SubItems[2].Text);
                        xw.WriteElementString("password", lvConnections.Items[i].SubItems[3].Text);
                        xw.WriteElementString("database_name", lvConnections.Items[i].SubItems[4].Text);
                        xw.WriteElementString("port_name", lvConnections.Items[i].SubItems[5].Text);
                        xw.WriteElementString("company_number", lvConnections.Items[i].SubItems[6].Text);
                    }

                    xw.WriteEndElement();
                    xw.WriteEndDocument();
                    xw.Flush();
                    xw.Close();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception xmlSaveEx)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem saving configuration file", xmlSaveEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Removes the row from the list only; Connections.xml keeps it until SaveConnectionsToXML
        /// runs. It needs a selection, because SelectedItems[0] is read.
        /// </summary>
        void RemoveSelectedConnection()
        {
            lvConnections.Items.RemoveAt(lvConnections.SelectedItems[0].Index);
        }

        /// <summary>
        /// Prefills the form for a new connection; the name is left empty for the user to enter.
        /// </summary>
        void SetDefaultConnectionValues()
        {
            txtConnName.Text = string.Empty;
            txtLoginUserName.Text = "root";
            txtLoginPassword.Text = string.Empty;
            txtLoginIP.Text = "localhost";
            txtLoginDatabaseName.Text = "pos3";
            txtLoginPort.Text = "3307";
            txtLoginCompanyNumber.Text = "1";
        }

        //If a connection is selected, pass values to the class variables
        void ChangeToSelectedConnection()
        {
            this.Cursor = Cursors.WaitCursor;
            //Get connection values
            string selectedConnectionServer = lvConnections.SelectedItems[0].SubItems[1].Text;
            string selectedConnectionUserName = lvConnections.SelectedItems[0].SubItems[2].Text;
            string selectedConnectionPassword = lvConnections.SelectedItems[0].SubItems[3].Text;
            // Column 3 holds the stored form, so it is decrypted before connecting. An empty value
            // is passed through as an empty password.
            if (selectedConnectionPassword.Length > 0)
                selectedConnectionPassword = EncryptDecrypt.Decrypt(selectedConnectionPassword);
            string selectedConnectionDatabaseName = lvConnections.SelectedItems[0].SubItems[4].Text;
            string selectedConnectionPort = lvConnections.SelectedItems[0].SubItems[5].Text;
            string selectedConnectionCompanyID = lvConnections.SelectedItems[0].SubItems[6].Text;
            string selectedConnectionCompanyName = string.Empty;
            string selectedConnectionCompanyScheme = string.Empty;

            //Try to connect TO THE DATABASE only
            //ConnectToDatabase Function changes connOK global value

            int connectResult = ConnectToDatabase(selectedConnectionServer, selectedConnectionPort, 
                selectedConnectionDatabaseName, selectedConnectionUserName, selectedConnectionPassword);

            // Only a result of 1 goes on. Any other value leaves the server fields, company and
            // Session.xml untouched, and only the cursor is reset.
            if (connectResult == 1)
            {
                // Reports, backup and reconnects build their connection from these fields.
                serverName = selectedConnectionServer;
                userName = selectedConnectionUserName;
                passWord = selectedConnectionPassword;
                databaseName = selectedConnectionDatabaseName;
                portName = selectedConnectionPort;

                //Getting the company info from the pos database
                CloseOpenPrograms();

                // cmmMySql is a shared command object, so its parameters are cleared before this
                // query and again after it, keeping @CompanyID out of later queries.
                cmmMySql.Parameters.Clear();
                cmmMySql.CommandText = "SELECT Name, Scheme FROM companies WHERE ID = @CompanyID;";
                cmmMySql.Parameters.AddWithValue("@CompanyID", selectedConnectionCompanyID);
                drMySql = cmmMySql.ExecuteReader();

                // When no company row matches, the company name and scheme stay empty and
                // currentCompanyID is not changed. The login or menu step below still runs, and
                // the session file gets empty name and scheme.
                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    //Set current company settings
                    currentCompanyName = drMySql.GetString(_Name);
                    selectedConnectionCompanyName = currentCompanyName;
                    currentCompanyID = System.Convert.ToInt32(selectedConnectionCompanyID);
                    selectedConnectionCompanyScheme = drMySql.GetString(_Scheme);
                    LoadScheme(selectedConnectionCompanyScheme);
                    // currentScheme is taken from lastLoadedScheme after LoadScheme returns.
                    currentScheme = lastLoadedScheme;
                }

                // The reader is closed before IsMultiUserCompanyFromDB runs any further query.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                if (IsMultiUserCompanyFromDB(Convert.ToInt32(selectedConnectionCompanyID)))
                {
                    //Always request log in
                    isMultiUser = true;
                    ShowUserLoginScreen();
                    // Multi-user companies always show the login screen, with the password box
                    // emptied; single-user companies go straight to the main menu.
                    txtUserLogin_Password.Text = string.Empty;
                }
                else
                {
                    //Will not show login screen
                    isMultiUser = false;

                    lblStartUpMsg.Text = "Preparing the menu...";
                    // DoEvents lets the status label repaint before CreateButtonMenu runs.
                    Application.DoEvents();
                    CreateButtonMenu();

                    SetNavBarState(NavBarStates.MainMenu);
                }

                //If session.xml then replace, otherwise create new
                DeleteSessionXML();
                // The plain password is passed in; SaveSessionToXML applies EncryptDecrypt.Encrypt
                // itself when the password is not empty.
                SaveSessionToXML(selectedConnectionServer, selectedConnectionPort, selectedConnectionDatabaseName, selectedConnectionUserName,
                    selectedConnectionPassword, selectedConnectionCompanyID, selectedConnectionCompanyName, selectedConnectionCompanyScheme);
                
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes a single Session element with eight children, including the company name and
        /// scheme, which Connections.xml does not hold. The parameters portName, databaseName,
        /// userName and passWord hide the class fields with the same names, so inside this method
        /// those names refer to the arguments.
        /// </summary>
        void SaveSessionToXML(string serverIP, string portName, string databaseName, string userName, string passWord, 
                                string companyID, string companyName, string companyScheme)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                string xmlFile = AppDomain.CurrentDomain.BaseDirectory + "Session.xml";

                using (XmlTextWriter xw = new XmlTextWriter(xmlFile, null))
                {
                    xw.Formatting = System.Xml.Formatting.Indented;
                    xw.WriteStartDocument();
                    xw.WriteStartElement("Session");

                    //Save connection details
                    xw.WriteElementString("ip", serverIP);
                    xw.WriteElementString("user_name", userName);
                    // An empty password is written as an empty element rather than through
                    // Encrypt, matching the non-empty checks that are done before each decryption.
                    if (passWord.Length > 0)
                        xw.WriteElementString("password", EncryptDecrypt.Encrypt(passWord));
                    else
                        xw.WriteElementString("password", passWord);
                    xw.WriteElementString("database_name", databaseName);
                    xw.WriteElementString("port_name", portName);
                    xw.WriteElementString("company_number", companyID);
                    xw.WriteElementString("company_name", companyName);
                    xw.WriteElementString("company_scheme", companyScheme);

                    xw.WriteEndElement();
                    xw.WriteEndDocument();
                    xw.Flush();
                    xw.Close();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception xmlSaveEx)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem saving session file", xmlSaveEx.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }
        
        void DeleteSessionXML()
        {
            // Only Session.xml in the application's base directory is removed, and only when it
            // exists.
            string xmlFile = AppDomain.CurrentDomain.BaseDirectory + "Session.xml";
            if(File.Exists(xmlFile))
                File.Delete(xmlFile);
        }

        #endregion
    }
}
