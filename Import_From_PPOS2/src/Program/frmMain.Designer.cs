using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace Program
{
    partial class frmMain
    {
        #region Methods

        public void SetButtonBarState(btnBarStates state)
        {
            tlpMenu.Visible = false;
            btnTools.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            lblDivider1.Visible = false;
            lblDivider2.Visible = false;
    
            switch (state)
            {
                case btnBarStates.Main:
                    lblMenuTitle.Text = "Import from PPOS2";
                    tlpMenu.Visible = true;
                    btnPrev.Image = Import_From_PPOS2.Properties.Resources.Close;
                    btnPrev.Text = "Close";
                    btnPrev.Visible = true;
                    btnNext.Image = Import_From_PPOS2.Properties.Resources.OK;
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pMain;
                    break;
            }
        }
        #endregion Methods
        //Shaped Buttons events--------------------------------------------------------------------------//
        #region Shaped Buttons Events

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        #endregion Shaped Buttons Events

        //Start For Import_From_PPOS2 --------------------------------------------------------------------//
        #region Import_From_PPOS2

        #region Button Events

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (btnPrev.Text.ToLower() == "close")
                this.Close();
        }

        private void btnTools_Click(object sender, EventArgs e)
        {
            AddPopupLabel(" ");
            AddPopupLabel("Todo...");

            AddPopupButton("  Todo", "Todo", 0, true, false);

            ShowPopup(btnTools, tlpMenu, this, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Right);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            chkImportAdvanced.Checked = false;
            Application.DoEvents();

            ImportFromPPOS2();
        }

        #endregion Button Events

        void LoadDefaultConfig()
        {

            cmmMySql.CommandText = "SELECT * FROM general_config";
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
            }
            drMySql.Close();


            cmmMySql.CommandText = "SELECT VatNo, InvoiceSize FROM companies WHERE ID = @companyID";
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@companyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
            }
            drMySql.Close();
            cmmMySql.Parameters.Clear();
        }
        void SaveToXML()
        {
            string configPath = AppDomain.CurrentDomain.BaseDirectory + "\\Config_[program_name].xml";
            XmlTextWriter xmlWrite = new XmlTextWriter(configPath, null);
            xmlWrite.Formatting = Formatting.Indented;
            xmlWrite.WriteStartDocument();
            xmlWrite.WriteStartElement("configure");
            xmlWrite.WriteEndElement();
            xmlWrite.WriteEndDocument();
            xmlWrite.Flush();
            xmlWrite.Close();

            LoadFromXML();
        }
        void LoadFromXML()
        {
            string configPath = AppDomain.CurrentDomain.BaseDirectory + "\\Config_[program_name].xml";

            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Config_[program_name].xml"))
            {
                XmlTextReader xmlRead = new XmlTextReader(configPath);
                xmlRead.DtdProcessing = DtdProcessing.Ignore;
                xmlRead.XmlResolver = null;
                while (xmlRead.Read())
                {
                } xmlRead.Close();
            }
        }
        void LoadUserPrivileges()
        {
            if (isMultiUser)
            {
                cmmMySql.CommandText = "SELECT ProgramsToUse FROM `users` WHERE UserName = @userName";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@userName", currentUserName);
                string privileges = Convert.ToString(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
                if (privileges.Length > 0)
                {
                    string buttonName = string.Empty;
                    for (int x = 0; x <= privileges.Length - 1; x++)
                    {
                        if (privileges[x] == '|')
                        {
                            if(string.Compare(buttonName, "use tools", true) == 0) btnTools.Enabled = true;

                            buttonName = string.Empty;
                        }
                        else
                        {
                            buttonName = buttonName + privileges[x];
                        }
                    }
                }
            }
        }

        public string GetCurrentIP()
        {

            IPHostEntry host;
            string localIP;
            try
            {
                host = Dns.GetHostEntry(Dns.GetHostName());
                localIP = (from addr in host.AddressList where addr.AddressFamily.ToString() == "InterNetwork" select addr.ToString()).FirstOrDefault(); 

                return localIP;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return string.Empty;
            }
        }
        public string GetComputerName()
        {
            try
            {
                return System.Environment.MachineName;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return string.Empty;
            }
        }
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            string myConnectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);
            try 
            {
                if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                cnnMySql.ConnectionString = myConnectionString;
                cnnMySql.Open();

                cmmMySql.Connection = cnnMySql;

                return 1;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
              return ex.Number;
            }

        }
        private void tConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isConnected)
                {
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    cmmMySql.ExecuteScalar();
                }
                else
                {
                    string myConnectionString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, password);
                    if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                    cnnMySql.ConnectionString = myConnectionString;

                    cnnMySql.Open();
                    cmmMySql.Connection = cnnMySql;

                    isConnected = true;

                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                    frmMask.Hide();
                }
            }
            catch (Exception)
            {
                if (!frmMask.Visible && this.WindowState != FormWindowState.Minimized)
                {
                    BeginInvoke((MethodInvoker)(() => ShowMessage(MessageLocations.Middle, "Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
                isConnected = false;
            }
        }
        public void LoadAvailablePrinters(ComboBox cboToFill)
        {
            string currentPrinter = cboToFill.Text;

            cboToFill.Items.Clear();
            cboToFill.Items.Add("Use default printer");

            string printer;
            for (int x = 0; x < PrinterSettings.InstalledPrinters.Count; x++)
            {
                printer = PrinterSettings.InstalledPrinters[x];

                cboToFill.Items.Add(printer);
            }

            cboToFill.Text = currentPrinter;

        }
        #endregion Import_From_PPOS2

        //End For Import_From_PPOS2 ----------------------------------------------------------------------//

        #region Messaging

        public enum MessageColor
        {
            Green,
            Blue,
            Red
        }
        private void InitializeMessage()
        {
            frmMask.ShowInTaskbar = false;
            frmMask.Opacity = 0.6;
            frmMask.AllowTransparency = true;
            frmMask.FormBorderStyle = FormBorderStyle.None;
            frmMask.BackColor = Color.Black;
            frmMask.Width = 2;
            frmMask.Height= 2;

            frmMask.Show();
            frmMask.Hide();

            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            FrmMessage.Height = 260;

            FrmMessage.Controls.Add(tlpMessage);
            FrmMessage.StartPosition = FormStartPosition.CenterScreen;

            tlpMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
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
            tlpMessage.RowCount = 5;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblMessage, 2);
            lblMessage.Font = new System.Drawing.Font("Segoe UI", 20F);
            lblMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblMessage.Location = new System.Drawing.Point(123, 71);
            lblMessage.Size = new System.Drawing.Size(139, 37);
            lblMessage.Text = string.Empty;

            lblSubMessage.Anchor = AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblSubMessage, 2);
            lblSubMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblSubMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblSubMessage.Location = new System.Drawing.Point(123, 71);
            lblSubMessage.Size = new System.Drawing.Size(139, 37);
            lblSubMessage.Text = string.Empty;

            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 48;
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            btnMessageOK.Click += new EventHandler(btnMessageOK_Click);

            btnMessageCancel.Anchor = AnchorStyles.None; 
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 48;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;
            btnMessageCancel.Click += new EventHandler(btnMessageCancel_Click);

            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 48;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += new EventHandler(btnMessageClose_Click);
        }
        public MessageReturn ShowMessage(MessageLocations msgLocation, string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            if (frmMask.Top != this.Top)
            {
                frmMask.Top = this.Top + 2;
                frmMask.Left = this.Left + 2;
                frmMask.Width = this.Width - 4;
                frmMask.Height = this.Height - 4;
            }
            frmMask.Show(this);

            FrmMessage.Width = this.Width;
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

            if (msgLocation == MessageLocations.Middle)
            {
                FrmMessage.StartPosition = FormStartPosition.CenterScreen;
                FrmMessage.Height = 260;
                tlpMessage.Height = FrmMessage.Height;
                tlpMessage.Width = FrmMessage.Width;
            }
            else if (msgLocation == MessageLocations.Top)
            {
                FrmMessage.StartPosition = FormStartPosition.Manual;
                FrmMessage.Top = this.Top;
                FrmMessage.Height = 180;
                tlpMessage.Height = FrmMessage.Height;
                tlpMessage.Width = FrmMessage.Width;
            }

            Rightflyout.flyOutWasVisibleOnMessage = Rightflyout.Visible;

            FrmMessage.ShowDialog(this);

            if (msgReturn == MessageReturn.OK)
            {
                return MessageReturn.OK;
            }
            else if (msgReturn == MessageReturn.Cancel)
            {
                return MessageReturn.Cancel;
            }
            else return MessageReturn.NA;
        }

        void btnMessageOK_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();
            frmMask.Hide();
        }

        void btnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
            frmMask.Hide();
        }

        void btnMessageClose_Click(object sender, EventArgs e)
        {
            FrmMessage.Close();
            frmMask.Close();
            frmPopupMenu.Close();

            Application.Exit();
        }

        #endregion Messaging

        #region Notification

        void InitializeNotification()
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
            lblNotificationMessage.Font = new System.Drawing.Font("Segoe UI", 20F);
            lblNotificationMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblNotificationMessage.Location = new System.Drawing.Point(123, 71);
            lblNotificationMessage.Size = new System.Drawing.Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblNotificationSubMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new System.Drawing.Point(123, 71);
            lblNotificationSubMessage.Size = new System.Drawing.Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            tNotifyWait = new Timer();
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(tNotifyWait_Tick);
            tNotifyHide = new Timer();
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(tNotifyHide_Tick);
        }
        public void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = this.Width;
            if (notfiColor == NotificationColor.Green) FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue) FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red) FrmNotification.BackColor = Color.DarkRed;

            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;

            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;
            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;

            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            tNotifyWait.Start();
        }


        void tNotifyWait_Tick(object sender, EventArgs e)
        {
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        void tNotifyHide_Tick(object sender, EventArgs e)
        {
            if (FrmNotification.Top > this.Top - FrmNotification.Height) FrmNotification.Top = FrmNotification.Top - 10;
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
            }
        }

        #endregion Notification

        #region Skinning

        void SkinControl(Control control)
        {
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }
            foreach (Control c in control.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    c.BackColor = schemeBackColor;
                    ((Button)c).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((Button)c).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                }
                else if (c.GetType() == typeof(ListView))
                {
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
                else if (c.GetType() == typeof(CheckedListBox))
                {
                    c.BackColor = schemeBackColor;
                }
                else if (c.GetType() == typeof(DataGridView))
                {
                    ((DataGridView)c).BackgroundColor = schemeButtonColor;
                    ((DataGridView)c).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10,schemeBackColor);
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                    ((DataGridView)c).RowsDefaultCellStyle.BackColor = StyleColorPlusX(20, schemeBackColor);
                    ((DataGridView)c).RowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)c).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                }
                else SkinControl(c);
            }
        }
        private Color StyleColorPlusX(int x, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;

            if (r+x <= 255) r += x;
            if (g+x <= 255) g += x;
            if (b+x <= 255) b += x;

            return Color.FromArgb(r, g, b);
        }
        void SetScheme_Default()
        {
            this.BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            schemeButtonColor = StyleColorPlusX(10,schemeBackColor);
            SkinControl(this);
        }
        void SetScheme_Brown()
        {
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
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
            schemeMouseDown = Color.FromArgb(23,174,191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        void SetScheme_Green()
        {
            this.BackColor = Color.FromArgb(44,94,46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64,114,66);
            schemeMouseDown = Color.FromArgb(102,174,83);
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
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        void SetScheme_Pink()
        {
            this.BackColor = Color.FromArgb(205, 44, 36);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(225, 64, 56);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        void SetScheme_Bonsai()
        {
            this.BackColor = Color.FromArgb(158, 148, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(178, 168, 85);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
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
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        #endregion Skinning
    }
}
