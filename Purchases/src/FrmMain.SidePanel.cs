/*
 * Handles the purchases form's side tasks: listing a supplier's purchase order lines in the item
 * search grid, skinning the form's controls with one of several color schemes, showing item
 * pictures with a hover zoom window, filling a side panel with order quantities and grid totals,
 * and printing, previewing, e-mailing or saving the selected transaction as PDF. Most queries
 * reuse one MySQL command object, cmmMySql, setting its CommandText and clearing its parameters
 * around each use, so each query replaces whatever the previous one left. Document actions act on
 * the shared report only when PrepareDocument returns an empty string. E-mail is sent
 * asynchronously, and SendCompletedCallback writes the outcome to emails_sent_history.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Text;
using System.Reflection;

using MySql.Data;
using MySql.Data.MySqlClient;

using Purchases.Properties;
using FastReport;

using Microsoft.Win32;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// These enums are nested in the form and shared by all its partial files; ScreenLayout
        /// values are passed to PrepareScreenLayout to switch views, and TransType values map to
        /// table names in GetTableNameFromTransType.
        /// </summary>
        enum MessageReturn { OK, Cancel, NA }
        enum MessageColor { Green, Blue, Red }
        enum MenuLocation { OverCaller, BellowCaller }
        enum MenuWidth { Auto, CallerWidth }
        enum MenuOffset { Left, Right }
        enum ItemState { Add, Edit, Remove, Search }
        enum NotificationColor { Green, Blue, Red }
        enum ItemType { Button, Label, Divider, TextBox }
        enum DefaultPurchaseType { CashPurchase, AccPurchase, Choose }
        enum AfterTrans { askToPrint, print, email, save }
        enum AfterAddingItemToGrid { NewLine, QtyColumn, PriceColumn, DescriptionColumn }
        /// <summary>
        /// ImportOrders is the mode GetItemsOnOrderForCurrentSupplier stores before it fills the
        /// item search grid.
        /// </summary>
        enum FillSearchMode { Normal, ImportOrders }
        enum DrawerType { USB, USB_1, RJ11, None }
        enum TransType { CashPurchase, CashReturn, CreditPurchase, DebitNote, Payment, Journal, PurchaseOrder, Claims, ItemHistory, Bookmark, NA }
        enum TransState { Add, Edit, Search, Import, ItemHistory, SearchBookmarks }
        enum ScreenLayout { MainMenu, SupplierSearch, SupplierInfo, ItemSearch, ItemInfo, AltCodes, TransCommon, TransDetails, TransImport, TransSearch, TransSearch_Claims, TransReturnSelectedTrans, TransConfirm, SelectedTransOptions, ExportTo, EmailTo, PrinterOverride, Payment, Journal, Claims }
        enum SupplierState { Add, Edit, Search }
        enum TaxOnInvoice { Inclusive, Exclusive, NoTax }
        enum Status { Active, InActive }

        /// <summary>
        /// Loads every product found on a purchase order line of the current supplier into the item
        /// search grid, then switches to the item search screen with multi-select on so several
        /// rows can be selected at once. The join pairs products with purchase_orders_items by
        /// ProductID and limits both tables to the current company.
        /// </summary>
        void GetItemsOnOrderForCurrentSupplier()
        {
            this.Cursor = Cursors.WaitCursor;
            // The mode is stored in a field before the grid is filled, and it stays set after this
            // method returns.
            fillSearchMode = FillSearchMode.ImportOrders;
            // i.Qty is the quantity on the order line rather than a product column, and
            // i.RelatedID is added last; rows sort by RelatedID, then by description descending.
            FillItemSearchGrid(string.Format("SELECT p.ProductCode, p.Description, p.CostPrice, p.SellingPrice, " +
                "p.SellingPriceIncl, p.VatRate, i.Qty, p.IsProduct, p.ProductID, p.MaxDiscount, p.IsNegativeItem, p.PictureName, " +
                "p.Note, p.QtyAvailable, p.ChangePrice, p.ChangeDescription, p.AddToCurrentDescription, i.RelatedID " +
                "FROM products p, purchase_orders_items i WHERE (p.CompanyID = {0} AND i.CompanyID = {0}) " +
                "AND i.SupplierID = {1} AND p.ProductID = i.ProductID ORDER BY i.RelatedID, p.Description DESC", companyID, supplierID_Purchase));
            TxtItemSearch.Text = string.Empty;
            GrdItemSearch.MultiSelect = true;
            // The transaction type in effect is kept in previousTransType before the layout
            // changes.
            previousTransType = transType;
            PrepareScreenLayout(ScreenLayout.ItemSearch);
            this.Cursor = Cursors.Default;
            GrdItemSearch.Focus();
            // The first cell is selected only when rows exist, which avoids indexing an empty
            // grid.
            if (GrdItemSearch.RowCount > 0) GrdItemSearch.CurrentCell = GrdItemSearch[0, 0];
        }

        /// <summary>
        /// Recursively applies the current scheme fields to a control tree. Matching uses exact
        /// runtime types, so a subclass of Button or DataGridView is not styled and is recursed
        /// into instead. A styled control's children are not visited. Of the containers, only an
        /// exact TabPage gets its own back color; every other container keeps its color and only
        /// has its children walked.
        /// </summary>
        void SkinControl(Control control)
        {
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }

            foreach (Control c in control.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    // Buttons are matched by Name. The navigation bar buttons and the search
                    // selection button take the plain background, while every other button gets
                    // the lighter schemeButtonColor.
                    if (c.Name == BtnNavBar_Add.Name || c.Name == BtnNavBar_Edit.Name
                        || c.Name == BtnNavBar_Minimize.Name || c.Name == BtnNavBar_Next.Name
                        || c.Name == BtnNavBar_Previous.Name || c.Name == BtnNavBar_Remove.Name
                        || c.Name == BtnNavBar_Tools.Name || c.Name == BtnTransSearchSelection.Name)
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
                    // List views are 5 lighter than the background; with the default (75, 75, 75)
                    // this gives (80, 80, 80).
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
                else
                    SkinControl(c);
            }
        }

        /// <summary>
        /// Adds x to each RGB channel separately. A channel that would go past 255 is left
        /// unchanged rather than clamped. Example: x = 10 on (75, 75, 75) gives (85, 85, 85), and x
        /// = 10 on (250, 100, 0) gives (250, 110, 10).
        /// </summary>
        private Color StyleColorPlusX(int x, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;

            if (r + x <= 255) r = r + x;
            if (g + x <= 255) g = g + x;
            if (b + x <= 255) b = b + x;

            // The three-argument FromArgb makes the result fully opaque, whatever the input's
            // alpha.
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Every SetScheme_ method sets the form back color and the five scheme fields, then
        /// re-skins the whole form. The fields must be set before SkinControl runs because it reads
        /// them.
        /// </summary>
        private void SetScheme_Default()
        {
            this.BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            // The button color is the background plus 10 per channel: (75, 75, 75) becomes (85,
            // 85, 85).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Brown()
        {
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            // Buttons become (150, 107, 69).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Blue()
        {
            this.BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            // Buttons become (10, 98, 105).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Green()
        {
            this.BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            // Buttons become (54, 104, 56).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Red()
        {
            this.BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            // Buttons become (106, 10, 10).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Pink()
        {
            this.BackColor = Color.FromArgb(178, 24, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(198, 44, 85);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            // Buttons become (188, 34, 75).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Bonsai()
        {
            this.BackColor = Color.FromArgb(127, 119, 52);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(147, 139, 72);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            // Buttons become (137, 129, 62).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Black()
        {
            this.BackColor = Color.FromArgb(0, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // Only this scheme adds 20 instead of 10, so buttons become (20, 20, 20), the same as
            // its mouse-over color.
            schemeButtonColor = StyleColorPlusX(20, schemeBackColor);
            SkinControl(this);
        }

        /// <summary>
        /// Gives altItems the two columns that LoadSidePanelAltItems fills. It runs once, because
        /// adding an existing column name to a DataTable throws.
        /// </summary>
        private void InitializeAltItemsTable()
        {
            altItems.Columns.Add("ProductCode", typeof(string));
            altItems.Columns.Add("QtyAvailable", typeof(decimal));
        }

        /// <summary>
        /// Loads the side panel image from Resources\Pictures under the installation path, using
        /// the file name kept in picItem.Tag. Backslashes are swapped for the platform separator.
        /// With no tag, or when the Bitmap constructor throws for a missing or unreadable file, the
        /// control's ErrorImage is shown.
        /// </summary>
        private void LoadSidePanelPicture()
        {
            try
            {
                if (picItem.Tag != null)
                {
                    picItem.Image = new Bitmap((pposInstallationPath + @"\Resources\Pictures\" + picItem.Tag.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    picItem.Image = picItem.ErrorImage;
                }
            }
            catch
            {
                picItem.Image = picItem.ErrorImage;
            }
        }

        /// <summary>
        /// Sets up the borderless 640×480 zoom window: centered on screen, kept out of the taskbar,
        /// holding one zooming picture box whose click hides it.
        /// </summary>
        private void InitializeSidePanelPicForm()
        {
            frmPic.Size = new Size(640, 480);
            frmPic.FormBorderStyle = FormBorderStyle.None;
            frmPic.StartPosition = FormStartPosition.CenterScreen;
            frmPic.ShowInTaskbar = false;

            pic.Size = new Size(640, 480);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            // The default item image is used whenever LoadSidePanelZoomPicture falls back to
            // ErrorImage.
            pic.ErrorImage = Resources.Items_Default_Image;
            pic.Click += new EventHandler(Pic_Click);
            frmPic.Controls.Add(pic);
        }

        /// <summary>
        /// A click clears the zoom image and hides the window, as leaving the side picture does.
        /// </summary>
        private void Pic_Click(object sender, EventArgs e)
        {
            pic.Image = null;
            frmPic.Hide();
        }

        /// <summary>
        /// Hovering copies the side picture's tag to the zoom box and shows the window. With no tag
        /// nothing happens, so a missing picture is never zoomed.
        /// </summary>
        private void PicItem_MouseEnter(object sender, EventArgs e)
        {
            if (picItem.Tag != null)
            {
                pic.Tag = picItem.Tag;
                LoadSidePanelZoomPicture();
                frmPic.Show();
            }
        }

        private void PicItem_MouseLeave(object sender, EventArgs e)
        {
            // Clearing Image removes the bitmap from the control before the window is hidden.
            pic.Image = null;
            frmPic.Hide();
        }

        /// <summary>
        /// Works like LoadSidePanelPicture but reads pic.Tag. Its fallback is the default item
        /// image set in InitializeSidePanelPicForm.
        /// </summary>
        private void LoadSidePanelZoomPicture()
        {
            try
            {
                if (pic.Tag != null)
                {
                    pic.Image = new Bitmap((pposInstallationPath + @"\Resources\Pictures\" + pic.Tag.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    pic.Image = pic.ErrorImage;
                }
            }
            catch
            {
                pic.Image = pic.ErrorImage;
            }
        }

        /// <summary>
        /// Builds the side panel text for row index of GrdTrans. The text holds the row's item
        /// details, the open quantities on purchase orders and on sales orders for that item across
        /// the company, and the line and quantity totals over the whole grid. EditedFormattedValue
        /// is read, so a cell being edited counts with its typed text.
        /// </summary>
        private void UpdateSidePanelItemDetails(int index)
        {
            int totalTransLines = 0;
            decimal totalTransQty = 0;

            foreach (DataGridViewRow row in GrdTrans.Rows)
            {
                // Spaces are removed before conversion, so "1 250" counts as 1250. Blank cells are
                // skipped, but other non-numeric text makes Convert.ToDecimal throw.
                if (GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    totalTransQty = totalTransQty + Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                // A line is counted only when its description is non-empty. The two totals are
                // independent: a row with quantity 3 and no description adds 3 to the total
                // quantity but adds nothing to the line count.
                if (GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    totalTransLines = totalTransLines + 1;
            }

            decimal qtyOnPO = 0;
            // Both order queries run only when the chosen row has a description; otherwise both
            // quantities stay 0.
            if (GrdTrans[cDescription.Index, index].EditedFormattedValue.ToString().Length > 0)
            {
                // Sums what is still open (Qty minus QtyPurchased) over lines where some remains.
                // Example: lines of 10 with 4 purchased and 5 with 5 purchased give 6, because the
                // second line is filtered out. SUM yields NULL when no line matches, and the
                // DBNull check then keeps 0.
                cmmMySql.CommandText = string.Format("SELECT SUM(Qty - QtyPurchased) FROM purchase_orders_items WHERE CompanyID = '{0}' " +
                    "AND ProductID = @productID AND Qty - QtyPurchased > 0", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@productID", GrdTrans[cItemID.Index, index].EditedFormattedValue.ToString());
                object objQtyOnPO = cmmMySql.ExecuteScalar();
                if (objQtyOnPO != DBNull.Value)
                    qtyOnPO = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
            }

            decimal qtyOnSO = 0;
            if (GrdTrans[cDescription.Index, index].EditedFormattedValue.ToString().Length > 0)
            {
                // Same calculation against sales_orders_items, using QtySold.
                cmmMySql.CommandText = string.Format("SELECT SUM(Qty - QtySold) FROM sales_orders_items WHERE CompanyID = '{0}' " +
                    "AND ProductID = @productID AND Qty - QtySold > 0", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@productID", GrdTrans[cItemID.Index, index].EditedFormattedValue.ToString());
                object objQtyOnSO = cmmMySql.ExecuteScalar();
                if (objQtyOnSO != DBNull.Value)
                    qtyOnSO = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
            }

            // The panel shows five lines: the item details cell, then the two order quantities,
            // the line count and the total quantity.
            lblItemDetails.Text = GrdTrans[cItemDetails.Index, index].EditedFormattedValue.ToString() + Environment.NewLine +
                "Qty on Purchase Order: " + FormatQty(qtyOnPO) + Environment.NewLine +
                "Qty on Sales Order: " + FormatQty(qtyOnSO) + Environment.NewLine +
                "Total Lines: " + totalTransLines.ToString() + Environment.NewLine +
                "Total Qty: " + FormatQty(totalTransQty);
        }

        /// <summary>
        /// Lists the alternative codes for the row's item that have stock above zero. They come
        /// from alt_supplier_codes rows whose MainItemID is the row's item ID, joined to products
        /// on the alternative code. Rows are first buffered in altItems so the reader can be closed
        /// before the shared connection is used again, then copied into grdAltItems with formatted
        /// quantities.
        /// </summary>
        private void LoadSidePanelAltItems(int index)
        {
            // The grid is cleared even when nothing is found, so an earlier item's alternatives
            // are never left showing.
            grdAltItems.Rows.Clear();
            cmmMySql.CommandText = string.Format("SELECT p.ProductCode, p.QtyAvailable FROM products p, alt_supplier_codes l " +
                "WHERE p.QtyAvailable > 0 AND (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductCode = l.AltCode) " +
                "AND l.MainItemID = @mainItemID", companyID);
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@mainItemID", GrdTrans[cItemID.Index, index].EditedFormattedValue.ToString());
            drMySql = cmmMySql.ExecuteReader();
            bool objectsFound = false;
            if (drMySql.HasRows)
            {
                objectsFound = true;
                while (drMySql.Read())
                {
                    altItems.Rows.Add(
                        drMySql.GetString("ProductCode"),
                        drMySql.GetDecimal("QtyAvailable")
                    );
                }
            }
            drMySql.Close();
            cmmMySql.Parameters.Clear();
            if (objectsFound)
            {
                int rowIndex = 0;
                foreach (DataRow row in altItems.Rows)
                {
                    grdAltItems.Rows.Add();
                    rowIndex = grdAltItems.Rows.Count - 1;
                    grdAltItems[cSidePanelItemCode.Index, rowIndex].Value = (string)row["ProductCode"];
                    grdAltItems[cSidePanelQtyAvailable.Index, rowIndex].Value = FormatQty((decimal)row["QtyAvailable"]);
                }
                // altItems is emptied after copying so the next call starts with no rows. When
                // nothing was found, it was never filled.
                altItems.Clear();
            }
        }

        /// <summary>
        /// Prints the selected transaction. The supplier ID comes from the current row of
        /// GrdTransSearch, so that grid needs a current cell. PrepareDocument signals success by
        /// returning a null or empty string.
        /// </summary>
        private void BtnTransPrint_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(PrepareDocument(selTransID, transType, Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index,
                GrdTransSearch.CurrentCell.RowIndex].Value))))
            {
                PrintDocument(transType);
                // As after every other print, the override does not carry into the next one.
                ResetPrinterOverride();
            }
        }

        /// <summary>
        /// Shows the prepared report in a preview window with one copy. When an SMTP host is
        /// configured, e-mail settings are filled into an EnvironmentSettings object. When
        /// showEditButtonOnPreview is false, the Edit button is removed from FastReport's global
        /// preview settings, and that change stays in place for later previews.
        /// </summary>
        private void BtnTransPreview_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int supplierID = Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);
            if (String.IsNullOrEmpty(PrepareDocument(selTransID, transType, supplierID)))
            {
                this.Cursor = Cursors.WaitCursor;
                EnvironmentSettings envSettings = new EnvironmentSettings();
                if (confEmailSMTPAddress.Length > 0)
                {
                    string docName = string.Format("Document from {0}:", companyName);
                    envSettings.EmailSettings.MessageTemplate = string.Format("{0} Hi,\nThank you for your business.\nPlease find the attached document with this email.", docName);
                    envSettings.EmailSettings.Address = confEmailAddress;
                    envSettings.EmailSettings.Name = companyName;
                    envSettings.EmailSettings.Port = Convert.ToInt32(confEmailSMTPPort);
                    envSettings.EmailSettings.Host = confEmailSMTPAddress;
                    envSettings.EmailSettings.UserName = confEmailUserName;
                    envSettings.EmailSettings.Password = confEmailPassword;
                    // The non-short-circuit | runs all three checks, with the same result as ||;
                    // SSL is turned on only for hosts whose name contains live, gmail or yahoo.
                    if (confEmailSMTPAddress.ToLower().Contains("live") 
                        | confEmailSMTPAddress.ToLower().Contains("gmail") 
                        | confEmailSMTPAddress.ToLower().Contains("yahoo"))
                    {
                        envSettings.EmailSettings.EnableSSL = true;
                    }
                }
                envSettings.ReportSettings.ShowProgress = true;
                if (!showEditButtonOnPreview)
                    FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.All & ~PreviewButtons.Edit;
                report.PrintSettings.Copies = 1;
                report.Show(true);
                this.Cursor = Cursors.Default;
            }
            // The cursor is also reset here, which covers the path where PrepareDocument returned
            // a message.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Records SelectedTransOptions as the previous layout, prepares the document for
        /// selTransID and selTransSupplierID, then opens the e-mail options. If preparation fails,
        /// the text returned by PrepareDocument is shown instead.
        /// </summary>
        private void BtnTransEmail_Click(object sender, EventArgs e)
        {
            previousScreenLayout = ScreenLayout.SelectedTransOptions;
            string printResult = PrepareDocument(selTransID, transType, selTransSupplierID);
            if (String.IsNullOrEmpty(printResult))
            {
                ShowEmailOptions(selTransID, selTransSupplierID, false);
            }
            else
            {
                ShowMessage("Problem showing e-mail options.", printResult, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Opens the EmailTo screen only when the address, SMTP host, user name and password
        /// settings are all non-empty. The title adds the supplier's name on a second line when
        /// supplierID is above 0. The recipient is prefilled with the supplier's stored e-mail, and
        /// the subject and body use transName with underscores shown as spaces.
        /// </summary>
        private void ShowEmailOptions(int docID, int supplierID, bool showModal)
        {
            if (confEmailAddress.Length == 0 | confEmailSMTPAddress.Length == 0 | confEmailUserName.Length == 0 | confEmailPassword.Length == 0)
            {
                ShowMessage("Missing Email Settings", "Please configure your e-mail settings for this company after closing Purchases, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else
            {
                if (supplierID > 0)
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1} {2} {3}", GetFriendlyNameForTransType(transType, string.Empty), docID, Environment.NewLine, GetSelectedSupplierName(supplierID));
                }
                else
                {
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1}", GetFriendlyNameForTransType(transType, string.Empty), docID);
                }
                LblTransEmailToTitle.Text = LblSelectedTransOptionsTitle.Text;
                PrepareScreenLayout(ScreenLayout.EmailTo);
                txtEmailTo.Text = GetSelectedSupplierEmailAddress(supplierID);
                // Example: transName "Cash_Purchase" and docID 15 give "Cash Purchase #15 from "
                // followed by the company name.
                txtFlyOutEmailSubject.Text = transName.Replace("_", " ") + " #" + docID + " from " + companyName;
                txtFlyOutEmailMessage.Text = string.Format("Hi,\nThank you for your business.\nPlease find the attached {0} with this email in PDF format.\nWe recommend to download Adobe Reader if you have any trouble opening this {0}.", transName.Replace("_", " "));
                txtEmailTo.Focus();
            }
        }

        /// <summary>
        /// Runs when SendAsync finishes. On error, a failed record is written and the failure
        /// message is shown from the finally block, even if writing the record threw and showed its
        /// own box. On success, a history row is written and the sent notification follows in the
        /// same way. The message is disposed in both cases.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            // Get the unique identifier for this asynchronous operation.
            String userState = (String)e.UserState;

            if (e.Cancelled)
            {
                Console.WriteLine("[{0}] Send canceled.", userState);
            }
            if (e.Error != null)
            {
                try
                {
                    AddEmailSentFailedRecord(e.Error.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + e.Error.ToString(), "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
            else
            {
                try
                {
                    // add info to the email sending history
                    StringBuilder sb = new StringBuilder();
                    // Company, transaction ID and timestamp are formatted into the SQL, while
                    // type, user and recipients are passed as parameters.
                    sb.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", companyID);
                    sb.AppendFormat("TransID = '{0}', ", selTransID);
                    sb.Append("TransType = @transType, ");
                    sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sb.Append("User = @user, ");
                    sb.Append("Recipient = @recipient");
                    cmmMySql.CommandText = sb.ToString();
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@transType", transName.Replace("_", " "));
                    // A user name is stored only in multi-user mode; otherwise an empty string is
                    // stored.
                    cmmMySql.Parameters.AddWithValue("@user", isMultiUser ? currentUserName : string.Empty);
                    // Recipient joins To and CC with "; ", so an empty CC leaves a trailing "; ".
                    cmmMySql.Parameters.AddWithValue("@recipient", txtEmailTo.Text + "; " + txtFlyOutEmailCC.Text);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    ShowNotification("Message Sent.", "The Email was sent for " + transName.Replace("_", " ") + " #" + selTransID, NotificationColor.Green);
                }
            }
            // Disposing the message also disposes its attachment.
            mailMessage.Dispose();
        }

        /// <summary>
        /// Prepares the report that is currently loaded, exports it to
        /// Export\&lt;transName&gt;_&lt;selTransID&gt;.pdf under the installation path, attaches
        /// the file and starts an asynchronous send that SendCompletedCallback completes.
        /// Exceptions thrown before SendAsync returns are shown and logged here; the outcome of the
        /// send itself arrives later through the callback.
        /// </summary>
        private void SendEmail()
        {
            try
            {
                // prepare report
                this.Cursor = Cursors.WaitCursor;
                string folder = pposInstallationPath + @"\Export\";
                
                // create folder if 'Export' doesn't exist
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                
                // create report
                report.PrintSettings.Copies = 1;
                report.Prepare();
                // Example: transName "Cash_Purchase" and selTransID 42 give
                // Export\Cash_Purchase_42.pdf.
                string reportName = pposInstallationPath + @"\Export\" + transName + "_" + selTransID + ".pdf";

                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                report.Export(pdfExport, reportName);

                // send email
                SmtpClient smtpClient = new SmtpClient();
                smtpClient.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);
                // the sender's e-mail account is inside the smtp settings (smtp authentication)
                smtpClient.Port = Convert.ToInt32(confEmailSMTPPort);
                smtpClient.Host = confEmailSMTPAddress;
                smtpClient.Timeout = 10000;// 10 seconds
                smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new System.Net.NetworkCredential(confEmailUserName, confEmailPassword);
                // Same host-name test as in the preview: SSL is on only for live, gmail or yahoo
                // hosts.
                if (confEmailSMTPAddress.ToLower().Contains("live")
                    | confEmailSMTPAddress.ToLower().Contains("gmail")
                    | confEmailSMTPAddress.ToLower().Contains("yahoo"))
                {
                    smtpClient.EnableSsl = true;
                }

                // prepare email message
                mailMessage = new MailMessage(confEmailAddress,
                    txtEmailTo.Text,
                    txtFlyOutEmailSubject.Text,
                    txtFlyOutEmailMessage.Text);
                // The body is encoded as UTF-8 so that non-ASCII text in the message survives.
                mailMessage.BodyEncoding = Encoding.UTF8;

                // add attachment
                Attachment attach = new Attachment(reportName);
                mailMessage.Attachments.Add(attach);

                // add cc
                if (txtFlyOutEmailCC.Text.Length > 0) mailMessage.CC.Add(txtFlyOutEmailCC.Text);

                // using email subject as a generic user state
                smtpClient.SendAsync(mailMessage, txtFlyOutEmailSubject.Text);
                // This notification appears as soon as the send is queued; success or failure is
                // reported later by the callback.
                ShowNotification("Sending Mail...", "Sending " + transName.Replace("_", " ") + " #" + selTransID + " to " + txtEmailTo.Text, NotificationColor.Blue);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The message is shown first, then the failure row is written. This method has no
                // handler around the insert.
                ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                AddEmailSentFailedRecord(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes a failed-send row with Failed = '1', the error text and the recipients. It
        /// catches nothing itself, so a database error reaches the caller; SendCompletedCallback
        /// wraps the call in a try.
        /// </summary>
        private void AddEmailSentFailedRecord(string errorMsg)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", companyID);
            sb.AppendFormat("TransID = '{0}', ", selTransID);
            // Unlike the success row, TransType here is the enum's name, such as CreditPurchase,
            // formatted into the SQL.
            sb.AppendFormat("TransType = '{0}', ", transType);
            sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("User = @user, ");
            sb.Append("Failed = '1', ");
            sb.Append("FailedReason = @failedReason, ");
            sb.Append("Recipient = @recipient");
            cmmMySql.CommandText = sb.ToString();
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@user", isMultiUser ? currentUserName : string.Empty);
            cmmMySql.Parameters.AddWithValue("@failedReason", errorMsg.ToString());
            cmmMySql.Parameters.AddWithValue("@recipient", txtEmailTo.Text + "; " + txtFlyOutEmailCC.Text);
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Returns true only when the address of the InternetCheckAddress setting (the .exe.config's
        /// appSettings, else microsoft.com) answers with 200 within 10 s; any exception counts
        /// as offline. The response is never disposed.
        /// </summary>
        private static bool IsConnectedToInternet
        {
            get
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["InternetCheckAddress"] ?? "http://www.microsoft.com");
                    request.Timeout = 10000; // 10s timeout (10000ms)
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // GetResponse throws for error statuses, so the false branch is reached only
                    // by non-error codes other than 200.
                    if (response.StatusCode == HttpStatusCode.OK) // if access granted
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the supplier's Email, or an empty string when supplierID is 0 or less.
        /// Convert.ToString also turns a missing row (null) or a NULL column (DBNull) into an empty
        /// string.
        /// </summary>
        private string GetSelectedSupplierEmailAddress(int supplierID)
        {
            string emailAddress = string.Empty;
            if (supplierID > 0)
            {
                cmmMySql.CommandText = "SELECT Email FROM suppliers WHERE CompanyID = " + companyID + " AND SupplierID = " + supplierID;
                emailAddress = Convert.ToString(cmmMySql.ExecuteScalar());
            }
            return emailAddress;
        }

        /// <summary>
        /// Same lookup as GetSelectedSupplierEmailAddress, but it reads Name, with the same
        /// empty-string results.
        /// </summary>
        private string GetSelectedSupplierName(int supplierID)
        {
            string supplierName = string.Empty;
            if (supplierID > 0)
            {
                cmmMySql.CommandText = "SELECT Name FROM suppliers WHERE CompanyID = " + companyID + " AND SupplierID = " + supplierID;
                supplierName = Convert.ToString(cmmMySql.ExecuteScalar());
            }
            return supplierName;
        }

        /// <summary>
        /// Takes the supplier from the current GrdTransSearch row, and exports only when
        /// PrepareDocument returned no message.
        /// </summary>
        private void BtnTransSaveToPDF_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(PrepareDocument(selTransID, transType, Convert.ToInt32(GrdTransSearch[cTransSearchSupplierID.Index, GrdTransSearch.CurrentCell.RowIndex].Value))))
            {
                report.PrintSettings.Copies = 1;
                SaveDocumentToPDF(selTransID);
            }
        }

        /// <summary>
        /// Prepares the report and writes it to the Export folder, creating the folder when it is
        /// absent. The file name uses the TransType enum name, so type CashPurchase and docID 42
        /// give CashPurchase_42.pdf. That differs from the transName-based name used in SendEmail.
        /// Any failure is shown as a message instead of being thrown.
        /// </summary>
        private void SaveDocumentToPDF(int docID)
        {
            try
            {
                string folder = pposInstallationPath + @"\Export\";
                // create folder if 'Export' doesn't exist
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                report.Prepare();
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                report.Export(pdfExport, folder + "\\" + transType + "_" + docID + ".pdf");
                ShowNotification("Export successful.", "The PDF document was created for " + transName.Replace("_", " ") + " no:" + docID, NotificationColor.Green);
            }
            catch (Exception ex)
            {
                ShowMessage("Export Failed", "The document could not be exported with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        private void BtnTransEdit_Click(object sender, EventArgs e)
        {
            EditTransaction();
        }

        private void BtnTransDelete_Click(object sender, EventArgs e)
        {
            DeleteTrans();
        }

        /// <summary>
        /// All three export targets are shown first, then the one that matches the current type is
        /// hidden, so a transaction is never offered export to its own type. Other types see all
        /// three.
        /// </summary>
        private void BtnTransExport_Click(object sender, EventArgs e)
        {
            BtnExport_CashPurchase.Visible = true;
            BtnExport_AccPurchase.Visible = true;
            BtnExport_PurchaseOrder.Visible = true;
            if (transType == TransType.CashPurchase)
            {
                BtnExport_CashPurchase.Visible = false;
            }
            else if (transType == TransType.CreditPurchase)
            {
                BtnExport_AccPurchase.Visible = false;
            }
            else if (transType == TransType.PurchaseOrder)
            {
                BtnExport_PurchaseOrder.Visible = false;
            }
            LblExportToTitle.Text = LblSelectedTransOptionsTitle.Text;
            PrepareScreenLayout(ScreenLayout.ExportTo);
        }

        /// <summary>
        /// Maps a transaction type to its table name. ItemHistory and NA have no table and yield an
        /// empty string.
        /// </summary>
        private string GetTableNameFromTransType(TransType transType)
        {
            string tableName = string.Empty;
            if (transType == TransType.Bookmark) tableName = "bookmarks";
            else if (transType == TransType.CashPurchase) tableName = "cash_purchases";
            else if (transType == TransType.CashReturn) tableName = "cash_purchases_returns";
            else if (transType == TransType.Claims) tableName = "claims";
            else if (transType == TransType.CreditPurchase) tableName = "credit_purchases";
            else if (transType == TransType.DebitNote) tableName = "debit_notes";
            else if (transType == TransType.Journal) tableName = "creditor_journals";
            else if (transType == TransType.Payment) tableName = "payments";
            else if (transType == TransType.PurchaseOrder) tableName = "purchase_orders";
            return tableName;
        }

        /// <summary>
        /// Opens the printer override screen; BtnTransPrint_Click resets the override after
        /// printing.
        /// </summary>
        private void BtnTransOverridePrinter_Click(object sender, EventArgs e)
        {
            PrepareScreenLayout(ScreenLayout.PrinterOverride);
        }
    }
}
