/*
 * Runs a reusable pop-up drop-down and the client-details handlers that feed it. A caller first
 * queues item rows in dropDownItemData with the AddDropDown helpers, then calls ShowDropDown.
 * ShowDropDown turns those rows into buttons, labels, dividers or a text box inside the borderless
 * frmDropDownMenu, sizes and places the menu next to the calling control, and empties the queue. A
 * click or Enter in the menu writes the chosen text back to callingControl or switches the
 * client-details tab. The client handlers fill these lists from MySQL through the shared cmmMySql
 * and drMySql, load or clear a client's fields, filter numeric keystrokes and flag client numbers
 * that already exist.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace Program {
    public partial class frmMain : Form {
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage pMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage pWelcome;
        private System.Windows.Forms.TableLayoutPanel tlpWelcome;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblWelcomeMsg;
        private System.Windows.Forms.TableLayoutPanel TlpNavBar;
        private System.Windows.Forms.Button BtnNavBar_Tools;
        public System.Windows.Forms.Button BtnNavBar_Next;
        private System.Windows.Forms.Label LblDividerRight;
        private System.Windows.Forms.Label LblDividerLeft;
        private System.Windows.Forms.Button BtnNavBar_Previous;
        private System.Windows.Forms.Button BtnNavBar_Minimize;
        private System.Windows.Forms.ToolTip tt1;
        public System.Windows.Forms.Label LblNavBar_Title;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.SplitContainer split1;
        private System.Windows.Forms.TableLayoutPanel tlpClientSearch;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.DataGridView grdClientSearch;
        public System.Windows.Forms.Label lblClientsFound;
        private System.Windows.Forms.Button btnClientSearch;
        private System.Windows.Forms.TabControl tabClientDetails;
        private System.Windows.Forms.TabPage pClientRequired;
        private System.Windows.Forms.TableLayoutPanel tlpClientRequired;
        public System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtClientBillingAddress;
        public System.Windows.Forms.TextBox txtClientEmail;
        private System.Windows.Forms.Label lblClientEmail;
        private System.Windows.Forms.Label lblClientContactNo;
        public System.Windows.Forms.TextBox txtClientContactNo;
        public System.Windows.Forms.TextBox txtClientNote;
        private System.Windows.Forms.Label lblClientNote;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage pClientDetails;
        private System.Windows.Forms.TableLayoutPanel tlpClientDetails;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label lblOverrideValue;
        public System.Windows.Forms.Button btnPriceOverrideRule;
        private System.Windows.Forms.Label LblArea;
        private System.Windows.Forms.Label LblCity;
        public System.Windows.Forms.Button btnClientArea;
        public System.Windows.Forms.Button btnClientCity;
        public System.Windows.Forms.TextBox txtPriceOverrideValue;
        public System.Windows.Forms.TextBox txtCreditLimit;
        public System.Windows.Forms.Button btnClientIndustry;
        private System.Windows.Forms.Label LblIndustry;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage pClientPicture;
        public System.Windows.Forms.Button btnTabOptions;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtDeliveryAddress;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Button btnMainAccount;
        public MyControls.DelayTextBox txtClientSearch;
        private System.Windows.Forms.TableLayoutPanel tlpClientSearchDetails;
        private System.Windows.Forms.RadioButton BtnNavBar_Add;
        private System.Windows.Forms.RadioButton BtnNavBar_Remove;
        private System.Windows.Forms.RadioButton BtnNavBar_Edit;
        public System.Windows.Forms.Label lblClientExist;
        public System.Windows.Forms.CheckBox chkHideFromSales;
        public System.Windows.Forms.CheckBox chkIsMainAccount;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox TxtClientNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.TableLayoutPanel tlpPicture;
        private System.Windows.Forms.PictureBox picItem;
        public System.Windows.Forms.Button btnPicAssign;
        public System.Windows.Forms.Button btnPicClear;
        private System.Windows.Forms.Timer tNotifyWait;
        private System.Windows.Forms.Timer tNotifyHide;

        /// <summary>
        /// Shared reader that every list-loading handler reassigns. Each handler closes it in its
        /// finally block so that the shared command can run its next query on the same connection.
        /// </summary>
        public MySqlDataReader drMySql;

        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        // Additional Form Level Variables
        private const string programName = "Clients";

        /// <summary>
        /// These strings are both the text shown on btnPriceOverrideRule and the values
        /// BtnPriceOverrideRule_TextChanged compares against. LoadSelectedClientDetails puts the
        /// stored PriceOverrideRule straight into the button text, so a stored value only counts as
        /// a known rule if it matches one of these strings exactly.
        /// </summary>
        const string PriceOverrideDefault = "Use normal selling prices";
        const string PriceOverrideDiscount = "Give x% discount";
        const string PriceOverrideProfit = "Make x% Profit";
        const string PriceOverridePrice1 = "Use Price 1 from Items (Price Overrides)";
        const string PriceOverridePrice2 = "Use Price 2 from Items (Price Overrides)";
        const string PriceOverridePrice3 = "Use Price 3 from Items (Price Overrides)";

        #region Drop Down Menu Code
        // ContextMenu
        private void InitializeDropDownMenu() {
            // This column order must match the object arrays built by the AddDropDown helpers.
            // ShowDropDown reads the columns by name, and it reads "itemWidth" in lower case,
            // which still resolves because DataTable column lookup ignores case when only one
            // column matches.
            dropDownItemData.Columns.Add("ItemType", typeof(MenuItemType));
            dropDownItemData.Columns.Add("ItemName", typeof(string));
            dropDownItemData.Columns.Add("ItemTag", typeof(string));
            dropDownItemData.Columns.Add("ItemWidth", typeof(int));
            dropDownItemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            dropDownItemData.Columns.Add("AddComboClickEvent", typeof(bool));

            // Items stack in a single top-down column with no wrapping. When ShowDropDown shrinks
            // the menu's height to fit the form, AutoScroll adds the vertical scroll bar that
            // vertScrollWidth leaves room for.
            flpDropDownMenu.AutoScroll = true;
            flpDropDownMenu.AutoSize = true;
            flpDropDownMenu.Dock = DockStyle.Fill;
            flpDropDownMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpDropDownMenu.FlowDirection = FlowDirection.TopDown;
            flpDropDownMenu.BorderStyle = BorderStyle.FixedSingle;
            flpDropDownMenu.WrapContents = false;

            // StartPosition is Manual so the Location that ShowDropDown computes takes effect.
            // KeyPreview lets FrmDropDownMenu_KeyDown see Escape even while a child button or text
            // box has focus.
            frmDropDownMenu.ShowInTaskbar = false;
            frmDropDownMenu.FormBorderStyle = FormBorderStyle.None;
            frmDropDownMenu.Visible = false;
            frmDropDownMenu.KeyDown += FrmDropDownMenu_KeyDown;
            frmDropDownMenu.Activated += FrmDropDownMenu_Activated;
            frmDropDownMenu.KeyPreview = true;
            frmDropDownMenu.StartPosition = FormStartPosition.Manual;
            frmDropDownMenu.Controls.Add(flpDropDownMenu);
        }

        private void FrmDropDownMenu_Activated(object sender, EventArgs e) {
            // Focus goes to the first item so arrow and Enter keys work straight away. Every
            // caller in this form queues at least one row (the main-account list starts with a
            // blank button, the area, city and industry lists end with a text box), so Controls[0]
            // exists.
            flpDropDownMenu.Controls[0].Select();
        }

        private void AddDropDownButton(string menuItemName, string menuItemTag, int menuItemWidth, bool addButtonClickEvent, bool addComboClickEvent) {
            // With addButtonClickEvent the click goes to DropDownButton_Click, which switches tabs
            // by the tag. With addComboClickEvent it goes to DropDownCombo_Click, which copies the
            // button text into the calling control. Both can be set on the same button.
            dropDownItemData.Rows.Add(new object[] { MenuItemType.Button, menuItemName, menuItemTag, menuItemWidth, addButtonClickEvent, addComboClickEvent });
        }

        private void AddDropDownLabel(string menuItemName, int menuItemWidth = 0) {
            // A width of 0 makes ShowDropDown auto-size the label instead of fixing its width.
            dropDownItemData.Rows.Add(new object[] { MenuItemType.Label, menuItemName, string.Empty, menuItemWidth, false, false });
        }

        private void AddDropDownDivider() {
            dropDownItemData.Rows.Add(new object[] { MenuItemType.Divider, string.Empty, string.Empty, 0, false, false });
        }

        private void AddDropDownTextBox(int ItemWidth) {
            // Adds a free-entry box. Pressing Enter in it commits the typed text to the calling
            // control (see TxtBox_KeyDown).
            dropDownItemData.Rows.Add(new object[] { MenuItemType.TextBox, string.Empty, string.Empty, ItemWidth, false, false });
        }

        private void ShowDropDown(Control caller, MenuLocation menuLocation, MenuOffset menuOffset, MenuWidth menuWidth) {
            // The menu is hidden first so it is rebuilt, resized and moved while invisible. The
            // caller is stored in callingControl because the click and key handlers write back to
            // it.
            frmDropDownMenu.Visible = false;
            callingControl = caller;
            flpDropDownMenu.Controls.Clear();
            frmDropDownMenu.BackColor = StyleColorPlusX(5, schemeBackColor);

            // Adding menu items in correct order
            foreach (DataRow dr in dropDownItemData.Rows) {
                if ((MenuItemType)dr["ItemType"] == MenuItemType.Divider) {
                    Label lblDivider = new Label();
                    lblDivider.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                    lblDivider.AutoSize = true;
                    lblDivider.BackColor = Color.White;
                    lblDivider.Height = 2;
                    lblDivider.Margin = new Padding(0, 0, 0, 8);
                    // In Auto mode the divider sizes itself. Otherwise it is the caller's width
                    // less the scroll bar, so it still fits once a scroll bar appears.
                    if (menuWidth == MenuWidth.Auto)
                        lblDivider.AutoSize = true;
                    else lblDivider.Width = (caller.Width - vertScrollWidth);

                    flpDropDownMenu.Controls.Add(lblDivider);
                } else if ((MenuItemType)dr["ItemType"] == MenuItemType.Label) {
                    Label lblMenuLabel = new Label();
                    lblMenuLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                    // Zero means auto-size. Any positive width from the row fixes the label's
                    // width.
                    if (Convert.ToInt32(dr["itemWidth"].ToString()) > 0)
                        lblMenuLabel.Width = Convert.ToInt32(dr["itemWidth"]);
                    else lblMenuLabel.AutoSize = true;
                    lblMenuLabel.Font = new Font("Segoe UI", 11);
                    lblMenuLabel.ForeColor = Color.FromArgb(255, 119, 40);
                    lblMenuLabel.Margin = new Padding(0, 10, 0, 0);
                    lblMenuLabel.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lblMenuLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
                    lblMenuLabel.Text = dr["ItemName"].ToString();
                    flpDropDownMenu.Controls.Add(lblMenuLabel);
                } else if ((MenuItemType)dr["ItemType"] == MenuItemType.TextBox) {
                    System.Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(dr["itemWidth"]).ToString());
                    TextBox txtMenuItem = new TextBox();
                    txtMenuItem.Height = 45;
                    // The width subtracts the scroll bar and 10 more, and the 10 matches the
                    // 5-pixel left and right margins. For example, a 200-pixel caller and a
                    // 17-pixel scroll bar give a 173-pixel box, which takes 183 pixels with its
                    // margins and leaves exactly 17.
                    txtMenuItem.Width = Convert.ToInt32(dr["itemWidth"]) - vertScrollWidth - 10;
                    txtMenuItem.Margin = new Padding(5, 5, 5, 5);
                    txtMenuItem.Font = new Font("Segoe UI", 11);
                    txtMenuItem.KeyDown += TxtBox_KeyDown;
                    flpDropDownMenu.Controls.Add(txtMenuItem);
                } else {
                    Button newMenuButton = new Button();
                    newMenuButton.FlatStyle = FlatStyle.Flat;
                    newMenuButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    newMenuButton.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    newMenuButton.BackColor = StyleColorPlusX(5, schemeBackColor);
                    newMenuButton.FlatAppearance.BorderSize = 0;
                    newMenuButton.Text = dr["ItemName"].ToString();
                    newMenuButton.Tag = dr["ItemTag"].ToString();
                    newMenuButton.Font = new Font("Segoe UI", 11);
                    newMenuButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    newMenuButton.ForeColor = Color.White;
                    newMenuButton.Margin = new Padding(0, 0, 0, 0);
                    // Auto lets each button size to its text. Otherwise every button gets the
                    // caller's width minus the scroll bar, so the rows line up.
                    if (menuWidth == MenuWidth.Auto) {
                        newMenuButton.AutoSize = true;
                        newMenuButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                    } else newMenuButton.Width = (caller.Width - vertScrollWidth);
                    newMenuButton.Height = 45;
                    // The combo handler is attached before the button handler, so when a row sets
                    // both, the text is copied into the caller first and the tab switch runs
                    // second.
                    if (Convert.ToBoolean(dr["AddComboClickEvent"].ToString()))
                        newMenuButton.Click += DropDownCombo_Click;
                    if (Convert.ToBoolean(dr["AddButtonClickEvent"].ToString()))
                        newMenuButton.Click += DropDownButton_Click;
                    // The flat buttons have no border, so a 1-pixel border is added only while a
                    // button has focus. This is the only cue showing which item the keyboard is
                    // on.
                    newMenuButton.GotFocus += BtnMenu_GotFocus;
                    newMenuButton.LostFocus += BtnMenu_LostFocus;
                    flpDropDownMenu.Controls.Add(newMenuButton);
                }
            }

            // Set the height and width of the context menu frm
            int totalHeight = 5;
            int maxControlWidth = 0;
            // Height starts at 5 and adds each control's height plus its top and bottom margins.
            // For example, two 45-pixel buttons plus a divider (2 high, bottom margin 8) give 5 +
            // 45 + 45 + 10 = 105.
            for (int i = 0; i <= flpDropDownMenu.Controls.Count - 1; i++) {
                totalHeight += flpDropDownMenu.Controls[i].Height + flpDropDownMenu.Controls[i].Margin.Bottom + flpDropDownMenu.Controls[i].Margin.Top;
                if (flpDropDownMenu.Controls[i].Width > maxControlWidth)
                    maxControlWidth = flpDropDownMenu.Controls[i].Width;
            }
            frmDropDownMenu.Height = totalHeight;
            // CallerWidth matches the menu to the caller. Otherwise the menu is as wide as the
            // widest item plus room for the scroll bar.
            if (menuWidth == MenuWidth.CallerWidth)
                frmDropDownMenu.Width = caller.Width;
            else frmDropDownMenu.Width = maxControlWidth + vertScrollWidth;

            // Figure out the location of the context menu
            System.Console.WriteLine("Menu Location - " + MenuLocation.BellowCaller.ToString());
            if (menuLocation == MenuLocation.BellowCaller) {
                // The caller's Location is relative to its parent, so it is converted through the
                // parent to get screen coordinates. This requires the caller to have a parent.
                Point callerScreenLocation = caller.Parent.PointToScreen(caller.Location);
                int menuX = 0;
                // A Left offset aligns the left edges. Otherwise the right edges line up: a caller
                // at X 300 that is 100 wide, with a 160-wide menu, gives X = 300 - 60 = 240, so
                // both end at 400. The menu sits 2 pixels below the caller.
                if (menuOffset == MenuOffset.Left)
                    menuX = callerScreenLocation.X;
                else
                    menuX = callerScreenLocation.X - (frmDropDownMenu.Width - caller.Width);
                int menuY = callerScreenLocation.Y + caller.Height + 2;
                frmDropDownMenu.Location = new Point(menuX, menuY);
            } else {
                Point callerScreenLocation = caller.Parent.PointToScreen(caller.Location);
                // If the caller's top plus the menu height is under the form's height, the menu
                // opens with its top-left corner on the caller's top-left corner.
                if ((callerScreenLocation.Y + frmDropDownMenu.Height) < this.Height) {
                    // Do default location
                    frmDropDownMenu.Location = callerScreenLocation;
                } else if (((callerScreenLocation.Y + frmDropDownMenu.Height) / 2) < this.Height) {
                    int menuX = 0;
                    if (menuOffset == MenuOffset.Left)
                        menuX = callerScreenLocation.X;
                    else
                        menuX = callerScreenLocation.X - (frmDropDownMenu.Width - caller.Width);
                    int menuY = callerScreenLocation.Y - (frmDropDownMenu.Height / 2);
                    if (menuY < 0)
                        menuY = 10;
                    frmDropDownMenu.Location = new Point(menuX, menuY);
                } else {
                    int menuX = 0;
                    if (menuOffset == MenuOffset.Left)
                        menuX = callerScreenLocation.X;
                    else
                        menuX = callerScreenLocation.X - (frmDropDownMenu.Width - caller.Width);
                    // As a last resort, the menu's bottom edge is aligned with the caller's bottom
                    // edge, so the menu opens upward.
                    int menuY = callerScreenLocation.Y - frmDropDownMenu.Height + caller.Height;
                    frmDropDownMenu.Location = new Point(menuX, menuY);
                }
            }
            // When the menu would run past the form's height, it is cut to leave 10 pixels. For
            // example, Y 600 with a 300-pixel menu in an 800-pixel form gives a height of 190, and
            // the panel then scrolls.
            if (frmDropDownMenu.Location.Y + totalHeight > this.Height)
                frmDropDownMenu.Height = this.Height - (frmDropDownMenu.Location.Y) - 10;
            // The queue is emptied once the controls are built. This is why every caller adds its
            // rows immediately before calling ShowDropDown and never reuses them.
            dropDownItemData.Rows.Clear();
            frmDropDownMenu.Show(Owner);
        }

        private void BtnMenu_GotFocus(object sender, EventArgs e) {
            System.Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }

        private void BtnMenu_LostFocus(object sender, EventArgs e) {
            System.Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }

        private void DropDownButton_Click(object sender, EventArgs e) {
            frmDropDownMenu.Visible = false;
            // Tags are compared in lower case. Any other tag just closes the menu. The tab-option
            // buttons also carry the combo handler, which has already copied the chosen text (such
            // as "Details") onto btnTabOptions.
            switch (((Button)sender).Tag.ToString().ToLower()) {
                case "required":
                    tabClientDetails.SelectedTab = pClientRequired;
                    break;
                case "details":
                    tabClientDetails.SelectedTab = pClientDetails;
                    break;
                case "picture":
                    tabClientDetails.SelectedTab = pClientPicture;
                    break;
            }
        }

        private void DropDownCombo_Click(object sender, EventArgs e) {
            // Copies the trimmed text into the caller. The blank first entry in the main-account
            // list therefore clears the selection. On btnPriceOverrideRule, setting the text fires
            // its TextChanged handler, which shows or hides the value field.
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            frmDropDownMenu.Visible = false;
        }

        private void TxtBox_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the typed text exactly as entered, without trimming. Escape closes the
            // menu and leaves the caller unchanged.
            if (e.KeyCode == Keys.Return) {
                callingControl.Text = ((TextBox)sender).Text;
                frmDropDownMenu.Visible = false;
            } else if (e.KeyCode == Keys.Escape) {
                frmDropDownMenu.Visible = false;
            }
        }

        private void FrmDropDownMenu_KeyDown(object sender, KeyEventArgs e) {
            // Because KeyPreview is on, Escape closes the menu from any focused item.
            if (e.KeyCode == Keys.Escape) {
                frmDropDownMenu.Visible = false;
            }
        }
        #endregion

        #region Client Tab Code
        #region Client Details Tab
        // Tab Client (Client Details)
        private void TxtClientNumber_Leave(object sender, EventArgs e) {
            // A new client is always checked. An edited client is checked only if its number
            // differs from the one it was loaded with, so it is not flagged as a duplicate of
            // itself. Other states skip the check.
            if (clientState == ClientStates.Add) {
                CheckForDuplicateClient();
            } else if (clientState == ClientStates.Edit) {
                if (TxtClientNumber.Text != origClientNumber) {
                    CheckForDuplicateClient();
                }
            }
        }

        private void TxtClientNumber_Enter(object sender, EventArgs e) {
        }

        private void BtnTabOptions_Click(object sender, EventArgs e) {
            // All three entries carry both click events, so a choice both switches the tab and
            // puts its name on btnTabOptions.
            AddDropDownButton("Required", "required", 0, true, true);
            AddDropDownButton("Details", "details", 0, true, true);
            AddDropDownButton("Picture", "picture", 0, true, true);
            ShowDropDown(btnTabOptions, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
        private void BtnMainAccount_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // The leading blank entry lets the user clear the main account. Only active
                // clients marked IsMainAccount for the current company are listed, ordered by
                // name.
                AddDropDownButton(string.Empty, string.Empty, btnMainAccount.Width, false, true);
                cmmMySql.CommandText = string.Format("SELECT Name FROM clients WHERE CompanyID = {0} AND IsMainAccount = 1 AND `Status` = 'Active' ORDER BY Name", companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    while (drMySql.Read()) {
                        AddDropDownButton(drMySql.GetString("Name"), string.Empty, btnMainAccount.Width, false, true);
                    }
                }
                ShowDropDown(btnMainAccount, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            } catch (Exception exMySql) {
                // The connection-status timer is stopped while the error message is shown and
                // started again afterwards.
                tConnectionStatus.Stop();
                ShowMessage("Problem loading client Names from the database.", exMySql.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            } finally {
                // Runs on success and on failure. It closes the reader so cmmMySql is free for the
                // next query, and it restores the cursor.
                if (drMySql != null)
                    drMySql.Close();
                this.Cursor = Cursors.Default;
            }

        }
        private void BtnPriceOverrideRule_Click(object sender, EventArgs e) {
            // Each choice only copies its text onto the button. The tags are not read by
            // DropDownCombo_Click, so the stored rule is the displayed text.
            AddDropDownButton(PriceOverrideDefault, "rule_normal", btnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverrideDiscount, "rule_discount", btnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverrideProfit, "rule_profit", btnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice1, "price1", btnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice2, "price2", btnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice3, "price3", btnPriceOverrideRule.Width, false, true);
            ShowDropDown(btnPriceOverrideRule, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnClientArea_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Lists each distinct active area once, in order, and then appends a text box so a
                // new area can be typed and committed with Enter.
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(Area) FROM clients WHERE CompanyID = {0} AND `Status` = 'Active' ORDER BY Area", companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    while (drMySql.Read()) {
                        AddDropDownButton(drMySql.GetString("Area"), string.Empty, btnClientArea.Width, false, true);
                    }
                }

                AddDropDownTextBox(btnClientArea.Width);
                ShowDropDown(btnClientArea, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            } catch (Exception exMySql) {
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Areas from database.", exMySql.Message,"&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            } finally {
                if (drMySql != null)
                    drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtnClientCity_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Works the same way as the area list, but for cities: the known values are
                // followed by a free-entry box.
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(City) FROM clients WHERE CompanyID = {0} AND `Status` = 'Active' ORDER BY City", companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    while (drMySql.Read()) {
                        AddDropDownButton(drMySql.GetString("City"), string.Empty, btnClientCity.Width, false, true);
                    }
                }

                AddDropDownTextBox(btnClientCity.Width);
                ShowDropDown(btnClientCity, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            } catch (Exception exMySql) {
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Cities from database.", exMySql.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            } finally {
                if (drMySql != null)
                    drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtnClientIndustry_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Works the same way as the area list, but for industries: the known values are
                // followed by a free-entry box.
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(Industry) FROM clients WHERE CompanyID = {0} AND `Status` = 'Active' ORDER BY Industry", companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    while (drMySql.Read()) {
                        AddDropDownButton(drMySql.GetString("Industry"), string.Empty, btnClientIndustry.Width, false, true);
                    }
                }

                AddDropDownTextBox(btnClientIndustry.Width);
                ShowDropDown(btnClientIndustry, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            } catch (Exception exMySql) {
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Industries from database.", exMySql.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            } finally {
                if (drMySql != null)
                    drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtnPriceOverrideRule_TextChanged(object sender, EventArgs e) {
            // Empty text is replaced by the default rule, which raises this handler again with
            // that text. The value field is shown only for the discount and profit rules, or for
            // any text that matches none of the known rules.
            if (btnPriceOverrideRule.Text.Length == 0) btnPriceOverrideRule.Text = PriceOverrideDefault;
            if (btnPriceOverrideRule.Text == PriceOverrideDefault || btnPriceOverrideRule.Text == PriceOverridePrice1 || btnPriceOverrideRule.Text == PriceOverridePrice2 || btnPriceOverrideRule.Text == PriceOverridePrice3) {
                txtPriceOverrideValue.Visible = false;
                lblOverrideValue.Visible = false;
            } else {
                txtPriceOverrideValue.Visible = true;
                lblOverrideValue.Visible = true;
            }
        }

        private void TxtPriceOverrideValue_KeyPress(object sender, KeyPressEventArgs e) {
            // Allows digits, control keys such as Backspace, at most one '.' and at most one '-'.
            // The check looks at the text already present: with "12.5", a second '.' is rejected
            // and '7' is accepted.
            if (e.KeyChar == '.') {
                if (txtPriceOverrideValue.Text.Contains('.'))
                    e.Handled = true;
            } else if (e.KeyChar == '-') {
                // Allow a single - 
                if (txtPriceOverrideValue.Text.Contains('-'))
                    e.Handled = true;
            } else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        private void TxtCreditLimit_KeyPress(object sender, KeyPressEventArgs e) {
            // Same keystroke filter as the price-override value: digits, control keys and one each
            // of '.' and '-'.
            if (e.KeyChar == '.') {
                if (txtCreditLimit.Text.Contains('.'))
                    e.Handled = true;
            } else if (e.KeyChar == '-') {
                // Allow a single - 
                if (txtCreditLimit.Text.Contains('-'))
                    e.Handled = true;
            } else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        private void ClearClientDetails() {
            // The original number and name are cleared, so a later duplicate check compares
            // against nothing.
            origClientNumber = string.Empty;
            origClientName = string.Empty;
            lblClientExist.Visible = false;
            TxtClientNumber.Text = string.Empty;
            txtClientName.Text = string.Empty;
            txtClientBillingAddress.Text = string.Empty;
            txtClientEmail.Text = string.Empty;
            txtClientContactNo.Text = string.Empty;
            txtClientNote.Text = string.Empty;
            // Setting the default text already triggers the handler that hides the value field.
            // The two hides that follow make sure the field is hidden either way.
            btnPriceOverrideRule.Text = PriceOverrideDefault;
            txtPriceOverrideValue.Visible = false;
            lblOverrideValue.Visible = false;
            txtPriceOverrideValue.Text = "0";
            btnClientArea.Text = string.Empty;
            btnClientCity.Text = string.Empty;
            btnClientIndustry.Text = string.Empty;
            txtCreditLimit.Text = "0";
            btnMainAccount.Text = string.Empty;
            txtDeliveryAddress.Text = string.Empty;
            chkHideFromSales.Checked = false;
            chkIsMainAccount.Checked = false;
            // picItem.Tag holds the picture name. Clearing it together with the image means no
            // picture is linked to the cleared client.
            picItem.Image = picItem.ErrorImage;
            picItem.Tag = null;
        }

        private void LoadSelectedClientDetails(int clientID) {
            // GetColumnValues returns column values keyed by column name. If no active row matches
            // this client in the current company, Count is 0 and every field keeps its previous
            // contents.
            string SQLCmd = string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND Status = 'Active' AND ClientID = {1}", companyID, clientID);
            var columnValues = GetColumnValues(SQLCmd);

            if (columnValues.Count > 0) {
                TxtClientNumber.Text = columnValues["ClientNumber"];
                txtClientName.Text = columnValues["Name"];
                // The loaded name and number are kept so TxtClientNumber_Leave can tell whether an
                // edit changed the number.
                origClientName = txtClientName.Text;
                origClientNumber = TxtClientNumber.Text;
                lblClientExist.Visible = false;
                txtClientBillingAddress.Text = columnValues["BillingAddress"];
                txtClientEmail.Text = columnValues["Email"];
                txtClientContactNo.Text = columnValues["ContactNo"];
                txtClientNote.Text = columnValues["Note"];
                btnPriceOverrideRule.Text = columnValues["PriceOverrideRule"];
                txtPriceOverrideValue.Text = columnValues["PriceOverrideValue"];
                btnClientArea.Text = columnValues["Area"];
                btnClientCity.Text = columnValues["City"];
                btnClientIndustry.Text = columnValues["Industry"];
                txtCreditLimit.Text = FormatToDecimal(columnValues["CreditLimit"], 2, false);
                txtDeliveryAddress.Text = columnValues["DeliveryAddress"];
                // Any non-zero stored value ticks the box, and 0 leaves it clear.
                chkHideFromSales.Checked = (Convert.ToInt16(columnValues["HideFromSales"]) == 0 ? false : true);
                chkIsMainAccount.Checked = (Convert.ToInt16(columnValues["IsMainAccount"]) == 0 ? false : true);
                string pictureName = columnValues["PictureName"];
                // The picture name goes into Tag before LoadPicture is called. An empty name
                // leaves Tag null.
                if (pictureName.Length > 0)
                    picItem.Tag = pictureName;
                else picItem.Tag = null;
                LoadPicture();

                // Check if there is a Main Account and set it
                if (Convert.ToInt32(columnValues["MainClientID"]) > 0) {
                    btnMainAccount.Tag = columnValues["MainClientID"];
                    SQLCmd = string.Format("SELECT Name FROM clients WHERE CompanyID = {0} AND ClientID = {1} AND Status = 'Active'", companyID, columnValues["MainClientID"]);
                    columnValues = GetColumnValues(SQLCmd);
                    btnMainAccount.Text = columnValues["Name"];
                } else {
                    btnMainAccount.Text = string.Empty;
                }
            }
        }

        private void TxtClientName_Leave(object sender, EventArgs e) {

        }

        #endregion

        #region Client Details Validation
        private void CheckForDuplicateClient() {
            // With an empty number no query runs and the warning label keeps its current state.
            if (TxtClientNumber.Text.Length > 0) {
                // The client number is sent as a parameter. The parameter list is cleared before
                // and after the query so no value carries over to the next command on the shared
                // cmmMySql.
                cmmMySql.CommandText = string.Format("SELECT ClientID FROM clients WHERE CompanyID = {0} AND ClientNumber = @ClientNumber AND `Status` = 'Active'", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ClientNumber", TxtClientNumber.Text);
                int clientID = 0;
                try {
                    // When no row matches, ExecuteScalar returns null and Convert.ToInt32(null)
                    // gives 0, which counts as "not a duplicate".
                    clientID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                } catch (Exception exMySql) {
                    tConnectionStatus.Stop();
                    ShowMessage("Problem checking the client number in the database.", exMySql.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    tConnectionStatus.Start();
                    // On a query error the method returns early, so the warning label keeps
                    // whatever state it had.
                    return;
                } finally {
                    cmmMySql.Parameters.Clear();
                }
                // When a match is found, the warning is shown and focus returns to the number with
                // its text selected, ready to be typed over.
                if (clientID > 0) {
                    lblClientExist.Visible = true;
                    TxtClientNumber.Focus();
                    TxtClientNumber.SelectAll();
                } else
                    lblClientExist.Visible = false;
            }
        }
        #endregion

        
        #endregion
    }
}
