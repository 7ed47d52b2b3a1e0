/*
 * Builds and drives a reusable modal message box for the main form, and reloads a saved
 * transaction into the sales grid. InitializeMessage lays out FrmMessage once. ShowMessage then
 * fills its labels and buttons on each call, dims the main form with the translucent frmMask, and
 * blocks in ShowDialog. It stays blocked until a button or Escape handler stores a choice in the
 * shared msgReturn field and hides both forms, while the Close button exits the application
 * instead. LoadSelTrans reads a transaction header, its item rows, then each product's current
 * details through the shared cmmMySql command and drMySql reader, and returns any failure as a
 * message string rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using MySql.Data.MySqlClient;
using System.Text;

using Microsoft.Win32;

using AForge.Video.DirectShow;
using System.ComponentModel;
using System.Data;
using FastReport;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sets up the mask and message forms once; ShowMessage afterwards only changes texts,
        /// colours, visibility and sizes, so this must run before the first ShowMessage call.
        /// </summary>
        private void InitializeMessage()
        {
            frmMask.ShowInTaskbar = false;
            frmMask.Opacity = .6;
            frmMask.AllowTransparency = true;
            frmMask.FormBorderStyle = FormBorderStyle.None;

            frmMask.BackColor = Color.Black;
            frmMask.Width = 2;
            frmMask.Height = 2;
            // Show followed by Hide creates the mask's window without leaving it on screen;
            // ShowMessage sizes and positions it over the main form later.
            frmMask.Show();
            frmMask.Hide();

            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(this.tlpMessage);
            FrmMessage.StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets the form's KeyDown handler see Escape before the focused button
            // does, so Escape dismisses the dialog whichever button has focus.
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(frmMessage_KeyDown);

            tlpMessage.Anchor = AnchorStyles.Top
                | AnchorStyles.Bottom
                | AnchorStyles.Left
                | AnchorStyles.Right;
            // The three percent columns share the width left after the auto-sized buttons and the
            // two 5-pixel gaps in the ratio 50:150:50, so the message column gets three fifths of
            // it and the outer two frame it; the buttons go in columns 2, 4 and 6.
            tlpMessage.ColumnCount = 8;
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            // Cells are given as column, row: both labels sit in column 1 on rows 1 and 2, the
            // buttons share row 3, and rows 0 and 4 are fixed 40-pixel margins.
            tlpMessage.Controls.Add(lblMessage, 1, 1);
            tlpMessage.Controls.Add(lblSubMessage, 1, 2);
            tlpMessage.Controls.Add(btnMessageOK, 2, 3);
            tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
            tlpMessage.Controls.Add(btnMessageClose, 6, 3);
            tlpMessage.Name = "tlpMessage";
            tlpMessage.RowCount = 5;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute,40F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent,50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent,50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute,40F));

            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            lblMessage.Font = new System.Drawing.Font("Segoe UI", 20F);
            lblMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblMessage.Location = new System.Drawing.Point(123, 71);
            lblMessage.Size = new System.Drawing.Size(139, 37);
            lblMessage.Text = string.Empty;

            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            // Spanning columns 1 and 2 gives the sub message more width than the main message's
            // single column.
            tlpMessage.SetColumnSpan(lblSubMessage, 2);
            lblSubMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblSubMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblSubMessage.Location = new System.Drawing.Point(123, 71);
            lblSubMessage.Size = new System.Drawing.Size(139, 37);
            lblSubMessage.Text = string.Empty;
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;

            btnMessageOK.Click += new EventHandler(btnMessageOK_Click);

            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 45;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;

            btnMessageCancel.Click += new EventHandler(btnMessageCancel_Click);

            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;

            btnMessageClose.Click += new EventHandler(btnMessageClose_Click);
        }
        /// <summary>
        /// Blocks until the user picks a button or presses Escape, then returns OK, Cancel or NA. A
        /// msgColor other than Green, Blue or Red keeps the previous back colour. The OK and Cancel
        /// texts are replaced on each call, while Close keeps its fixed text.
        /// </summary>
        public MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            if (frmMask.Visible) frmMask.Visible = false;
            // The mask is inset 2 pixels on each side of the main form, e.g. a form at Top 100 and
            // 800 high gives a mask at Top 102 and 796 high. Because that Top never equals
            // this.Top, the test passes again on later calls and the mask follows the form if it
            // has moved.
            if (frmMask.Top != this.Top)
            {
                frmMask.Top = this.Top + 2;
                frmMask.Left = this.Left + 2;
                frmMask.Width = this.Width - 4;
                frmMask.Height = this.Height - 4;
            }
            // Show(this) makes the main form the mask's owner, so the mask stays above it while
            // dimming it.
            frmMask.Show(this);

            // The dialog takes the main form's width and left edge; its height is reset to 260 on
            // each call and the table is sized to fill it.
            FrmMessage.Width = this.Width;
            FrmMessage.Left = this.Left;
            if (msgColor == MessageColor.Green) FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue) FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red) FrmMessage.BackColor = Color.FromArgb(229, 0, 0);
            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;
            FrmMessage.StartPosition = FormStartPosition.CenterScreen;
            FrmMessage.Height = 260;
            tlpMessage.Height = FrmMessage.Height;
            tlpMessage.Width = FrmMessage.Width;

            // Focus goes to the first visible button in OK, Cancel, Close order, so Enter triggers
            // the first choice offered.
            if (btnMessageOK.Visible) btnMessageOK.Focus();
            else if (btnMessageCancel.Visible) btnMessageCancel.Focus();
            else btnMessageClose.Focus();

            // ShowDialog returns once a handler hides FrmMessage; the result comes from msgReturn,
            // which the OK, Cancel and Escape handlers set before hiding.
            FrmMessage.ShowDialog(this);
            if (msgReturn == MessageReturn.OK) return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel) return MessageReturn.Cancel;
            else return MessageReturn.NA;
        }

        /// <summary>
        /// Escape ends the dialog with NA; other keys are left to the focused control.
        /// </summary>
        private void frmMessage_KeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    msgReturn = MessageReturn.NA;
                    FrmMessage.Hide();
                    frmMask.Hide();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// After hiding, focus goes back to the right flyout if it is open, otherwise to the main
        /// form; Cancel does not move focus this way.
        /// </summary>
        private void btnMessageOK_Click(Object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            FrmMessage.Hide();
            frmMask.Hide();
            if (Rightflyout.Visible) Rightflyout.Focus();
            else this.Focus();
        }

        private void btnMessageCancel_Click(Object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.Hide();
            frmMask.Hide();
        }
        
        /// <summary>
        /// Unlike OK and Cancel, Close does not hand a choice back to ShowMessage: it closes the
        /// dialog, mask and popup menu forms and ends the application.
        /// </summary>
        private void btnMessageClose_Click(Object sender, EventArgs e)
        {
            FrmMessage.Close();
            frmMask.Close();
            frmPopupMenu.Close();
            Application.Exit();
        }
        /// <summary>
        /// Loads the transaction chosen in Rightflyout.selTransID from tableName and its
        /// tableName_items table into the header labels, flyout fields and grdTrans. It returns an
        /// empty string on success or the exception message on failure. A table name cannot be
        /// bound as a parameter, so it is formatted into the SQL text and must name a table that
        /// also has an _items table.
        /// </summary>
        public string LoadSelTrans(string tableName)
        {
            try
            {
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@transID", Rightflyout.selTransID);
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.CommandText = string.Format("SELECT * FROM {0}" +
                                                    " WHERE TransID = @transID" +
                                                    " AND CompanyID = @companyID",
                                                    tableName);
                // Only the first matching header row is read; with no match the header fields keep
                // their current values, but the item query still runs.
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    companyID = drMySql.GetInt32("CompanyID");
                    // The bookmarks table stores the party in Client_SupplierID and
                    // Client_SupplierName, while other tables use ClientID and ClientName; the
                    // name comparison ignores case.
                    if (string.Compare(tableName, "bookmarks", true) == 0)
                    {
                        clientID_Invoice = drMySql.GetInt32("Client_SupplierID");
                        clientName_Invoice = drMySql.GetString("Client_SupplierName");
                    }
                    else
                    {
                        clientID_Invoice = drMySql.GetInt32("ClientID");
                        clientName_Invoice = drMySql.GetString("ClientName");
                    }
                    // An empty client name puts the search button's default label back.
                    if (clientName_Invoice.Length == 0) btnClientSearch.Text = btnClientSearch_Label;
                    else btnClientSearch.Text = clientName_Invoice;
                    lblTransSlipNote.Text = drMySql.GetString("SlipNote");
                    Rightflyout.txtCustom1.Text = drMySql.GetString("Custom1");
                    Rightflyout.txtCustom2.Text = drMySql.GetString("Custom2");
                    Rightflyout.txtCustom3.Text = drMySql.GetString("Custom3");
                    Rightflyout.txtCustom4.Text = drMySql.GetString("Custom4");
                    Rightflyout.txtCustom5.Text = drMySql.GetString("Custom5");
                    Rightflyout.txtCustom6.Text = drMySql.GetString("Custom6");

                    // ibt transactions carry only a cost total, so subtotal and total both show
                    // TotalCost and the VAT label keeps its previous text.
                    if (CurrTransType == transType.ibt)
                    {
                        lblSubTotal.Text = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                        lblTotal.Text = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                    }
                    else
                    {
                        lblSubTotal.Text = FormatToDecimal(drMySql.GetString("TotalExcl"), 2, false);
                        lblTotVat.Text = FormatToDecimal(drMySql.GetString("TotalVAT"), 2, false);
                        lblTotal.Text = FormatToDecimal(drMySql.GetString("TotalIncl"), 2, false);
                    }

                    Rightflyout.txtDeliveryAddress.Text = drMySql.GetString("DeliveryAddress");
                }
                // The reader is closed before the next ExecuteReader because the MySQL connection
                // allows only one open reader at a time.
                drMySql.Close();

                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@transID", Rightflyout.selTransID);
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.CommandText = string.Format("SELECT * FROM {0}_items" +
                                                    " WHERE RelatedID = @transID" +
                                                    " AND CompanyID = @companyID",
                                                    tableName);
                drMySql = cmmMySql.ExecuteReader();
                // With no item rows the grid is not cleared, so it keeps whatever rows it already
                // had.
                if (drMySql.HasRows)
                {
                    grdTrans.Rows.Clear();
                    // ri starts at Count - 1 after Clear, and each Insert at Count - 1 places a
                    // new row just ahead of the last row, at index ri. For example, with Count 1,
                    // ri is 0, the insert makes Count 2, and the next row goes to index 1.
                    int ri = grdTrans.Rows.Count - 1;
                    decimal totalSellingEx = 0, VAT = 0;
                    while (drMySql.Read())
                    {
                        grdTrans.Rows.Insert(grdTrans.Rows.Count - 1);
                        // Rows with a product code become priced lines. Rows without one that have
                        // IsProduct 0 and a description become text-only lines showing just the
                        // description. Any other row is left blank.
                        if (drMySql.GetString("ProductCode").Length > 0)
                        {
                            grdTrans[cItemCode.Index, ri].Value = drMySql.GetString("ProductCode");
                            grdTrans[cDescription.Index, ri].Value = drMySql.GetString("Description");
                            grdTrans[cQty.Index, ri].Value =FormatQty(drMySql.GetString("Qty"));
                            // Unit cost is TotalCost / Qty, e.g. 30 / 4 = 7.5. A Qty of 0 gives unit
                            // values of zero.
                            grdTrans[cCostPrice.Index, ri].Value = drMySql.GetDecimal("Qty") == 0 ? 0 : drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty");
                            
                            // The unit price is the line total divided by Qty, e.g. a total of 46
                            // and Qty 4 give 11.50. ibt lines use TotalCost and zero tax;
                            // otherwise confShowExcl picks the excl or incl total for both the
                            // unit price and the line total.
                            if (CurrTransType == transType.ibt)
                            {
                                totalSellingEx = drMySql.GetDecimal("Qty") == 0 ? 0 : drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty");
                                grdTrans[cTotTax.Index, ri].Value = "0.00";
                                grdTrans[cUnitTax.Index, ri].Value = "0.00";
                                grdTrans[cTotal.Index, ri].Value = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                            }
                            else
                            {
                                if (confShowExcl)
                                {
                                    totalSellingEx = drMySql.GetDecimal("Qty") == 0 ? 0 : drMySql.GetDecimal("TotalSellingExcl") / drMySql.GetDecimal("Qty");
                                    grdTrans[cTotal.Index, ri].Value = FormatToDecimal(drMySql.GetString("TotalSellingExcl"), 2, false);
                                }
                                else
                                {
                                    totalSellingEx = drMySql.GetDecimal("Qty") == 0 ? 0 : drMySql.GetDecimal("TotalSellingIncl") / drMySql.GetDecimal("Qty");
                                    grdTrans[cTotal.Index, ri].Value = FormatToDecimal(drMySql.GetString("TotalSellingIncl"), 2, false);
                                }
                                // Unit tax is TotalVAT / Qty, e.g. 6 / 4 = 1.5, stored without
                                // formatting; a Qty of 0 gives 0.
                                VAT = drMySql.GetDecimal("Qty") == 0 ? 0 : drMySql.GetDecimal("TotalVAT") / drMySql.GetDecimal("Qty");
                                grdTrans[cTotTax.Index, ri].Value = drMySql.GetString("TotalVAT");
                                grdTrans[cUnitTax.Index, ri].Value = VAT.ToString();
                                grdTrans[cOrigUnitPrice.Index, ri].Value = drMySql.GetString("OrigUnitPrice");
                                grdTrans[cDiscount.Index, ri].Value = drMySql.GetString("Discount");
                                grdTrans[cIsOnPromotion.Index, ri].Value = drMySql.GetString("IsOnPromotion");
                            }
                            grdTrans[cUnitPrice.Index, ri].Value = FormatToDecimal(totalSellingEx.ToString(),2,false);
                            grdTrans[cProductID.Index, ri].Value = drMySql.GetString("ProductID");
                            grdTrans[cIsProduct.Index, ri].Value = drMySql.GetString("IsProduct");
                        }
                        else if ((drMySql.GetInt32("IsProduct") == 0 & drMySql.GetString("Description").Length > 0))
                        {
                            grdTrans[cDescription.Index, ri].Value = drMySql.GetString("Description");
                        }
                        // A description containing a carriage return spans several lines, so its
                        // row is grown to fit them.
                        if (grdTrans[cDescription.Index, ri].EditedFormattedValue.ToString().Contains("\r")) grdTrans.AutoResizeRow(ri);
                        ri += 1;
                    }
                }
                drMySql.Close();

                // For each row with an item code, this second pass fetches the product's current
                // tax rate, cost, discount limit, picture and note. Rows without a code are
                // skipped, and the cost price from products replaces the unit cost worked out from
                // the item row.
                foreach (DataGridViewRow r in grdTrans.Rows)
                {
                    if (grdTrans[cItemCode.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@productID", grdTrans[cProductID.Index, r.Index].Value);
                        cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                        cmmMySql.CommandText = "SELECT CostPrice, QtyAvailable, VatRate, MaxDiscount, PictureName, Note FROM products" +
                                               " WHERE ProductID = @productID " +
                                               " AND CompanyID = @companyID";
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            drMySql.Read();
                            grdTrans[cTaxRate.Index, r.Index].Value = drMySql.GetString("VatRate");
                            grdTrans[cCostPrice.Index, r.Index].Value = drMySql.GetString("CostPrice");
                            // For rows whose IsProduct is 1, available quantity adds this line's
                            // Qty to the product's QtyAvailable, e.g. 10 in stock and 3 on the
                            // line show 13; other rows show 0.00.
                            if (string.Compare(grdTrans[cIsProduct.Index, r.Index].EditedFormattedValue.ToString(), "1") == 0)
                            {
                                grdTrans[cQtyAvailable.Index, r.Index].Value = (drMySql.GetDecimal("QtyAvailable")+
                                    Convert.ToDecimal(grdTrans[cQty.Index, r.Index].EditedFormattedValue.ToString())).ToString();
                            }else
                            {
                                grdTrans[cQtyAvailable.Index, r.Index].Value = "0.00";
                            }
                            grdTrans[cMaxDiscount.Index, r.Index].Value = drMySql.GetString("MaxDiscount");
                            grdTrans[cPicName.Index, r.Index].Value = drMySql.GetString("PictureName");
                            grdTrans[cNote.Index, r.Index].Value = drMySql.GetString("Note");
                        }
                        drMySql.Close();
                    }
                }
                cmmMySql.Parameters.Clear();
                // Puts the current cell in the item code column of the grid's last row.
                grdTrans.CurrentCell = grdTrans[cItemCode.Index, grdTrans.Rows.Count - 1];
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Closing a reader left open by the failure lets later commands on cmmMySql run;
                // the error text becomes the return value instead of propagating.
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                return ex.Message;
            }
        }
    }
}
