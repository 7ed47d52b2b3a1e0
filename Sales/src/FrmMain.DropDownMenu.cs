/*
 * Builds and shows the shared pop-up menu used across the main sales form, and handles the actions
 * its items trigger, along with cash-drawer opening, custom-field layout, payment-method lists and
 * screen-rotation resizing. Callers queue items into the dropDownItemData table with the
 * AddDropDown methods and then call ShowDropDown, which turns the queued rows into controls, sizes
 * and places the borderless menu form near the calling control, and empties the table for the next
 * menu. ShowDropDown records the caller in callingControl. DropDownCombo_Click and TxtBox_KeyDown
 * write the chosen text back to callingControl, while DropDownButton_Click dispatches on each
 * button's Tag.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class FrmMain : Form
    {

        /// <summary>
        /// Opens the cash drawer by one of three routes, chosen by drawerType. Any other drawerType
        /// value does nothing. Any exception from any branch is caught and shown as a red message
        /// instead of reaching the caller. This includes a code that Convert.ToInt32 cannot
        /// convert, a port that will not open, or a printer send that fails.
        /// </summary>
        private void OpenCashDrawer()
        {
            try
            {
                if (drawerType == DrawerType.USB)
                {
                    // The using block disposes the port when the write finishes, which also closes
                    // it. That way the COM port is not left held between drawer openings.
                    using (SerialPort port = new SerialPort())
                    {
                        // Each of the eight configured codes is parsed as an integer and cast to a
                        // char. The chars are then joined in order, code 1 first, into the string
                        // sent to the device.
                        int CodeA1 = Convert.ToInt32(confDrawerCode1);
                        int CodeA2 = Convert.ToInt32(confDrawerCode2);
                        int CodeB = Convert.ToInt32(confDrawerCode3);
                        int CodeC = Convert.ToInt32(confDrawerCode4);
                        int CodeD = Convert.ToInt32(confDrawerCode5);
                        int CodeE = Convert.ToInt32(confDrawerCode6);
                        int CodeF1 = Convert.ToInt32(confDrawerCode7);
                        int CodeF2 = Convert.ToInt32(confDrawerCode8);

                        char OpenByte01 = (char)CodeA1;
                        char OpenByte02 = (char)CodeA2;
                        char OpenByte03 = (char)CodeB;
                        char OpenByte04 = (char)CodeC;
                        char OpenByte05 = (char)CodeD;
                        char OpenByte06 = (char)CodeE;
                        char OpenByte07 = (char)CodeF1;
                        char OpenByte08 = (char)CodeF2;

                        // The port name is built by prefixing "COM" to the configured number. For
                        // example, confComPort "3" gives "COM3". Apart from the name, the port
                        // keeps its default settings.
                        port.PortName = "COM" + confComPort;
                        port.Open();
                        // SerialPort.Write(string) encodes text with the port's Encoding, which is
                        // ASCII by default. For a code to reach the device as that same byte, it
                        // should lie in 0–127.
                        port.Write(OpenByte01.ToString() + OpenByte02.ToString() + OpenByte03.ToString() + OpenByte04.ToString() + OpenByte05.ToString() + OpenByte06.ToString() + OpenByte07.ToString() + OpenByte08.ToString());
                    }
                }
                else if (drawerType == DrawerType.RJ11)
                {
                    // The RJ11 route builds the same eight-character string as the USB route.
                    // Here, though, the string is sent as raw data to a printer, which drives the
                    // drawer through its RJ11 socket.
                    int CodeA1 = Convert.ToInt32(confDrawerCode1);
                    int CodeA2 = Convert.ToInt32(confDrawerCode2);
                    int CodeB = Convert.ToInt32(confDrawerCode3);
                    int CodeC = Convert.ToInt32(confDrawerCode4);
                    int CodeD = Convert.ToInt32(confDrawerCode5);
                    int CodeE = Convert.ToInt32(confDrawerCode6);
                    int CodeF1 = Convert.ToInt32(confDrawerCode7);
                    int CodeF2 = Convert.ToInt32(confDrawerCode8);

                    char OpenByte01 = (char)CodeA1;
                    char OpenByte02 = (char)CodeA2;
                    char OpenByte03 = (char)CodeB;
                    char OpenByte04 = (char)CodeC;
                    char OpenByte05 = (char)CodeD;
                    char OpenByte06 = (char)CodeE;
                    char OpenByte07 = (char)CodeF1;
                    char OpenByte08 = (char)CodeF2;

                    string ZPL = OpenByte01.ToString() + OpenByte02.ToString() +
                                    OpenByte03.ToString() + OpenByte04.ToString() +
                                    OpenByte05.ToString() + OpenByte06.ToString() +
                                    OpenByte07.ToString() + OpenByte08.ToString();

                    // This stays empty if no installed printer reports itself as the default.
                    string sDefaultPrinter = string.Empty;

                    string DocName = confDrawerSlipPrinter;

                    PrintDocument pd = new PrintDocument();

                    // Each installed printer name is assigned to the PrintDocument's settings in
                    // turn, so that IsDefaultPrinter can be asked about it. The last printer
                    // assigned is left in pd, which is only used for this lookup.
                    for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                    {
                        String SPrinters = PrinterSettings.InstalledPrinters[i];
                        pd.PrinterSettings.PrinterName = SPrinters;
                        if (pd.PrinterSettings.IsDefaultPrinter)
                            sDefaultPrinter = pd.PrinterSettings.PrinterName;
                    }

                    // The configured slip printer is compared, trimmed and ignoring case, with
                    // useDefaultPrinterString. On a match the string goes to the default printer
                    // found above. Otherwise it goes to the configured name exactly as stored,
                    // untrimmed.
                    if (string.Compare(useDefaultPrinterString, DocName.Trim(), true) == 0)
                    {
                        OpenRJ11CashDrawer.SendStringToPrinter(sDefaultPrinter, ZPL);
                    }
                    else
                    {
                        OpenRJ11CashDrawer.SendStringToPrinter(confDrawerSlipPrinter, ZPL);
                    }

                }
                else if (drawerType == DrawerType.USB_1)
                {
                    // This route opens the USB device once and calls DrawerOpen for box ids 0
                    // through 7, eight in all, before closing the device. An exception inside the
                    // loop jumps straight to the catch.
                    OpenUSB();
                    for (int boxId = 0; boxId < 8; boxId++)
                    {
                        DrawerOpen(boxId);
                    }
                    CloseUSB();
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Problem opening cash drawer", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Lays out up to six custom fields, one block per slot, all following the same pattern. A
        /// slot whose label is empty is skipped and its controls keep their current visibility.
        /// When a slot's value has more than one entry in its _lines array, a button shows the
        /// first entry with the underscored label. Otherwise a text box shows the whole value with
        /// the plain label. For example, a _lines array of "Red", "Blue" gives a button reading
        /// "Red".
        /// </summary>
        private void ApplyCustomFields()
        {
            // Both label variants get the text, so whichever of the button and text-box layouts is
            // shown has a caption.
            if (confCustomLabel1.Length > 0)
            {
                lblCustom1.Text = confCustomLabel1;
                lblCustom1_.Text = confCustomLabel1;
                if (confCustomValue1.Length > 0)
                {
                    if (confCustomValue1_lines.Length > 1)
                    {
                        btnCustom1.Text = confCustomValue1_lines[0].ToString();
                        lblCustom1_.Visible = true;
                        btnCustom1.Visible = true;
                    }
                    else
                    {
                        txtCustom1.Text = confCustomValue1;
                        lblCustom1.Visible = true;
                        txtCustom1.Visible = true;
                    }
                }
                else
                {
                    // With an empty value, the text box is still shown, empty, so the user can
                    // type the field in.
                    lblCustom1.Visible = true;
                    txtCustom1.Visible = true;
                }
            }

            if (confCustomLabel2.Length > 0)
            {
                lblCustom2.Text = confCustomLabel2;
                lblCustom2_.Text = confCustomLabel2;
                if (confCustomValue2.Length > 0)
                {
                    if (confCustomValue2_lines.Length > 1)
                    {
                        btnCustom2.Text = confCustomValue2_lines[0].ToString();
                        lblCustom2_.Visible = true;
                        btnCustom2.Visible = true;
                    }
                    else
                    {
                        txtCustom2.Text = confCustomValue2;
                        lblCustom2.Visible = true;
                        txtCustom2.Visible = true;
                    }
                }
                else
                {
                    lblCustom2.Visible = true;
                    txtCustom2.Visible = true;
                }
            }

            if (confCustomLabel3.Length > 0)
            {
                lblCustom3.Text = confCustomLabel3;
                lblCustom3_.Text = confCustomLabel3;
                if (confCustomValue3.Length > 0)
                {
                    if (confCustomValue3_lines.Length > 1)
                    {
                        btnCustom3.Text = confCustomValue3_lines[0].ToString();
                        lblCustom3_.Visible = true;
                        btnCustom3.Visible = true;
                    }
                    else
                    {
                        txtCustom3.Text = confCustomValue3;
                        lblCustom3.Visible = true;
                        txtCustom3.Visible = true;
                    }
                }
                else
                {
                    lblCustom3.Visible = true;
                    txtCustom3.Visible = true;
                }
            }

            if (confCustomLabel4.Length > 0)
            {
                lblCustom4.Text = confCustomLabel4;
                lblCustom4_.Text = confCustomLabel4;
                if (confCustomValue4.Length > 0)
                {
                    if (confCustomValue4_lines.Length > 1)
                    {
                        btnCustom4.Text = confCustomValue4_lines[0].ToString();
                        lblCustom4_.Visible = true;
                        btnCustom4.Visible = true;
                    }
                    else
                    {
                        txtCustom4.Text = confCustomValue4;
                        lblCustom4.Visible = true;
                        txtCustom4.Visible = true;
                    }
                }
                else
                {
                    lblCustom4.Visible = true;
                    txtCustom4.Visible = true;
                }
            }

            if (confCustomLabel5.Length > 0)
            {
                lblCustom5.Text = confCustomLabel5;
                lblCustom5_.Text = confCustomLabel5;
                if (confCustomValue5.Length > 0)
                {
                    if (confCustomValue5_lines.Length > 1)
                    {
                        btnCustom5.Text = confCustomValue5_lines[0].ToString();
                        lblCustom5_.Visible = true;
                        btnCustom5.Visible = true;
                    }
                    else
                    {
                        txtCustom5.Text = confCustomValue5;
                        lblCustom5.Visible = true;
                        txtCustom5.Visible = true;
                    }
                }
                else
                {
                    lblCustom5.Visible = true;
                    txtCustom5.Visible = true;
                }
            }

            if (confCustomLabel6.Length > 0)
            {
                lblCustom6.Text = confCustomLabel6;
                lblCustom6_.Text = confCustomLabel6;
                if (confCustomValue6.Length > 0)
                {
                    if (confCustomValue6_lines.Length > 1)
                    {
                        btnCustom6.Text = confCustomValue6_lines[0].ToString();
                        lblCustom6_.Visible = true;
                        btnCustom6.Visible = true;
                    }
                    else
                    {
                        txtCustom6.Text = confCustomValue6;
                        lblCustom6.Visible = true;
                        txtCustom6.Visible = true;
                    }
                }
                else
                {
                    lblCustom6.Visible = true;
                    txtCustom6.Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the transaction type's enum name equals any string in the list. The
        /// comparison is exact and case-sensitive. An empty list gives false, and duplicates in the
        /// list change nothing. The loop keeps scanning after a match, but the result is the same.
        /// </summary>
        private bool CustomFieldIsRequiredForThisTransaction(TransType transType, List<string> listCustomRequiredFor)
        {
            bool theMatch = false;

            foreach (string trans in listCustomRequiredFor)
            {
                if (trans == transType.ToString())
                    theMatch = true;
            }

            return theMatch;
        }

        //We need to load the available printers on this machine, could be local or networked
        //
        private void LoadAvailablePrinters(Control caller)
        {
            // The fixed first entry lets the user choose the default printer without naming it.
            // Every entry is queued with the combo click, so picking one trims the two leading
            // spaces and writes the name into the caller.
            AddDropDownButton("  Use Default Printer", string.Empty, caller.Width, false, true);

            // Printer names come from PrinterSettings.InstalledPrinters, so both local and network
            // printers that Windows knows about are listed in its order.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; ++i)
            {
                string sPrinter = PrinterSettings.InstalledPrinters[i];
                AddDropDownButton("  " + sPrinter, string.Empty, caller.Width, false, true);
            }

            ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        //Size of Paper that the reciept will print onto
        //
        private void ShowSlipSizeOptions(Control caller)
        {
            // Six fixed choices are shown in this order. Like the printer list, they use the combo
            // click, so the chosen text, trimmed, lands in the caller.
            AddDropDownButton("  A4", string.Empty, caller.Width, false, true);
            AddDropDownButton("  A5", string.Empty, caller.Width, false, true);
            AddDropDownButton("  Slip", string.Empty, caller.Width, false, true);
            AddDropDownButton("  A4 Custom", string.Empty, caller.Width, false, true);
            AddDropDownButton("  A5 Custom", string.Empty, caller.Width, false, true);
            AddDropDownButton("  Slip Custom", string.Empty, caller.Width, false, true);

            ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        //Single Payment 
        private void LoadPaymentMethods(Control caller, Control container)
        {
            // The payment methods are stored one per line. Splitting on Environment.NewLine with
            // RemoveEmptyEntries drops blank lines. For example, "Cash\r\n\r\nCard" gives two
            // methods. The same split is used in GetFirstPaymentMethod, so both agree on the first
            // method.
            string[] strMethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            // The result depends on the exact runtime type of the caller. A Button gets a pick
            // list. A DataGridView gets one row per method. Any other control, including a
            // subclass of either, gets nothing.
            if (caller.GetType() == typeof(Button))
            {
                if (strMethods.Length > 0)
                {
                    foreach (string s in strMethods)
                    {
                        AddDropDownButton("  " + s, string.Empty, caller.Width, false, true);
                    }
                }
                else
                {
                    // With no configured methods, "Cash" is offered as the only choice.
                    AddDropDownButton("  Cash", string.Empty, caller.Width, false, true);
                }
                ShowDropDown(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            else if (caller.GetType() == typeof(DataGridView))
            {
                // The grid is cleared first so that reloading does not stack duplicate rows. New
                // rows get the current time, the method name and a zero amount.
                GrdPayments.Rows.Clear();
                if (strMethods.Length > 0)
                {
                    foreach (string s in strMethods)
                    {
                       ((DataGridView)caller).Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), s, "0.00");
                    }
                    // The height is set to 45 for the header area plus 40 per method, so every row
                    // shows without scrolling. For example, three methods give 45 + 120 = 165.
                    GrdPayments.Height = 45 + (40 * strMethods.Length);
                }
                else
                {
                    ((DataGridView)caller).Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Cash", "0.00");
                    GrdPayments.Height = 45 + 40;
                }
            }
        }

        /// <summary>
        /// Puts the first configured payment method into the caller's text, or "Cash" when none are
        /// configured. This matches the first entry LoadPaymentMethods would list.
        /// </summary>
        private void GetFirstPaymentMethod(Control caller)
        {
            string[] strMethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (strMethods.Length > 0)
                caller.Text = strMethods[0].ToString();
            else
                caller.Text = "Cash";
        }

        private void LoadPayoutReasons(Control Caller)
        {
            // The free-text box is queued before the reasons, so it is the first control. When the
            // menu activates it gets focus, letting the user type a reason and press Enter, or
            // pick a listed one.
            AddDropDownTextBox(Caller.Width);

            String[] strMethods = confPayOutReasons.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (strMethods.Length > 0)
            {
                foreach (string s in strMethods)
                {
                    AddDropDownButton("  " + s, string.Empty, Caller.Width, false, true);
                }
            }
            else
            {
                // When no reasons are configured, a non-clickable label explains why the list is
                // empty. The text box above stays available.
                AddDropDownLabel("No reasons to choose from");
            }

            ShowDropDown(Caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        //When the display settings for the machine changed
        private void DisplaySettingsChanged(object sender, EventArgs e)
        {
            TimerHandelScreenRotation.Interval = 200; //trigger the timer tick in 1/5th of a second, needed to create settling time for the screen rotation
            TimerHandelScreenRotation.Start();
        }

        //Timer to override the display change tick that could send multiple events
        private void TimerHandelScreenRotation_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before any work, so each Start gives exactly one resize pass no
            // matter how many display events came in.
            TimerHandelScreenRotation.Stop();
            //If the message box is visible we need to make it the same width as the new form if we rotate or else we get weird scaling issues
            if (FrmMessage.Visible)
            {
                FrmMessage.Width = this.Width;
            }
            ReSizeControls();
            // The transaction menu is rebuilt after the font change so that it lays out against
            // the new form size.
            CreateTransMenu(firstPageLoaded);
        }

        //Resizes the title font to suit the width of the screen,
        //smaller screens such as 7' tablets get a smaller font
        private void ReSizeControls()
        {
            // Only the primary screen's width is checked. For example, an 800-pixel-wide screen
            // gets 24 pt, and a 1920-pixel one gets 42 pt.
            if (Screen.PrimaryScreen.Bounds.Width < 1024)
                LblNavBar_Title.Font = new Font("Segoe UI Light", 24);
            else
                LblNavBar_Title.Font = new Font("Segoe UI Light", 42);
        }

        #region functions

        //We need to use a drop down menu to represent messaging
        //This drop down menu is used in a number of different places
        //throughout the application
        private void InitializeDropDownMenu()
        {
            // The columns are defined in the same order the AddDropDown methods pass their values,
            // because Rows.Add fills columns by position. This must run once before any item is
            // queued. A second call would try to add columns that already exist, which DataTable
            // rejects.
            dropDownItemData.Columns.Add("ItemType", typeof(MenuItemType));
            dropDownItemData.Columns.Add("ItemName", typeof(string));
            dropDownItemData.Columns.Add("ItemTag", typeof(string));
            dropDownItemData.Columns.Add("ItemWidth", typeof(int));
            dropDownItemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            dropDownItemData.Columns.Add("AddComboClickEvent", typeof(bool));

            // The panel fills the borderless menu form, stacks items top to bottom without
            // wrapping, and scrolls when the form is made shorter than its contents.
            flpDropDownMenu.AutoScroll = true;
            flpDropDownMenu.AutoSize = true;
            flpDropDownMenu.Dock = DockStyle.Fill;
            flpDropDownMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpDropDownMenu.FlowDirection = FlowDirection.TopDown;
            flpDropDownMenu.BorderStyle = BorderStyle.FixedSingle;
            flpDropDownMenu.WrapContents = false;

            frmDropDownMenu.ShowInTaskbar = false;
            frmDropDownMenu.FormBorderStyle = FormBorderStyle.None;
            frmDropDownMenu.Visible = false;
            // KeyPreview lets the form see Escape before the focused item does, so Escape closes
            // the menu from any item.
            frmDropDownMenu.KeyDown += new KeyEventHandler(this.FrmDropDownMenu_KeyDown);
            frmDropDownMenu.Activated += new EventHandler(this.FrmDropDownMenu_Activated);
            frmDropDownMenu.KeyPreview = true;
            frmDropDownMenu.StartPosition = FormStartPosition.Manual;
            frmDropDownMenu.Controls.Add(flpDropDownMenu);
        }

        private void FrmDropDownMenu_Activated(object sender, EventArgs e)
        {
            // This focuses the first item, so keyboard users can start with arrows or Enter
            // straight away. Every menu built in this file queues at least one item, so index 0
            // exists.
            flpDropDownMenu.Controls[0].Select();
        }

        /// <summary>
        /// Only queues a row; nothing appears until ShowDropDown. The button flag attaches
        /// DropDownButton_Click, which dispatches on menuItemTag. The combo flag attaches
        /// DropDownCombo_Click, which copies the button text into the caller.
        /// </summary>
        private void AddDropDownButton(string menuItemName, string menuItemTag, int menuItemWidth, bool addButtonMouseUpEvent, bool addComboMouseUpEvent)
        {
            dropDownItemData.Rows.Add(MenuItemType.Button, menuItemName, menuItemTag, menuItemWidth, addButtonMouseUpEvent, addComboMouseUpEvent);
        }

        /// <summary>
        /// A width of 0, the default, makes ShowDropDown auto-size the label to its text.
        /// </summary>
        private void AddDropDownLabel(string menuItemName, int menuItemWidth = 0)
        {
            dropDownItemData.Rows.Add(MenuItemType.Label, menuItemName, string.Empty, menuItemWidth, false, false);
        }

        private void AddDropDownDivider()
        {
            // A divider takes no text or width of its own; ShowDropDown sizes it from the caller
            // or by auto-size.
            dropDownItemData.Rows.Add(MenuItemType.Divider, string.Empty, string.Empty, 0, false, false);
        }

        private void AddDropDownTextBox(int menuItemWidth)
        {
            // ShowDropDown makes the text box 10 pixels plus the scroll-bar width narrower than
            // this width, so that it fits beside the scroll bar.
            dropDownItemData.Rows.Add(MenuItemType.TextBox, string.Empty, string.Empty, menuItemWidth, false, false);
        }

        private void ShowDropDown(Control caller, MenuLocation menuLocation, MenuOffset menuOffset, MenuWidth menuWidth)
        {

            // The menu is hidden and emptied before rebuilding, so showing a new menu while one is
            // open replaces it. callingControl is what the click and key handlers write back into.
            frmDropDownMenu.Visible = false;
            callingControl = caller;
            flpDropDownMenu.Controls.Clear();

            frmDropDownMenu.BackColor = StyleColorPlusX(5, schemeBackColor);
            foreach (DataRow dr in dropDownItemData.Rows)
            {
                if ((MenuItemType)dr["ItemType"] == MenuItemType.Divider)
                {
                    Label lblDivider = new Label();
                    lblDivider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    lblDivider.AutoSize = true;
                    lblDivider.BackColor = Color.White;
                    lblDivider.Height = 2;
                    lblDivider.Margin = new Padding(0, 0, 0, 8);
                    if (menuWidth == MenuWidth.Auto)
                        lblDivider.AutoSize = true;
                    else
                        lblDivider.Width = caller.Width - vertScrollWidth;

                    flpDropDownMenu.Controls.Add(lblDivider);
                }
                else if ((MenuItemType)dr["ItemType"] == MenuItemType.Label)
                {
                    Label lblMessage = new Label();
                    lblMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // DataTable column lookup falls back to a case-insensitive match, so
                    // "itemWidth" finds the ItemWidth column. A positive width fixes the label
                    // width, while 0 lets it grow to fit its text.
                    if (Convert.ToInt32(dr["itemWidth"].ToString()) > 0)
                        lblMessage.Width = Convert.ToInt32(dr["itemWidth"]);
                    else
                        lblMessage.AutoSize = true;

                    lblMessage.Font = new Font("Segoe UI", 11);
                    lblMessage.ForeColor = Color.FromArgb(255, 119, 40);
                    lblMessage.Margin = new Padding(0, 10, 0, 0);
                    // The right padding equals the scroll-bar width, so the text does not run
                    // under the scroll bar when the menu scrolls.
                    lblMessage.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lblMessage.TextAlign = ContentAlignment.BottomLeft;
                    lblMessage.Text = dr["ItemName"].ToString();
                    flpDropDownMenu.Controls.Add(lblMessage);
                }
                else if ((MenuItemType)dr["ItemType"] == MenuItemType.TextBox)
                {
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(dr["itemWidth"]).ToString());
                    TextBox txtReason = new TextBox();
                    // For example, a 300-pixel caller with a 17-pixel scroll bar gives a 273-pixel
                    // box. Together with its 5-pixel margins, it then sits within the menu.
                    txtReason.Width = Convert.ToInt32(dr["itemWidth"]) - vertScrollWidth - 10;
                    txtReason.Margin = new Padding(5, 5, 5, 5);
                    txtReason.Font = new Font("Segoe UI", 11);

                    // This box returns its text through TxtBox_KeyDown on Enter, rather than
                    // through a click.
                    txtReason.KeyDown += TxtBox_KeyDown;
                    flpDropDownMenu.Controls.Add(txtReason);
                }
                else
                {
                    Button btnMenu = new Button();
                    btnMenu.FlatStyle = FlatStyle.Flat;
                    btnMenu.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    btnMenu.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    btnMenu.BackColor = StyleColorPlusX(5, schemeBackColor);
                    btnMenu.FlatAppearance.BorderSize = 0;
                    btnMenu.Text = dr["ItemName"].ToString();
                    btnMenu.Tag = dr["ItemTag"].ToString();
                    btnMenu.Font = new Font("Segoe UI", 11);
                    btnMenu.TextAlign = ContentAlignment.MiddleLeft;
                    btnMenu.ForeColor = Color.White;
                    btnMenu.Margin = new Padding(0, 0, 0, 0);

                    if (menuWidth == MenuWidth.Auto)
                    {
                        btnMenu.AutoSize = true;
                        btnMenu.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                        btnMenu.Width = caller.Width - vertScrollWidth;

                    // Every button is given a height of 45 pixels, a size suited to touch use.
                    btnMenu.Height = 45;
                    // When both flags are set, the combo handler is attached first. A click then
                    // writes the text to the caller and afterwards runs the tag action.
                    if (Convert.ToBoolean(dr["AddComboClickEvent"].ToString()))
                        btnMenu.Click += new EventHandler(DropDownCombo_Click);
                    if (Convert.ToBoolean(dr["AddButtonClickEvent"].ToString()))
                        btnMenu.Click += new EventHandler(DropDownButton_Click);

                    // The flat style sets the border to 0, so the focus handlers show a 1-pixel
                    // border on the focused button as the only keyboard-focus cue.
                    btnMenu.GotFocus += new EventHandler(BtnMenu_GotFocus);
                    btnMenu.LostFocus += new EventHandler(BtnMenu_LostFocus);

                    flpDropDownMenu.Controls.Add(btnMenu);
                }

            }

            // The height starts at 5 and adds each control's height plus its top and bottom
            // margins. For example, three 45-pixel buttons with zero margins give 5 + 135 = 140.
            // The width tracks the widest control, for use in auto-width mode.
            int totFlpHeight = 5;
            int maxFlpWidth = 0;
            int i;
            for (i = 0; i <= flpDropDownMenu.Controls.Count - 1; i++)
            {
                totFlpHeight = totFlpHeight + flpDropDownMenu.Controls[i].Height + flpDropDownMenu.Controls[i].Margin.Bottom + flpDropDownMenu.Controls[i].Margin.Top;
                if (flpDropDownMenu.Controls[i].Width > maxFlpWidth)
                    maxFlpWidth = flpDropDownMenu.Controls[i].Width;
            }
            
            frmDropDownMenu.Height = totFlpHeight;
            if (menuWidth == MenuWidth.CallerWidth)
                frmDropDownMenu.Width = caller.Width;
            else
                frmDropDownMenu.Width = maxFlpWidth + vertScrollWidth;

            Console.WriteLine("Menu Location - " + MenuLocation.BellowCaller.ToString());
            // Below-caller placement puts the menu 2 pixels under the caller. With a Right offset,
            // the menu's right edge lines up with the caller's. For example, with a caller at X
            // 500 and 200 wide and a menu 300 wide, the menu starts at X 400.
            if (menuLocation == MenuLocation.BellowCaller)
            {
                Point loc = caller.Parent.PointToScreen(caller.Location);
                int pointX;
                if (menuOffset == MenuOffset.Left)
                    pointX = loc.X;
                else
                    pointX = loc.X - (frmDropDownMenu.Width - caller.Width);

                int pointY = (loc.Y + caller.Height + 2);
                frmDropDownMenu.Location = new Point(pointX, pointY);
            }
            else
            {
                // Over-caller placement has three cases, tried in order. If the menu fits below
                // the caller's top, it starts at the caller's position. Otherwise it is centred
                // vertically on that point. Failing that, it grows upward so its bottom lines up
                // with the caller's bottom.
                Point loc = caller.Parent.PointToScreen(caller.Location);
                if (loc.Y + frmDropDownMenu.Height < this.Height)
                {
                    frmDropDownMenu.Location = loc;
                }
                else if ((loc.Y + frmDropDownMenu.Height) / 2 < this.Height)
                {
                    int pointX;
                    if (menuOffset == MenuOffset.Left)
                        pointX = loc.X;
                    else
                        pointX = loc.X - (frmDropDownMenu.Width - caller.Width);

                    int pointY = loc.Y - (frmDropDownMenu.Height / 2);
                    // A centred menu that would start above the screen top is moved down to Y 10.
                    if (pointY < 0)
                        pointY = 10;

                    Point newloc = new Point(pointX, pointY);
                    frmDropDownMenu.Location = newloc;
                }
                else
                {
                    int pointX;
                    if (menuOffset == MenuOffset.Left)
                        pointX = loc.X;
                    else
                        pointX = loc.X - (frmDropDownMenu.Width - caller.Width);

                    // For example, with a caller at Y 1500 that is 45 high and a menu 300 high,
                    // the menu starts at 1245 and ends at 1545, level with the caller's bottom.
                    int pointY = loc.Y - frmDropDownMenu.Height + caller.Height;

                    Point newLoc = new Point(pointX, pointY);
                    frmDropDownMenu.Location = newLoc;
                }
            }

            //If the menu will be off the bottom of the screen we need to resize it so that all the entries are accessibe by scrolling the menu
            if ((frmDropDownMenu.Location.Y + totFlpHeight) > this.Height)
            {
                frmDropDownMenu.Height = this.Height - frmDropDownMenu.Location.Y - 10;
            }
            
            // The queued rows are cleared after use, so the next menu starts from an empty list.
            // Items must therefore be queued again before every ShowDropDown call.
            dropDownItemData.Rows.Clear();

            // The menu is shown as owned by this form's Owner, passed as the owner window.
            this.frmDropDownMenu.Show(Owner);
        }

        private void BtnMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            Button btn = (Button)sender;
            btn.FlatAppearance.BorderSize = 1;
        }

        private void BtnMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            Button btn = (Button)sender;
            btn.FlatAppearance.BorderSize = 0;
        }

        private void DropDownButton_Click(object sender, EventArgs e)
        {
            frmDropDownMenu.Visible = false;
            // The tag is lowercased, so tags match these cases ignoring case. A tag that matches
            // no case, such as the empty tag from combo-only buttons, does nothing beyond hiding
            // the menu. The menu is hidden first so it does not stay over whatever screen the
            // action opens.
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "bookmark_trans":
                    HandleBookmarkOKButton();
                    break;
                case "prev_bookmarks":
                    LoadBookmarks();
                    break;
                case "override":
                    OverridePrinter();
                    break;
                case "open_drawer":
                    OpenCashDrawer();
                    break;
                case "reprint_last_trans":
                    ReprintLastTrans();
                    break;
                case "remove_line":
                    RemoveSelGridLine();
                    break;
                case "insert_line":
                    InsertGridLine();
                    break;
                case "goto_void_trans":
                    GotoVoidTrans();
                    break;
                case "goto_main_menu":
                    GotoMainMenu();
                    break;
                case "item_history":
                    ShowItemHistory();
                    break;
                case "change_description":
                    // Passing false to BeginEdit leaves the current cell text in place rather than
                    // selecting all of it.
                    GrdTrans.BeginEdit(false);
                    break;
                case "give_discount":
                    PrepareScreenLayout(ScreenLayout.TransDiscount);
                    break;
                case "import_orders":
                    GetItemsOnOrderForCurrentClient();
                    break;
                case "log_off":
                    LogOff();
                    break;
                case "prev_cash_invoices":
                    // Each previous-transaction case sets transType before loading the list. The
                    // loader and later steps, such as search_prev_invoices, depend on it. Focus
                    // then goes to the search box for filtering.
                    transType = TransType.CashInvoice;
                    Prev_CashInvoices();
                    TxtTransSearch.Focus();
                    break;
                case "prev_cash_refunds":
                    transType = TransType.CashRefund;
                    Prev_CashRefunds();
                    TxtTransSearch.Focus();
                    break;
                case "prev_payouts":
                    transType = TransType.Payout;
                    Prev_Payouts();
                    TxtTransSearch.Focus();
                    break;
                case "prev_acc_invoices":
                    transType = TransType.CreditInvoice;
                    Prev_AccInvoices();
                    TxtTransSearch.Focus();
                    break;
                case "prev_credit_notes":
                    transType = TransType.CreditNote;
                    Prev_CreditNotes();
                    TxtTransSearch.Focus();
                    break;
                case "prev_journals":
                    transType = TransType.Journal;
                    Prev_Journals();
                    TxtTransSearch.Focus();
                    break;
                case "prev_receipts":
                    transType = TransType.ReceiptAccount;
                    Prev_Receipts();
                    TxtTransSearch.Focus();
                    break;
                case "prev_quotations":
                    transType = TransType.Quotation;
                    Prev_Quotations();
                    TxtTransSearch.Focus();
                    break;
                case "prev_proforma_invoices":
                    transType = TransType.ProformaInvoice;
                    Prev_ProformaInvoices();
                    TxtTransSearch.Focus();
                    break;
                case "prev_ibt":
                    transType = TransType.IBT;
                    Prev_IBTs();
                    TxtTransSearch.Focus();
                    break;
                case "prev_ibt_returns":
                    transType = TransType.IbtReturn;
                    Prev_IBT_Returns();
                    TxtTransSearch.Focus();
                    break;
                case "prev_sales_orders":
                    transType = TransType.SalesOrder;
                    Prev_SalesOrders();
                    TxtTransSearch.Focus();
                    break;
                case "prev_deposits":
                    transType = TransType.Deposit;
                    Prev_Deposits();
                    TxtTransSearch.Focus();
                    break;
                case "prev_deposit_refunds":
                    transType = TransType.DepositRefund;
                    Prev_Deposit_Refunds();
                    TxtTransSearch.Focus();
                    break;

                case "rcpt_all":
                    // The receipt filters each clear the header check box and reset the due total
                    // before rebuilding. A previous selection's total therefore never carries over
                    // to the new list.
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    BuildSearchReceiptsQuery(string.Empty);
                    break;
                case "rcpt_current":
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    // The filters are SQL fragments appended to the receipt query. They compare
                    // each date's first-of-month with the current month's. For example, in March,
                    // current matches March, 30 matches February, 60 January, 90 December, and 120
                    // anything before December.
                    BuildSearchReceiptsQuery(" AND (DATE_FORMAT(`Date`,'%Y-%m-01') = DATE_FORMAT(CURDATE(),'%Y-%m-01'))");
                    break;
                case "rcpt_30":
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    BuildSearchReceiptsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -1 MONTH)");
                    break;
                case "rcpt_60":
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    BuildSearchReceiptsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -2 MONTH)");
                    break;
                case "rcpt_90":
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    BuildSearchReceiptsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH)");
                    break;
                case "rcpt_120":
                    HeaderCheckBox.Checked = false;
                    lblTransSearchTotDue.Text = "0.00";
                    BuildSearchReceiptsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') < ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH)");
                    break;
                case "search_prev_invoices":
                    // This reopens the refund or credit-note screen for the active search type.
                    // For any other transType, this case does nothing.
                    if (transType == TransType.CashRefund)
                    {
                        GotoRefund();
                    }
                    else if (transType == TransType.CreditNote)
                    {
                        GotoCreditNote();
                    }
                    break;
                case "search_clients":
                    PrepareScreenLayout(ScreenLayout.ClientSearch);
                    // The layout is switched before clientState is set and the search runs, so the
                    // search fills the client-search screen now on display.
                    clientState = ClientState.Search;
                    SearchForClients();
                    txtClientSearch.Focus();
                    break;
            }
        }

        private void DropDownCombo_Click(object sender, EventArgs e)
        {
            // Trimming removes the two leading spaces that the list builders add for indentation,
            // so "  Cash" becomes "Cash" in the caller.
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();

            frmDropDownMenu.Visible = false;
        }

        private void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // On Enter, the typed text is copied untrimmed into the caller and the menu
                // closes. Escape closes it without changing the caller.
                callingControl.Text = ((TextBox)sender).Text;
                frmDropDownMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                frmDropDownMenu.Visible = false;
            }
        }

        private void FrmDropDownMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Thanks to KeyPreview, this catches Escape from buttons and labels too, closing
                // the menu without writing anything back.
                frmDropDownMenu.Visible = false;
            }
        }

        #endregion
    }
}
