/*
 * Drives the user login screen and the product search grid of the main form, and copies chosen
 * products into the transaction grid. Login builds one button per user from the users table, keeps
 * each user's stored password value on the button, and compares it with the MD5 result of the
 * typed text before loading rights, settings and the main menu. Product searches build a SQL
 * query, and FillItemSearchGrid runs it on the shared cmmMySql command and drMySql reader, working
 * out each row's effective price from selling price, override rule and current promotion.
 * AddItemFromItemSearch then reads those grid cells back into GrdTrans, so the search column names
 * and the values stored in them must stay in step. The fillSearchMode field, set before each fill,
 * switches both methods between normal product search and importing a client's sales-order lines.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Xsl;

using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Linq;

using FastReport;
using MySql.Data.MySqlClient;
using MyControls;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Resets the navigation button to its Next state, rebuilds the user buttons and clears any
        /// password left from a previous attempt, then switches the layout to the login screen.
        /// </summary>
        private void ShowUserLoginScreen()
        {
            BtnNavBar_Next.Image = Sales.Properties.Resources.Next;
            BtnNavBar_Next.Text = "Next";

            // Reserves vertScrollWidth pixels of padding on the right of the user panel, so the
            // buttons keep clear of that strip.
            flpUsers.Padding = new Padding(0, 0, vertScrollWidth, 0);
            AddUsersToPanel();

            txtUserLogin_Password.Text = String.Empty;
            PrepareScreenLayout(ScreenLayout.UserLogin);
        }

        /// <summary>
        /// Rebuilds flpUsers with one button per user of the current company, skipping rows named
        /// 'not in use', and returns how many buttons were added (0 when the query finds none). It
        /// uses the shared cmmMySql command and drMySql reader, so no other reader may be open on
        /// that connection when it runs.
        /// </summary>
        private int AddUsersToPanel()
        {
            int y = 0;
            
            flpUsers.Controls.Clear();
            // companyID is formatted straight into the SQL text, so it must be a number for the
            // query to parse.
            cmmMySql.CommandText = string.Format("SELECT UserName, Password, PictureName FROM `users` WHERE CompanyID = {0} AND UserName <> 'not in use'", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                             
                while (drMySql.Read())
                {
                    // Tag keeps the Password column value and Text the user name; BtnUser_Click
                    // copies both for VerifyUserLogin to use.
                    Button btnUser = new Button()
                    {
                        FlatStyle = FlatStyle.Flat,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Text = drMySql.GetString("UserName"),
                        Font = new System.Drawing.Font("Segoe UI", 11.25F),
                        ForeColor = Color.White,
                        Width = 220, Height = 80,
                        Margin = new Padding(10, 4, 10, 4),
                        Tag = drMySql.GetString("Password"),
                        TextImageRelation = TextImageRelation.ImageBeforeText,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        BackColor = schemeButtonColor
                    };

                    btnUser.FlatAppearance.BorderSize = 0;
                    btnUser.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    try
                    {
                        // The native image loader (libgdiplus under Mono) takes no backslashes.
                        string strPicturePath = (pposInstallationPath + @"\Resources\Pictures\").Replace('\\', Path.DirectorySeparatorChar);
                        
                        // Uses the user's own picture when the file exists and NoUser.png
                        // otherwise; either is fitted into a square as big as the button height,
                        // 80 by 80.
                        if (File.Exists(strPicturePath + drMySql.GetString("PictureName")))
                        {              
                            btnUser.Image = ScaleImage(new Bitmap(strPicturePath + drMySql.GetString("PictureName")), btnUser.Height, btnUser.Height);
                        }
                        else
                        {
                            btnUser.Image = ScaleImage(new Bitmap(strPicturePath + "NoUser.png"), btnUser.Height, btnUser.Height);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A missing or unreadable picture only shows the message; the button is
                        // still added, just without an image.
                        MessageBox.Show(ex.Message);
                    }

                    btnUser.Click += new System.EventHandler(this.BtnUser_Click);
                    flpUsers.Controls.Add(btnUser);

                    y++;
                }
            }
            // The reader has to be closed before cmmMySql can run another command.
            drMySql.Close();
            return y;
        }

        //resize images to fit in button
        private static Bitmap ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            // Fits the image inside maxWidth by maxHeight, keeping its aspect ratio by using the
            // smaller of the two scale factors. For example a 400 by 200 image into 80 by 80 gives
            // ratios 0.2 and 0.4, so 0.2 is used and the result is 80 by 40. Sizes are truncated
            // to whole pixels.
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            // Draws into a fresh bitmap, returns a copy of it and disposes the bitmap that was
            // drawn on.
            var newImage = new Bitmap(newWidth, newHeight);
            Graphics.FromImage(newImage).DrawImage(image, 0, 0, newWidth, newHeight);
            Bitmap _nI = new Bitmap(newImage);            
            newImage.Dispose();

            return _nI;
        }
 
        /// <summary>
        /// Stores the clicked user's name and stored password value in lblSelUserName and
        /// lblSelUserPassword, which VerifyUserLogin later reads, shows the password box and Next
        /// button, and hides any earlier error.
        /// </summary>
        private void BtnUser_Click(object sender, EventArgs e)
        {
            BtnNavBar_Next.Visible = true;
            lblUserLoginError.Visible = false;
            txtUserLogin_Password.Visible = true;

            lblSelUserPassword.Text = ((Button)sender).Tag.ToString();
            lblSelUserName.Text = ((Button)sender).Text.ToString();

            txtUserLogin_Password.Focus();
            lblSelUserMsg.Text = "Hi " + lblSelUserName.Text + ". Please provide your password.";
            lblSelUserMsg.Visible = true;
        }

        /// <summary>
        /// Checks the typed password for the user chosen in BtnUser_Click. The text returned by
        /// Encryption128bit.GetMd5Hash for the typed password must equal the stored value exactly,
        /// as a case-sensitive string compare; on a match the user is logged in and the main menu
        /// is built, otherwise an error is shown and the box is cleared.
        /// </summary>
        private void VerifyUserLogin()
        {
            string strDecryptedPassword,
                    strEncryptedPassword = txtUserLogin_Password.Text;

            using (MD5 md5Hash = MD5.Create())
            {
                strDecryptedPassword = Encryption128bit.GetMd5Hash(md5Hash, strEncryptedPassword);
                if (strDecryptedPassword == lblSelUserPassword.Text)
                {
                    isConnected = true;

                    userLoggedIn = lblSelUserName.Text;
                    currentUserName = userLoggedIn;

                    // Switches to the welcome page and lets pending paint messages run, so that
                    // page shows while privileges, config and menu below are loaded.
                    TabControl.SelectedTab = TabPage_Welcome;
                    Application.DoEvents();

                    this.Text = "Sales  -  " + companyName + "  -  " + currentUserName;
                    // Rights are cleared before the new user's privileges load, so nothing from a
                    // previously logged-in user remains; the default config and the menu are built
                    // after that.
                    ClearUserRights();
                    LoadUserPrivileges();
                    LoadDefaultConfig();
                   
                    // The connection-status timer is started with a 5000 ms interval only once a
                    // user has logged in.
                    tConnectionStatus.Interval = 5000;
                    tConnectionStatus.Start();
                    CreateTransMenu(true);
                    PrepareScreenLayout(ScreenLayout.MainMenu);
                    // Selects the first main-menu entry, which needs FlpMainMenu to hold at least
                    // one control at this point.
                    FlpMainMenu.Controls[0].Select();
                }
                else
                {
                    // On a wrong password the user stays selected, so only the password has to be
                    // typed again.
                    lblUserLoginError.Visible = true;
                    lblUserLoginError.Text = "The password was incorrect, Please try again.";
                    txtUserLogin_Password.Text = string.Empty;
                    txtUserLogin_Password.Focus();                  
                }
            }            
        }
 
        /// <summary>
        /// Searches on each text change, but only while the item search tab is showing, so text set
        /// on the box from other screens does not start a query.
        /// </summary>
        private void TxtItemSearch_TextChanged(object sender, EventArgs e)
        {
            if (TabControl.SelectedTab == TabPage_ItemSearch)
            {                
                SearchForItemFromItemSearch();
            }
        }

        /// <summary>
        /// Enter with exactly one result row acts like clicking Next to take that item; with any
        /// other number of rows it runs the search again.
        /// </summary>
        private void TxtItemSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {                
                if (GrdItemSearch.RowCount == 1)
                {
                    BtnNavBar_Next.PerformClick();
                }
                else
                {             
                    SearchForItemFromItemSearch();
                }
            }
        }

        /// <summary>
        /// While the grid has focus, selected rows use a fixed highlight colour;
        /// GrdItemSearch_Leave puts back the scheme colour so the selection looks inactive once
        /// focus moves away.
        /// </summary>
        private void GrdItemSearch_Enter(object sender, EventArgs e)
        {
            GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdItemSearch_Leave(object sender, EventArgs e)
        {
            GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// Double-click takes the selection forward with Next when it is visible, else with Edit
        /// when that is visible; with neither shown nothing happens.
        /// </summary>
        private void GrdProductSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BtnNavBar_Next.Visible) BtnNavBar_Next.PerformClick();
            else if (BtnNavBar_Edit.Visible) BtnNavBar_Edit.PerformClick();
        }

        /// <summary>
        /// Edit and Remove are shown only when a row is selected and manageItems allows item
        /// maintenance; otherwise both are hidden.
        /// </summary>
        private void GrdProductSearch_SelectionChanged(object sender, EventArgs e)
        {
            if (GrdItemSearch.SelectedRows.Count > 0 & manageItems)
            {
                BtnNavBar_Edit.Visible = true;
                BtnNavBar_Remove.Visible = true;
            }
            else
            {
                BtnNavBar_Edit.Visible = false;
                BtnNavBar_Remove.Visible = false;
            }
        }

        /// <summary>
        /// Enter on a selected row does the same as a double-click. e.Handled is set only when a
        /// button is clicked, so the grid's own Enter handling is suppressed just in that case.
        /// </summary>
        private void GrdProductSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (GrdItemSearch.SelectedRows.Count > 0 & e.KeyCode == Keys.Return)
            {
                if (BtnNavBar_Next.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Next.PerformClick();
                }
                else if (BtnNavBar_Edit.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Edit.PerformClick();
                }
            }
        }

        //populate grid with data from query
        private void SearchForItems()
        {
            // With an empty search box, lists up to 500 active, sales-visible products of the
            // company ordered by description; with text already typed it leaves the grid as it is
            // and selects the text so it can be overtyped.
            this.Cursor = Cursors.WaitCursor;
            if (TxtItemSearch.Text.Length == 0)
            {
                // Adds PriceInclOnPromotion: PromotionPriceIncl when the current time, cut to
                // minutes, falls between the promotion from and to dates inclusive, otherwise 0.
                // The 'YYYY-MM-DD HH:MM' strings compare in time order, so a promotion ending at
                // 12:00 still applies at 12:00:59.
                string strQueryPromotion = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
                fillSearchMode = FillSearchMode.Normal;

                // Status.Active is formatted into the quoted Status value, so its text must match
                // what the table stores; RemoveSelectedProduct writes Status.InActive the same
                // way.
                FillItemSearchGrid(string.Format("SELECT *, {1} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND `Status` = '{2}' ORDER BY Description LIMIT 500", companyID, strQueryPromotion, Status.Active ));
                TxtItemSearch.Text = String.Empty;
                TxtItemSearch.Focus();
                // The scheme selection colour is set because focus goes to the text box, not the
                // grid.
                GrdItemSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                GrdItemSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            }
            else
            {
                TxtItemSearch.SelectAll();
                TxtItemSearch.Focus();
            }
            this.Cursor = Cursors.Default;
        }

        //populate grid with data from query
        private void SearchForItemFromItemSearch()
        {
            // Runs the same product query as SearchForItems but also filters on the typed text
            // anywhere in ProductCode, Description or Note. The text is sent as @ItemSearchText
            // wrapped in %, so typing abc matches %abc%; an empty box matches any row with a
            // non-null code, description or note, up to the 500 limit.
            string strQueryPromotion = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";

            fillSearchMode = FillSearchMode.Normal;
            // cmmMySql is shared, so parameters are cleared before the fill and again after it,
            // keeping @ItemSearchText from being sent with the next command that reuses the
            // object.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@ItemSearchText", "%" + TxtItemSearch.Text + "%");
            FillItemSearchGrid(string.Format("SELECT *, {1} FROM products WHERE HideFromSales = 0 AND CompanyID = {0} AND `Status` = '{2}' AND (ProductCode LIKE @ItemSearchText OR Description LIKE @ItemSearchText OR Note LIKE @ItemSearchText) ORDER BY Description LIMIT 500", companyID, strQueryPromotion, Status.Active));
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Inserts one GrdTrans row per selected search row at the current transaction row, fills
        /// them from the search grid cells and returns the index of the first inserted row. Numeric
        /// cells are copied as text, and spaces are removed before Convert.ToDecimal parses them
        /// back.
        /// </summary>
        private int AddItemFromItemSearch()
        {
            int iRowNumber = GrdTrans.CurrentRow.Index;
            int iStartRow = iRowNumber;
            // All blank rows are inserted first, pushing the existing current row down;
            // GrdTrans.CurrentRow must not be null.
            GrdTrans.Rows.Insert(iRowNumber, GrdItemSearch.SelectedRows.Count);
            
            // SelectedRows is walked from its last entry to its first while iRowNumber counts up,
            // so the lines are written in reverse of their SelectedRows order.
            for (int i = GrdItemSearch.SelectedRows.Count - 1; i >= 0; i--)
            {
               GrdTrans[cItemCode.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemCode"].Value.ToString();
               GrdTrans[cDescription.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchDescription"].Value.ToString();
                             
                //If item is negative change qty to -1
                if (fillSearchMode == FillSearchMode.Normal)
                {
                    string strIsNegative = GrdItemSearch.SelectedRows[i].Cells["cSearchIsNegativeItem"].Value.ToString();
                    if (strIsNegative == "1") GrdTrans[cQty.Index, iRowNumber].Value = "-1";
                    else GrdTrans[cQty.Index, iRowNumber].Value = "1";
                }
                else
                {
                    // In ImportOrders mode the qty column of the search grid holds the ordered
                    // quantity, so that becomes the line quantity, and the order number goes into
                    // cRelNo.
                    GrdTrans[cQty.Index, iRowNumber].Value = FormatQty(Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", "")));
                    GrdTrans[cRelNo.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchOrderNo"].Value.ToString();
                }

                decimal costPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchCostPrice"].Value.ToString().Replace(" ", ""));
                decimal unitPriceTax = 0;
                decimal unitPrice = 0;
                decimal taxRate = 0;
                // taxRateReverse holds the excl selling price shown in the search grid, already
                // lowered by any override or promotion; it is used only for the gross-profit
                // figure below.
                decimal taxRateReverse = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));

                // taxRate stays 0 when the company is not VAT registered, which makes each tax
                // amount below 0.
                if (isVatRegistered) taxRate = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchTaxRate"].Value.ToString());

                // IBT lines take the search grid's excl price, which FillItemSearchGrid set to
                // cost price, and carry no tax.
                if (transType == TransType.IBT)
                {
                    unitPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));
                }
                else
                {
                    // Tax per unit on an excl price is price times rate, e.g. 100 at 15% gives 15;
                    // on an incl price it is price times rate over (rate + 100), e.g. 115 at 15%
                    // gives 115 × 15 / 115 = 15.
                    if (confShowExcl)
                    {
                        unitPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));
                        unitPriceTax = unitPrice * (taxRate / 100);
                    }
                    else
                    {
                        unitPrice = Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchSellingPriceIncl"].Value.ToString().Replace(" ", ""));
                        unitPriceTax = unitPrice * (taxRate / (taxRate + 100));
                    }
                }
                GrdTrans[cDiscount.Index, iRowNumber].Value = "0";
                GrdTrans[cCostPrice.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchCostPrice"].Value.ToString().Replace(" ", "");

                // Unit price, line total and original unit price all start at the same 2-decimal
                // value; CalcNewRowTotal is run on the row further down.
                GrdTrans[cUnitPrice.Index, iRowNumber].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                GrdTrans[cTotal.Index, iRowNumber].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                GrdTrans[cTaxRate.Index, iRowNumber].Value = taxRate.ToString();
                GrdTrans[cTotTax.Index, iRowNumber].Value = unitPriceTax.ToString();
                GrdTrans[cUnitTax.Index, iRowNumber].Value = unitPriceTax.ToString();
                GrdTrans[cProductID.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemID"].Value.ToString();
                GrdTrans[cQtyAvailable.Index, iRowNumber].Value = FormatQty(Convert.ToDecimal(GrdItemSearch.SelectedRows[i].Cells["cSearchQtyAvailable"].Value.ToString().Replace(" ", "")));
                GrdTrans[cIsProduct.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchIsProduct"].Value.ToString();
                GrdTrans[cChangePrice.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchChangePrice"].Value.ToString();
                GrdTrans[cChangeDescription.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchChangeDescription"].Value.ToString();
                GrdTrans[cAddToDescription.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchAddToDescription"].Value.ToString();
                GrdTrans[cWeight.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchWeight"].Value.ToString();
                GrdTrans[cUOM.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchUOM"].Value.ToString();
                // Gross profit percent from excl selling price and cost: selling 100 and cost 60
                // gives (100 − 60) / 100 × 100 = 40.00. It is skipped when the price is 0 so
                // nothing is divided by zero, leaving the cell empty; for IBT lines price equals
                // cost, giving 0.
                if (taxRateReverse != 0) GrdTrans[cGP.Index, iRowNumber].Value = FormatToDecimal((((taxRateReverse - costPrice) / taxRateReverse) * 100).ToString(), 2, false);
                GrdTrans[cMinGP.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchMinGP"].Value.ToString();
                if (transType == TransType.SalesOrder) GrdTrans[cQtySold.Index, iRowNumber].Value = "0";
                GrdTrans[cOrigUnitPrice.Index, iRowNumber].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                GrdTrans[cMaxDiscount.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchMaxDiscount"].Value.ToString();
                GrdTrans[cIsOnPromotion.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchIsOnPromotion"].Value.ToString();
                // Side-panel cells are read only when that panel is on, matching
                // FillItemSearchGrid, which fills those search cells under the same flags.
                if (ShowSidePanelPicture) GrdTrans[cPicName.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchPicName"].Value.ToString();
                if (ShowSidePanelNote) GrdTrans[cNote.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchNote"].Value.ToString();
                if (ShowSidePanelItemDetails) GrdTrans[cItemDetails.Index, iRowNumber].Value = GrdItemSearch.SelectedRows[i].Cells["cSearchItemDetails"].Value.ToString();

                // Linked items are added starting at the row after this line, using the product ID
                // just written.
                AddLinkedItemstoGrid(GrdTrans[cProductID.Index, iRowNumber].EditedFormattedValue.ToString(), iRowNumber + 1);

                // A description containing a carriage return spans several lines, so the row
                // height is fitted to it.
                if (GrdTrans[cDescription.Index, iRowNumber].EditedFormattedValue.ToString().Contains('\r')) GrdTrans.AutoResizeRow(iRowNumber);

                // Row and overall totals are recalculated after each inserted line.
                CalcNewRowTotal(iRowNumber);
                CalcTotalDue();
                iRowNumber++;
            }

            // The picture and note panels use the first entry of SelectedRows, while item details
            // and alternatives use the first inserted row, iStartRow.
            if(ShowSidePanelPicture)
            {
                PicItem.Tag = GrdItemSearch.SelectedRows[0].Cells["cSearchPicName"].Value.ToString();
                LoadSidePanelPicture();
            }

            if (ShowSidePanelNote)
            {
                LblSidePanelNote.Text = GrdItemSearch.SelectedRows[0].Cells["cSearchNote"].Value.ToString();
            }

            if (ShowSidePanelItemDetails)
            {
                UpdateSidePanelItemDetails(iStartRow);
            }

            if (showSidePanelAltItems)
            {
                LoadSidePanelAltItems(iStartRow);
            }
            return iStartRow;
        }

        //remove selected product
        private void RemoveSelectedProduct()
        {
            // Does nothing when the grid is empty or the quantity cell does not parse as a
            // decimal. Items with stock cannot be removed; otherwise, after confirmation, the
            // product is set InActive rather than deleted, which drops it from the searches here
            // since they list only Active products.
            if (GrdItemSearch.RowCount > 0)
            {
                bool parsed;
                decimal qAvail;
                parsed = decimal.TryParse(GrdItemSearch[cSearchQtyAvailable.Index, GrdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString().Replace(" ",""), out qAvail);
                if (parsed)
                {
                    if (qAvail != 0)
                    {
                        // The connection-status timer is stopped while the modal message is open
                        // and started again after it closes.
                        tConnectionStatus.Stop();
                        ShowMessage("Qty Available is not zero.", "You still have stock on this item and therefore cannot be removed.\nYou can use Maintenance to set the qty available to zero, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                    }
                    else
                    {
                        string strTitle = "Product";
                        // An IsProduct value of 0 is named a Service in the dialog, any other
                        // value a Product.
                        if (GrdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString() == "0") strTitle = "Service";

                        tConnectionStatus.Stop();
                        MessageReturn mr = ShowMessage(string.Format("Confirm Removal of a {0}", strTitle), string.Format("This will remove {0}. \nYou will also loose all history on this item ", GrdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString()), "&Proceed", "&Cancel", true, true, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        if (mr == MessageReturn.OK)
                        {
                            // The item ID cell value and companyID are formatted straight into the
                            // SQL text, so both must be numeric.
                            cmmMySql.CommandText = string.Format("UPDATE products SET `Status` = '{0}' WHERE ProductID = {1} AND CompanyID = {2}", Status.InActive, GrdItemSearch[cSearchItemID.Index, GrdItemSearch.SelectedRows[0].Index].Value, companyID);
                            cmmMySql.ExecuteNonQuery();

                            // The row is taken out of the grid directly instead of running the
                            // search again, and the first row becomes current when any are left.
                            GrdItemSearch.Rows.RemoveAt(GrdItemSearch.SelectedRows[0].Index);
                            if (GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
                        }
                    }
                }
            }

        }

        //fill item search grid
        private void FillItemSearchGrid(string query)
        {
            // Reloads GrdItemSearch from the query, which must return every column read below,
            // PriceInclOnPromotion included. Normal mode shows QtyAvailable under Qty;
            // ImportOrders mode shows the order's Qty under Qty on Order and fills the order
            // number column. The reader is closed in finally, so it is released even when a column
            // read throws.
            GrdItemSearch.Rows.Clear();

            if (fillSearchMode == FillSearchMode.Normal)
            {
                cSearchOrderNo.Visible = false;
                cSearchQtyAvailable.HeaderText = "Qty";
            }
            else
            {
                cSearchOrderNo.Visible = true;
                cSearchQtyAvailable.HeaderText = "Qty on Order";
            }

            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            int iRowNum = 0;
            if (drMySql.HasRows)
            {
                GrdItemSearch.SuspendLayout();

                // These are declared once for all rows; taxRate stays 0 for each row when the
                // company is not VAT registered.
                decimal overrideUnitPrice, unitPrice, unitPriceTax, unitPriceIncl, taxRate, promotionPriceIncl, promotionPriceExcl, costPrice;
                overrideUnitPrice = unitPrice = unitPriceTax = unitPriceIncl = taxRate = promotionPriceIncl = promotionPriceExcl = 0;
                while (drMySql.Read())
                {
                    if (isVatRegistered) taxRate = drMySql.GetDecimal("VatRate");
                    promotionPriceIncl = drMySql.GetDecimal("PriceInclOnPromotion");
                    promotionPriceExcl = promotionPriceIncl;
                    // The promotion price is stored incl tax and turned into an excl price to
                    // compare with excl selling prices, e.g. 115 at 15% gives 115 / 1.15 = 100.00;
                    // with no VAT, excl and incl are equal.
                    if(isVatRegistered & taxRate > 0) promotionPriceExcl = Math.Round(promotionPriceIncl / (1 + (taxRate / 100)),2);
                    costPrice = drMySql.GetDecimal("CostPrice");
               
                    // IBT rows are priced at cost, both excl and incl, and unitPriceTax is left at
                    // 0 because it is only set in the other branch.
                    if (transType == TransType.IBT)
                    {
                        unitPrice = costPrice;
                        unitPriceIncl = costPrice;
                    }
                    else
                    {
                        unitPrice = drMySql.GetDecimal("SellingPrice");
                        unitPriceIncl = drMySql.GetDecimal("SellingPriceIncl");

                        // An override can only lower the price: FixedDiscount and FixedGrossProfit
                        // get an excl price from GetOverrideUnitPriceExcl using the incl price
                        // with tax taken out and the cost, while Price1 to Price3 read fixed
                        // override columns. A result of 0, or not below the selling price, is
                        // ignored.
                        if (overrideRule != OverrideRules.None)
                        {
                            if (overrideRule == OverrideRules.FixedDiscount || overrideRule == OverrideRules.FixedGrossProfit)
                            {
                                overrideUnitPrice = GetOverrideUnitPriceExcl((drMySql.GetDecimal("SellingPriceIncl") / (1 + (taxRate / 100))), costPrice);
                            }
                            else
                            {
                                if (overrideRule == OverrideRules.Price1) overrideUnitPrice = drMySql.GetDecimal("PriceOverrideExcl1");
                                else if (overrideRule == OverrideRules.Price2) overrideUnitPrice = drMySql.GetDecimal("PriceOverrideExcl2");
                                else if (overrideRule == OverrideRules.Price3) overrideUnitPrice = drMySql.GetDecimal("PriceOverrideExcl3");
                            }

                            if (overrideUnitPrice != 0 & overrideUnitPrice < unitPrice)
                            {
                                unitPrice = overrideUnitPrice;
                                // The incl price is rebuilt from the override, e.g. an override of
                                // 90 at 15% gives 103.50 incl.
                                unitPriceIncl = unitPrice * (1 + (taxRate / 100));
                            }
                        }

                        // A current promotion wins only if it is non-zero and below the price
                        // after any override: at 90 after override, a promotion of 95 excl is
                        // ignored, while one of 85 is used together with its stored incl price.
                        if (promotionPriceExcl != 0 & promotionPriceExcl < unitPrice)
                        {
                            unitPrice = promotionPriceExcl;
                            unitPriceIncl = promotionPriceIncl;
                        }

                        // Tax is worked out on the final excl price, e.g. 85 at 15% gives 12.75.
                        unitPriceTax = unitPrice * (taxRate / 100);
                    }

                    GrdItemSearch.Rows.Add();
                    iRowNum = GrdItemSearch.Rows.Count - 1;

                    GrdItemSearch[cSearchItemCode.Index, iRowNum].Value = drMySql.GetString("ProductCode");
                    GrdItemSearch[cSearchDescription.Index, iRowNum].Value = drMySql.GetString("Description");
                    GrdItemSearch[cSearchSubDescription.Index, iRowNum].Value = drMySql.GetString("SubDescription");
                    if (fillSearchMode == FillSearchMode.Normal) GrdItemSearch[cSearchQtyAvailable.Index, iRowNum].Value = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    else GrdItemSearch[cSearchQtyAvailable.Index, iRowNum].Value = FormatQty(drMySql.GetDecimal("Qty"));

                    // IBT prices are stored with plain ToString, others rounded to 2 decimals by
                    // FormatToDecimal; AddItemFromItemSearch parses these text cells back.
                    if (transType == TransType.IBT)
                    {
                        GrdItemSearch[cSearchSellingPrice.Index, iRowNum].Value = unitPrice.ToString();
                        GrdItemSearch[cSearchSellingPriceIncl.Index, iRowNum].Value = unitPriceIncl.ToString();
                    }
                    else
                    {
                        GrdItemSearch[cSearchSellingPrice.Index, iRowNum].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                        GrdItemSearch[cSearchSellingPriceIncl.Index, iRowNum].Value = FormatToDecimal(unitPriceIncl.ToString(), 2, false);
                    }
                    GrdItemSearch[cSearchCostPrice.Index, iRowNum].Value = costPrice.ToString();
                    GrdItemSearch[cSearchUnitTax.Index, iRowNum].Value = unitPriceTax;
                    GrdItemSearch[cSearchTaxRate.Index, iRowNum].Value = taxRate.ToString();
                    GrdItemSearch[cSearchIsProduct.Index, iRowNum].Value = drMySql.GetString("IsProduct");
                    GrdItemSearch[cSearchItemID.Index, iRowNum].Value = drMySql.GetString("ProductID");
                    GrdItemSearch[cSearchMaxDiscount.Index, iRowNum].Value = drMySql.GetString("MaxDiscount");
                    GrdItemSearch[cSearchIsNegativeItem.Index, iRowNum].Value = drMySql.GetString("isNegativeItem");
                    GrdItemSearch[cSearchChangePrice.Index, iRowNum].Value = drMySql.GetString("ChangePrice");
                    GrdItemSearch[cSearchChangeDescription.Index, iRowNum].Value = drMySql.GetString("ChangeDescription");
                    GrdItemSearch[cSearchAddToDescription.Index, iRowNum].Value = drMySql.GetString("AddToCurrentDescription");
                    GrdItemSearch[cSearchWeight.Index, iRowNum].Value = drMySql.GetString("Weight");
                    GrdItemSearch[cSearchUOM.Index, iRowNum].Value = drMySql.GetString("UnitOfMeasure");
                    GrdItemSearch[cSearchMinGP.Index, iRowNum].Value = drMySql.GetString("MinGP");
                    // A row is flagged on promotion whenever a non-zero promotion price is
                    // current, even when a lower override price was used instead.
                    if (promotionPriceIncl != 0) GrdItemSearch[cSearchIsOnPromotion.Index, iRowNum].Value = "1";
                    else GrdItemSearch[cSearchIsOnPromotion.Index, iRowNum].Value = "0";
                    if (ShowSidePanelPicture) GrdItemSearch[cSearchPicName.Index, iRowNum].Value = drMySql.GetString("PictureName");
                    if (ShowSidePanelNote) GrdItemSearch[cSearchNote.Index, iRowNum].Value = drMySql.GetString("Note");
                    // The item details text uses QtyAvailable in both modes.
                    if (ShowSidePanelItemDetails) GrdItemSearch[cSearchItemDetails.Index, iRowNum].Value = string.Format("Qty Available: {0}", FormatQty(drMySql.GetDecimal("QtyAvailable")));

                    // Only one price column is shown, excl or incl depending on confShowExcl;
                    // GetItemsOnOrderForCurrentClient hides both after the fill.
                    if (confShowExcl)
                    {
                        cSearchSellingPrice.Visible = true;
                        cSearchSellingPriceIncl.Visible = false;
                    }
                    else
                    {
                        cSearchSellingPrice.Visible = false;
                        cSearchSellingPriceIncl.Visible = true;
                    }

                    // RelatedID is read only in ImportOrders mode, so normal queries need not
                    // return it.
                    if (fillSearchMode == FillSearchMode.ImportOrders) GrdItemSearch[cSearchOrderNo.Index, iRowNum].Value = drMySql.GetString("RelatedID");

                    if (GrdItemSearch[cSearchDescription.Index, iRowNum].EditedFormattedValue.ToString().Contains('\r')) GrdItemSearch.AutoResizeRow(iRowNum);
                }

                // Layout was suspended for the row loop and is resumed once all rows are in.
                GrdItemSearch.ResumeLayout();
            }
            else
            {
                // With no rows, the search text is selected so the next keystrokes replace it.
                TxtItemSearch.SelectAll();
            }
            }
            finally
            {
            drMySql.Close();
            }
        }

        /// <summary>
        /// Lists products on the sales-order lines of clientID_Invoice in ImportOrders mode, one
        /// grid row per order line, ordered by order number then description descending. Unlike the
        /// other searches it does not filter on Status or HideFromSales. Multi-select is turned on
        /// so several lines can be taken at once through AddItemFromItemSearch.
        /// </summary>
        private void GetItemsOnOrderForCurrentClient()
        {
            fillSearchMode = FillSearchMode.ImportOrders;
            string strQueryPromotion = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
            FillItemSearchGrid(string.Format(@"SELECT {2}, p.ProductCode, p.Description, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, 
                                            p.VatRate, i.Qty, p.QtyAvailable, p.IsProduct, p.ProductID, p.MaxDiscount, p.IsNegativeItem, 
                                            i.RelatedID, p.PictureName, p.Note, p.Weight, p.UnitOfMeasure, p.SubDescription, p.ChangePrice, p.ChangeDescription, p.AddToCurrentDescription, p.MinGP 
                                            FROM products p, sales_orders_items i 
                                            WHERE (p.CompanyID = {0} AND i.CompanyID = {0}) AND i.ClientID = {1} AND p.ProductID = i.ProductID 
                                            ORDER BY i.RelatedID, p.Description DESC", companyID, clientID_Invoice, strQueryPromotion ));

            // Both price columns are hidden for order lines, overriding the column choice made
            // during the fill.
            cSearchSellingPrice.Visible = false;
            cSearchSellingPriceIncl.Visible = false;

            GrdItemSearch.MultiSelect = true;
            PrepareScreenLayout(ScreenLayout.ItemSearch);
            GrdItemSearch.Focus();
            // The first cell is made current only when there are rows, so Enter or double-click
            // can act on it straight away.
            if (GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
        }

        //apply current scheme
        private void SkinControl(Control control)
        {
            // Applies the scheme colours to control and, recursively, to its children; a TabPage
            // gets the background colour when it is the control passed in, which covers tab pages
            // reached through recursion. Types are matched exactly with GetType, so a subclass of
            // Button or DataGridView is recursed into instead of styled. Styled controls do not
            // have their own children visited.
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }
            foreach (Control c in control.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    // The navigation bar buttons and BtnTransSearchSelection take the background
                    // colour; all other buttons take the button colour.
                    if (c.Name == BtnNavBar_Add.Name || c.Name == BtnNavBar_Edit.Name || c.Name == BtnNavBar_Minimize.Name || c.Name == BtnNavBar_Next.Name ||
                        c.Name == BtnNavBar_Previous.Name || c.Name == BtnNavBar_Remove.Name || c.Name == BtnNavBar_Tools.Name || c.Name == BtnTransSearchSelection.Name)
                    {
                        c.BackColor = schemeBackColor;
                    }
                    else
                    {
                        c.BackColor = schemeButtonColor;
                    }

                    ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                }
                else if (c.GetType() == typeof(ListView))
                {
                    // ListView and grid row colours come from schemeBackColor through
                    // StyleColorPlusX with 5 or 10.
                    c.BackColor = StyleColorPlusX(5, schemeBackColor);
                }
                else if (c.GetType() == typeof(RadioButton))
                {
                    c.BackColor = schemeBackColor;
                    ((RadioButton)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((RadioButton)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((RadioButton)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                else if (c.GetType() == typeof(CheckBox))
                {
                    c.BackColor = schemeBackColor;
                    ((CheckBox)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((CheckBox)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((CheckBox)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                else if (c.GetType() == typeof(DataGridView))
                {
                    ((DataGridView)c).BackgroundColor = schemeButtonColor;
                    ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10, schemeBackColor);
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                    ((DataGridView)c).RowsDefaultCellStyle.BackColor = StyleColorPlusX(5, schemeBackColor);
                    ((DataGridView)c).RowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)c).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                }
                else SkinControl(c);
            }
        }
    }
}
