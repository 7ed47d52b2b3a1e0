/*
 * Sets up the purchase form's controls and runs one shared pop-up menu that many of them use as a
 * drop-down list. Callers queue entries as rows in dropDownItemData through the AddDropDown
 * methods. They then call ShowDropDownMenu, which builds the panel's controls from those rows,
 * sizes and places the borderless menu form next to the calling control, empties the queue and
 * shows the form. Buttons with a tag run an action through DropDownButton_Click, combo-style
 * buttons and the text box copy their text into callingControl, and Escape hides the menu. Other
 * handlers fill payment, printer and slip-size choices, rebuild the layout after display changes,
 * and warn when a purchase invoice number was already captured.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Shows the controls for each of six configurable custom fields, using the same rules for
        /// each. A field with an empty label setting is left alone. A value whose separate _lines
        /// array holds more than one entry shows the underscore label and button pair. Any other
        /// value shows the plain label and text box pair, with an empty value giving an empty box.
        /// This method only ever sets Visible to true, so it never hides a control.
        /// </summary>
        private void ApplyCustomFields()
        {
            if (confCustomLabel1.Length > 0)
            {
                // Both labels get the caption because the choice between the two pairs is only
                // made below.
                lblCustom1.Text = confCustomLabel1;
                lblCustom1_.Text = confCustomLabel1;
                if (confCustomValue1.Length > 0)
                {
                    // With more than one line the button shows just the first line. For example,
                    // lines {"A","B","C"} give the button text A, and the text-box pair is not
                    // made visible.
                    if (confCustomValue1_lines.Length > 1)
                    {
                        btnCustom1.Text = confCustomValue1_lines[0].ToString();
                        lblCustom1_.Visible = true;
                        btnCustom1.Visible = true;

                    }
                    else
                    {
                        // A single-line value is put into the text box so the field opens with
                        // that text.
                        txtCustom1.Text = confCustomValue1;
                        lblCustom1.Visible = true;
                        txtCustom1.Visible = true;
                    }
                }
                else
                {
                    // An empty value still shows the field, as a blank text box.
                    lblCustom1.Visible = true;
                    txtCustom1.Visible = true;
                }
            }
            // Fields 2 to 6 repeat field 1's rules with their own settings and controls, so a
            // change to one block needs the same change in the others.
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
        /// Queues a "Use Default Printer" entry and then one entry per installed printer. It opens
        /// the menu over the calling control at that control's width. Every entry is combo-style
        /// (false, true), so choosing one copies its text into the caller rather than running an
        /// action. DropDownCombo_Click trims the two leading spaces, so the caller receives the
        /// bare printer name.
        /// </summary>
        private void LoadAvailablePrinters(Control CallingControl)
        {
            AddDropDownButton("  Use Default Printer", string.Empty, CallingControl.Width, false, true);
            foreach (string sPrinter in PrinterSettings.InstalledPrinters)
            {
                AddDropDownButton("  " + sPrinter, string.Empty, CallingControl.Width, false, true);
            }
            ShowDropDownMenu(CallingControl, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
        /// <summary>
        /// Offers six fixed slip sizes as combo-style entries over the caller. A choice is copied
        /// into the caller without its leading spaces, for example "A4 Custom".
        /// </summary>
        private void ShowSlipSizeOptions(Control Caller)
        {
            AddDropDownButton("  A4", string.Empty, Caller.Width, false, true);
            AddDropDownButton("  A5", string.Empty, Caller.Width, false, true);
            AddDropDownButton("  Slip", string.Empty, Caller.Width, false, true);
            AddDropDownButton("  A4 Custom", string.Empty, Caller.Width, false, true);
            AddDropDownButton("  A5 Custom", string.Empty, Caller.Width, false, true);
            AddDropDownButton("  Slip Custom", string.Empty, Caller.Width, false, true);
            ShowDropDownMenu(Caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
        /// <summary>
        /// Reads the configured payment methods and falls back to a single Cash entry when none are
        /// set. The exact runtime type of caller picks the behaviour. A Button gets a combo-style
        /// drop-down of the methods. A DataGridView gets one row per method, stamped with the
        /// current time and a 0.00 amount. A subclass of either control matches neither branch, and
        /// nothing happens.
        /// </summary>
        private void LoadPaymentMethods(Control caller, Control container)
        {
            // Splits on the platform newline and drops empty lines. For example,
            // "Cash\r\n\r\nCard" on Windows gives {"Cash","Card"}, while an empty setting gives no
            // lines.
            string[] lines = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (caller.GetType() == typeof(Button))
            {
                if (lines.Length > 0)
                {
                    foreach (string line in lines)
                    {
                        AddDropDownButton("  " + line, string.Empty, caller.Width, false, true);
                    }
                }
                else
                {
                    AddDropDownButton("  Cash", string.Empty, caller.Width, false, true);
                }
                ShowDropDownMenu(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            else if (caller.GetType() == typeof(DataGridView))
            {
                // Clearing and resizing act on GrdPayments while new rows go into caller, so these
                // steps only line up when caller is GrdPayments.
                GrdPayments.Rows.Clear();
                if (lines.Length > 0)
                {
                    foreach (string line in lines)
                    {
                        ((DataGridView)caller).Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), line, "0.00");
                    }
                    // The grid's height is a fixed 45 plus 40 per method, so it grows with the row
                    // count. For example, three methods give 45 + 120 = 165.
                    GrdPayments.Height = 45 + (40 * lines.Length);
                }
                else
                {
                    ((DataGridView)caller).Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Cash", "0.00");
                    GrdPayments.Height = 45 + 40;
                }
            }
        }
        /// <summary>
        /// Uses the same split as LoadPaymentMethods and writes the first configured method into
        /// the caller, or Cash when none exist. This gives a default without opening the menu.
        /// </summary>
        private void GetFirstPaymentMethod(Control caller)
        {
            string[] lines = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length > 0)
                caller.Text = lines[0].ToString();
            else
                caller.Text = "Cash";
        }
        /// <summary>
        /// Does not relayout directly. It starts the rotation timer with a 200 ms interval, and the
        /// work happens in its Tick after the display change has been raised.
        /// </summary>
        private void DisplaySettingsChanged(object sender, EventArgs e)
        {
            TimerHandelScreenRotation.Interval = 200;
            TimerHandelScreenRotation.Start();
        }
        /// <summary>
        /// Stops the timer first so each start produces exactly one relayout. If the message form
        /// is visible, it is widened to match this form. Then the title font is resized and the
        /// transaction menu is rebuilt with firstPageLoaded.
        /// </summary>
        private void TimerHandelScreenRotation_Tick(object sender, EventArgs e)
        {
            TimerHandelScreenRotation.Stop();
            if (frmMessage.Visible)
            {
                frmMessage.Width = this.Width;
            }
            ReSizeControls();
            CreateTransMenu(firstPageLoaded);
        }
        /// <summary>
        /// Picks the title font size from the primary screen's width. Below 1024 pixels it is 24
        /// points, otherwise 42, so a width of 800 gives 24 and exactly 1024 gives 42. A new Font
        /// object is created on every call.
        /// </summary>
        private void ReSizeControls()
        {
            if (Screen.PrimaryScreen.Bounds.Width < 1024)
                LblNavBar_Title.Font = new Font("Segoe UI Light", 24);
            else
                LblNavBar_Title.Font = new Font("Segoe UI Light", 42);
        }
        /// <summary>
        /// Prepares the shared menu and must run once before any menu rows are queued, because the
        /// queue table has no columns until now. A second call would try to add the same column
        /// names again. The panel is set to fill the menu form as a single auto-sizing column.
        /// Manual start position lets ShowDropDownMenu set screen coordinates itself. KeyPreview
        /// lets the form see Escape before the focused item does.
        /// </summary>
        private void InitializePopUp()
        {
            // Rows.Add in the AddDropDown methods fills these columns by position, so this order
            // must match their argument order.
            dropDownItemData.Columns.Add("ItemType", typeof(ItemType));
            dropDownItemData.Columns.Add("ItemName", typeof(string));
            dropDownItemData.Columns.Add("ItemTag", typeof(string));
            dropDownItemData.Columns.Add("ItemWidth", typeof(Int32));
            dropDownItemData.Columns.Add("AddButtonClickEvent", typeof(Boolean));
            dropDownItemData.Columns.Add("AddComboClickEvent", typeof(Boolean));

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
            frmDropDownMenu.KeyDown += new KeyEventHandler(FrmDropDownMenu_KeyDown);
            frmDropDownMenu.KeyPreview = true;
            frmDropDownMenu.StartPosition = FormStartPosition.Manual;
            frmDropDownMenu.Controls.Add(flpDropDownMenu);
        }
        /// <summary>
        /// Queues a button row; no control exists until ShowDropDownMenu runs. With the default
        /// flags the button runs DropDownButton_Click, which acts on ItemTag. Passing false, true,
        /// as every call in this file does, makes it a combo choice that copies its text to the
        /// calling control instead. ShowDropDownMenu never reads the stored width for buttons.
        /// </summary>
        private void AddDropDownButton(string ItemName, string ItemTag, int ItemWidth = 0, bool AddButtonMouseUpEvent = true, bool AddComboMouseUpEvent = false)
        {
            dropDownItemData.Rows.Add(ItemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent, AddComboMouseUpEvent);
        }
        /// <summary>
        /// Queues a heading label. A width of 0 lets it size to its text, while a positive width
        /// fixes it.
        /// </summary>
        private void AddDropDownLabel(string ItemName, int itemWidth = 0)
        {
            dropDownItemData.Rows.Add(ItemType.Label, ItemName, string.Empty, itemWidth, false, false);
        }
        /// <summary>
        /// Queues a separator row. Its width comes from the menu's width mode, not from the row.
        /// </summary>
        private void AddDropDownDivider()
        {
            dropDownItemData.Rows.Add(ItemType.Divider, string.Empty, string.Empty, 0, false, false);
        }
        /// <summary>
        /// Queues an input box, and ItemWidth matters here. The box is ItemWidth less
        /// vertScrollWidth less 10, so 300 with a scroll width of 20 gives 270.
        /// </summary>
        private void AddDropDownTextBox(int ItemWidth)
        {
            dropDownItemData.Rows.Add(ItemType.TextBox, string.Empty, string.Empty, ItemWidth, false, false);
        }
      
        /// <summary>
        /// Turns the queued rows into live controls and shows the menu. It hides the menu, records
        /// Caller in callingControl for the combo and text-box handlers, and disposes the previous
        /// items. It builds one control per row in queue order, sizes the form from those controls,
        /// places it relative to Caller, and empties the queue. At least one row must be queued,
        /// because the last step selects item 0 of the panel.
        /// </summary>
        private void ShowDropDownMenu(Control Caller, MenuLocation MenuLocation, MenuOffset MenuOffset, MenuWidth MenuWidth)
        {
            frmDropDownMenu.Visible = false;
            callingControl = Caller;
            // Runs backwards because disposing a child control removes it from the panel's
            // collection, which would shift the indexes in a forward loop.
            for (int i = flpDropDownMenu.Controls.Count - 1; i >= 0; i--)
            {
                Control oldItem = flpDropDownMenu.Controls[i];
                Font oldFont = oldItem.Font;
                // Only fonts created for an item are released; an inherited font is shared.
                bool ownFont = !ReferenceEquals(oldFont, flpDropDownMenu.Font);
                oldItem.Dispose();
                if (ownFont)
                    oldFont.Dispose();
            }
            // Removes anything still in the panel after the disposals, so the new menu starts from
            // an empty panel.
            flpDropDownMenu.Controls.Clear();
            frmDropDownMenu.BackColor = StyleColorPlusX(5, schemeBackColor);
            foreach (DataRow row in dropDownItemData.Rows)
            {
                if ((ItemType)row["ItemType"] == ItemType.Divider)
                {
                    Label newDivider = new Label();
                    newDivider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    newDivider.AutoSize = true;
                    newDivider.BackColor = Color.White;
                    newDivider.Height = 2;
                    newDivider.Margin = new Padding(0, 0, 0, 8);
                    // In Auto mode the divider sizes itself. Otherwise it takes the caller's width
                    // less the scroll-bar allowance, the same width the buttons get.
                    if (MenuWidth == MenuWidth.Auto)
                        newDivider.AutoSize = true;
                    else
                        newDivider.Width = Caller.Width - vertScrollWidth;
                    flpDropDownMenu.Controls.Add(newDivider);
                }
                else if ((ItemType)row["ItemType"] == ItemType.Label)
                {
                    Label newLabel = new Label();
                    newLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // DataTable column lookup falls back to a case-insensitive match, so
                    // "itemWidth" reads the ItemWidth column.
                    if (Convert.ToInt32(row["itemWidth"].ToString()) > 0)
                        newLabel.Width = Convert.ToInt32(row["itemWidth"]);
                    else
                        newLabel.AutoSize = true;
                    newLabel.Font = new Font("Segoe UI", 11);
                    newLabel.ForeColor = Color.FromArgb(255, 119, 40);
                    newLabel.Margin = new Padding(0, 10, 0, 0);
                    newLabel.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    newLabel.TextAlign = ContentAlignment.BottomLeft;
                    newLabel.Text = row["ItemName"].ToString();
                    flpDropDownMenu.Controls.Add(newLabel);
                }
                else if ((ItemType)row["ItemType"] == ItemType.TextBox)
                {
                    // This branch also reads the row through the lower-case name, so it works the
                    // same way as the label branch.
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(row["itemWidth"]).ToString());
                    TextBox newTextBox = new TextBox();                    
                    newTextBox.Height = 45;
                    newTextBox.Width = Convert.ToInt32(row["itemWidth"]) - vertScrollWidth - 10;
                    newTextBox.Margin = new Padding(5, 5, 5, 5);
                    newTextBox.Font = new Font("Segoe UI", 11);
                    newTextBox.KeyDown += new KeyEventHandler(TxtBox_KeyDown);
                    flpDropDownMenu.Controls.Add(newTextBox);
                }
                else
                {
                    // Any row type other than divider, label or text box becomes a button.
                    Button newButton = new Button();
                    newButton.FlatStyle = FlatStyle.Flat;
                    newButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    newButton.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    newButton.BackColor = StyleColorPlusX(5, schemeBackColor);
                    newButton.FlatAppearance.BorderSize = 0;
                    newButton.Text = row["ItemName"].ToString();
                    newButton.Tag = row["ItemTag"].ToString();
                    newButton.Font = new Font("Segoe UI", 11);
                    newButton.TextAlign = ContentAlignment.MiddleLeft;
                    newButton.ForeColor = Color.White;
                    newButton.Margin = new Padding(0, 0, 0, 0);
                    // Auto mode lets each button size to its text, and the form's width is then
                    // taken from the widest control. Otherwise every button is the caller's width
                    // less the scroll allowance.
                    if (MenuWidth == MenuWidth.Auto)
                    {
                        newButton.AutoSize = true;
                        newButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                        newButton.Width = Caller.Width - vertScrollWidth;
                    newButton.Height = 45;
                    // The two flags choose which click handlers are attached. A row with both set
                    // would run both, the combo handler first, because handlers run in the order
                    // they were attached.
                    if (Convert.ToBoolean(row["AddComboClickEvent"].ToString())) newButton.Click += new EventHandler(DropDownCombo_Click);
                    if (Convert.ToBoolean(row["AddButtonClickEvent"].ToString())) newButton.Click += new EventHandler(DropDownButton_Click);
                    // The focus handlers switch the flat border between 1 and 0, which gives
                    // keyboard users a visible mark for the focused item.
                    newButton.GotFocus += BtnMenu_GotFocus;
                    newButton.LostFocus += BtnMenu_LostFocus;
                    flpDropDownMenu.Controls.Add(newButton);
                }
            }

            // Set height to number of buttons
            int intHeight = 5;
            int intWidth = 0;
            // Height starts at 5 and adds each control's height plus its top and bottom margins.
            // For example, three 45-pixel buttons with no margins give 5 + 135 = 140. The loop
            // also tracks the widest control for Auto width.
            for (int x = 0; x <= flpDropDownMenu.Controls.Count - 1; x++)
            {
                intHeight += flpDropDownMenu.Controls[x].Height + flpDropDownMenu.Controls[x].Margin.Bottom + flpDropDownMenu.Controls[x].Margin.Top;
                if (flpDropDownMenu.Controls[x].Width > intWidth)
                    intWidth = flpDropDownMenu.Controls[x].Width;
            }
            frmDropDownMenu.Height = intHeight;
            // Set width to the calling buttons width
            if (MenuWidth == MenuWidth.CallerWidth)
                frmDropDownMenu.Width = Caller.Width;
            else
                frmDropDownMenu.Width = intWidth + vertScrollWidth;
            Console.WriteLine("Menu Location - " + MenuLocation.BellowCaller.ToString());
            // Below the caller, the menu starts 2 pixels under the caller's bottom edge in screen
            // coordinates. A Left offset aligns the left edges; otherwise the right edges align.
            // For example, a 300-wide menu under a 200-wide caller at X 500 starts at 500 - 100 =
            // 400.
            if (MenuLocation == MenuLocation.BellowCaller)
            {
                // Set the location of our new frmDropDownMenu to be below the calling button                
                Point p = Caller.Parent.PointToScreen(Caller.Location);
                int offset;
                if (MenuOffset == MenuOffset.Left)
                    offset = p.X;
                else
                    offset = p.X - (frmDropDownMenu.Width - Caller.Width);
                int yPos = p.Y + Caller.Height + 2;
                frmDropDownMenu.Location = new Point(offset, yPos);                
            }
            else
            {
                // calculate the height & click position of the form
                Point p = Caller.Parent.PointToScreen(Caller.Location);
                // Any other location tests the caller's screen position p against this form's
                // Height in three steps. For example, with Height 800 and p.Y 500, a 200-high menu
                // ends at 700 and opens at p. The first case ignores MenuOffset and always aligns
                // left.
                if (p.Y + frmDropDownMenu.Height < this.Height)
                {//if starting location + height of menu is less than the replying control height - popupat.
                    frmDropDownMenu.Location = p;
                }
                else if ((p.Y + frmDropDownMenu.Height) / 2 < this.Height)
                {//if the point of click + height of menu is within the boundrys of the replying control -popupat - half the height of the menu.
                    // Centres the menu on the caller's top edge. For example, p.Y 500 and a
                    // 400-high menu give Y 300. A negative result is replaced by 10.
                    int offset;
                    if (MenuOffset == MenuOffset.Left)
                        offset = p.X;
                    else
                        offset = p.X - (frmDropDownMenu.Width - Caller.Width);
                    int yPos = p.Y - (frmDropDownMenu.Height / 2);
                    if(yPos < 0)
                        yPos = 10;
                    Point point = new Point(offset, yPos);
                    frmDropDownMenu.Location = point;
                }
                else
                {//otherwise position the menu so the menu bottom is just above the replying control bottom
                    // Reached only when (p.Y + menu height) / 2 is at least Height. The menu's
                    // bottom then lines up with the caller's bottom; for example, p.Y 1500, a
                    // 45-high caller and a 400-high menu give Y 1145.
                    int offset;
                    if (MenuOffset == MenuOffset.Left)
                        offset = p.X;
                    else
                        offset = p.X - (frmDropDownMenu.Width - Caller.Width);
                    int yPos = p.Y - frmDropDownMenu.Height + Caller.Height;
                    Point point = new Point(offset, yPos);
                    frmDropDownMenu.Location = point;
                }
            }
            // intHeight is the full content height. If that would run past this form's Height, the
            // menu is cut to end 10 pixels short of it, and the panel's AutoScroll covers the
            // hidden items.
            if (frmDropDownMenu.Location.Y + intHeight > this.Height)
                frmDropDownMenu.Height = this.Height - frmDropDownMenu.Location.Y - 10; // accounts for margins
            // The queue is emptied only after every control is built, so any rows added before the
            // next call belong to the next menu.
            dropDownItemData.Rows.Clear();
            // The menu is shown with this form's Owner as its owner, not with this form itself.
            frmDropDownMenu.Show(Owner);
            // Selecting the first item moves keyboard focus into the menu, which lets arrow keys
            // and Escape work at once.
            flpDropDownMenu.Controls[0].Select();
        }
        /// <summary>
        /// Dispatches on the clicked button's tag, compared in lower case. An unknown or empty tag
        /// does nothing except close the menu. The hide comes last, so a drop-down that an action
        /// opens through ShowDropDownMenu would be hidden again here.
        /// </summary>
        private void DropDownButton_Click(object sender, EventArgs e)
        {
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
                    GrdTrans.BeginEdit(false);
                    break;
                case "import_orders":
                    GetItemsOnOrderForCurrentSupplier();
                    break;
                case "report_item_summary":
                    ShowReport();
                    break;
                case "prev_cash_purchases":
                    // Each prev_ case sets transType before loading its list, so later handlers
                    // such as search_prev_purchases and the invoice check see the listed type.
                    // Focus then goes to the search box.
                    transType = TransType.CashPurchase;
                    Prev_CashPurchases();
                    TxtTransSearch.Focus();
                    break;
                case "prev_cash_returns":
                    transType = TransType.CashReturn;
                    Prev_CashPurchaseReturns();
                    TxtTransSearch.Focus();
                    break;
                case "prev_acc_purchases":
                    transType = TransType.CreditPurchase;
                    Prev_AccPurchases();
                    TxtTransSearch.Focus();
                    break;
                case "prev_debit_notes":
                    transType = TransType.DebitNote;
                    Prev_DebitNotes();
                    TxtTransSearch.Focus();
                    break;
                case "prev_journals":
                    transType = TransType.Journal;
                    Prev_Journals();
                    TxtTransSearch.Focus();
                    break;
                case "prev_payments":
                    transType = TransType.Payment;
                    Prev_Payments();
                    TxtTransSearch.Focus();
                    break;
                case "prev_purchase_orders":
                    transType = TransType.PurchaseOrder;
                    Prev_PurchaseOrders();
                    TxtTransSearch.Focus();
                    break;
                // Each payment filter resets the header check box and the total due before
                // searching again. pmnt_all adds no condition. The others compare dates truncated
                // to the first of the month. On 15 March, pmnt_current matches March, pmnt_30
                // February, pmnt_60 January, pmnt_90 December, and pmnt_120 anything before
                // December.
                case "pmnt_all":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(string.Empty);
                    break;
                case "pmnt_current":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(" AND (DATE_FORMAT(`Date`,'%Y-%m-01') = DATE_FORMAT(CURDATE(),'%Y-%m-01'))");
                    break;
                case "pmnt_30":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -1 MONTH)");
                    break;
                case "pmnt_60":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -2 MONTH)");
                    break;
                case "pmnt_90":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH)");
                    break;
                case "pmnt_120":
                    HeaderCheckBox.Checked = false;
                    LblTransSearchTotDue.Text = "0.00";
                    BuildSearchPaymentsQuery(" AND DATE_FORMAT(`Date`,'%Y-%m-01') < ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH)");
                    break;
                case "search_prev_purchases":
                    // Only cash returns and debit notes act on this tag; any other transType
                    // leaves the screen unchanged.
                    if (transType == TransType.CashReturn) // show all previous cash purchases the can be returned
                    {
                        GotoCashPurchaseReturn();
                    }
                    else if (transType == TransType.DebitNote)
                    {
                        GotoDebitNote();
                    }
                    break;
                case "search_suppliers":
                    // The supplier state is set after the layout switch and before the search
                    // runs.
                    PrepareScreenLayout(ScreenLayout.SupplierSearch);
                    supplierState = SupplierState.Search;
                    SearchForSuppliers();
                    TxtSupplierSearch.Focus();
                    break;
                default:
                    break;
            }
            frmDropDownMenu.Visible = false;
        }
        private void BtnMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }
        private void BtnMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }
        /// <summary>
        /// Copies the chosen entry into the control that opened the menu, trimmed at both ends. For
        /// example, "  A4 Custom" becomes "A4 Custom". A sender that is not exactly a Button only
        /// closes the menu.
        /// </summary>
        private void DropDownCombo_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            frmDropDownMenu.Visible = false;
        }
        /// <summary>
        /// Enter copies the typed text untrimmed and closes the menu. Escape closes it and leaves
        /// callingControl unchanged. Other keys type into the box as normal.
        /// </summary>
        private void TxtBox_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                callingControl.Text = ((TextBox)sender).Text;
                frmDropDownMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                frmDropDownMenu.Visible = false;
            }
        }
        /// <summary>
        /// KeyPreview routes Escape here from whichever menu item has focus.
        /// </summary>
        private void FrmDropDownMenu_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                frmDropDownMenu.Visible = false;
            }
        }
        /// <summary>
        /// Switches to the supplier search layout, records TransCommon in previousScreenLayout, and
        /// runs the search straight away so results show on arrival.
        /// </summary>
        private void BtnSupplierSearch_Click(object sender, EventArgs e)
        {
            PrepareScreenLayout(ScreenLayout.SupplierSearch);
            previousScreenLayout = ScreenLayout.TransCommon;
            SearchForSuppliers();
        }
        /// <summary>
        /// Details are cleared and the Add state is set before the layout switch, so the info
        /// screen opens empty and in add mode.
        /// </summary>
        private void BtnAddSupplier_Click(object sender, EventArgs e)
        {
            ClearSupplierDetails();
            supplierState = SupplierState.Add;
            PrepareScreenLayout(ScreenLayout.SupplierInfo);
            previousScreenLayout = ScreenLayout.TransCommon;
            TxtSupplierName.Focus();
        }
        /// <summary>
        /// Multi-select is turned on before searching, so several items can be picked from the
        /// grid.
        /// </summary>
        private void BtnItemSearch_Click(object sender, EventArgs e)
        {
            GrdItemSearch.MultiSelect = true;
            PrepareScreenLayout(ScreenLayout.ItemSearch);
            previousScreenLayout = ScreenLayout.ItemSearch;
            SearchForItems();

        }
        /// <summary>
        /// Clears old item details, defaults the item type to product and sets the Add state. It
        /// then opens the item info layout with the cursor in the code box.
        /// </summary>
        private void BtnAddItem_Click(object sender, EventArgs e)
        {
            ClearItemDetails();            
            OptProduct.Checked = true;
            itemState = ItemState.Add;
            PrepareScreenLayout(ScreenLayout.ItemInfo);
            previousScreenLayout = ScreenLayout.TransCommon;
            TxtItemCode.Focus();
        }
        /// <summary>
        /// Sets which fields apply to the current transaction type, switches to the details layout,
        /// and focuses the visible text box or combo box with the lowest TabIndex. Purchase orders
        /// show the delivery address and leave the statement note's visibility as it was. Credit
        /// purchases show the statement note, and the other types hide it.
        /// </summary>
        private void BtnTransDetails_Click(object sender, EventArgs e)
        {
            if (transType == TransType.PurchaseOrder)
            {
                lblDeliveryAddress.Visible = true;
                txtDeliveryAddress.Visible = true;
            }
            else
            {
                if (transType == TransType.CreditPurchase)
                {
                    txtFlyOutStatementNote.Visible = true;
                    lblFlyOutStatementNote.Visible = true;
                }
                else
                {
                    txtFlyOutStatementNote.Visible = false;
                    lblFlyOutStatementNote.Visible = false;
                }
                lblDeliveryAddress.Visible = false;
                txtDeliveryAddress.Visible = false;
            }
            PrepareScreenLayout(ScreenLayout.TransDetails);
            List<Control> activeControls = new List<Control>();
            // The scan runs after PrepareScreenLayout because Visible is false while any parent is
            // hidden. Only direct children whose type is exactly TextBox or ComboBox are counted,
            // so controls nested in panels are skipped.
            for (int i = 0; i <= TlpTransDetails.Controls.Count - 1; i++)
            {
                if (TlpTransDetails.Controls[i].GetType() == typeof(TextBox) || TlpTransDetails.Controls[i].GetType() == typeof(ComboBox))
                {
                    if (TlpTransDetails.Controls[i].Visible)
                    {
                        activeControls.Add(TlpTransDetails.Controls[i]);
                    }
                }
            }
            if (activeControls.Count > 0) // determine the first available control in the tabOrder
            {
                // Keeps the lowest TabIndex. On a tie the earlier control in the collection wins,
                // because only a strictly smaller index replaces it.
                Control ctrl = activeControls[0];
                foreach (Control c in activeControls)
                {
                    if (c.TabIndex < ctrl.TabIndex)
                        ctrl = c;
                }
                this.ActiveControl = ctrl;
            }
        }
        /// <summary>
        /// On leaving a non-empty invoice number for a cash or credit purchase, looks up purchases
        /// of the same kind for the same company and supplier with that number. If any exist, it
        /// warns with the amount and appends _N, where N is the match count, then moves focus to
        /// the invoice date. Purchase orders send focus to the grid whatever the box holds.
        /// </summary>
        private void TxtInvoiceNo_Leave(object sender, EventArgs e)
        {
            if (TxtTrans_InvoiceNo.Text.Length > 0)
            {
                if (transType == TransType.CreditPurchase || transType == TransType.CashPurchase)
                {
                    #region Check if invoice no is in database
                    bool found = false;
                    string amount = string.Empty;
                    string prev_transType = string.Empty;
                    int number = 0;
                    if (transType == TransType.CashPurchase)
                    {
                        // cmmMySql is a field reused between queries, so its parameters are
                        // cleared before @InvoiceNo is added and again after the read.
                        cmmMySql.CommandText = string.Format("SELECT TotalIncl FROM cash_purchases WHERE CompanyID = {0} AND SupplierID = {1} AND InvoiceNo = @InvoiceNo", companyID.ToString(), supplierID_Purchase.ToString());
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@InvoiceNo", TxtTrans_InvoiceNo.Text);
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            // Each row increments number and overwrites amount, so two matches
                            // give number 2 and the second row's TotalIncl.
                            while (drMySql.Read())
                            {
                                found = true;
                                amount = drMySql.GetString(0);
                                number += 1;
                            }
                            prev_transType = "Cash Purchase";
                        }
                        // The reader must be closed before the connection runs another command,
                        // because a MySQL connection allows one open reader at a time.
                        drMySql.Close();
                        cmmMySql.Parameters.Clear();
                    }
                    else if (transType == TransType.CreditPurchase)
                    {
                        cmmMySql.CommandText = string.Format("SELECT TotalIncl FROM credit_purchases WHERE CompanyID = {0} AND SupplierID = {1} AND InvoiceNo = @InvoiceNo", companyID.ToString(), supplierID_Purchase.ToString());
                        cmmMySql.Parameters.Clear();
                        cmmMySql.Parameters.AddWithValue("@InvoiceNo", TxtTrans_InvoiceNo.Text);
                        drMySql = cmmMySql.ExecuteReader();
                        if (drMySql.HasRows)
                        {
                            while (drMySql.Read())
                            {
                                found = true;
                                amount = drMySql.GetString(0);
                                number += 1;
                            }
                            prev_transType = "Account Purchase";
                        }
                        drMySql.Close();
                        cmmMySql.Parameters.Clear();
                    }
                    if (found)
                    {
                        found = false;
                        string msg = string.Format("a Previous {1} with an amount of {0} (inclusive) was found matching this invoice number.\nThis may indicate that this invoice was already captured in the system.", amount, prev_transType);
                        tConnectionStatus.Stop();
                        ShowMessage("Previous transaction found", msg, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                        // The suffix is added to the box's current text. For example, INV7 with
                        // one earlier match becomes INV7_1, and leaving the box again only warns
                        // if INV7_1 also exists.
                        TxtTrans_InvoiceNo.Text = string.Format("{0}_{1}", TxtTrans_InvoiceNo.Text, number.ToString());
                    }
                    #endregion
                    // Focus moves to the invoice date for cash and credit purchases whether or not
                    // a match was found.
                    DtpTrans_InvoiceDate.Focus();
                }
            }
            if (transType == TransType.PurchaseOrder)
            {
                GrdTrans.Focus();
            }
        }
    }
}
