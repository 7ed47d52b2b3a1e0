/*
 * Runs the main window's launcher and login side: it builds a button menu from the executables and
 * shortcuts in the Programs folder, filtered by rights read from the `users` table, and starts a
 * chosen program or brings an already running one to the front. The login screen puts one button
 * per user in a panel. A click copies that user's name and stored password value into labels, and
 * VerifyUserLogin compares an MD5 hash of the typed password against the stored value, then
 * records this workstation in `workstation_state`. Database work goes through the shared cmmMySql
 * command and drMySql reader, so each method clears parameters and closes the reader before the
 * next query. A sliding banner notification needs InitializeNotification before any
 * ShowNotification call. The rest presets drop-down checkboxes from stored lists and appends the
 * deposits table's CREATE statement to sbFinal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Diagnostics;
using System.Runtime.InteropServices;
using FastReport;

namespace Navigator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Ticks the checkboxes in FlpDropDownMenu whose Tag text appears in the list tied to the
        /// current dropDownCheckBoxClicked value. Every case runs the same loop and differs only in
        /// which list it reads. The method only ever sets Checked to true, so a box that was ticked
        /// before the call stays ticked even if its tag is not listed. A dropDownCheckBoxClicked
        /// value with no case leaves every box untouched.
        /// </summary>
        private void CheckDropDownCheckBoxOptionsAsConfigured()
        {
            // The transaction-type values read the matching ListAfterTransDo list, and custom1 to
            // custom6 read the matching ListCustomNRequiredFor list.
            switch (dropDownCheckBoxClicked)
            {
                case DropDownCheckBoxClicked.cash_sale:
                    // Only the panel's direct children are visited, so a checkbox placed inside
                    // another container in the panel is never ticked.
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        // This is an exact type comparison: a control derived from CheckBox is
                        // skipped along with labels and other controls.
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            // Tag is converted with ToString, so every plain CheckBox in the panel
                            // needs a non-null Tag or this line throws NullReferenceException.
                            if (ListAfterTransDoCashSale.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.cash_sale_return:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCashSaleReturn.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.credit_sale:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCreditSale.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.credit_note:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCreditNote.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.debtor_payment:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoDebtorPayment.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.debtor_journal:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoDebtorJournal.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.ibt:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoIBT.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.ibt_return:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoIBTReturn.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.quotation:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoQuotation.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.proforma_invoice:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoProformaInvoice.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.sales_order:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoSalesOrder.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.payout:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoPayout.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.cash_purchase:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCashPurchase.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.cash_purchase_return:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCashPurchaseReturn.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.credit_purchase:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCreditPurchase.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.debit_note:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoDebitNote.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.creditor_payment:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCreditorPayment.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.creditor_journal:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoCreditorJournal.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.purchase_order:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListAfterTransDoPurchaseOrder.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                // From here on the lists are the ListCustomNRequiredFor lists, matched against the
                // tags by the same rule as the transaction cases above.
                case DropDownCheckBoxClicked.custom1:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom1RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.custom2:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom2RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.custom3:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom3RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.custom4:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom4RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.custom5:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom5RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;

                case DropDownCheckBoxClicked.custom6:
                    foreach (Control ctrl in FlpDropDownMenu.Controls)
                    {
                        if (ctrl.GetType() == typeof(CheckBox))
                        {
                            if (ListCustom6RequiredFor.Contains(((CheckBox)ctrl).Tag.ToString()))
                            {
                                ((CheckBox)ctrl).Checked = true;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Brings another window to the top and shows it with the given ShowWindow command value.
        /// Windows can ignore these calls from a thread that does not own the foreground, so the
        /// foreground thread's input is attached to ours for the duration of the calls.
        /// </summary>
        private static void ForceForegroundWindow(IntPtr hWnd, int Status)
        {
            // Passing IntPtr.Zero as the process-id output asks GetWindowThreadProcessId for the
            // owning thread id only.
            uint foreThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            uint appThread = GetCurrentThreadId();

            // Attaching is needed only when the foreground window belongs to a different thread
            // than the one making the calls.
            if (foreThread != appThread)
            {
                // While the input queues are shared, BringWindowToTop and ShowWindow act as if
                // called from the foreground thread.
                AttachThreadInput(foreThread, appThread, true);
                BringWindowToTop(hWnd);

                ShowWindow(hWnd, Status);

                // Detaching right after the calls keeps the two threads from sharing keyboard
                // focus and activation state afterwards.
                AttachThreadInput(foreThread, appThread, false);
            }
            else
            {
                // This thread already owns the foreground, so the window can be raised directly
                // without attaching.
                BringWindowToTop(hWnd);
                ShowWindow(hWnd, Status);
            }
        }

        /// <summary>
        /// Builds the borderless banner form and its two timers once. It must run before
        /// ShowNotification, because that method starts TimerNotifyWait, and both Tick handlers are
        /// wired only here. Colours and sizes set here are partly overwritten on every
        /// ShowNotification call.
        /// </summary>
        private void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            // This green is only the starting colour; ShowNotification replaces it when it is
            // given Green, Blue or Red.
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            // ShowNotification resets the height to 100, so this 260 applies only before the first
            // notification.
            FrmNotification.Height = 260;

            // Add the tablelayoutpanel to this form
            FrmNotification.Controls.Add(TlpNotification);

            // Set the popup form start position
            FrmNotification.StartPosition = FormStartPosition.Manual;

            //
            // tlpNotification
            //
            TlpNotification.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The two 50-pixel outer columns pad the text, and the middle column takes what is
            // left: for a 1000-pixel wide banner the labels get 900 pixels.
            TlpNotification.ColumnCount = 3;
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            // Both labels sit in the middle column, the message in row 1 and the sub-message in
            // row 2 just below it.
            TlpNotification.Controls.Add(LblNotificationMessage, 1, 1);
            TlpNotification.Controls.Add(LblNotificationSubMessage, 1, 2);
            TlpNotification.Name = "tlpNotification";
            // Rows 0 and 3 are fixed 20-pixel spacers and rows 1 and 2 grow to fit the label text,
            // which keeps both lines vertically centred between equal gaps.
            TlpNotification.RowCount = 4;
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            TlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            //
            // lblNotificationMessage
            //
            LblNotificationMessage.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            // With AutoSize on and anchored to both sides, the label stretches across its table
            // cell, so long text wraps to the cell width.
            LblNotificationMessage.AutoSize = true;
            LblNotificationMessage.Font = new Font("Segoe UI", 20F);
            LblNotificationMessage.ForeColor = Color.WhiteSmoke;
            // The table layout places the label in its cell, so this Location and Size have no
            // lasting effect on where it appears.
            LblNotificationMessage.Location = new Point(123, 71);
            LblNotificationMessage.Size = new Size(139, 37);
            LblNotificationMessage.Text = string.Empty;

            //
            // lblNotificationSubMessage
            //
            LblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            LblNotificationSubMessage.AutoSize = true;
            LblNotificationSubMessage.Font = new Font("Segoe UI", 11F);
            LblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            LblNotificationSubMessage.Location = new Point(123, 71);
            LblNotificationSubMessage.Size = new Size(139, 37);
            LblNotificationSubMessage.Text = string.Empty;

            // The banner stays fully visible for 2.5 seconds before it starts to slide away.
            TimerNotifyWait = new System.Windows.Forms.Timer();
            TimerNotifyWait.Interval = 2500;
            TimerNotifyWait.Tick += new System.EventHandler(this.TimerNotifyWait_Tick);

            // Each 10-millisecond tick moves the banner up by one step; see TimerNotifyHide_Tick.
            TimerNotifyHide = new System.Windows.Forms.Timer();
            TimerNotifyHide.Interval = 10;
            TimerNotifyHide.Tick += new System.EventHandler(this.TimerNotifyHide_Tick);
        }

        /// <summary>
        /// Shows the banner across the top of the main window with the given message, sub-message
        /// and background colour, then starts the wait timer. The timers then hide it on their own,
        /// so the caller does nothing further.
        /// </summary>
        private void ShowNotification(String message, String subMessage, NotificationColor notfiColor)
        {
            // The banner is as wide as the main window at the moment of the call; resizing the
            // main window afterwards does not resize an open banner.
            FrmNotification.Width = Width;
            // A NotificationColor other than Green, Blue or Red keeps whatever colour the previous
            // notification left.
            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;

            LblNotificationMessage.Text = message;
            LblNotificationSubMessage.Text = subMessage;

            // The banner starts level with the main window's top edge; the hide timer slides it
            // upward from this position.
            FrmNotification.Top = this.Top;
            // The table is sized to the form so the cell layout and centring work on the current
            // 100-pixel height.
            FrmNotification.Height = 100;
            TlpNotification.Height = FrmNotification.Height;
            TlpNotification.Width = FrmNotification.Width;

            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            // Showing the form with the main window as owner keeps it above the main window and
            // hides it when the main window is minimized.
            FrmNotification.Show(this);
            // The hide sequence always begins with this wait, so the full message is readable for
            // the whole interval.
            TimerNotifyWait.Start();
        }

        /// <summary>
        /// The wait timer is stopped on its first tick so it acts as a one-shot delay, then control
        /// passes to the slide-out timer.
        /// </summary>
        private void TimerNotifyWait_Tick(object sender, EventArgs e)
        {
            TimerNotifyWait.Stop();
            TimerNotifyHide.Start();
        }

        /// <summary>
        /// Moves the banner up 10 pixels per tick until its bottom edge reaches the main window's
        /// top edge. With a main window Top of 50 and height 100, the banner moves from 50 down to
        /// -50 in 10 ticks, then hides.
        /// </summary>
        private void TimerNotifyHide_Tick(object sender, EventArgs e)
        {
            if (FrmNotification.Top > this.Top - FrmNotification.Height)
                FrmNotification.Top -= 10;
            else
            {
                // Stopping the timer here ends the slide so later ticks do not keep moving the
                // hidden form.
                TimerNotifyHide.Stop();
                FrmNotification.Hide();
                this.Focus();    // return focus to the main window
            }
        }

        /// <summary>
        /// Rebuilds the program menu from the .exe and .lnk files in the Programs folder next to
        /// the application. In multi-user mode it reads the selected user's row to decide which
        /// programs appear and which rights flags are set. User ID 1 and single-user mode get every
        /// program and every right. It ends by showing or hiding the Configure and Tools buttons
        /// from those flags.
        /// </summary>
        private void CreateButtonMenu()
        {
            // Clearing first means a rebuild, for example after another user logs in, does not
            // stack a second set of buttons.
            flpMain.Controls.Clear();

            //get all file names in the program's Programs folder
            string myPath = AppDomain.CurrentDomain.BaseDirectory + "Programs";
            // A missing Programs folder makes GetFiles throw DirectoryNotFoundException; it is not
            // caught here and propagates to the caller.
            string[] allFiles = Directory.GetFiles(myPath);

            //iterate through each file name
            IEnumerable<string> filesOnly = allFiles.Where(file => file.EndsWith(".exe") || file.EndsWith(".lnk"));

            // Multi-user mode depends on lblSelUserName already holding the selected user, so this
            // runs after a user has been picked on the login screen.
            if (isMultiUser)
            {
                //get the rights of the user currently logged in
                //check if the user is Admin
                cmmMySql.Parameters.Clear();
                // The user name is passed as a parameter, while the company ID is written straight
                // into the statement text.
                cmmMySql.CommandText = "SELECT UserID, ProgramsToUse, UserRights FROM `users` WHERE UserName = @UserName AND CompanyID = " + currentCompanyID;
                cmmMySql.Parameters.AddWithValue("@UserName", lblSelUserName.Text);
                drMySql = cmmMySql.ExecuteReader();
                int userID = 0;
                string[] programsToUse = null;
                string[] userRight = null;
                // When no row matches, userID stays 0 and both arrays stay null.
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // The ordinals _UserID, _ProgramsToUse and _UserRights have to match the
                    // column order of the SELECT above.
                    userID = drMySql.GetInt32(_UserID);
                    // ProgramsToUse holds program names separated by pipes: "Sales|Stock" becomes
                    // ["Sales", "Stock"], matched against file names without extension.
                    programsToUse = drMySql.GetString(_ProgramsToUse).Split('|');
                    userRight = drMySql.GetString(_UserRights).Split('|');
                }
                // The reader is closed before anything else runs, because the shared connection
                // cannot run the next command while this reader is open.
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                // The user with ID 1 is treated as the administrator: every right is granted and
                // every program file gets a button without checking ProgramsToUse.
                if (userID == 1)
                {
                    configureProgram = true;
                    useTools = true;
                    useDashboard = true;
                    doBackup = true;
                    doRestore = true;
                    manageConnections = true;
                    useConnections = true;
                    foreach (string file in filesOnly)
                    {
                        AddButtonToWrapPanel(file, Path.GetFileNameWithoutExtension(file), false);
                    }
                }
                else
                {
                    // All rights start false, and only the matching UserRights entries below
                    // switch them on.
                    configureProgram = false;
                    useTools = false;
                    useDashboard = false;
                    doBackup = false;
                    doRestore = false;
                    manageConnections = false;
                    useConnections = false;
                    // A file gets a button when its name without extension equals a ProgramsToUse
                    // entry exactly, so Programs\Sales.exe appears for the entry "Sales" but not
                    // for "sales". A name listed twice produces two buttons.
                    foreach (string file in filesOnly)
                    {
                        for (int i = 0; i <= programsToUse.Length - 1; i++)
                        {
                            if (Path.GetFileNameWithoutExtension(file) == programsToUse[i])
                                AddButtonToWrapPanel(file, Path.GetFileNameWithoutExtension(file), false);
                        }
                    }
                    // The rights in UserRights apply only if this application's own name, appName,
                    // is among the user's programs; otherwise every right stays false.
                    for (int i = 0; i <= programsToUse.Length - 1; i++)
                    {
                        if (programsToUse[i] == appName)
                        {
                            for (int j = 0; j <= userRight.Length - 1; j++)
                            {
                                // Each entry must equal the full text including the leading "1";
                                // an entry with any other first character, such as "0Use Tools on
                                // Main Screen", grants nothing.
                                if (userRight[j] == "1Do Configurations to this program")
                                    configureProgram = true;
                                else if (userRight[j] == "1Use Tools on Main Screen")
                                    useTools = true;
                                else if (userRight[j] == "1Use the Dashboard on the tools menu")
                                    useDashboard = true;
                                else if (userRight[j] == "1Allow to backup QUALALIA")
                                    doBackup = true;
                                else if (userRight[j] == "1Allow to restore QUALALIA files from a previous backup")
                                    doRestore = true;
                                else if (userRight[j] == "1Allow to Add, Edit or Remove Connections")
                                    manageConnections = true;
                                else if (userRight[j] == "1Allow to use Connections")
                                    useConnections = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // In single-user mode there is no login row to consult, so every right is granted
                // and every program gets a button.
                configureProgram = true;
                useTools = true;
                useDashboard = true;
                doBackup = true;
                doRestore = true;
                manageConnections = true;
                useConnections = true;
                foreach (string file in filesOnly)
                {
                    AddButtonToWrapPanel(file, Path.GetFileNameWithoutExtension(file), false);
                }
            }

            // Only these two buttons are set here from the flags.
            btnConfigure.Visible = configureProgram;
            btnTools.Visible = useTools;
        }

        /// <summary>
        /// Adds one entry to flpMain. When directory is false the entry is a launch button whose
        /// Tag holds the program path and whose click starts that program. When it is true the
        /// entry is a full-width orange heading label with no click handler.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonPathToProgram, string buttonText, bool directory) //Bool variable decides if we're looking in the root or subfolder directory
        {
            // A launch button shows the file name with underscores turned into spaces and two
            // leading spaces: "Stock_Take" displays as "  Stock Take".
            if (!directory)
            {//Looks in root directory
             //set up the Button
                Button btn = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = "  " + buttonText.Replace('_', ' '),
                    Font = new Font("Segoe UI Light", 20),
                    ForeColor = Color.White,
                    Width = 400,
                    Height = 64, //Height needs to be dynamic, or a set size. Fixed sizes could look terrible on some screens if we're not careful.
                    Margin = new Padding(4, 4, 4, 8),
                    Tag = buttonPathToProgram,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    ImageAlign = ContentAlignment.MiddleLeft,
                };
                // With a zero border the flat button shows only its colour, and the scheme's hover
                // colour marks the pointer.
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatAppearance.MouseOverBackColor = schemeMouseOver;

                try
                {
                    //This next block looks for a button image in the \Resources\Icons folder.
                    string myPath = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Icons";
                    string[] allFiles = Directory.GetFiles(myPath);
                    // The extension check is case-sensitive, so an icon saved as ".PNG" is never
                    // picked up.
                    IEnumerable<string> filesOnly = allFiles.Where(file => file.EndsWith(".png"));

                    foreach (string file in filesOnly)
                    {
                        //check the text of the button to the image names
                        if (Path.GetFileNameWithoutExtension(file).Replace('_', ' ') == buttonText.Replace('_', ' '))
                            btn.Image = new Bitmap(NativePath(file));
                    }
                    // Default.png is the fallback when no icon name matches the button text.
                    if (btn.Image == null)
                        btn.Image = new Bitmap(NativePath(myPath + "\\Default.png")); //used when the bitmap is not found in the \Resources\Icons folder.
                }
                catch (Exception ex)
                {
                    // A missing icon folder or unreadable image only produces a message box; the
                    // button is still added, without an image.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    //WE MUST ATTACH CLICK EVENT on every button here.
                    btn.Click += new EventHandler(this.BtnModel_Click);
                    // Doing this in finally guarantees the click handler and the button are added
                    // whether or not the icon loaded.
                    flpMain.Controls.Add(btn);
                }
            }
            else
            {//Looks in subfolder directory.
                // The heading label is 20 pixels narrower than the panel so it fits beside the
                // panel's scrollbar without forcing a horizontal scroll.
                Label lbl = new Label()
                {
                    Text = buttonText,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = schemeBackColor,
                    Font = new Font("Segoe UI SemiBold", 12),
                    ForeColor = Color.FromArgb(235, 135, 65),
                    Width = flpMain.Width - 20,
                    Height = 40, //Height needs to be dynamic, or a set size. Fixed sizes could look terrible on some screens if we're not careful.
                    Margin = new Padding(0, 10, 0, 0),
                };
                flpMain.Controls.Add(lbl);
            }
        }

        /// <summary>
        /// The button text still carries the two leading spaces and the underscore replacement, so
        /// it serves only as the display name in an error message; the Tag holds the real path.
        /// </summary>
        private void BtnModel_Click(object sender, EventArgs e)
        {
            string fileName = ((Button)sender).Text;
            string fullPath = ((Button)sender).Tag.ToString();
            StartProgram(fileName, fullPath);
        }

        /// <summary>
        /// Starts the program at fullPath unless a process with the same file name is already
        /// running, in which case that process's main window is brought forward instead. The wait
        /// cursor is reset on both the success and the failure path. Any exception is shown to the
        /// user instead of propagating.
        /// </summary>
        private void StartProgram(string fileName, string fullPath)
        {
            this.Cursor = Cursors.WaitCursor;

            System.Diagnostics.Process program = new System.Diagnostics.Process();
            program.StartInfo.FileName = fullPath;
            // Shell execute is what lets a .lnk shortcut be opened, since the shell resolves the
            // shortcut to its target.
            program.StartInfo.UseShellExecute = true;

            try
            {

                //check whether the program is already running
                bool exists = false;
                // Only the processes of that name: reading every process's name fails for one that ends meanwhile.
                foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fullPath)))
                {
                    // For a shortcut, the running check only finds the target when the shortcut's
                    // file name equals the target process name.
                    if (proc.ProcessName == Path.GetFileNameWithoutExtension(fullPath))
                    {
                        // yes, it's already running
                        if (String.Compare(Path.GetExtension(fullPath), ".lnk", true) == 0)//if its a shortcut to a file, switch to the requested application.
                        {
                            // A running program reached through a shortcut is shown and activated
                            // directly, while a plain executable goes through
                            // ForceForegroundWindow with the thread-input attach.
                            ShowWindow(proc.MainWindowHandle, 1);
                            SetForegroundWindow(proc.MainWindowHandle);
                        }
                        else
                            ForceForegroundWindow(proc.MainWindowHandle, 3);
                        // Every process with that name gets the same treatment, and any single
                        // match is enough to skip starting a new instance.
                        exists = true;
                    }
                }

                // Start returns false when the shell hands the request to an existing process
                // instead of creating one; only processes it reports as newly started are kept in
                // startedPrograms.
                if (!exists)
                {
                    // no, it's not, start it
                    if (program.Start()) startedPrograms.Add(program);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                // The message uses the display text from the button, so the user sees the program
                // name rather than its path.
                ShowMessage("Could not start program", "The program: " + fileName + " failed to start with the following message:\n" + err.Message, string.Empty, "Cancel", false, true, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Fills the user panel and switches the navigation bar to the login state.
        /// </summary>
        private void ShowUserLoginScreen()
        {
            // Right padding equal to the vertical scrollbar width keeps the last column of user
            // buttons from sitting under the scrollbar.
            flpUsers.Padding = new Padding(0, 0, vertScrollWidth, 0);
            AddUsersToPanel();

            SetNavBarState(NavBarStates.UserLogin);
        }

        /// <summary>
        /// Puts one button per user of the current company into flpUsers and returns how many it
        /// added, 0 when the query finds no users.
        /// </summary>
        private int AddUsersToPanel()
        {
            int row = 0;

            flpUsers.Controls.Clear();
            // The user named 'not in use' is filtered out, so it never gets a login button.
            cmmMySql.CommandText = string.Format("SELECT UserName, Password, PictureName FROM `users` WHERE CompanyID = {0} AND UserName <> 'not in use'", currentCompanyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    Button btn = new Button();
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.Text = drMySql.GetString(_UserName);
                    btn.Font = new Font("Segoe UI", 11.25F);
                    btn.ForeColor = Color.White;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackColor = schemeButtonColor;
                    btn.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    btn.Width = 220;
                    btn.Height = 80;
                    btn.Margin = new Padding(10, 4, 10, 4);
                    // The Tag carries the stored Password value, which BtnUser_Click copies to
                    // lblSelUserPassword for VerifyUserLogin to compare against.
                    btn.Tag = drMySql.GetString(_Password);
                    btn.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btn.ImageAlign = ContentAlignment.MiddleLeft;

                    try
                    {
                        string myPath = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Pictures\";
                        // A user's picture is looked up by the PictureName column under
                        // Resources\Pictures, and NoUser.png is used when that file does not
                        // exist.
                        if (File.Exists(myPath + drMySql.GetString(_PictureName)))
                        {
                            // ScaleImage gets the button height for both bounds, so the picture is
                            // fitted into an 80 by 80 area at the left of the button.
                            btn.Image = ScaleImage(new Bitmap(NativePath(myPath + drMySql.GetString(_PictureName))), btn.Height, btn.Height);
                        }
                        else
                        {
                            btn.Image = ScaleImage(new Bitmap(NativePath(myPath + "NoUser.png")), btn.Height, btn.Height);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A picture that fails to load shows a message box, but the user button is
                        // still added below, without an image.
                        MessageBox.Show(ex.Message);
                    }
                    btn.Click += new EventHandler(this.BtnUser_Click);
                    flpUsers.Controls.Add(btn);
                    row += 1;
                }
            }
            // Closing the reader frees the shared connection for the next query; the count in row
            // is kept separately.
            drMySql.Close();

            return row;
        }

        /// <summary>
        /// Records the clicked user as the one logging in and reveals the password box and Next
        /// button. lblSelUserName and lblSelUserPassword are what VerifyUserLogin and
        /// CreateButtonMenu read afterwards.
        /// </summary>
        private void BtnUser_Click(object sender, EventArgs e)
        {
            btnNext.Visible = true;
            lblUserLoginError.Visible = false;
            txtUserLogin_Password.Visible = true;
            lblSelUserPassword.Text = ((Button)sender).Tag.ToString();
            lblSelUserName.Text = ((Button)sender).Text;
            txtUserLogin_Password.Focus();
            lblSelUserMsg.Text = "Hi " + lblSelUserName.Text + ". Please provide your password.";
            lblSelUserMsg.Visible = true;
        }

        /// <summary>
        /// Logs the selected user in when the typed password hashes to the stored value. On success
        /// the navigation bar, the rest of program loading, the window title and the workstation
        /// record are updated in that order. On failure an error shows and the password box is
        /// cleared for another try.
        /// </summary>
        private void VerifyUserLogin()
        {
            string typedPassword = txtUserLogin_Password.Text;
            using (MD5 md5Hash = MD5.Create())
            {
                // The stored Password value must be in the same form that
                // Encryption128bit.GetMd5Hash returns, because the comparison is plain string
                // equality.
                if (Encryption128bit.GetMd5Hash(md5Hash, typedPassword) == lblSelUserPassword.Text)
                {
                    isConnected = true;
                    userLoggedIn = lblSelUserName.Text;
                    SetNavBarState(NavBarStates.StartUp);
                    // Processing pending window messages here lets the StartUp navigation state
                    // repaint before FinalizeProgramLoading does its longer work.
                    Application.DoEvents();
                    FinalizeProgramLoading();
                    this.Text = "QUALALIA  -  " + lblSelUserName.Text;
                    // The workstation record is written only after a successful login, so a failed
                    // attempt leaves the previous record in place.
                    SaveCurrentUser();
                }
                else
                {
                    lblUserLoginError.Visible = true;
                    lblUserLoginError.Text = "The password was incorrect, Please try again.";
                    txtUserLogin_Password.Text = string.Empty;
                    txtUserLogin_Password.Focus();
                }
            }
        }

        /// <summary>
        /// Records which user is logged in on this computer for the current company. Errors are
        /// shown in a message instead of being thrown, so the login still completes.
        /// </summary>
        private void SaveCurrentUser()
        {
            try
            {
                cmmMySql.Parameters.Clear();
                // The delete removes any existing row for this computer's name or IP before the
                // insert, so each workstation keeps at most one row. Both statements go in one
                // command with the same parameters.
                cmmMySql.CommandText = string.Format("DELETE FROM workstation_state WHERE (ComputerName = @ComputerName OR ComputerIP = @ComputerIP); INSERT INTO workstation_state SET LastUserName = @LastUserName, CompanyID = {0}, ComputerName = @ComputerName, ComputerIP = @ComputerIP", currentCompanyID);
                cmmMySql.Parameters.AddWithValue("@LastUserName", lblSelUserName.Text);
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());
                cmmMySql.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                ShowMessage("Problem saving current logged-in user", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            finally
            {
                // Clearing in finally leaves the shared command free of these parameters even when
                // the statement failed.
                cmmMySql.Parameters.Clear();
            }
        }

        /// <summary>
        /// Deletes this computer's workstation_state row, matched by name or IP.
        /// </summary>
        private void RemoveCurrentUser()
        {
            try
            {
                // When the connection is closed nothing is deleted and no error is shown.
                if (cnnMySql.State != System.Data.ConnectionState.Closed)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.CommandText = "DELETE FROM workstation_state WHERE (ComputerName = @ComputerName OR ComputerIP = @ComputerIP); ";
                    cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                    cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                }
            }
            catch (Exception err)
            {
                ShowMessage("Problem removing current logged-in user", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Append the statement that creates the deposits table
        /// </summary>
        public void CreateTable_deposits()
        {
            // Each column definition comes from dicDefaultColumns and ends with a comma, so the
            // key clause below closes the list. The statement is prefixed with databaseName.
            newTable.Append("CREATE TABLE " + databaseName + ".deposits (");
            newTable.Append(dicDefaultColumns[_ID] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_RelRcptID] + ",");
            newTable.Append(dicDefaultColumns[_ClientID] + ",");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ",");
            newTable.Append(dicDefaultColumns[_Name] + ",");
            newTable.Append(dicDefaultColumns[_Email] + ",");
            newTable.Append(dicDefaultColumns[_BillingAddress] + ",");
            newTable.Append(dicDefaultColumns[_ContactNo] + ",");
            newTable.Append(dicDefaultColumns[_IDNo] + ",");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_DepositAmount] + ",");
            newTable.Append(dicDefaultColumns[_DepositDate] + ",");
            newTable.Append(dicDefaultColumns[_IsRefunded] + ",");
            newTable.Append(dicDefaultColumns[_RefundDate] + ",");
            newTable.Append(dicDefaultColumns[_SalesRep] + ",");
            newTable.Append(dicDefaultColumns[_Note] + ",");
            // ID is the primary key, and TransID and CompanyID get indexes; these names must match
            // the column names in the definitions above.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");
            // The finished statement moves to sbFinal and newTable is cleared, so the next
            // CreateTable method starts from an empty builder.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
    }
}
