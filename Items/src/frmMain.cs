/*
 * Builds and shows a borderless pop-up menu form whose items are first queued as rows in the
 * dropDownItemData table. InitializeDropDownMenu must run once before anything else, because it
 * creates the columns that the Add methods fill by position. The Add methods queue buttons,
 * headers, dividers and text boxes. ShowDropDown disposes the previous items and turns each queued
 * row, in order, into a control on the flow panel. It then sizes and places the menu next to the
 * calling control, empties the queue and shows the menu. Focus handlers on the buttons switch a
 * one-pixel border on and off to show which item has focus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;	// so we can use the API
using System.Windows.Forms;			// For Controls
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Runtime;
using MyControls;
using Color = System.Drawing.Color;

namespace Program
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        internal const string useDefaultPrinterString = "use default printer";
        #region Class Level Declarations

        private const string programName = "Items";

        private Array MaintenanceReasons;

        private MySqlDataReader drMySql;

        #endregion
        
        

        #region Imports

        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        #endregion
        private Timer tNotifyWait, tNotifyHide;
        
        /// <summary>
        /// Columns are added in this order because the Add methods call Rows.Add with positional
        /// values; calling this a second time would throw, since a DataTable rejects duplicate
        /// column names.
        /// </summary>
        private void InitializeDropDownMenu()
        {
            dropDownItemData.Columns.Add("ItemType", typeof(frmMain.MenuItemType));
            dropDownItemData.Columns.Add("ItemName", typeof(string));
            dropDownItemData.Columns.Add("ItemTag", typeof(string));
            dropDownItemData.Columns.Add("ItemWidth", typeof(int));
            dropDownItemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            dropDownItemData.Columns.Add("AddComboClickEvent", typeof(bool));

            // A top-down flow with no wrapping stacks the items in one column, which is the layout
            // the height and width sums in ShowDropDown assume.
            flpDropDownMenu.AutoScroll = true;
            flpDropDownMenu.AutoSize = true;
            flpDropDownMenu.Dock = DockStyle.Fill;
            flpDropDownMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpDropDownMenu.FlowDirection = FlowDirection.TopDown;
            flpDropDownMenu.BorderStyle = BorderStyle.FixedSingle;
            flpDropDownMenu.WrapContents = false;

            // The manual start position lets the Location that ShowDropDown computes take effect;
            // the form stays hidden until ShowDropDown shows it.
            frmDropDownMenu.ShowInTaskbar = false;
            frmDropDownMenu.FormBorderStyle = FormBorderStyle.None;
            frmDropDownMenu.Visible = false;
            frmDropDownMenu.KeyDown += FrmDropDownMenu_KeyDown;
            // KeyPreview makes the menu form receive key presses before whichever item has focus.
            frmDropDownMenu.KeyPreview = true;
            frmDropDownMenu.StartPosition = FormStartPosition.Manual;
            frmDropDownMenu.Controls.Add(this.flpDropDownMenu);
        }
        /// <summary>
        /// The two flags are stored as the AddButtonClickEvent and AddComboClickEvent columns, and
        /// ShowDropDown reads them to decide which Click handlers to attach to the button.
        /// </summary>
        private void AddDropDownButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonMouseUpEvent,
			bool AddComboMouseUpEvent)
        {
	        dropDownItemData.Rows.Add(MenuItemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent,
		        AddComboMouseUpEvent);

        }
        /// <summary>
        /// A width of 0 or less makes ShowDropDown auto-size the header instead of fixing its
        /// width.
        /// </summary>
        private void AddDropDownLabel(string ItemName, int ItemWidth = 0)
        {
	        dropDownItemData.Rows.Add(MenuItemType.Label, ItemName, string.Empty, ItemWidth, false, false);
        }
        private void AddDropDownDivider()
        {
	        dropDownItemData.Rows.Add(MenuItemType.Divider, string.Empty, string.Empty,0, false, false);
        }
        /// <summary>
        /// The text box ends up narrower than ItemWidth, for example 200 becomes 170 when
        /// vertScrollWidth is 20.
        /// </summary>
        private void AddDropDownTextBox(int ItemWidth)
        {
	        dropDownItemData.Rows.Add(MenuItemType.TextBox, string.Empty, string.Empty,ItemWidth, false, false);
        }
        /// <summary>
        /// At least one item must be queued before calling, because the last step selects
        /// Controls[0]; the queue is consumed, so rows must be added again before each call.
        /// </summary>
        private void ShowDropDown(Control Caller, MenuLocation MenuLocation, MenuOffset MenuOffset, MenuWidth MenuWidth)
        {
            frmDropDownMenu.Visible = false;
            callingControl = Caller;
            // The loop runs backwards because disposing a control removes it from its parent's
            // collection, which would shift forward indices.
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
            flpDropDownMenu.Controls.Clear();
            frmDropDownMenu.BackColor = StyleColorPlusX(5, schemeBackColor);

            foreach (DataRow r in dropDownItemData.Rows)
            {
	            // Any row that is not a Divider, Label or TextBox is built as a button.
	            if ((MenuItemType) r["ItemType"] == MenuItemType.Divider)
	            {
		            Label divider = new Label();
		            divider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		            divider.AutoSize = true;
		            divider.BackColor = Color.White;
		            divider.Height = 2;
		            divider.Margin = new Padding(0, 0, 0, 8);
		            // With a fixed width the divider spans the caller's width minus the scrollbar
		            // allowance.
		            if (MenuWidth == MenuWidth.Auto)
			            divider.AutoSize = true;
		            else
			            divider.Width = Caller.Width - vertScrollWidth;
		            flpDropDownMenu.Controls.Add(divider);
	            }
	            else if ((MenuItemType)r["ItemType"] == MenuItemType.Label)
	            {
		            Label header = new Label();
		            header.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		            
		            // The lookup uses "itemWidth" while the column is "ItemWidth"; it still
		            // resolves because DataTable column lookup falls back to a case-insensitive
		            // match.
		            if (Convert.ToInt32(r["itemWidth"].ToString()) > 0)
			            header.Width = Convert.ToInt32(r["itemWidth"]);
		            else
			            header.AutoSize = true;
		            header.Font = new Font("Segoe UI", 11f);
		            header.ForeColor = Color.FromArgb(255, 119, 40);
		            header.Margin = new Padding(0, 10, 0, 0);
		            header.Padding = new Padding(0, 0, vertScrollWidth, 0);
		            header.TextAlign = ContentAlignment.BottomLeft;
		            header.Text = r["ItemName"].ToString();
		            flpDropDownMenu.Controls.Add(header);
	            }
	            else if ((MenuItemType) r["ItemType"] == MenuItemType.TextBox)
	            {
		            Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(r["itemWidth"]));

		            TextBox textBox = new TextBox();
		            textBox.Height = 45;
		            textBox.Width = Convert.ToInt32(r["itemWidth"]) - vertScrollWidth - 10;
		            textBox.Margin = new Padding(5,5,5,5);
		            textBox.Font = new Font("Segoe UI", 11f);
		            textBox.KeyDown += TxtBox_KeyDown;
		            flpDropDownMenu.Controls.Add(textBox);
	            }
	            else
	            {
		            Button button = new Button();
		            button.FlatStyle = FlatStyle.Flat;
		            button.FlatAppearance.MouseOverBackColor = schemeMouseOver;
		            button.FlatAppearance.MouseDownBackColor = schemeMouseDown;
		            button.BackColor = StyleColorPlusX(5, schemeBackColor);
		            button.FlatAppearance.BorderSize = 0;
		            button.Text = r["ItemName"].ToString();
		            button.Tag = r["ItemTag"].ToString();
		            button.Font = new Font("Segoe UI", 11f);
		            button.TextAlign = ContentAlignment.MiddleLeft;
		            button.ForeColor = Color.White;
		            button.Margin = new Padding(0, 0, 0, 0);
		            if (MenuWidth == MenuWidth.Auto)
		            {
			            button.AutoSize = true;
			            button.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		            }
		            else
			            button.Width = Caller.Width - vertScrollWidth;
		            button.Height = 45;
		            // If both flags are set, both handlers are attached, and the combo handler
		            // runs first because it is added first.
		            if (Convert.ToBoolean(r["AddComboClickEvent"].ToString()))
			            button.Click += DropDownCombo_Click;
		            if (Convert.ToBoolean(r["AddButtonClickEvent"].ToString()))
			            button.Click += DropDownButton_Click;

		            button.GotFocus += BtnMenu_GotFocus;
		            button.LostFocus += BtnMenu_LostFocus;

		            flpDropDownMenu.Controls.Add(button);
	            }
            }
            // The height starts at a 5-pixel pad and adds each item's height and vertical margins;
            // for example, two buttons plus a divider give 5 + 45 + 45 + 2 + 8 = 105. The width is
            // that of the widest item.
            int frmHeight = 5;
            int frmWidth = 0;
            for (int i = 0; i <= flpDropDownMenu.Controls.Count - 1; i++)
            {
	            frmHeight += flpDropDownMenu.Controls[i].Height + 
	                         flpDropDownMenu.Controls[i].Margin.Bottom + flpDropDownMenu.Controls[i].Margin.Top;
	            if (flpDropDownMenu.Controls[i].Width > frmWidth)
		            frmWidth = flpDropDownMenu.Controls[i].Width;
            }

            frmDropDownMenu.Height = frmHeight;

            // CallerWidth matches the caller exactly; any other choice uses the widest item plus
            // room for a vertical scrollbar.
            if (MenuWidth == MenuWidth.CallerWidth)            
	            frmDropDownMenu.Width = Caller.Width;
            else
	            frmDropDownMenu.Width = frmWidth + vertScrollWidth;

            Console.WriteLine("Menu Location - " + MenuLocation.BellowCaller.ToString());
            // With a Left offset the menu's left edge lines up with the caller's. Otherwise the
            // right edges line up: p.X 500, menu 300 wide and caller 200 wide give x = 400.
            if (MenuLocation == MenuLocation.BellowCaller)
            {

	            Point p = Caller.Parent.PointToScreen(Caller.Location);
	            int xPos;
	            if (MenuOffset == MenuOffset.Left)
		            xPos = p.X;
	            else
		            xPos = p.X - (frmDropDownMenu.Width - Caller.Width);
	            
	            int yPos = p.Y + Caller.Height + 2;
	            frmDropDownMenu.Location = new Point(xPos, yPos);
            }
            else
            {
	            // The menu's screen Y is compared with this form's Height. If the menu fits, it
	            // goes at the caller's top-left, and the offset setting is ignored. If only half
	            // of the menu's bottom fits, it is centred on the caller's top edge. Otherwise its
	            // bottom aligns with the caller's bottom.
	            Point p = Caller.Parent.PointToScreen(Caller.Location);

	            if (p.Y + frmDropDownMenu.Height < Height)
	            {
		            frmDropDownMenu.Location = p;
	            }
	            else if ((p.Y + frmDropDownMenu.Height) / 2 < Height)
	            {
		            int xPos;
		            if (MenuOffset == MenuOffset.Left)
			            xPos = p.X;
		            else
			            xPos = p.X - (frmDropDownMenu.Width - Caller.Width);
		            
		            // Example: p.Y 600, menu height 300 and form Height 800 fail the first test
		            // (900), pass the second (450) and give yPos 450; a negative result is moved
		            // to 10.
		            int yPos = p.Y - frmDropDownMenu.Height / 2;
		            if (yPos < 0)
			            yPos = 10;

		            frmDropDownMenu.Location = new Point(xPos, yPos);
	            }
	            else
	            {
		            int xPos;
		            if (MenuOffset == MenuOffset.Left)
			            xPos = p.X;
		            else
			            xPos = p.X - (frmDropDownMenu.Width - Caller.Width);
		            
		            int yPos = p.Y - frmDropDownMenu.Height + Caller.Height;

		            frmDropDownMenu.Location = new Point(xPos, yPos);
	            }
            }

            // If the menu still extends past this form's Height, it is cut short so that it ends
            // 10 pixels above that height.
            if (frmDropDownMenu.Location.Y + frmHeight > Height)
	            frmDropDownMenu.Height = Height - frmDropDownMenu.Location.Y - 10;

            // Emptying the queue here means the next ShowDropDown call starts from an empty set of
            // items.
            dropDownItemData.Rows.Clear();
            
            frmDropDownMenu.Show(Owner);
            flpDropDownMenu.Controls[0].Select();

        }
        /// <summary>
        /// The border is the only visual cue of keyboard focus, since the flat buttons are drawn
        /// with no border otherwise.
        /// </summary>
        private void BtnMenu_GotFocus(object sender, EventArgs e)
        {
	        Console.WriteLine("btnMenu Got focus");
	        (sender as Button).FlatAppearance.BorderSize = 1;

        }

        private void BtnMenu_LostFocus(object sender, EventArgs e)
        {
	        Console.WriteLine("btnMenu Lost focus");
	        (sender as Button).FlatAppearance.BorderSize = 0;
        }
    }
}
