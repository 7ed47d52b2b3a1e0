/*
 * Backs the client-list main form: the nav-bar buttons, a borderless modal message box, a sliding
 * top notification, the MySQL connection and its keep-alive timer, and the colour schemes that
 * restyle the control tree. A single shared connection and command (cnnMySql, cmmMySql) carry
 * every query, so each query sets its text and clears its parameters before and after use.
 * ShowMessage blocks on ShowDialog until a button handler, the Escape key or a reconnect in the
 * timer hides FrmMessage; the handlers record the choice in msgReturn first, and ShowMessage reads
 * it once ShowDialog returns. The scheme methods set the shared scheme colours first and then call
 * SkinControl, which reads them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using MyControls;

namespace Program
{
  public partial class frmMain : Form
  {
    #region Constants
    #region Enums (30)
    /// <summary>
    /// Names the screen state that decides what BtnNext_Click does; SetButtonBarState sets it to
    /// ClientDetails.
    /// </summary>
    private enum AppState
    {
      ClientDetails,
      NA
    }

    /// <summary>
    /// Tracks whether the client details are being added or edited; the click handlers set it
    /// before the details screen is filled.
    /// </summary>
    private enum ClientStates
    {
      Add,
      Edit,
      Remove,
      NA
    }
    #endregion
    #endregion
    #region Methods (147)
    #region Private Methods (147)
    /// <summary>
    /// Hides every nav-bar item first, so that only the items the current layout turns back on end
    /// up visible. BtnNavBar_Tools stays hidden here, and LoadUserPrivileges also sets its
    /// visibility, so whichever of the two runs later decides it.
    /// </summary>
    private void SetButtonBarState()
    {
      TlpNavBar.Visible = false;
      BtnNavBar_Tools.Visible = false;
      BtnNavBar_Previous.Visible = false;
      BtnNavBar_Next.Visible = false;
      LblDividerLeft.Visible = false;
      LblDividerRight.Visible = false;
      BtnNavBar_Add.Visible = false;
      BtnNavBar_Edit.Visible = false;
      BtnNavBar_Remove.Visible = false;

      if (CurrScreenLayout == ScreenLayout.Main)
      {
        LblNavBar_Title.Text = programName;
        TlpNavBar.Visible = true;
        LblDividerRight.Visible = true;
        // BtnPrev_Click closes the form only while this button's text reads "close" in any case,
        // so changing this text changes what the button does.
        BtnNavBar_Previous.Image = Clients.Properties.Resources.Close;
        BtnNavBar_Previous.Text = "Close";
        BtnNavBar_Previous.Visible = true;
        BtnNavBar_Add.Visible = true;
        BtnNavBar_Edit.Visible = true;
        BtnNavBar_Edit.Enabled = true;
        BtnNavBar_Remove.Visible = true;
        BtnNavBar_Remove.Enabled = true;
        BtnNavBar_Next.Text = "OK";
        BtnNavBar_Next.Image = Clients.Properties.Resources.OK;
        BtnNavBar_Next.Visible = true;
        tabMain.SelectedTab = pMain;
        // BtnNext_Click, which is wired to the OK button, calls HandleClientOKbutton only while
        // the state is ClientDetails.
        currTransType = AppState.ClientDetails;
      }
    }

    private void BtnAdd_Click(object sender, EventArgs e)
    {
      // The state is set before the fields are cleared, so later handlers know that the empty form
      // is a new client.
      clientState = ClientStates.Add;
      ClearClientDetails();
      tabClientDetails.SelectedTab = pClientRequired;
      btnTabOptions.Text = "Required";
      TxtClientNumber.Focus();
    }

    private void BtnEdit_Click(object sender, EventArgs e)
    {
      if (grdClientSearch.SelectedRows.Count > 0)
      {
        clientState = ClientStates.Edit;
        // Reads the ID cell of the first selected row as shown in the grid; a value that is not an
        // integer makes Convert.ToInt32 throw. When no row is selected, nothing happens.
        var clientID = Convert.ToInt32(grdClientSearch[cClientID.Index, grdClientSearch.SelectedRows[0].Index].EditedFormattedValue.ToString());
        LoadSelectedClientDetails(clientID);
      }
    }

    private void BtnMessageCancel_Click(object sender, EventArgs e)
    {
      // msgReturn is set before Hide so that ShowMessage, whose ShowDialog returns once the form
      // is hidden, reads Cancel.
      msgReturn = MessageReturn.Cancel;
      FrmMessage.DialogResult = DialogResult.Cancel;
      FrmMessage.Hide();
    }

    /// <summary>
    /// Closes the message box and the drop-down menu and then ends the whole application, not just
    /// this dialog.
    /// </summary>
    private void BtnMessageClose_Click(object sender, EventArgs e)
    {
      FrmMessage.Close();
      frmDropDownMenu.Close();

      Application.Exit();
    }

    private void BtnMessageOK_Click(object sender, EventArgs e)
    {
      msgReturn = MessageReturn.OK;
      FrmMessage.DialogResult = DialogResult.OK;
      FrmMessage.Hide();
      this.Focus();
    }

    private void BtnMinimize_Click(object sender, EventArgs e)
    {
      this.WindowState = FormWindowState.Minimized;
    }

    private void BtnNext_Click(object sender, EventArgs e)
    {
      if (currTransType == AppState.ClientDetails)
      {
        HandleClientOKbutton();
      }
    }

    private void BtnPrev_Click(object sender, EventArgs e)
    {
      if (string.Compare(BtnNavBar_Previous.Text, "close", true) == 0)
      {
        this.Close();
      }
    }

    private void BtnRemove_Click(object sender, EventArgs e)
    {
      RemoveSelectedClient();
    }

    /// <summary>
    /// Queues one spacer label, one label and one button in the drop-down menu, each given a width
    /// of 0.
    /// </summary>
    private void BtnTools_Click(object sender, EventArgs e)
    {
      AddDropDownLabel(" ", 0);

      AddDropDownLabel("Todo...", 0);

      AddDropDownButton("  Todo", "Todo", 0, true, false);
    }

    #region CommonMethods (7)

    /// <summary>
    /// Returns 1 on success, or the MySQL error number when opening fails; only MySqlException is
    /// caught, so other errors reach the caller. An open connection is closed first, because the
    /// connection string can only be changed on a closed connection.
    /// </summary>
    private int ConnectToDB(string server, string port, string database, string username, string password)
    {
      string connLine = String.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);

      try
      {
        if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();

        cnnMySql.ConnectionString = connLine;
        cnnMySql.Open();
        cmmMySql.Connection = cnnMySql;
        return 1;
      }
      catch (MySqlException sqlError)
      {
        return sqlError.Number;
      }
    }

    /// <summary>
    /// Parses the input with its spaces removed and formats it with a space as the thousands
    /// separator and the requested number of decimals, for example "1234,5"-style input in the
    /// current culture becoming "1 234.50" with Decimals 2. Unused leading digit places in the
    /// pattern can leave literal spaces before the number; trimSpaces removes them.
    /// </summary>
    private string FormatToDecimal(string input, int Decimals, bool trimSpaces)
    {
      if (input.Length > 0)
      {
        try
        {
          decimal value = Convert.ToDecimal(input.Replace(" ", ""));
          // Builds the decimal part of the pattern: Decimals 3 gives "000", so the pattern becomes
          // "# ### ##0.000".
          string zeros = "".PadRight(Decimals, '0');

          if (trimSpaces) return value.ToString("# ### ##0." + zeros).Trim();
          return value.ToString("# ### ##0." + zeros);
        }
        catch
        {
          // When the input does not parse, a zero with the requested decimals is returned instead,
          // for example "0.000" for Decimals 3.
          string fallback = string.Format("{0:F" + Decimals + "}", 0);

          if (trimSpaces) return fallback.Trim();
          return fallback;
        }
      }
      else
        return "0.00";
    }
    #endregion

    #region Connection (1)

    /// <summary>
    /// Runs on each timer tick: while connected, it sends a cheap query so that a dropped
    /// connection throws here; while disconnected, it tries to reconnect with the stored
    /// credentials.
    /// </summary>
    private void tConnectionStatus_Tick(object sender, EventArgs e)
    {

      try
      {
        if (isConnected)
        {
          // Keep Alive transaction
          cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
          // The result is ignored; the call only proves that the connection still works.
          cmmMySql.ExecuteScalar();
        }
        else
        {
          // Trys Connecting to db transactions
          var connectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}",
          serverName, portName, databaseName, userName, passWord);

          if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
          cnnMySql.ConnectionString = connectionString;
          cnnMySql.Open();
          cmmMySql.Connection = cnnMySql;

          isConnected = true;
          // Hiding FrmMessage ends a ShowDialog that is still waiting, so the lost-connection
          // warning goes away on its own once the reconnect succeeds.
          FrmMessage.DialogResult = DialogResult.Cancel;
          FrmMessage.Hide();
        }
      }
      catch (Exception)
      {
        isConnected = false;

        // The warning is not shown again while one is already up, and not at all while minimized;
        // ShowDialog blocks, so this stops modal boxes from stacking on each tick. It is shown after
        // this Tick returns, so that the later ticks that reconnect are raised while it is up.
        if (FrmMessage.Visible == false && WindowState != FormWindowState.Minimized)
        {
          BeginInvoke((MethodInvoker)(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS",
                      string.Empty, string.Empty, false, false, true, MessageColor.Red)));
        }
      }
    }

    #endregion Connection

    #region Load (4)

    /// <summary>
    /// Fills the drop-down with a default-printer entry followed by each installed printer in the
    /// order the system reports them, every entry as wide as the calling control, and then opens
    /// the menu over that control.
    /// </summary>
    private void LoadAvailablePrinters(Control CallingControl)
    {
      AddDropDownButton("  Use Default Printer", string.Empty, CallingControl.Width, false, true);
      string name;
      for (int p = 0; p < PrinterSettings.InstalledPrinters.Count; p++)
      {
        name = PrinterSettings.InstalledPrinters[p];
        AddDropDownButton("  " + name, string.Empty, CallingControl.Width, false, true);
      }

      ShowDropDown(CallingControl, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
    }

    /// <summary>
    /// Fills the area, city and industry labels from the config row of the current company; when no
    /// row matches, the labels keep their text.
    /// </summary>
    private void LoadDefaultConfig()
    {
      cmmMySql.CommandText = "SELECT AreaDefaultName, CityDefaultName, IndustryDefaultName FROM clients_config WHERE CompanyID = @companyID";
      // Parameters are cleared before and after the query because the command object is shared by
      // every query in the form.
      cmmMySql.Parameters.Clear();
      cmmMySql.Parameters.AddWithValue("@companyID", companyID);
      drMySql = cmmMySql.ExecuteReader();
      cmmMySql.Parameters.Clear();

      if (drMySql.HasRows)
      {
        // Only the first matching row is read.
        drMySql.Read();
        LblArea.Text = drMySql.GetString("AreaDefaultName");
        LblCity.Text = drMySql.GetString("CityDefaultName");
        LblIndustry.Text = drMySql.GetString("IndustryDefaultName");
      }

      // The reader must be closed before the shared connection can run another command.
      drMySql.Close();
    }

    /// <summary>
    /// In multi-user mode, reads the user's ProgramsToUse value as a list of tokens, each ended by
    /// '|', and enables the Tools button when a token equals "use tools", ignoring case. In
    /// single-user mode, the Tools button is always allowed.
    /// </summary>
    private void LoadUserPrivileges()
    {
      if (isMultiUser)
      {
        cmmMySql.CommandText = "SELECT ProgramsToUse FROM `users` WHERE UserName = @userName";
        cmmMySql.Parameters.Clear();
        cmmMySql.Parameters.AddWithValue("@userName", currentUserName);
        // Convert.ToString turns a missing row or a NULL value into an empty string, so the scan
        // below is then skipped.
        var programsToUse = Convert.ToString(cmmMySql.ExecuteScalar());
        cmmMySql.Parameters.Clear();

        if (programsToUse.Length > 0)
        {
          var usersProgram = string.Empty;

          // Builds each token one character at a time and compares it when a '|' is reached; for
          // example, "sales|use tools|" gives "sales" and then "use tools", which enables Tools.
          // Only tokens that end in '|' are compared.
          for (int j = 0; j <= programsToUse.Length - 1; j++)
          {
            if (programsToUse[j] == '|')
            {
              if (string.Compare(usersProgram, "use tools", true) == 0)
              {
                BtnNavBar_Tools.Enabled = true;
              }

              usersProgram = string.Empty;
              continue;
            }

            usersProgram += programsToUse[j].ToString();
          }
        }
      }
      else
      {
        useTools = true;
      }

      BtnNavBar_Tools.Visible = useTools;
    }

    #endregion Load

    #region Notification (4)

    /// <summary>
    /// Builds the message box's layout once; ShowMessage later only changes texts, colours,
    /// visibility and position.
    /// </summary>
    private void InitializeMessage()
    {
      FrmMessage.ShowInTaskbar = false;
      FrmMessage.FormBorderStyle = FormBorderStyle.None;
      FrmMessage.BackColor = Color.Green;
      FrmMessage.Height = 260;
      FrmMessage.Controls.Add(tlpMessage);
      FrmMessage.StartPosition = FormStartPosition.Manual;
      // With KeyPreview on, Escape reaches FrmMessage_KeyDown even while one of the buttons has
      // focus.
      FrmMessage.KeyPreview = true;
      FrmMessage.KeyDown += FrmMessage_KeyDown;

      tlpMessage.Dock = DockStyle.Fill;
      tlpMessage.AutoSize = true;
      tlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      // The two outer percent columns keep the content centred; the buttons sit in the AutoSize
      // columns 2, 4 and 6, with 5-pixel gaps in columns 3 and 5.
      tlpMessage.ColumnCount = 8;
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tlpMessage.Controls.Add(lblMessage, 1, 1);
      tlpMessage.Controls.Add(lblSubMessage, 1, 2);
      tlpMessage.Controls.Add(btnMessageOK, 2, 3);
      tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
      tlpMessage.Controls.Add(btnMessageClose, 6, 3);
      tlpMessage.Name = "tlpMessage";
      // Rows: a 40-pixel top margin, two rows that share the spare height for the message and the
      // sub-message, an AutoSize row for the buttons, and a 40-pixel bottom margin.
      tlpMessage.RowCount = 5;
      tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

      lblMessage.Anchor = AnchorStyles.Left;
      lblMessage.AutoSize = true;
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
      lblSubMessage.Margin = new Padding(25, 0, 0, 0);

      btnMessageOK.Anchor = AnchorStyles.None;
      btnMessageOK.AutoSize = true;
      btnMessageOK.FlatStyle = FlatStyle.Flat;
      btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
      btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
      btnMessageOK.FlatAppearance.BorderSize = 2;
      btnMessageOK.Text = "&OK";
      btnMessageOK.Font = new Font("Segoe UI", 11F);
      btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
      btnMessageOK.ForeColor = Color.White;
      btnMessageOK.BackColor = Color.Gray;
      btnMessageOK.Width = 120;
      btnMessageOK.Height = 45;
      btnMessageOK.TabIndex = 0;
      btnMessageCancel.UseMnemonic = true;
      btnMessageOK.Click += BtnMessageOK_Click;

      btnMessageCancel.Anchor = AnchorStyles.None;
      btnMessageCancel.AutoSize = true;
      btnMessageCancel.FlatStyle = FlatStyle.Flat;
      btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
      btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
      btnMessageCancel.FlatAppearance.BorderSize = 2;
      btnMessageCancel.Text = "&Cancel";
      btnMessageCancel.Font = new Font("Segoe UI", 11F);
      btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
      btnMessageCancel.ForeColor = Color.White;
      btnMessageCancel.BackColor = Color.Gray;
      btnMessageCancel.Width = 120;
      btnMessageCancel.Height = 45;
      btnMessageCancel.TabIndex = 1;
      btnMessageCancel.UseMnemonic = true;
      btnMessageCancel.Click += BtnMessageCancel_Click;

      btnMessageClose.Anchor = AnchorStyles.None;
      btnMessageClose.AutoSize = true;
      btnMessageClose.FlatStyle = FlatStyle.Flat;
      btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
      btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
      btnMessageClose.FlatAppearance.BorderSize = 2;
      btnMessageClose.Text = "&Close";
      btnMessageClose.Font = new Font("Segoe UI", 11F);
      btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
      btnMessageClose.ForeColor = Color.White;
      btnMessageClose.BackColor = Color.Gray;
      btnMessageClose.Width = 120;
      btnMessageClose.Height = 45;
      btnMessageClose.TabIndex = 2;
      btnMessageClose.UseMnemonic = true;
      btnMessageClose.Click += BtnMessageClose_Click;
    }

    /// <summary>
    /// Styles and fills the message box, places it across the main form, and blocks until a handler
    /// hides it; the returned value is whatever msgReturn holds after ShowDialog returns, mapped to
    /// OK, Cancel or NA.
    /// </summary>
    private MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText,
                                     bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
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

      // The box is as wide as the main form and lines up with its left edge. Top comes from the
      // form's Height alone: with a height of 768 and a box height of 260, Top is 384 - 130 = 254.
      FrmMessage.Width = Width;
      FrmMessage.Left = Left;
      FrmMessage.Top = Height / 2 - FrmMessage.Height / 2;


      // The first visible button, in the order OK, Cancel, Close, gets TabIndex 0 so that it is
      // first in the tab order.
      if (okButtonVisible)
        btnMessageOK.TabIndex = 0;
      else if (cancelButtonVisible)
        btnMessageCancel.TabIndex = 0;
      else if (closeButtonVissible)
        btnMessageClose.TabIndex = 0;

      FrmMessage.ShowDialog(this);
      this.Focus();

      if (msgReturn == MessageReturn.OK)
        return MessageReturn.OK;
      else if (msgReturn == MessageReturn.Cancel)
        return MessageReturn.Cancel;
      else
        return MessageReturn.NA;
    }

    /// <summary>
    /// Escape acts as Close when the Close button is shown, which ends the application; otherwise
    /// it hides the box with msgReturn set to NA.
    /// </summary>
    private void FrmMessage_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        if (btnMessageClose.Visible)
        {
          btnMessageClose.PerformClick();
        }
        else
        {
          msgReturn = MessageReturn.NA;
          FrmMessage.DialogResult = DialogResult.Cancel;
          FrmMessage.Hide();

        }
      }
    }

    /// <summary>
    /// Builds the notification window once and creates its two timers: the first waits 2.5 seconds
    /// after a notification is shown, and the second then slides the window up in 10-millisecond
    /// steps.
    /// </summary>
    private void InitializeNotification()
    {
      FrmNotification.ShowInTaskbar = false;
      FrmNotification.FormBorderStyle = FormBorderStyle.None;
      FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
      FrmNotification.Height = 260;
      FrmNotification.Controls.Add(tlpNotification);
      FrmNotification.StartPosition = FormStartPosition.Manual;

      tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tlpNotification.ColumnCount = 3;
      tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
      tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
      tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
      tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
      tlpNotification.Name = "tlpNotification";
      tlpNotification.RowCount = 4;
      tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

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

      tNotifyWait = new System.Windows.Forms.Timer();
      tNotifyWait.Interval = 2500;
      tNotifyWait.Tick += TNotifyWait_Tick;

      tNotifyHide = new System.Windows.Forms.Timer();
      tNotifyHide.Interval = 10;
      tNotifyHide.Tick += TNotifyHide_Tick;
    }

    /// <summary>
    /// Shows the notification as a top-most strip 100 pixels high along the top edge of the main
    /// form, as wide as the form, and starts the wait timer that later slides it away.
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
      FrmNotification.Top = Top;
      FrmNotification.Height = 100;
      tlpNotification.Height = FrmNotification.Height;
      tlpNotification.Width = FrmNotification.Width;
      FrmNotification.TopMost = true;
      FrmNotification.Visible = false;
      // Showing the window with this form as its owner keeps it above the main form.
      FrmNotification.Show(this);

      tNotifyWait.Start();
    }

    /// <summary>
    /// Stops itself so that the wait happens once, then hands over to the slide timer.
    /// </summary>
    private void TNotifyWait_Tick(object sender, EventArgs e)
    {
      tNotifyWait.Stop();
      tNotifyHide.Start();
    }

    /// <summary>
    /// Moves the window up 10 pixels per tick until its top is at or above the main form's Top
    /// minus its own height, then stops and hides it. With a height of 100, that takes 10 ticks.
    /// </summary>
    private void TNotifyHide_Tick(object sender, EventArgs e)
    {
      if (FrmNotification.Top > Top - FrmNotification.Height)
      {
        FrmNotification.Top -= 10;
      }
      else
      {
        tNotifyHide.Stop();
        FrmNotification.Hide();
      }
    }
    #endregion Notification

    #region Skin (10)

    /// <summary>
    /// Colours a TabPage or SplitContainer itself, then walks its children. Matching uses the exact
    /// type, so subclasses of these controls are not matched and are recursed into instead.
    /// Buttons, list views, radio buttons, check boxes and grids are coloured but not descended
    /// into; any other child is recursed into.
    /// </summary>
    private void SkinControl(Control control)
    {
      //Skin self //
      if (control.GetType() == typeof(TabPage))
      {
        control.BackColor = schemeBackColor;
      }
      else if (control.GetType() == typeof(SplitContainer))
      {
        control.BackColor = schemeBackColor;
      }

      foreach (Control c in control.Controls)
      {
        if (c.GetType() == typeof(Button))
        {
          // Only the two picture buttons get the lighter button colour; every other button blends
          // in with the background.
          if (c.Name == btnPicAssign.Name || c.Name == btnPicClear.Name)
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
        else if (c.GetType() == typeof(ListView))
        {
          // List views are made 5 steps lighter than the background, for example 75,75,75 becoming
          // 80,80,80.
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
          ((DataGridView)c).RowsDefaultCellStyle.BackColor = StyleColorPlusX(20, schemeBackColor);
          ((DataGridView)c).RowsDefaultCellStyle.ForeColor = Color.White;
          ((DataGridView)c).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }
        else
          SkinControl(c);
      }
    }

    /// <summary>
    /// Adds x to each channel separately, but only when the sum stays within 255; a channel that
    /// would overflow is left unchanged, not clamped. For example, (250,100,0) with x 10 gives
    /// (250,110,10). The result is fully opaque.
    /// </summary>
    private Color StyleColorPlusX(int x, Color color)
    {
      int red = color.R;
      int green = color.G;
      int blue = color.B;

      if (red + x <= 255) red += x;
      if (green + x <= 255) green += x;
      if (blue + x <= 255) blue += x;

      return Color.FromArgb(red, green, blue);
    }

    /// <summary>
    /// Each scheme sets the form colour, copies it into schemeBackColor, derives the hover,
    /// pressed, checked and button colours, and only then calls SkinControl, which reads those
    /// fields.
    /// </summary>
    private void SetScheme_Default()
    {
      this.BackColor = Color.FromArgb(75, 75, 75);

      schemeBackColor = this.BackColor;
      schemeMouseOver = Color.FromArgb(95, 95, 95);
      schemeMouseDown = Color.Gray;
      schemeCheckedColor = Color.Gray;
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
      // Black uses a step of 20 for the button colour, so the buttons come out at 20,20,20, the
      // same as the hover colour.
      schemeButtonColor = StyleColorPlusX(20, schemeBackColor);

      SkinControl(this);
    }

    #endregion Skin
    #endregion Private Methods
    #endregion Methods
  }
}
