/*
 * Runs the main form's navigation bar as a small state machine. Callers set CurrScreenLayout and
 * then call SetButtonBarState, which resets the bar's buttons, dividers, split panels and grid
 * selection mode, then shows and labels only what that layout needs and picks the tab to display.
 * For several screens it also sets CurrTransType, the mode that BtnNext_Click uses to choose its
 * confirm action; the stock-take branch also looks at the selected tab and the current layout.
 * BtnPrev_Click and BtnNext_Click move between screens with the same pair of steps: assign the
 * layout, then refresh the bar. Across screens the handlers share the permission flags, the
 * stock-take method text box and one MySQL command object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Drawing;
using FastReport;
using Properties = Items.Properties;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Private Methods

        // screen layout
        private void SetButtonBarState()
        {
            // Start with this state.
            // As required, the code below will change these properties.
            tlpMenu.Visible                  = false;
            // Every layout below sets tlpMenu visible again, so the menu stays hidden only if
            // CurrScreenLayout matches none of the cases.
            btnTools.Visible                 = false;
            // Prev and Next start hidden. TransChoose and StockTake_Menu never show Next, so on
            // those two screens only the Prev/Close button is offered.
            btnPrev.Visible                  = false;
            btnNext.Visible                  = false;
            lblDivider1.Visible              = false;
            lblDivider2.Visible              = false;
            btnEdit.Visible                  = false;
            btnRemove.Visible                = false;
            btnAdd.Visible                   = false;
            // Both halves of split1 are shown by default. Of all the layouts here, only
            // ManufactureItems collapses Panel1, the search side. BtnRemove_Click collapses Panel2
            // outside this method.
            split1.Panel1Collapsed           = false;
            split1.Panel2Collapsed           = false;
            grdItemSearch.MultiSelect        = false;
            // These enable states come straight from the permission flags and hold for every
            // layout. The ItemDetails case assigns the same values again.
            btnAdd.Enabled                   = canAddItems;
            btnEdit.Enabled                  = canEditItems ;
            btnRemove.Enabled                = canRemoveItems;
            
            // can edit
            if (!canEditItems)
            {
                // Without edit permission every TabPage inside tabItemDetails is disabled, and
                // nothing else in this method enables them again. The exceptions are Maintenance,
                // QtyConverter, Label_Generator and BulkChanges, which each re-enable their own
                // page further down, so those pages stay usable.
                foreach (Control tControl in tabItemDetails.Controls)
                    if (tControl is TabPage)
                        ((TabPage)tControl).Enabled = false;
            }

            // define what to show
            switch (CurrScreenLayout)
            {
                // This is the add, edit and remove screen. It is the only layout that shows the
                // Add, Edit and Remove buttons and both dividers.
                case ScreenLayout.ItemDetails:
                    lblMenuTitle.Text                = "Item Details   ";
                    tlpMenu.Visible                  = true;
                    btnPrev.Image = Properties.Resources.Previous;
                    btnPrev.Text                     = "Prev";
                    btnPrev.Visible                  = true;
                    lblDivider1.Visible              = true;
                    btnAdd.Visible                   = true;
                    btnEdit.Visible                  = true;
                    // With no rows in the search grid, Edit and Remove keep the enable state set
                    // above.
                    if (grdItemSearch.Rows.Count > 0)
                    {
                        btnEdit.Enabled          = canEditItems ;
                        btnRemove.Enabled        = canRemoveItems;
                    }
                    btnRemove.Visible                = true;
                    lblDivider2.Visible              = true;
                    btnTools.Visible                 = true;
                    // Next takes the OK image, but its text is not set here. It keeps whatever
                    // caption an earlier layout gave it, such as "Next" or "OK".
                    btnNext.Image                    = Properties.Resources.OK;
                    btnNext.Visible                  = true;
                    tabMain.SelectedTab              = pMain;
                    // In remove mode the detail tabs are read-only, so the item shown can't be
                    // changed before it is removed.
                    if (btnRemove.Checked) tabItemDetails.Enabled = false; else tabItemDetails.Enabled = true;
                    // With this mode set, BtnNext_Click sends a Next click to the add/edit/remove
                    // branch, where the checked state of btnAdd, btnEdit or btnRemove picks the
                    // action.
                    CurrTransType                    = AppState.ItemDetails;
                    // The detail tab and the caption of btnTabOptions are set together, so the
                    // option button names the page that is open.
                    tabItemDetails.SelectedTab       = pItemRequired;
                    btnTabOptions.Text               = "Required";
                    btnTabOptions.Visible            = true;
                    break;
                // The quantity maintenance screen has no Add, Edit or Remove buttons. Next
                // confirms a stock adjustment for the row selected in the search grid.
                case ScreenLayout.Maintenance:
                    lblMenuTitle.Text                = "Qty Maintenance   ";
                    tlpMenu.Visible                  = true;
                    btnPrev.Image    = Properties.Resources.Previous;
                    btnPrev.Text                     = "Prev";
                    btnPrev.Visible                  = true;
                    btnNext.Visible                  = true;
                    btnNext.Image                    = Properties.Resources.OK;
                    tabMain.SelectedTab              = pMain;
                    CurrTransType                    = AppState.Maintenance;
                    // This page is re-enabled here because it may have been disabled by the
                    // no-edit-permission loop above.
                    pMaintenance.Enabled             = true;
                    tabItemDetails.Enabled           = true;
                    tabItemDetails.SelectedTab       = pMaintenance;
                    btnTabOptions.Visible            = false;
                    break;
                // The converter screen shares its labels with other wording, so the headers and
                // descriptions are set again each time this layout is shown.
                case ScreenLayout.QtyConverter:
                    lblMenuTitle.Text                = "Qty Converter   ";
                    lblConvertHeader1.Text           = "Link the loose unit";
                    lblConvertDescription1.Visible   = true;
                    lblConvertDescription2.Visible   = false;
                    lblConvertHeader2.Text           = "Convert";
                    lblConvertQtyTo.Text             = "Qty to Convert";
                    tlpMenu.Visible                  = true;
                    btnPrev.Image    = Properties.Resources.Previous;
                    btnPrev.Text                     = "Prev";
                    btnPrev.Visible                  = true;
                    btnNext.Visible                  = true;
                    btnNext.Image                    = Properties.Resources.OK;
                    tabMain.SelectedTab              = pMain;
                    CurrTransType                    = AppState.QtyConverter;
                    pItemQtyConverter.Enabled        = true;
                    tabItemDetails.Enabled           = true;
                    tabItemDetails.SelectedTab       = pItemQtyConverter;
                    btnTabOptions.Visible            = false;
                    break;
                case ScreenLayout.ManufactureItems:
                    // Collapsing Panel1 hides the item search side, leaving the recipe grid on
                    // pManufactureItems with the full width. lblMenuTitle is not set in this case,
                    // so the previous title stays.
                    split1.Panel1Collapsed           = true;
                    tlpMenu.Visible                  = true;
                    btnPrev.Image = Properties.Resources.Previous;
                    btnPrev.Text                     = "Prev";
                    btnPrev.Visible                  = true;
                    btnNext.Visible                  = true;
                    btnNext.Image                    = Properties.Resources.OK;
                    // With this mode, Next asks to confirm the manufacture and then runs it for
                    // the recipe selected in grdBOM.
                    CurrTransType                    = AppState.ManufactureItems;
                    tabMain.SelectedTab              = pManufactureItems;
                    btnTabOptions.Visible            = false;
                    break;
                case ScreenLayout.Label_Generator:
                    lblMenuTitle.Text                = "Label Generator   ";
                    tlpMenu.Visible                  = true;
                    btnPrev.Image = Properties.Resources.Previous;
                    btnPrev.Text                     = "Prev";
                    btnPrev.Visible                  = true;
                    btnNext.Visible                  = true;
                    btnNext.Image                    = Properties.Resources.OK;
                    tabMain.SelectedTab              = pMain;
                    // With this mode, BtnNext_Click checks the rows of grdLabels and the label
                    // configuration before it generates labels.
                    CurrTransType                    = AppState.Labels;
                    pLabels.Enabled                  = true;
                    tabItemDetails.Enabled           = true;
                    tabItemDetails.SelectedTab       = pLabels;
                    btnTabOptions.Visible            = false;
                    break;
                case ScreenLayout.BulkChanges:
                    lblMenuTitle.Text            = "Bulk Changes   ";
                    tlpMenu.Visible              = true;
                    btnPrev.Image                = Properties.Resources.Previous;
                    btnPrev.Text                 = "Prev";
                    btnPrev.Visible              = true;
                    btnNext.Visible              = true;
                    btnNext.Image                = Properties.Resources.OK;
                    tabMain.SelectedTab          = pMain;
                    CurrTransType                = AppState.BulkChanges;
                    pBulkChanges.Enabled         = true;
                    tabItemDetails.Enabled       = true;
                    tabItemDetails.SelectedTab   = pBulkChanges;
                    // Bulk changes is the only layout that lets the search grid select several
                    // rows; the reset above turns this off again for every other screen.
                    grdItemSearch.MultiSelect    = true;
                    btnTabOptions.Visible        = false;
                    // The equals button and its label start hidden each time bulk changes opens.
                    btnBulkEquals.Visible        = false;
                    lblBulkEquals.Visible        = false;
                    // Selected-items mode is the default. In this mode BtnNext_Click refuses to
                    // run until at least one search row is selected.
                    optBulkSelItems.Checked      = true;
                    break;
                case ScreenLayout.TransChoose:
                    lblMenuTitle.Text            = "Items   ";
                    // No CurrTransType is set here. The choice screen keeps whatever mode the
                    // previous screen set, and Next is hidden.
                    tlpMenu.Visible              = true;
                    // Before the first page has loaded, Prev goes back. Afterwards the same button
                    // becomes Close, and BtnPrev_Click checks its text to decide whether to close
                    // the form.
                    if (!firstPageLoaded)
                    {
                        btnPrev.Text             = "Prev";
                        btnPrev.Image            = Properties.Resources.Previous;
                    }
                    else
                    {
                        btnPrev.Image = Properties.Resources.Close;
                        btnPrev.Text = "Close";
                    }
                    btnPrev.Visible              = true;
                    tabMain.SelectedTab          = pTransChoose;
                    break;
                // StockTake_Menu is the only stock-take layout that sets CurrTransType. The
                // location, count, search, transfer, restore and adjustment layouts all rely on
                // this AppState.StockTake value to route Next clicks to the stock-take branch.
                case ScreenLayout.StockTake_Menu:
                    lblMenuTitle.Text           = "Stock Take   ";
                    tlpMenu.Visible             = true;
                    btnPrev.Text                = "Prev";
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Visible             = true;
                    CurrTransType               = AppState.StockTake;
                    tabMain.SelectedTab         = pStockTakeMenu;
                    break;
                case ScreenLayout.StockTake:
                    // The title shows the location or group value typed on the previous screen.
                    lblMenuTitle.Text           = "Count Items for : " + txtStockTakeMethodValue.Text;
                    tlpMenu.Visible             = true;
                    btnTools.Visible            = true;
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Text                = "Prev";
                    btnPrev.Visible             = true;
                    btnNext.Visible             = true;
                    btnNext.Image               = Properties.Resources.OK;
                    // The stock-take layouts are the only ones that set Next's caption. This keeps
                    // the wording right when moving between the location screen ("Next") and the
                    // count grid ("OK").
                    btnNext.Text                = "OK";
                    tabMain.SelectedTab         = pStockTake;
                    break;
                case ScreenLayout.StockTake_Location:
                    // The list of processed locations is hidden when this screen opens. Only a
                    // successful restore on the shared location tab shows it again.
                    lstStockTake_ProcessedItems.Visible = false;
                    // The title follows the current stock-take method. For example, if
                    // lblStockTakeMethod reads "Location", the title becomes "Provide a Location".
                    lblMenuTitle.Text = string.Format("Provide a {0}", lblStockTakeMethod.Text);
                    tlpMenu.Visible = true;
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Text                = "Prev";
                    btnPrev.Visible             = true;
                    btnNext.Image               = Properties.Resources.Next;
                    btnNext.Text                = "Next";
                    btnNext.Visible             = true;
                    // The instruction label is refreshed before the tab is shown. Transfer and
                    // restore write their own wording into lblStockTake_Location directly.
                    UpdateStockTakeLocationLabel();
                    tabMain.SelectedTab         = pLocation;
                    break;
                // Location, transfer and restore all use the pLocation tab. Inside its branch,
                // BtnNext_Click tells them apart by CurrScreenLayout.
                case ScreenLayout.StockTake_Transfer:
                    lblMenuTitle.Text = string.Format("Transfer a {0}", lblStockTakeMethod.Text);
                    tlpMenu.Visible             = true;
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Text                = "Prev";
                    btnPrev.Visible             = true;
                    btnNext.Image               = Properties.Resources.Next;
                    btnNext.Text                = "Next";
                    btnNext.Visible             = true;
                    // This wording stays on the shared label until another layout replaces it.
                    lblStockTake_Location.Text  = string.Format("Please provide a value for the {0} that you want to transfer then click on the Next button", lblStockTakeMethod.Text);
                    tabMain.SelectedTab         = pLocation;
                    break;
                case ScreenLayout.StockTake_Restore:
                    lblMenuTitle.Text = string.Format("Restore a {0}", lblStockTakeMethod.Text);
                    tlpMenu.Visible = true;
                    btnPrev.Image = Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;
                    lblStockTake_Location.Text = string.Format("Please provide a value for the {0} that you want to restore then click on the Next button", lblStockTakeMethod.Text);
                    tabMain.SelectedTab = pLocation;
                    break;
                // Searching for an item opens pItemSearch. Next there adds the selected product to
                // the count grid.
                case ScreenLayout.StockTake_ProductSearch:
                    lblMenuTitle.Text           = "Choose an Item";
                    tlpMenu.Visible             = true;
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Text                = "Prev";
                    btnPrev.Visible             = true;
                    btnNext.Image               = Properties.Resources.Next;
                    btnNext.Text                = "Next";
                    btnNext.Visible             = true;
                    tabMain.SelectedTab         = pItemSearch;
                    break;
                // Adjustments reuse the pStockTake grid and its Tools menu. BtnNext_Click saves
                // counted quantities on this screen but skips the variance report.
                case ScreenLayout.StockTake_Adjustments:
                    lblMenuTitle.Text           = "Adjust Counted qty   ";
                    tlpMenu.Visible             = true;
                    lblDivider2.Visible         = true;
                    btnTools.Visible            = true;
                    btnPrev.Image               = Properties.Resources.Previous;
                    btnPrev.Text                = "Prev";
                    btnPrev.Visible             = true;
                    btnNext.Visible             = true;
                    btnNext.Image               = Properties.Resources.OK;
                    btnNext.Text                = "OK";
                    tabMain.SelectedTab         = pStockTake;
                    break;
            }
        }

        // main commands
        private void BtnMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing only changes the window state. The current layout and data stay as they
            // are.
            this.WindowState                 = FormWindowState.Minimized;
        }

        /// <summary>
        /// Back navigation steps up one level: product search goes to the count grid, the count
        /// grid goes to the location screen, the other stock-take screens go to the stock-take
        /// menu, and everything else goes to the main choice screen.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The button's caption, not the layout, decides whether Prev closes the form.
            if (btnPrev.Text.ToLower() == "close")
            {
                // Closing is chosen only from the caption that the TransChoose layout set after
                // the first page loaded.
                this.Close();
            }
            else if (CurrScreenLayout == ScreenLayout.StockTake_ProductSearch)
            {
                // Going back from product search returns focus to the count grid, so counting can
                // continue without clicking.
                CurrScreenLayout = ScreenLayout.StockTake;
                SetButtonBarState();
                grdStockTake.Focus();
            }
            else if (CurrScreenLayout == ScreenLayout.StockTake)
            {
                // Going back from the count grid opens the location screen with the cursor in the
                // method value box. That box still holds the value it had.
                CurrScreenLayout = ScreenLayout.StockTake_Location;
                SetButtonBarState();
                txtStockTakeMethodValue.Focus();
            }
            else if (CurrScreenLayout == ScreenLayout.StockTake_Location | CurrScreenLayout == ScreenLayout.StockTake_Adjustments | CurrScreenLayout == ScreenLayout.StockTake_Transfer | CurrScreenLayout == ScreenLayout.StockTake_Restore)
            {
                // The non-short-circuit | evaluates all four comparisons. The result is the same
                // as with ||, since each one is a plain enum comparison.
                CurrScreenLayout = ScreenLayout.StockTake_Menu;
                SetButtonBarState();
            }
            else
            {
                // Every other layout ends up here, including StockTake_Menu and the work screens.
                // TransChoose while it still shows "Prev" also comes here and simply re-applies
                // the choice screen.
                CurrScreenLayout = ScreenLayout.TransChoose;
                SetButtonBarState();
            }
        }

        // item details
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Edit reopens the details panel, which Remove may have collapsed. It enables the
            // detail tabs as a whole, while quantity, tax and cost stay editable only where the
            // change flags allow.
            split1.Panel2Collapsed = false;
            tabItemDetails.Enabled = true;
            txtQty.Enabled = changeQtyAvailable;
            txtVAT.Enabled = changeTaxRate;
            txtCostPrice.Enabled = changeCostPrice;
            lblItemExist.Visible = false;
            // The search text is selected so that typing replaces it at once.
            txtItemsSearch.SelectAll();
            txtItemsSearch.Focus();
            // Details load only when the main tab shows and a row is selected; otherwise the panel
            // opens with whatever it already holds.
            if (tabMain.SelectedTab == pMain & grdItemSearch.SelectedRows.Count > 0)
            {
                // load item details from grid
                int tProdID = int.Parse(grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString());
                // The ID comes from the cItemID cell of the first selected row, as displayed.
                // int.Parse throws if that text is empty or not a whole number.
                LoadSelectedItemDetails(tProdID);
            }
        }

        /// <summary>
        /// Removing hides the details panel, but its fields keep the loaded values. BtnNext_Click's
        /// remove branch still reads txtQty and txtItemCode from them.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            split1.Panel2Collapsed = true;
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            split1.Panel2Collapsed = false;
            // Add always starts on the Required tab, and the option button caption is set to
            // match.
            tabItemDetails.SelectedTab = pItemRequired;
            btnTabOptions.Text = "Required";
            tabItemDetails.Enabled = true;
            txtQty.Enabled = true;
            txtCostPrice.Enabled = true;
            txtVAT.Enabled = true;
            // Quantity, cost and tax fields are always enabled for a new item, whatever the change
            // permissions, since a new item needs initial values.
            ClearItemDetails();
            // The cursor starts on the item code, the first field the save checks need.
            txtItemCode.Focus();
        }

        // tools
        private void BtnTools_Click(object sender, EventArgs e)
        {
            // A blank label is added first as spacing at the top of the drop-down.
            AddDropDownLabel(" ", 0);
            // The Reports section with the Item Summary option appears only when the main tab is
            // showing.
            if (tabMain.SelectedTab == pMain)
            {
                AddDropDownLabel("Reports", 0);
                AddDropDownButton("  Item Summary   <F3>", "report_item_summary", 0, true, false);
            }
            else if (tabMain.SelectedTab == pStockTake)
            {
                // On the count grid the menu offers the same insert and remove actions as the Ins
                // and Del keys.
                AddDropDownButton("  Insert a new line in grid    <Ins>", "insert_line",0, true, false);
                AddDropDownButton("  Remove current line in grid    <Del>", "remove_line", 0, true, false);
            }
            // Every tab gets the Other options section. A tab that is neither main nor stock take
            // shows only this section after the blank spacer.
            AddDropDownLabel("Other options", 0);
            AddDropDownButton("  Goto the main Menu              ", "goto_main_menu", 0, true, false);
            // The drop-down opens below the Tools button, offset to the right, and sizes itself to
            // its entries.
            ShowDropDown(btnTools, MenuLocation.BellowCaller, MenuOffset.Right, MenuWidth.Auto);
        }

        // combined function
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Next does the confirm action for whichever mode CurrTransType holds, after checking
            // the inputs that mode needs.
            if (CurrTransType == AppState.ItemDetails)
            {
                // ------------------------------- ADD & EDIT
                if (btnAdd.Checked || btnEdit.Checked) {
                    // ------------------------------- make sure selected item is not duplicated
                    if (lblItemExist.Visible)
                    {
                        // lblItemExist is shown by code outside this method when the typed code
                        // already exists. BtnEdit_Click hides it. The checks run in this order,
                        // and only the first one that fails shows a message and moves focus to the
                        // field.
                        ShowMessage("Duplicate item code.", "This Item code already exist. Please provide a unique item code, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tabItemDetails.SelectedTab = pItemRequired;
                        txtItemCode.Focus();
                    }
                    // ------------------------------- item code
                    else if (txtItemCode.Text.Length == 0)
                    {
                        ShowMessage("Missing item code.", "Please provide an item code, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tabItemDetails.SelectedTab = pItemRequired;
                        txtItemCode.Focus();
                    }
                    // ------------------------------- description
                    else if (txtDescription.Text.Length == 0)
                    {
                        ShowMessage("Missing description.", "Please provide a description, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tabItemDetails.SelectedTab = pItemRequired;
                        txtDescription.Focus();
                    }
                    else
                    {
                        // ------------------------------- save item & refresh
                        SaveItemDetails();
                        // After adding, the form goes back to the Required tab with the cursor on
                        // the item code, ready for the next new item. After an edit it stays where
                        // it is.
                        if (btnAdd.Checked)
                        {
                            tabItemDetails.SelectedTab = pItemRequired;
                            btnTabOptions.Text         = "Required";
                            txtItemCode.Focus();
                        }
                    }
                }
                // ------------------------------- REMOVE
                else if (btnRemove.Checked)
                {
                    // The quantity check comes before the selection check. So a form with no item
                    // selected but a non-zero quantity in txtQty gets the stock warning, not the
                    // no-selection message.
                    decimal tQty;
                    bool tQtyIsNumber;
                    // If the qty text doesn't parse as a decimal, nothing happens and no message
                    // is shown.
                    tQtyIsNumber = decimal.TryParse(txtQty.Text, out tQty);
                    if (tQtyIsNumber)
                    {
                        // ------------------------------- check if selected item has no qty
                        if (tQty != 0)
                            ShowMessage("Qty Available is not zero.", "You still have stock on this item and therefore cannot be removed.\nYou can use Maintenance to set the qty available to zero, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        // ------------------------------- is anything selected
                        else if (txtItemCode.Text.Length == 0 || grdItemSearch.SelectedRows.Count == 0)
                            ShowMessage("No item selected.", "Please select an item from the list, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        // ------------------------------- remove selected item
                        else RemoveSelectedItem();
                    }
                }
            }

            else if (CurrTransType == AppState.Maintenance)
            {
                // Maintenance checks run in order: a selected row, a typed qty found, then a
                // reason. The reason counts as missing while btnMaintenanceReason has an empty
                // caption.
                if (grdItemSearch.SelectedRows.Count == 0)
                {
                    ShowMessage("Nothing selected", "Please select an item, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    txtItemSearch.Select();
                }
                else if (txtMaintenanceQtyFound.Text.Length  == 0)
                {
                    ShowMessage("Missing qty found.", "Please provide a qty found, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    txtMaintenanceQtyFound.Select();
                }
                else if (btnMaintenanceReason.Text.Length == 0)
                {
                    ShowMessage("Missing reason.", "Please provide a reason, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    btnMaintenanceReason.Focus();
                }
                else 
                {
                    // show processed items
                    if (!lvMaintenanceItemsProcessed.Visible)
                    {
                        // The processed list appears on the first adjustment that passes the
                        // checks and stays visible afterwards.
                        lvMaintenanceItemsProcessed.Visible = true;
                        lblItemsProcessed.Visible           = true;
                    }
                    
                    // save maintenance for item
                    SaveMaintenanceForItem();
                }
            }

            else if (CurrTransType == AppState.QtyConverter)
            {
                // check data
                if (grdQtyConverter.Rows[0].Cells[cConvertItemCode.Index].EditedFormattedValue.ToString().Length == 0)
                {
                    // Only the item code in the first converter row is tested. When it is blank,
                    // the grid counts as having no unit or component.
                    ShowMessage("No units or components configures", "Please add an unit or components to the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else if (txtQtyToConvert.Text.Length == 0)
                {
                    // Only an empty quantity is rejected here. Whether the text is a number is not
                    // checked before ConvertQty.
                    ShowMessage("No qty to convert or manufacture", "Please specify a qty to convert or manufacture, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    txtQtyToConvert.Focus();
                }
                else ConvertQty();
            }

            else if (CurrTransType == AppState.ManufactureItems)
            {
                // check data
                if (grdBOM.SelectedRows.Count == 0)
                {
                    // Only the recipe selection is checked. txtManufactureQty goes into the
                    // confirmation text exactly as typed.
                    ShowMessage("No recipe selected", "Please select a recipe to manufacture, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }

                else
                {
                    // confirm manufacture
                    if (ShowMessage("Confirm manufacture", "This will manufacture " + txtManufactureQty.Text + " of " + grdBOM[cBOM_Description.Index, grdBOM.SelectedRows[0].Index].EditedFormattedValue.ToString(), "&OK", string.Empty, true, false, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        // Manufacturing runs only when the confirmation returns OK.
                        ManufactureNewItems();
                    }
                }
            }

            else if (CurrTransType == AppState.Labels)
            {
                // validateGridItems
                bool tValidGridItems = true;

                // tValidGridItems starts true, and each failed check clears it. Labels are
                // generated only if no check failed.
                if (grdLabels.Rows.Count == 0)
                {
                    tValidGridItems = false;
                    ShowMessage("No items to print.", "Please add items to the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }

                else if (useThisLabel.Length == 0)
                {
                    // An empty useThisLabel means no label layout has been configured, so printing
                    // stops with setup instructions.
                    tValidGridItems = false;
                    ShowMessage("Missing configuration.", "Please go to the main menu -> [Configure] -> [Companies] -> [Item Options], \nComplete the settings, click OK to save, restart Items, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    bool tBreakLoop = false;
                    // Rows with no item code, such as the grid's new row, are skipped. Any coded
                    // row with qty 0 stops the print. A qty that isn't numeric also stops the
                    // print.
                    decimal tLabelQty;
                    foreach (DataGridViewRow tRow in grdLabels.Rows)
                    {
                        if (grdLabels[cLabelsItemCode.Index, tRow.Index].EditedFormattedValue.ToString().Length > 0)
                        {
                            // Spaces are removed before parsing. A quantity typed as "1 000"
                            // becomes "1000" and passes, while "abc" or "0" stops the loop at the
                            // first such row.
                            if (!decimal.TryParse(grdLabels[cLabelsQty.Index, tRow.Index].EditedFormattedValue.ToString().Replace(" ", ""), out tLabelQty) || tLabelQty == 0)
                            {
                                tBreakLoop = true;
                                break;
                            }
                        }
                    }
                    if (tBreakLoop)
                    {
                        tValidGridItems = false;
                        ShowMessage("0 qty found", "One or more items have a qty of 0 to print. Please correct and try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                }

                // generate labels
                if (tValidGridItems)
                {
                    // GenerateLabels is reached only when the grid has rows, a label is configured
                    // and every coded row has a non-zero numeric qty.
                    GenerateLabels();
                }
            }

            else if (CurrTransType == AppState.BulkChanges)
            {
                // validate To: box for blank
                if (txtBulkTo.Text.Length == 0 & txtBulkTo.Visible)
                {
                    // The To: value is required only while its box is visible. For change options
                    // that hide the box, this check is skipped.
                    ShowMessage("No value specified", "Please provide a value in the To: field, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    txtBulkTo.Focus();
                }

                else if (optBulkSelItems.Checked & grdItemSearch.SelectedRows.Count == 0)
                {
                    // The selection check applies only in selected-items mode. With any other
                    // scope option, the change can run with no rows selected.
                    ShowMessage("No item selected", "Please select one or more items in the grid on the left, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }

                else if (String.Compare(btnBulkChange.Text, "none", true) == 0)
                {
                    // The comparison ignores case, so a caption of "None", "none" or "NONE" all
                    // count as no change option chosen.
                    ShowMessage("No 'change' option selected", "Please select a 'change' option, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    string tMessage = DoBulkChanges();
                    // DoBulkChanges returns an empty string on success. Any other text is shown as
                    // the error.
                    if (tMessage.Length == 0) ShowNotification("Bulk changes successful", string.Empty, NotificationColor.Green); else ShowMessage("Problem doing bulk changes", tMessage, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }

            else if (CurrTransType == AppState.StockTake)
            {
                // In stock-take mode the selected tab decides the action: pLocation handles the
                // location value, pStockTake saves counts, and pItemSearch adds a chosen product.
                if (tabMain.SelectedTab == pLocation)
                {
                    if (txtStockTakeMethodValue.Text.Length == 0)
                    {
                        // stockTake_GroupName is both the word used in messages and the products
                        // column that the capture query filters on.
                        ShowMessage(string.Format("Missing {0} value", stockTake_GroupName), string.Format("Please provide a value for this {0}, then try again.", stockTake_GroupName), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        txtStockTakeMethodValue.Focus();
                    }
                    else
                    {
                        if (CurrScreenLayout == ScreenLayout.StockTake_Transfer)
                        {
                            // Transfer and restore act only on an existing location. The value is
                            // cleared afterwards so the next one can be typed straight away.
                            if (LocationExist(stockTake_GroupName))
                            {
                                // Transfer runs only when the value matches an existing location
                                // or group. A missing one shows a message and keeps focus for
                                // another try.
                                TransferCountedQty(false);

                                // cleanup for next location/location
                                txtStockTakeMethodValue.Text = string.Empty;
                                txtStockTakeMethodValue.Focus();
                            }
                            else
                            {
                                ShowMessage(string.Format("Cannot find {0} - {1}", stockTake_GroupName, txtStockTakeMethodValue.Text), string.Format("Please provide another {0}, then try again", stockTake_GroupName), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                txtStockTakeMethodValue.Focus();
                            }
                        }
                        else if (CurrScreenLayout == ScreenLayout.StockTake_Restore)
                        {
                            if (LocationExist(stockTake_GroupName))
                            {
                                // Restore follows the same existence check as transfer and also
                                // records each restored value in the visible list.
                                RestoreCountedQty(false);

                                // display items restored
                                lstStockTake_ProcessedItems.Visible = true;
                                // The newest restored location is inserted at the top of the list.
                                lstStockTake_ProcessedItems.Items.Insert(0, txtStockTakeMethodValue.Text + "... - Restored");

                                // cleanup for next location/location
                                txtStockTakeMethodValue.Text        = string.Empty;
                                txtStockTakeMethodValue.Focus();
                            }
                            else
                            {
                                ShowMessage(string.Format("Cannot find {0} - {1}", stockTake_GroupName, txtStockTakeMethodValue.Text), string.Format("Please provide another {0}, then try again", stockTake_GroupName), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                txtStockTakeMethodValue.Focus();
                            }
                        }
                        else
                        {
                            // tContinue starts true and is cleared only when the user declines a
                            // recount. tCapturedStocktake records whether the percentage test
                            // passed.
                            bool tContinue = true;
                            bool tCapturedStocktake = false;

                            // see if this location of group was captured before
                            cmmMySql.CommandText = string.Format("SELECT IFNULL((SUM(QtyCounted) / SUM(QtyAvailable)) * 100, 0) AS PercentageCounted FROM products WHERE CompanyID = {0} AND {1} = @GroupValue", companyID, stockTake_GroupName);
                            // The shared command object keeps parameters from earlier queries, so
                            // they are cleared before @GroupValue is added.
                            cmmMySql.Parameters.Clear();
                            // Only the typed value is sent as a parameter. The column name comes
                            // from stockTake_GroupName, which is placed straight into the SQL
                            // text.
                            cmmMySql.Parameters.AddWithValue("@GroupValue", txtStockTakeMethodValue.Text);
                            // IFNULL turns a NULL result into 0. MySQL gives NULL when no product
                            // rows match, and also when the available total is 0 and the division
                            // is by zero. In those cases no recount prompt is shown.
                            decimal tPercentageCounted = Convert.ToDecimal(cmmMySql.ExecuteScalar());

                            // A group counts as already captured when counted stock is over half
                            // of available stock. For example, 60 counted against 100 available
                            // gives 60 and asks before recounting, while 50 of 100 gives exactly
                            // 50 and does not ask.
                            if (tPercentageCounted > 50) tCapturedStocktake = true;

                            // location of group was previously captured, continue?
                            if (tCapturedStocktake)
                            {
                                // Choosing No returns Cancel, which stops the recount and leaves
                                // focus on the location box.
                                if (ShowMessage(string.Format("{0} already captured", stockTake_GroupName), string.Format("This {0} has already been captured." + Environment.NewLine + "Would you like to capture it again?", stockTake_GroupName), "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.Cancel)
                                {
                                    // Declining ends the handler without checking the location, so
                                    // the current screen stays as it is.
                                    tContinue = false;
                                    txtStockTakeMethodValue.Focus();
                                }
                            }

                            if (tContinue)
                            {
                                // Existence is checked after the percentage query. A value with no
                                // matching records can therefore pass the capture check and still
                                // stop here with a notification.
                                if (LocationExist(stockTake_GroupName))
                                {
                                    // if saving sheet used, refresh qty on sheet for captured items, BEFORE going back to count screen
                                    if (StockTake_LoadRecords)
                                    {
                                        // Pre-loading the sheet puts the group's items into the
                                        // count grid before the layout changes, so the focus logic
                                        // below can rely on a first row.
                                        LoadItemsFromSelLocation();
                                    }

                                    CurrScreenLayout = ScreenLayout.StockTake;
                                    SetButtonBarState();
                                    grdStockTake.Focus();
                                    // With records loaded, the cursor starts on the counted-qty
                                    // cell of the first row. Otherwise it starts on the item-code
                                    // cell, ready for typing a code.
                                    if (StockTake_LoadRecords) grdStockTake.CurrentCell = grdStockTake[cStockTake_QtyCounted.Index, 0]; else grdStockTake.CurrentCell = grdStockTake[cStockTake_ItemCode.Index, 0];
                                }
                                else
                                {
                                    // A value with no matching records shows a blue notification
                                    // instead of a message box, and the user stays on the location
                                    // tab.
                                    ShowNotification(string.Format("No records found for {0} - {1}", stockTake_GroupName, txtStockTakeMethodValue.Text), string.Empty, NotificationColor.Blue);
                                    txtStockTakeMethodValue.Focus();
                                }
                            }
                        }
                    }
                }
                else if (tabMain.SelectedTab == pStockTake)
                {
                    // Only the first row's item code is checked, so a sheet whose first line is
                    // blank counts as nothing counted.
                    if (grdStockTake[cStockTake_ItemCode.Index, 0].EditedFormattedValue.ToString().Length  == 0)
                    {
                        // Nothing is saved and the screen does not change, so the user can keep
                        // adding lines.
                        ShowMessage("Nothing counted", "Please add some counted products to the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    else
                    {
                        // The try covers both saving and the report. A failure in either shows its
                        // message, and the finally block below still resets the screen.
                        try
                        {
                            // update counted qtys and process as required
                            UpdateStockTakeCountedQtys();
                            // Variance reports run only for a normal count. In the adjustments
                            // layout the counted qtys are saved without showing or printing a
                            // report.
                            if (afterSavingSheet == StockTake_AfterSavingSheet.ViewVariance & !(CurrScreenLayout == ScreenLayout.StockTake_Adjustments))
                            {
                                // display report
                                PrintVarianceReport(stockTake_GroupName, false);
                            }
                            else if (afterSavingSheet == StockTake_AfterSavingSheet.PrintVariance & !(CurrScreenLayout == ScreenLayout.StockTake_Adjustments))
                            {
                                // print immediately
                                PrintVarianceReport(stockTake_GroupName, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowMessage("Issue found:", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        finally
                        {
                            // This runs whether or not saving threw. With a location value it goes
                            // back to the location screen for the next location. With no value it
                            // stays on the grid at its first cell.
                            if (txtStockTakeMethodValue.Text.Length > 0)
                            {
                                // After a successful or failed save, a non-empty location value
                                // sends the user back to the location screen with the value box
                                // cleared. The next location can then be typed straight away.
                                CurrScreenLayout = ScreenLayout.StockTake_Location;
                                SetButtonBarState();
                                txtStockTakeMethodValue.Text = string.Empty;
                                txtStockTakeMethodValue.Focus();
                            }
                            else
                            {
                                // With no location value, the cursor goes back to the top-left
                                // cell of the count grid.
                                grdStockTake.CurrentCell = grdStockTake[0, 0];
                                grdStockTake.Focus();
                            }
                        }
                    }
                }
                else if (tabMain.SelectedTab == pItemSearch)
                {
                    // A product must be selected in grdProductSearch, not in the item search grid
                    // used by the other screens.
                    if (grdProductSearch.SelectedRows.Count > 0)
                    {
                        // get an item, then
                        int tCurrRow = AddItemFromItemSearch();

                        // go back to stock take grid
                        CurrScreenLayout = ScreenLayout.StockTake;
                        // The layout switches back before the current cell is set, because the
                        // cell belongs to the grid on the stock-take tab.
                        SetButtonBarState();
                        grdStockTake.Focus();
                        // The row index returned by AddItemFromItemSearch tells
                        // SetCurrentCellAfterItemInsert where the new item landed, so the cursor
                        // can continue from that row.
                        SetCurrentCellAfterItemInsert(tCurrRow);
                    }
                    else
                    {
                        // Answering No (Cancel) returns to the count grid without an item. Yes
                        // stays on the search screen.
                        if (ShowMessage("No item selected", "Would you like to go back and choose an item?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.Cancel)
                        {
                            // go back to stock take grid without choosing an item
                            CurrScreenLayout = ScreenLayout.StockTake;
                            // Only the layout is restored here. Focus and the current cell are
                            // left as they were, unlike the path where an item is chosen.
                            SetButtonBarState();
                        }
                    }
                }
            }
        }

        #endregion Private Methods
    }
}
