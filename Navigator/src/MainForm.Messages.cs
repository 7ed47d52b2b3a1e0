/*
 * Provides a modal, full-width coloured message banner for the main form, along with a
 * case-insensitive check for whether a process is running. InitializeMessage lays out FrmMessage's
 * table, labels and three buttons once. ShowMessage expects that layout to exist; it fills in the
 * texts, colour, button visibility and position, then blocks in ShowDialog. The button and Escape
 * handlers store the user's choice in the shared msgReturn field and end the modal loop, and
 * ShowMessage maps that field to OK, Cancel or NA. The Close button does not return a choice; it
 * exits the whole application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; // for DLL prototypes (Marshal class)
using System.Reflection;  // For Assembly Info usage
using System.Diagnostics;
using System.Data.Odbc;
using System.Media;  // for media player support
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {
        // ##### methods to check running process #####

        bool IsProcessRunning(string name)
        {
            // Once a match sets found to true it stays true, and the loop still walks every
            // remaining process.
            bool found = false;

            foreach (Process process in Process.GetProcesses())
            {
                // ProcessName carries no ".exe" extension, so name should be given without it;
                // with ignoreCase true, "notepad" matches "Notepad".
                if (string.Compare(process.ProcessName, name, true) == 0)  //this ignores case
                {
                    found = true;
                }
            }

            // Returns the same value as found.
            if (found == true)
                return true;
            else
                return false;
        }


        // #################################

        private void ShowConnectionErrorMessage(int result)
        {
             // The result code picks the hint text as given: 0 and 1045 each have their own text,
             // and any other code is appended to the text, e.g. 2003 gives "...error #2003".
             string subMessage = string.Empty;

             if (result == 0)
                 subMessage = "Check your username or password";
             else if (result == 1045)
                 subMessage = "Check the server name or IP address, database name or port #";
             else
                 subMessage = "Phone your QUALALIA service provider with this error #" + result.ToString();

            // Only OK and Close are shown, on a red banner, and the returned choice is ignored;
            // pressing Close here ends the application.
            ShowMessage("Connection error.", subMessage, "&OK", String.Empty, true, false, true, MessageColor.Red);
        }
        #region Message

        /// <summary>
        /// Meant to run once before any ShowMessage call, because each call adds the controls, the
        /// column and row styles and the event handlers again.
        /// </summary>
        private void InitializeMessage()
        {
            // Make Message Window - one time initialzation
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            // ShowMessage centres the banner vertically using this fixed height.
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(TlpMessage);
            // Manual placement lets the Left and Top values set in ShowMessage take effect.
            FrmMessage.StartPosition = FormStartPosition.Manual;
            // With KeyPreview the form receives key presses before the focused button does, so
            // Escape works whichever control has focus.
            FrmMessage.KeyPreview = true;               // required for "Key Down" event
            FrmMessage.KeyDown += new KeyEventHandler(FrmMessage_KeyDown);

            TlpMessage.Dock = DockStyle.Fill;
            TlpMessage.AutoSize = true;
            TlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Columns 0, 1 and 7 take percentage shares of the leftover width (50:150:50). The
            // buttons sit in the AutoSize columns 2, 4 and 6, separated by the 5-pixel columns 3
            // and 5.
            TlpMessage.ColumnCount = 8;
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            TlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TlpMessage.Controls.Add(LblMessage, 1, 1);
            TlpMessage.Controls.Add(LblSubMessage, 1, 2);
            TlpMessage.Controls.Add(BtnMessageOK, 2, 3);
            TlpMessage.Controls.Add(BtnMessageCancel, 4, 3);
            TlpMessage.Controls.Add(BtnMessageClose, 6, 3);
            TlpMessage.Name = "tlpMessage";
            // The rows are a 40-pixel top gap, two equal rows for the heading and the sub-message,
            // an AutoSize row for the buttons and a 40-pixel bottom gap.
            TlpMessage.RowCount = 5;
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

            LblMessage.Anchor = AnchorStyles.Left;
            LblMessage.AutoSize = true;
            // Spanning columns 1 and 2 lets a long heading use the button column's width.
            TlpMessage.SetColumnSpan(LblMessage, 2);
            LblMessage.Font = new Font("Segoe UI", 20F);
            LblMessage.ForeColor = Color.WhiteSmoke;
            LblMessage.Location = new Point(123, 71);
            LblMessage.Size = new Size(139, 37);
            LblMessage.Text = string.Empty;

            LblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            LblSubMessage.AutoSize = true;
            TlpMessage.SetColumnSpan(LblSubMessage, 2);
            LblSubMessage.Font = new Font("Segoe UI", 11F);
            LblSubMessage.ForeColor = Color.WhiteSmoke;
            LblSubMessage.Location = new Point(123, 71);
            LblSubMessage.Size = new Size(139, 37);
            LblSubMessage.Text = string.Empty;
            // The 25-pixel left margin indents the sub-message under the heading.
            LblSubMessage.Margin = new Padding(25, 0, 0, 0);

            BtnMessageOK.Anchor = AnchorStyles.None;
            BtnMessageOK.AutoSize = true;
            BtnMessageOK.FlatStyle = FlatStyle.Flat;
            BtnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageOK.FlatAppearance.BorderSize = 2;
            // The ampersand makes Alt+O a shortcut; ShowMessage later replaces this text with
            // okButtonText.
            BtnMessageOK.Text = "&OK";
            BtnMessageOK.Font = new Font("Segoe UI", 11F);
            BtnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageOK.ForeColor = Color.White;
            BtnMessageOK.BackColor = Color.Gray;
            BtnMessageOK.Width = 120;
            BtnMessageOK.Height = 45;
            BtnMessageOK.TabIndex = 0;
            BtnMessageCancel.UseMnemonic = true;
            BtnMessageOK.Click += new EventHandler(BtnMessageOK_Click);

            BtnMessageCancel.Anchor = AnchorStyles.None;
            BtnMessageCancel.AutoSize = true;
            BtnMessageCancel.FlatStyle = FlatStyle.Flat;
            BtnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageCancel.FlatAppearance.BorderSize = 2;
            BtnMessageCancel.Text = "&Cancel";
            BtnMessageCancel.Font = new Font("Segoe UI", 11F);
            BtnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageCancel.ForeColor = Color.White;
            BtnMessageCancel.BackColor = Color.Gray;
            BtnMessageCancel.Width = 120;
            BtnMessageCancel.Height = 45;
            BtnMessageCancel.TabIndex = 1;
            BtnMessageCancel.UseMnemonic = true;
            BtnMessageCancel.Click += new EventHandler(BtnMessageCancel_Click);

            BtnMessageClose.Anchor = AnchorStyles.None;
            BtnMessageClose.AutoSize = true;
            BtnMessageClose.FlatStyle = FlatStyle.Flat;
            BtnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            BtnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            BtnMessageClose.FlatAppearance.BorderSize = 2;
            BtnMessageClose.Text = "&Close";
            BtnMessageClose.Font = new Font("Segoe UI", 11F);
            BtnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            BtnMessageClose.ForeColor = Color.White;
            BtnMessageClose.BackColor = Color.Gray;
            BtnMessageClose.Width = 120;
            BtnMessageClose.Height = 45;
            BtnMessageClose.TabIndex = 2;
            BtnMessageClose.UseMnemonic = true;
            BtnMessageClose.Click += new EventHandler(BtnMessageClose_Click);

        }

        /// <summary>
        /// Any MessageColor other than Green, Blue or Red leaves the previous background colour in
        /// place. The Close button keeps its fixed text.
        /// </summary>
        private MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            if (msgColor == MessageColor.Green)
                FrmMessage.BackColor = Color.FromArgb(0, 127, 36); // GREEN
            else if (msgColor == MessageColor.Blue)
                FrmMessage.BackColor = Color.FromArgb(14, 93, 178); // BLUE
            else if (msgColor == MessageColor.Red)
                FrmMessage.BackColor = Color.FromArgb(229, 0, 0); //RED

            LblMessage.Text = message;
            LblSubMessage.Text = subMessage;
            BtnMessageOK.Text = okButtonText;
            BtnMessageOK.Visible = okButtonVisible;
            BtnMessageCancel.Text = cancelButtonText;
            BtnMessageCancel.Visible = cancelButtonVisible;
            BtnMessageClose.Visible = closeButtonVissible;
            // The banner matches the owner's width and left edge.
            FrmMessage.Width = this.Width;
            FrmMessage.Left = this.Left;
            // Top uses only the owner's height, not its Top. With an 800-pixel owner and the
            // 260-pixel banner, the banner sits at screen y 270.
            FrmMessage.Top = this.Height / 2 - FrmMessage.Height / 2;

            // Gives tab index 0 to the first visible button in the order OK, Cancel, Close, so
            // that button is first in tab order.
            if (okButtonVisible)
                BtnMessageOK.TabIndex = 0;
            else if (cancelButtonVisible)
                BtnMessageCancel.TabIndex = 0;
            else if (closeButtonVissible)
                BtnMessageClose.TabIndex = 0;
            // Blocks here until a handler sets FrmMessage.DialogResult, which ends the modal loop.
            FrmMessage.ShowDialog(this);
            this.Focus();
            // msgReturn is written by the handlers below; any other value is reported as NA.
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            else
                return MessageReturn.NA;
        }

        private void FrmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; other keys pass through unchanged.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // When Close is visible, Escape behaves exactly like Close and exits the
                    // application. Otherwise it dismisses the banner with NA.
                    if (BtnMessageClose.Visible)
                    {
                        BtnMessageClose.PerformClick();
                    }
                    else
                    {
                        msgReturn = MessageReturn.NA;
                        // Setting DialogResult is what lets ShowDialog in ShowMessage return.
                        FrmMessage.DialogResult = DialogResult.Cancel;
                        FrmMessage.Hide();
                    }
                    break;
            }
        }

        private void BtnMessageOK_Click(object sender, EventArgs e)
        {
            // Stored before the dialog ends so ShowMessage reads OK as soon as ShowDialog returns.
            msgReturn = MessageReturn.OK;
            // Ends the modal loop, so the owner is enabled again (hiding alone does not under Mono).
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();
        }

        private void BtnMessageCancel_Click(object sender, EventArgs e)
        {
            // Same pattern as OK: record Cancel, end the modal loop, then hide the banner.
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
        }

        private void BtnMessageClose_Click(object sender, EventArgs e)
        {
            // Closes the banner and the drop-down menu form before exiting, so ShowMessage never
            // gets to return a choice for this button.
            FrmMessage.Close();
            FrmDropDownMenu.Close();
            Application.Exit();   // forces entire app to close
        }
        #endregion
    }
}
