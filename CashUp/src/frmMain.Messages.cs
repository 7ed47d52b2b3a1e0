/*
 * Builds and runs two overlay windows that sit on top of the main form, and recolours the form's
 * controls from a set of scheme colours. InitializeMessage and InitializeNotification must each
 * run once before ShowMessage or ShowNotification, because they lay out the tables and wire the
 * handlers and timers. ShowMessage blocks in a modal loop until a button or key handler stores the
 * answer in the shared msgReturn field and hides the dialog. ShowNotification returns at once; two
 * timers then keep the banner on screen, slide it up and hide it. Each SetScheme_ method fills the
 * scheme colour fields, then SkinControl walks the control tree and applies them.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;

using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Data;
using FastReport.Preview;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Enum Declarations

        public enum menuLocation
        {
            OverCaller,
            BellowCaller
        }

        public enum menuWidth
        {
            Auto,
            CallerWidth
        }

        public enum menuOffset
        {
            Left,
            Right
        }

        public enum transState
        {
            add,
            edit,
            search,
            NA
        }

        public enum transType
        {
            cashup,
            deposit,
            cheques,
            choose,
            NA
        }

        /// <summary>
        /// NA is what ShowMessage returns when Escape dismisses the dialog, which keeps that case
        /// apart from the Cancel button.
        /// </summary>
        public enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }

        /// <summary>
        /// ShowMessage maps these names to its own RGB values, and NotificationColor maps the same
        /// names to different named colours, so the same name does not give the same shade in the
        /// two windows.
        /// </summary>
        public enum MessageColor
        {
            Green,
            Blue,
            Red
        }

        public enum NotificationColor
        {
            Green,
            Blue,
            Red
        }

        private enum schemeName
        {
            Default,
            Brown,
            Blue,
            Green,
            Red,
            Pink,
            Bonsai,
            Black
        }

        public enum colorScheme
        {
            MainForm,
            FlyOut
        }

        #endregion

        #region Setup Message Dialog

        /// <summary>
        /// Calling this a second time would attach each click and key handler again and add more
        /// column and row styles, so it belongs in one-time setup.
        /// </summary>
        private void InitializeMessage()
        {
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            // ShowMessage uses this fixed height to centre the dialog vertically, and no other
            // code here changes it.
            FrmMessage.Height = 260;

            FrmMessage.Controls.Add(tlpMessage);
            FrmMessage.StartPosition = FormStartPosition.Manual;
            // KeyPreview sends key presses to the form before the focused button gets them, so
            // Escape reaches frmMessage_KeyDown whichever button has focus.
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(frmMessage_KeyDown);

            tlpMessage.Dock = DockStyle.Fill;
            tlpMessage.AutoSize = true;
            tlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Columns 2, 4 and 6 hold the three buttons at their natural size, and 3 and 5 are
            // 5-pixel gaps between them. Columns 0, 1 and 7 share the spare width in the ratio
            // 50:150:50. With 500 spare pixels, for example, they get 100, 300 and 100, which
            // keeps the buttons a little right of centre.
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
            // The rows are a 40-pixel top margin, the message and sub-message rows that split the
            // spare height equally, a button row sized to the buttons, and a 40-pixel bottom
            // margin.
            tlpMessage.RowCount = 5;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));

            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            // Spanning two columns lets long text run across the wide column and the OK button
            // column instead of wrapping in column 1.
            tlpMessage.SetColumnSpan(lblMessage, 2);
            lblMessage.Font = new Font("Segoe UI", 20F);
            lblMessage.ForeColor = Color.WhiteSmoke;
            lblMessage.Location = new Point(123, 71);
            lblMessage.Size = new Size(139, 37);
            lblMessage.Text = string.Empty;

            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblSubMessage, 2);
            lblSubMessage.Font = new Font("Segoe UI", 11F);
            lblSubMessage.ForeColor = Color.WhiteSmoke;
            lblSubMessage.Location = new Point(123, 71);
            lblSubMessage.Size = new Size(139, 37);
            lblSubMessage.Text = string.Empty;
            // The 25-pixel left margin indents the sub-message from the main message, which starts
            // in the same column.
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            btnMessageOK.Text = @"&OK";
            btnMessageOK.Font = new Font("Segoe UI", 11F);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            // TabIndex 0, 1 and 2 set the Tab order to OK, Cancel, Close.
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            btnMessageOK.Click += new EventHandler(btnMessageOK_Click);

            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = @"&Cancel";
            btnMessageCancel.Font = new Font("Segoe UI", 11F);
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
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = @"&Close";
            btnMessageClose.Font = new Font("Segoe UI", 11F);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += new EventHandler(btnMessageClose_Click);
        }

        #endregion

        #region Display Message Dialog

        /// <summary>
        /// The dialog is reused on every call. Its texts, visibility and colour are overwritten
        /// each time, so nothing from the previous call carries over except the Close caption,
        /// which has no parameter.
        /// </summary>
        public MessageReturn ShowMessage(String message, String subMessage, String okButtonText, String cancelButtonText, Boolean okButtonVisible, Boolean cancelButtonVisible, Boolean closeButtonVissible, MessageColor msgColor)
        {
            if (msgColor == MessageColor.Green)
                FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue)
                FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red)
                FrmMessage.BackColor = Color.FromArgb(229, 0, 0);

            // The labels auto-size inside the table, so long text widens the layout rather than
            // being clipped by a fixed label size.
            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            // This replaces the "&OK" set during setup, so the Alt-key shortcut exists only if the
            // caller includes an ampersand in okButtonText. The same holds for the Cancel text.
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;

            // Matching the main form's width and left edge makes the dialog a full-width band
            // across the form.
            FrmMessage.Width = this.Width;
            FrmMessage.Left = this.Left;
            // The top is taken from the main form's height alone, not its Top. For a
            // 700-pixel-high form and the 260-pixel dialog it is 350 - 130 = 220.
            FrmMessage.Top = this.Height / 2 - FrmMessage.Height / 2;
            // The owner is this form, so the dialog stays in front of it. The handlers end the
            // modal loop by setting DialogResult and hide it, not Close, which lets the same
            // FrmMessage be shown again on the next call.
            FrmMessage.ShowDialog(this);
            // This runs only after the modal loop has returned, so the dialog is already hidden at
            // this point.
            btnMessageOK.Select();

            // The branches hand back exactly the three values that the handlers store in
            // msgReturn.
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            else
                return MessageReturn.NA;
        }

        #endregion

        #region Message Form Events

        /// <summary>
        /// Only Escape is handled. Every other key is left to the focused control, so Enter presses
        /// whichever button has focus.
        /// </summary>
        private void frmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape sets DialogResult so ShowDialog returns. It hides the form rather
                    // than closing it, which keeps FrmMessage usable for the next call.
                    msgReturn = MessageReturn.NA;
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Storing msgReturn before setting DialogResult matters, because setting DialogResult ends
        /// the modal loop and ShowMessage then reads msgReturn.
        /// </summary>
        private void btnMessageOK_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();

            // Focus goes back to Rightflyout when it is open, otherwise to the main form, so
            // keyboard input continues where the dialog was raised from.
            if (Rightflyout.Visible)
                Rightflyout.Focus();
            else
                this.Focus();
        }

        private void btnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
        }

        /// <summary>
        /// This button ends the program instead of answering the question. It does not set
        /// msgReturn, and it closes both the message form and frmPopupMenu before exiting.
        /// </summary>
        private void btnMessageClose_Click(object sender, EventArgs e)
        {
            FrmMessage.Close();
            frmPopupMenu.Close();
            Application.Exit();
        }

        #endregion

        #region Setup Notification

        /// <summary>
        /// This creates the two timers, so ShowNotification must not run before it. Like
        /// InitializeMessage, it attaches handlers and styles and should run once.
        /// </summary>
        private void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            // ShowNotification replaces this height with 100 on every call.
            FrmNotification.Height = 260;

            FrmNotification.Controls.Add(tlpNotification);
            FrmNotification.StartPosition = FormStartPosition.Manual;

            // The table is anchored but not docked. ShowNotification therefore sets its width and
            // height to the form's size on each call.
            tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The 50-pixel side columns pad the texts, and the middle column takes all remaining
            // width.
            tlpNotification.ColumnCount = 3;
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
            tlpNotification.Name = "tlpNotification";
            // The two 20-pixel rows pad the top and bottom. The two auto-sized rows hold the
            // message and sub-message.
            tlpNotification.RowCount = 4;
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            lblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20F);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11F);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            // These are Windows Forms timers, so their Tick handlers run on the UI thread and can
            // move and hide FrmNotification directly.
            tNotifyWait = new Timer();
            // 2500 ms is how long the banner stays still before it starts sliding away.
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(tNotifyWait_Tick);
            tNotifyHide = new Timer();
            // Each 10 ms tick moves the banner up 10 pixels.
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(tNotifyHide_Tick);
        }

        #endregion

        #region Display Notification

        /// <summary>
        /// This method returns as soon as the banner is shown. Hiding is left to tNotifyWait and
        /// then tNotifyHide.
        /// </summary>
        public void ShowNotification(String message, String subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = this.Width;
            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;
            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;
            // The banner starts level with the main form's top edge, and tNotifyHide_Tick slides
            // it up until it sits wholly above that edge.
            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;
            // The table is resized here because it is not docked. Without this it would keep its
            // previous size after the height change to 100.
            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;
            // TopMost keeps the banner above other windows, and Show with an owner keeps it tied
            // to the main form without blocking.
            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            // Starting the wait timer begins the shown, wait, slide, hide sequence.
            tNotifyWait.Start();
        }

        /// <summary>
        /// Stopping makes the wait a single 2.5-second delay instead of a repeating one, before
        /// handing over to the slide timer.
        /// </summary>
        private void tNotifyWait_Tick(object sender, EventArgs e)
        {
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        private void tNotifyHide_Tick(object sender, EventArgs e)
        {
            // Example with Height 100 and the main form's Top at T: the banner starts at T and
            // after ten moves reaches T - 100. The condition is then false, so the eleventh tick
            // stops the timer and hides the banner.
            if (FrmNotification.Top > this.Top - FrmNotification.Height)
                FrmNotification.Top -= 10;
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
            }
        }

        #endregion

        #region Change Colour Scheme

        /// <summary>
        /// Recolours the children of control with the current scheme fields and descends into
        /// containers. A DataGridView gets the button colour as its background and header colour,
        /// rows 20 and alternating rows 10 lighter than the background, white text, and a fixed
        /// selection colour that does not follow the scheme.
        /// </summary>
        private void SkinControl(Control control)
        {
            // Apart from a TabPage, the control passed in is never recoloured itself; only its
            // children are.
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }
            // Only a child that matches none of the types below is recursed into, so panels and
            // tab controls are walked, while the children of buttons, lists and grids are not.
            foreach (Control c in control.Controls)
            {
                // GetType is compared exactly, so a subclass of Button or the other types does not
                // match and is recursed into instead of styled.
                if (c.GetType() == typeof(Button))
                {
                    // The five buttons are matched by Name. Any other button with one of those
                    // names, anywhere in the tree, also gets the button colour.
                    if (c.Name == btnGetCashUpData.Name || c.Name == btnCashUp_CardsSales.Name || c.Name == btnCashUp_CardsRefunds.Name || c.Name == btnCashUp_CardsPayments.Name || c.Name == btnCashUp_CardsOther.Name)
                    {
                        c.BackColor = schemeButtonColor;
                        ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    }
                    else
                    {
                        c.BackColor = schemeBackColor;
                        ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    }
                }
                else
                    if (c.GetType() == typeof(ListView))
                    {
                        // A ListView gets the background 5 steps lighter per channel.
                        c.BackColor = StyleColorPlusX(5, schemeBackColor);
                    }
                    else
                        if (c.GetType() == typeof(RadioButton))
                        {
                            // CheckedBackColor takes the scheme's checked colour. For radio
                            // buttons and check boxes it applies when they use a button
                            // appearance.
                            c.BackColor = schemeBackColor;
                            ((RadioButton)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                            ((RadioButton)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                            ((RadioButton)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                        }
                        else
                            if (c.GetType() == typeof(CheckBox))
                            {
                                // Check boxes are styled the same way as radio buttons.
                                c.BackColor = schemeBackColor;
                                ((CheckBox)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                                ((CheckBox)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                                ((CheckBox)c).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                            }
                            else
                                if (c.GetType() == typeof(DataGridView))
                                {
                                    ((DataGridView)c).BackgroundColor = schemeButtonColor;
                                    ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
                                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10, schemeBackColor);
                                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                                    ((DataGridView)c).RowsDefaultCellStyle.BackColor = StyleColorPlusX(20, schemeBackColor);
                                    ((DataGridView)c).RowsDefaultCellStyle.ForeColor = Color.White;
                                    ((DataGridView)c).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                                }
                                else
                                    SkinControl(c);
            }
        }

        /// <summary>
        /// Adds x to each RGB channel separately. A channel that would go past 255 is left as it
        /// was, not capped. For example, (250, 100, 0) with x = 10 gives (250, 110, 10). Alpha is
        /// not carried over, so the result is always opaque.
        /// </summary>
        private Color StyleColorPlusX(int x, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;

            if (r + x <= 255)
                r = r + x;
            if (g + x <= 255)
                g = g + x;
            if (b + x <= 255)
                b = b + x;

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Every SetScheme_ method follows one order: set the form colour, copy it to
        /// schemeBackColor, set the other scheme fields, then call SkinControl, which reads all of
        /// them. Default's button colour works out as (75, 75, 75) + 10 = (85, 85, 85).
        /// </summary>
        void SetScheme_Default()
        {
            this.BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = this.BackColor;
            // In each scheme the mouse-over colour is the background plus 20 on each channel,
            // written out as a literal; here 75 + 20 = 95.
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Brown()
        {
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
            // Here the mouse-down colour is 20 darker than the background on each channel, the
            // opposite step from mouse-over.
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Blue()
        {
            this.BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            // Unlike Brown, this scheme's mouse-down colour is lighter than its mouse-over colour.
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Green()
        {
            this.BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            // The checked colour contrasts with the green background rather than being a shade of
            // it.
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Red()
        {
            this.BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            // The checked colour contrasts with the dark red background.
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Pink()
        {
            this.BackColor = Color.FromArgb(178, 24, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(198, 44, 85);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            // The button colour here is (188, 34, 75), from 178, 24 and 65 each raised by 10.
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Bonsai()
        {
            this.BackColor = Color.FromArgb(127, 119, 52);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(147, 139, 72);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            // The button colour here is (137, 129, 62).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);

            SkinControl(this);
        }

        void SetScheme_Black()
        {
            this.BackColor = Color.FromArgb(0, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // Black uses a step of 20, not 10, which gives (20, 20, 20), the same value as its
            // mouse-over colour.
            schemeButtonColor = StyleColorPlusX(20, schemeBackColor);

            SkinControl(this);
        }

        #endregion
    }
}
