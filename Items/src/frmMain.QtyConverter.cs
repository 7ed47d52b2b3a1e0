/*
 * Runs a reusable modal message box, a sliding notification banner, and item quantity conversion
 * and manufacturing against a MySQL database. ShowMessage fills and places the shared FrmMessage,
 * then blocks in ShowDialog until a button or Escape handler stores msgReturn and hides the form.
 * ShowNotification shows FrmNotification and hands it to two timers, one that waits and one that
 * slides it up. ConvertQty reads the selected item and the component rows of grdQtyConverter,
 * builds one batch of parameterised UPDATE and INSERT statements on the shared cmmMySql, runs it,
 * and then updates the on-screen quantity. InitializeMessage and InitializeNotification must run
 * before the show methods, because they attach the layouts, create the timers and wire the
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
    {
        //ADDED VARIABLES

        #region Added Variables

        ////STRING
        private string prevConvertItemCode = string.Empty;
        /// <summary>
        /// Holds the component qty text captured when a qty cell edit begins;
        /// GrdQtyConverter_CellEndEdit writes it back if the new entry does not parse as a decimal.
        /// </summary>
        private string prevConvertQty = string.Empty;

        #endregion

        #region Added Methods

        private string AddQueryParameter(object value)
        {
            // For example, with three parameters already added, this produces "@cv3".
            string parameterName = "@cv" + cmmMySql.Parameters.Count;
            cmmMySql.Parameters.AddWithValue(parameterName, value);
            return parameterName;
        }

        #endregion

        #region Message Box Methods

        /// <summary>
        /// Builds the shared FrmMessage once: an eight-column, five-row table places the two labels
        /// from column 1 and the three buttons in columns 2, 4 and 6, with 5-pixel spacer columns
        /// between them. Click and key handlers are attached with +=, so a second call would attach
        /// each of them again.
        /// </summary>
        private void InitializeMessage()
        {
            #region Message Control Settings

            ////FrmMessage SETTINGS
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(tlpMessage);
            FrmMessage.StartPosition = FormStartPosition.Manual;
            // KeyPreview lets FrmMessage_KeyDown see Escape even while one of the buttons has
            // focus.
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(FrmMessage_KeyDown);

            ////tlpMessage SETTINGS            
            tlpMessage.Dock = DockStyle.Fill;
            tlpMessage.AutoSize = true;
            tlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // The three percent columns share the width left over after the auto-size button
            // columns and the spacers, in the ratio 50:150:50.
            tlpMessage.ColumnCount = 8;
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            tlpMessage.Controls.Add(lblMessage, 1, 1);
            tlpMessage.Controls.Add(lblSubMessage, 1, 2);
            tlpMessage.Controls.Add(btnMessageOK, 2, 3);
            tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
            tlpMessage.Controls.Add(btnMessageClose, 6, 3);

            tlpMessage.Name = "tlpMessage";
            tlpMessage.RowCount = 5;
            // Rows are a 40-pixel top margin, two percent rows for the headline and the
            // sub-message, an auto-size row for the buttons, and a 40-pixel bottom margin.
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));

            ////lblMessage SETTINGS            
            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            // Spanning two columns lets the headline run across column 1 and the OK button's
            // column 2.
            tlpMessage.SetColumnSpan(lblMessage, 2);
            lblMessage.Font = new Font("Segoe UI", 20);
            lblMessage.ForeColor = Color.WhiteSmoke;
            lblMessage.Location = new Point(123, 71);
            lblMessage.Size = new Size(139, 37);
            lblMessage.Text = string.Empty;

            ////lblSubMessage SETTINGS
            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;

            tlpMessage.SetColumnSpan(lblSubMessage, 2);

            lblSubMessage.Font = new Font("Segoe UI", 11);
            lblSubMessage.ForeColor = Color.WhiteSmoke;
            lblSubMessage.Location = new Point(123, 71);
            lblSubMessage.Size = new Size(139, 37);
            lblSubMessage.Text = string.Empty;
            // The 25-pixel left margin indents the sub-message under the headline.
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            ////btnMessageOK SETTINGS
            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new Font("Segoe UI", 11);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            btnMessageOK.Click += new EventHandler(BtnMessageOK_Click);

            ////btnMessageCancel SETTINGS
            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new Font("Segoe UI", 11);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 45;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;
            btnMessageCancel.Click += new EventHandler(BtnMessageCancel_Click);

            ////btnMessageClose SETTINGS
            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new Font("Segoe UI", 11);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += new EventHandler(BtnMessageClose_Click);

            #endregion
        }

        /// <summary>
        /// Recolours, fills and positions the shared FrmMessage over the main form, then shows it
        /// modally and returns what the closing handler stored in msgReturn. A MessageColor other
        /// than Green, Blue or Red keeps whatever back colour was last set. The result is OK,
        /// Cancel or NA, and NA covers Escape without a Close button.
        /// </summary>
        private MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible = false, bool closeButtonVissible = false, MessageColor msgColor = MessageColor.Blue)
        {
            if (msgColor == MessageColor.Green)
                FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue)
                FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red)
                FrmMessage.BackColor = Color.FromArgb(229, 0, 0);

            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;

            // The box takes the main form's width and left edge. Top is half the main form's
            // height minus half the box's height; for example, with Height 700 and a box height of
            // 260, Top = 350 - 130 = 220.
            FrmMessage.Width = Width;
            FrmMessage.Left = Left;
            FrmMessage.Top = (Height / 2) - (FrmMessage.Height / 2);

            // The first visible button, in the order OK, Cancel, Close, is given TabIndex 0 so it
            // comes first in the tab order.
            if (okButtonVisible)
                btnMessageOK.TabIndex = 0;
            else if (cancelButtonVisible)
                btnMessageCancel.TabIndex = 0;
            else if (closeButtonVissible)
                btnMessageClose.TabIndex = 0;

            // ShowDialog returns once the handlers set DialogResult and call Hide(), so the same
            // form instance is reused for every message.
            FrmMessage.ShowDialog(this);
            // Once ShowDialog returns, OK is selected for the next showing and focus goes back to
            // the main form.
            btnMessageOK.Select();
            Focus();

            // msgReturn is a field shared with the button and key handlers; any value other than
            // OK or Cancel is reported as NA.
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            return MessageReturn.NA;
        }

        /// <summary>
        /// Escape behaves as Close when the Close button is shown, which ends the application.
        /// Otherwise it dismisses the box with NA and DialogResult.Cancel. All other keys are
        /// ignored.
        /// </summary>
        private void FrmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (btnMessageClose.Visible)
                        btnMessageClose.PerformClick();
                    else
                    {
                        msgReturn = MessageReturn.NA;
                        FrmMessage.DialogResult = DialogResult.Cancel;
                        FrmMessage.Hide();
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Records OK and hides the form rather than closing it, so ShowDialog returns while the
        /// instance stays alive for the next message.
        /// </summary>
        private void BtnMessageOK_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();
            Focus();
        }

        /// <summary>
        /// Records Cancel and hides the form so ShowDialog returns with the instance kept for
        /// reuse.
        /// </summary>
        private void BtnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
        }

        /// <summary>
        /// Instead of giving ShowMessage a result, this closes the message and drop-down menu forms
        /// and asks the application to exit.
        /// </summary>
        private void BtnMessageClose_Click(object sender, EventArgs e)
        {
            FrmMessage.Close();
            frmDropDownMenu.Close();
            Application.Exit();
        }

        #endregion

        #region Notification Methods

        /// <summary>
        /// Sets up FrmNotification as a borderless banner whose three-column table keeps 50-pixel
        /// margins on each side of the text. It also creates the two timers: tNotifyWait holds the
        /// banner for 2500 ms, and tNotifyHide then moves it every 10 ms.
        /// </summary>
        private void InitializeNotification()
        {
            #region Notification Control Settings

            ////FrmNotification SETTINGS
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            FrmNotification.Height = 260;
            FrmNotification.Controls.Add(tlpNotification);
            FrmNotification.StartPosition = FormStartPosition.Manual;

            ////tlpNotification SETTINGS            
            tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpNotification.ColumnCount = 3;
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));

            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);

            tlpNotification.Name = "tlpNotification";
            tlpNotification.RowCount = 4;
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            ////lblNotificationMessage SETTINGS            
            lblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            ////lblNotificationSubMessage SETTINGS
            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            ////tNotifyWait SETTINGS
            tNotifyWait = new System.Windows.Forms.Timer();
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(TNotifyWait_Tick);

            ////tNotifyHide SETTINGS
            tNotifyHide = new System.Windows.Forms.Timer();
            // At 10 pixels per tick, the 100-pixel banner that ShowNotification sets up needs
            // about ten ticks to clear.
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(TNotifyHide_Tick);

            #endregion
        }

        /// <summary>
        /// Shows the banner without blocking, TopMost and owned by the main form, with the same top
        /// and width as the main form and a height of 100. It then starts the wait timer and
        /// returns at once. A colour other than the three named ones keeps the previous back
        /// colour.
        /// </summary>
        private void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = Width;
            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;

            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;

            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;
            // The table is sized to match because, unlike the message box, it is anchored rather
            // than docked.
            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;

            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            tNotifyWait.Start();
        }

        /// <summary>
        /// Fires once after the 2.5-second hold, then stops itself and hands over to the slide
        /// timer.
        /// </summary>
        private void TNotifyWait_Tick(object sender, EventArgs e)
        {
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        private void TNotifyHide_Tick(object sender, EventArgs e)
        {
            // The banner moves up 10 pixels per tick until its top reaches the main form's top
            // minus its own height, so it sits fully above the form's top edge. For example, with
            // main Top 100 and height 100, it moves from 100 down to 0 in ten ticks and is then
            // hidden, with focus going back to the main form.
            if (FrmNotification.Top > Top - FrmNotification.Height)
            {
                FrmNotification.Top -= 10;
            }
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
                Focus();
            }
        }

        #endregion

        #region QtyConverter Screen Methods

        /// <summary>
        /// Resets the grid's selection colour to the scheme colour, because the orange highlight is
        /// only for when the grid has focus. It then switches the layout and refreshes the button
        /// bar for the new screen.
        /// </summary>
        private void GotoQtyConverterScreen()
        {
            grdQtyConverter.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdQtyConverter.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            CurrScreenLayout = ScreenLayout.QtyConverter;
            SetButtonBarState();
        }

        /// <summary>
        /// Stores the current text so TxtQtyToConvert_Leave can revert to it, and selects all so
        /// typing replaces the value.
        /// </summary>
        private void TxtQtyToConvert_Enter(object sender, EventArgs e)
        {
            origQtyToConvert = txtQtyToConvert.Text;
            txtQtyToConvert.SelectAll();
        }
        /// <summary>
        /// Only digits, control keys and a single decimal point are let through. A pasted value can
        /// still hold other characters, and Leave then reverts it.
        /// </summary>
        private void TxtQtyToConvert_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass the IsControl test, so editing keys
            // still work.
            if (e.KeyChar == '.')
            {
                if (txtQtyToConvert.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void TxtQtyToConvert_Leave(object sender, EventArgs e)
        {
            // Empty or non-numeric input reverts to the value held when the box was entered.
            decimal enteredQty;
            if (txtQtyToConvert.Text.Length == 0)
                txtQtyToConvert.Text = origQtyToConvert;
            else if (decimal.TryParse(txtQtyToConvert.Text.Replace(" ", ""), out enteredQty))
                txtQtyToConvert.Text = FormatQty(enteredQty);
            else
                txtQtyToConvert.Text = origQtyToConvert;
        }

        /// <summary>
        /// In QtyConverter mode, the selected item's stock drops by the entered qty and each
        /// component row's stock rises by entered qty × row qty; ManufactureItems reverses both
        /// directions. For example, converting 2 of an item whose component row has qty 12
        /// subtracts 2 from the item and adds 24 to the component. Every stock change also gets an
        /// item_maintenance record. Any exception shows a red message, and the on-screen quantities
        /// are left as they were.
        /// </summary>
        private void ConvertQty()
        {
            try
            {
                decimal qtyAvailable = 0;
                decimal qtyToConvert = 0;
                decimal qtyFound = 0;

                var productIDValue = new StringBuilder();
                var mySQLQueryValue = new StringBuilder();

                // A row must be selected in grdItemSearch; with none, SelectedRows[0] throws and
                // the catch block reports it.
                string productID = grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString();
                string itemsConverted = string.Empty;
                string currQty;

                // Clearing here starts parameter numbering at @cv0. The per-row SELECTs below add
                // to the same collection, so their parameters stay on the command alongside the
                // batch's.
                cmmMySql.Parameters.Clear();

                #region Get All Items to be Converted

                // Builds the list used in the log note, as "code - description, " for each row
                // that has a code, for example "A1 - Widget, B2 - Bolt, ".
                foreach (DataGridViewRow drConvertLines in grdQtyConverter.Rows)
                {
                    if (grdQtyConverter[cConvertItemCode.Index, drConvertLines.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        itemsConverted += string.Format("{0} - {1}, ", grdQtyConverter[cConvertItemCode.Index, drConvertLines.Index].EditedFormattedValue.ToString(),
                            grdQtyConverter[cConvertDescription.Index, drConvertLines.Index].EditedFormattedValue.ToString());
                    }
                }

                #endregion

                #region mySQLQuery
                // The main item's stock change. Its direction is the opposite of the component
                // updates queued in the loop below.
                if (CurrTransType == AppState.QtyConverter)
                {
                    mySQLQueryValue.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};",
                        AddQueryParameter(decimal.Parse(txtQtyToConvert.Text.Replace(" ", ""))), AddQueryParameter(companyID), AddQueryParameter(productID));
                }
                else if (CurrTransType == AppState.ManufactureItems)
                {
                    mySQLQueryValue.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};",
                        AddQueryParameter(decimal.Parse(txtQtyToConvert.Text.Replace(" ", ""))), AddQueryParameter(companyID), AddQueryParameter(productID));
                }

                #region ADD ITEM MAINTENANCE RECORDS

                // QtyFound for the log comes from the quantity shown in txtQty, not from a fresh
                // read. For example, with txtQty 10 and 3 to convert, it is 7 when converting and
                // 13 when manufacturing.
                qtyAvailable = decimal.Parse(txtQty.Text.Replace(" ", ""));
                qtyToConvert = decimal.Parse(txtQtyToConvert.Text.Replace(" ", ""));

                if (CurrTransType == AppState.QtyConverter)
                    qtyFound = qtyAvailable - qtyToConvert;
                else if (CurrTransType == AppState.ManufactureItems)
                    qtyFound = qtyAvailable + qtyToConvert;

                productIDValue.AppendFormat("ProductID = {0}, ", AddQueryParameter(productID));
                productIDValue.AppendFormat("ProductCode = {0}, ", AddQueryParameter(txtItemCode.Text));
                productIDValue.AppendFormat("Description = {0}, ", AddQueryParameter(txtDescription.Text));

                if (CurrTransType == AppState.QtyConverter)
                {
                    // The minus sign sits in the SQL text before the placeholder, so the server
                    // negates the bound price. The component log rows below carry the opposite
                    // signs.
                    productIDValue.AppendFormat("CostPrice = -{0}, ", AddQueryParameter(txtCostPrice.Text.Replace(" ", "")));
                    productIDValue.AppendFormat("SellingPrice = -{0}, ", AddQueryParameter(txtSellingPrice.Text.Replace(" ", "")));
                    productIDValue.AppendFormat("SellingPriceIncl = -{0}, ", AddQueryParameter(txtSellingIncl.Text.Replace(" ", "")));
                }
                else if (CurrTransType == AppState.ManufactureItems)
                {
                    productIDValue.AppendFormat("CostPrice = {0}, ", AddQueryParameter(txtCostPrice.Text.Replace(" ", "")));
                    productIDValue.AppendFormat("SellingPrice = {0}, ", AddQueryParameter(txtSellingPrice.Text.Replace(" ", "")));
                    productIDValue.AppendFormat("SellingPriceIncl = {0}, ", AddQueryParameter(txtSellingIncl.Text.Replace(" ", "")));
                }

                productIDValue.AppendFormat("QtyAvailable = {0}, ", AddQueryParameter(txtQty.Text.Replace(" ", "")));
                productIDValue.AppendFormat("QtyFound = {0}, ", AddQueryParameter(qtyFound));

                // IsProduct is written as a literal 1 or 0 taken from the radio button, with no
                // parameter.
                if (optProduct.Checked)
                    productIDValue.Append("IsProduct = 1, ");
                else
                    productIDValue.Append("IsProduct = 0, ");

                productIDValue.AppendFormat("CompanyID = {0}, ", AddQueryParameter(companyID));

                if (CurrTransType == AppState.QtyConverter)
                    productIDValue.Append("Reason = 'Item Qty Converted', ");
                else if (CurrTransType == AppState.ManufactureItems)
                    productIDValue.Append("Reason = 'Item Qty Manufactured', ");

                // The note records the component list and the current short time.
                if (CurrTransType == AppState.QtyConverter)
                    productIDValue.AppendFormat("Note = {0}, ", AddQueryParameter(string.Format("Converted To: {0} @{1}", itemsConverted, DateTime.Now.ToShortTimeString())));
                else if (CurrTransType == AppState.ManufactureItems)
                    productIDValue.AppendFormat("Note = {0}, ", AddQueryParameter(string.Format("Manufactured using: {0} @{1}", itemsConverted, DateTime.Now.ToShortTimeString())));

                // The date goes into the SQL text as a literal in MySQL DATETIME format. User is
                // an empty string unless isMultiUser is true.
                productIDValue.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                productIDValue.AppendFormat("`User` = {0}", AddQueryParameter(isMultiUser == true ? currentUserName : string.Empty));

                mySQLQueryValue.AppendFormat("INSERT INTO item_maintenance SET {0};", productIDValue.ToString());

                // Emptying the builder lets each component row reuse it for its own SET list.
                productIDValue.Clear();
                #endregion

                foreach (DataGridViewRow drConvertLines in grdQtyConverter.Rows)
                {
                    if (grdQtyConverter[cConvertItemCode.Index, drConvertLines.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // Each component moves by entered qty × row qty, for example 2 × 12 = 24.
                        // Convert.ToDecimal throws on an empty or non-numeric cell, and that
                        // exception ends in the catch block.
                        decimal qtyConvert = Convert.ToDecimal(txtQtyToConvert.Text.Replace(" ", "")) * Convert.ToDecimal(grdQtyConverter[cConvertQty.Index, drConvertLines.Index].EditedFormattedValue.ToString().Replace(" ", ""));

                        if (CurrTransType == AppState.QtyConverter)
                        {
                            mySQLQueryValue.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};",
                                AddQueryParameter(qtyConvert), AddQueryParameter(companyID), AddQueryParameter(grdQtyConverter[cConvertItemID.Index, drConvertLines.Index].EditedFormattedValue.ToString()));
                        }
                        else if (CurrTransType == AppState.ManufactureItems)
                        {
                            mySQLQueryValue.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};",
                                AddQueryParameter(qtyConvert), AddQueryParameter(companyID), AddQueryParameter(grdQtyConverter[cConvertItemID.Index, drConvertLines.Index].EditedFormattedValue.ToString()));
                        }

                        #region ADD ITEM MAINTENANCE RECORDS
                        // The component's current details are read now, before the batch runs, so
                        // the QtyAvailable read here is the value before the change.
                        cmmMySql.CommandText = string.Format("SELECT ProductCode, Description, CostPrice, SellingPrice, SellingPriceIncl, QtyAvailable, IsProduct FROM products "
                            + "WHERE ProductID = {0} AND CompanyID = {1}", AddQueryParameter(grdQtyConverter[cConvertItemID.Index, drConvertLines.Index].EditedFormattedValue.ToString()), AddQueryParameter(companyID));

                        // Each reader must be closed before the next ExecuteReader or the final
                        // ExecuteNonQuery on the same connection. If a Get call throws, the catch
                        // block closes drMySql.
                        drMySql = cmmMySql.ExecuteReader();
                        // A component whose ID matches no product for this company still has its
                        // UPDATE queued, but it gets no log record.
                        if (drMySql.HasRows)
                        {
                            drMySql.Read();

                            // The logged QtyFound is this pre-change stock plus or minus
                            // qtyConvert, for example 50 + 24 = 74 when converting.
                            qtyAvailable = drMySql.GetDecimal("QtyAvailable");
                            qtyToConvert = qtyConvert;

                            productIDValue.AppendFormat("ProductID = {0}, ", AddQueryParameter(grdQtyConverter[cConvertItemID.Index, drConvertLines.Index].EditedFormattedValue.ToString()));
                            productIDValue.AppendFormat("ProductCode = {0}, ", AddQueryParameter(drMySql.GetString("ProductCode")));
                            productIDValue.AppendFormat("Description = {0}, ", AddQueryParameter(drMySql.GetString("Description")));

                            if (CurrTransType == AppState.QtyConverter)
                            {
                                productIDValue.AppendFormat("CostPrice = {0}, ", AddQueryParameter(drMySql.GetString("CostPrice")));
                                productIDValue.AppendFormat("SellingPrice = {0}, ", AddQueryParameter(drMySql.GetString("SellingPrice")));
                                productIDValue.AppendFormat("SellingPriceIncl = {0}, ", AddQueryParameter(drMySql.GetString("SellingPriceIncl")));
                            }
                            else if (CurrTransType == AppState.ManufactureItems)
                            {
                                productIDValue.AppendFormat("CostPrice = -{0}, ", AddQueryParameter(drMySql.GetString("CostPrice")));
                                productIDValue.AppendFormat("SellingPrice = -{0}, ", AddQueryParameter(drMySql.GetString("SellingPrice")));
                                productIDValue.AppendFormat("SellingPriceIncl = -{0}, ", AddQueryParameter(drMySql.GetString("SellingPriceIncl")));
                            }

                            productIDValue.AppendFormat("QtyAvailable = {0}, ", AddQueryParameter(drMySql.GetString("QtyAvailable")));

                            if (CurrTransType == AppState.QtyConverter)
                                productIDValue.AppendFormat("QtyFound = {0}, ", AddQueryParameter(qtyAvailable + qtyToConvert));
                            else if (CurrTransType == AppState.ManufactureItems)
                                productIDValue.AppendFormat("QtyFound = {0}, ", AddQueryParameter(qtyAvailable - qtyToConvert));

                            if (drMySql.GetBoolean("IsProduct"))
                                productIDValue.Append("IsProduct = 1, ");
                            else
                                productIDValue.Append("IsProduct = 0, ");

                            productIDValue.AppendFormat("CompanyID = {0}, ", AddQueryParameter(companyID));

                            if (CurrTransType == AppState.QtyConverter)
                                productIDValue.Append("Reason = 'Item Qty Converted', ");
                            else if (CurrTransType == AppState.ManufactureItems)
                                productIDValue.Append("Reason = 'Item Qty Manufactured', ");

                            // The note reads "Converted from" in both modes and names the main
                            // item by code and description.
                            productIDValue.AppendFormat("Note = {0}, ", AddQueryParameter(string.Format("Converted from: {0} - {1} @{2}", txtItemCode.Text,
                                txtDescription.Text, DateTime.Now.ToShortTimeString())));

                            productIDValue.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            productIDValue.AppendFormat("`User` = {0}", AddQueryParameter(isMultiUser == true ? currentUserName : string.Empty));

                            mySQLQueryValue.AppendFormat("INSERT INTO item_maintenance SET {0};", productIDValue.ToString());
                            productIDValue.Clear();
                        }
                        drMySql.Close();
                        #endregion
                    }
                }

                #endregion

                // The main UPDATE, its log INSERT and every component UPDATE and INSERT are sent
                // together in one ExecuteNonQuery. If this throws, nothing below runs and the
                // display keeps its old values.
                cmmMySql.CommandText = mySQLQueryValue.ToString();
                cmmMySql.ExecuteNonQuery();
                // Clearing afterwards keeps this batch's parameters off the next command built on
                // cmmMySql.
                cmmMySql.Parameters.Clear();

                #region Update Display

                currQty = string.Empty;
                // The new on-screen quantity is worked out again from the text boxes, the same way
                // qtyFound was.
                if (CurrTransType == AppState.QtyConverter)
                    currQty = FormatQty(Convert.ToDecimal(txtQty.Text.Replace(" ", "")) - Convert.ToDecimal(txtQtyToConvert.Text.Replace(" ", "")));
                else if (CurrTransType == AppState.ManufactureItems)
                    currQty = FormatQty(Convert.ToDecimal(txtQty.Text.Replace(" ", "")) + Convert.ToDecimal(txtQtyToConvert.Text.Replace(" ", "")));

                txtQty.Text = currQty;
                // The new quantity is also written into the search grid's row for the selected
                // item, so the list matches without a reload.
                grdItemSearch[cItemQtyAvailable.Index, grdItemSearch.SelectedRows[0].Index].Value = currQty;

                #endregion

                if (CurrTransType == AppState.QtyConverter)
                    ShowNotification("Qty conversion complete", string.Empty, NotificationColor.Green);
                else if (CurrTransType == AppState.ManufactureItems)
                    ShowNotification("Qty manufacturing complete", string.Empty, NotificationColor.Green);

                // The quantity box is emptied and focus moves to the item search, ready for the
                // next item.
                txtQtyToConvert.Text = string.Empty;
                txtItemSearch.Focus();
            }
            catch (Exception ex)
            {
                // A failure part-way through a row can leave the reader open. Closing it here lets
                // the shared connection run later commands.
                if (drMySql != null && !drMySql.IsClosed)
                    drMySql.Close();
                ShowMessage("Problem converting / manufacturing", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// The description column is kept read-only by cancelling its edits. The code and qty
        /// columns record their values before editing, so a bad qty can be restored.
        /// </summary>
        private void GrdQtyConverter_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cConvertItemCode.Index)
            {
                prevConvertItemCode = grdQtyConverter[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == cConvertDescription.Index)
            {
                e.Cancel = true;
            }
            else if (e.ColumnIndex == cConvertQty.Index)
            {
                prevConvertQty = grdQtyConverter[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// The column is checked through CurrentCell rather than e.ColumnIndex. After every qty
        /// edit, whether accepted or reverted, the component list is saved for the item in
        /// ShownItemRow. Convert.ToInt32 requires that row's ID to be an integer string.
        /// </summary>
        private void GrdQtyConverter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (grdQtyConverter.CurrentCell.ColumnIndex == cConvertQty.Index)
            {
                // A qty that is empty or not a number is undone back to prevConvertQty. The
                // multiplication in ConvertQty relies on that.
                decimal enteredQty;
                if (!decimal.TryParse(grdQtyConverter[cConvertQty.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""), out enteredQty))
                {
                    grdQtyConverter.CancelEdit();
                    grdQtyConverter[e.ColumnIndex, e.RowIndex].Value = prevConvertQty;
                }
                else
                {
                    // An accepted entry is committed as Value exactly as typed, spaces included,
                    // without reformatting.
                    grdQtyConverter[cConvertQty.Index, e.RowIndex].Value = grdQtyConverter[cConvertQty.Index, e.RowIndex].EditedFormattedValue.ToString();
                }

                SaveConvertItems(Convert.ToInt32(grdItemSearch[cItemID.Index, ShownItemRow.Index].EditedFormattedValue.ToString()));
            }
        }

        /// <summary>
        /// Selected rows show orange only while the grid has focus; GrdQtyConverter_Leave restores
        /// the scheme colour.
        /// </summary>
        private void GrdQtyConverter_Enter(object sender, EventArgs e)
        {
            grdQtyConverter.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdQtyConverter.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdQtyConverter_Leave(object sender, EventArgs e)
        {
            grdQtyConverter.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdQtyConverter.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// The handler is attached to whichever editing control appears, for any column, so
        /// GrdQtyConverter_KeyPress checks the current column itself.
        /// </summary>
        private void GrdQtyConverter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //Subscribe to the KeyPress event
            e.Control.KeyPress += new KeyPressEventHandler(GrdQtyConverter_KeyPress);
        }

        /// <summary>
        /// Applies the same digits, control keys and single decimal point filter as
        /// TxtQtyToConvert_KeyPress, but only in the qty column. It checks the cell's in-progress
        /// text for an existing point.
        /// </summary>
        private void GrdQtyConverter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdQtyConverter.CurrentCell != null)
            {
                if (grdQtyConverter.CurrentCell.ColumnIndex == cConvertQty.Index)
                {
                    if (e.KeyChar == '.')
                    {
                        if (grdQtyConverter.CurrentCell.EditedFormattedValue.ToString().Contains('.'))
                            e.Handled = true;
                    }
                    else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void GrdQtyConverter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Looks the item up only when the code changed through the user's edit, not when it
            // was set by code, so filling the row from FindConvertItem does not retrigger itself.
            // The typed text is read before EndEdit commits it (see GrdLinkedItems_CellValueChanged).
            if (e.ColumnIndex == cConvertItemCode.Index & e.RowIndex >= 0 & grdQtyConverter.IsCurrentCellInEditMode & !isEndingGridEdit)
            {
                string typedCode = grdQtyConverter[cConvertItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                // EndEdit raises CellValueChanged again. With isEndingGridEdit set, that nested
                // call fails the guard and does not start a second lookup.
                isEndingGridEdit = true;
                grdQtyConverter.EndEdit();
                // EndEdit can move or clear the current cell, so it is put back on the edited code
                // cell.
                grdQtyConverter.CurrentCell = grdQtyConverter[cConvertItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                // The lookup runs on the edited row once Mono has finished with the key (see
                // GrdStockTake_CellValueChanged): an unknown code's row removed before that leaves
                // a blank row, and a blank first row stops the conversion.
                BeginInvoke(new Action(() => { grdQtyConverter.CurrentCell = grdQtyConverter[cConvertItemCode.Index, e.RowIndex]; FindConvertItem(typedCode); }));
            }
        }
        #endregion
    }
}
