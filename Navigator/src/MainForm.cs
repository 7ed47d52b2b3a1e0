/*
 * Handles part of the main form's settings screens: picking an automatic backup time and checking
 * it on a timer, setting up and opening a cash drawer, editing per-company client defaults,
 * editing company details with an invoice style and logo preview, choosing a colour scheme, and
 * the buttons that open each company settings page. The shared command cmmMySql and reader drMySql
 * are reused by every database method here, so each reader must be closed before the next command
 * runs on that connection. The text of btnConfDrawer_Type drives both which drawer inputs are
 * enabled and how the drawer is opened. imgStyle, imgLogo, styleName and logoName are shared by
 * the style and logo loaders and by ShowPreview, which merges them into the preview picture.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data;
using MySql.Data.MySqlClient;
using FastReport;

namespace Navigator
{
    public partial class MainForm
    {


        /// <summary>
        /// Offers the time picker only while automatic backup is ticked.
        /// </summary>
        private void ChkAutoBackup_CheckedChanged(object sender, EventArgs e)
        {
            btnAutoBackup.Enabled = chkAutoBackup.Checked;
        }

        /// <summary>
        /// Fills the shared popup with hourly times from 6:00 AM through 12:00 AM and shows it over
        /// the button. The leading spaces are only padding for display, because IntervalReached
        /// strips them before comparing.
        /// </summary>
        private void BtnAutoBackup_Click(object sender, EventArgs e)
        {
            AddPopupButton("  6:00 AM", string.Empty, 0);
            AddPopupButton("  7:00 AM", string.Empty, 0);
            AddPopupButton("  8:00 AM", string.Empty, 0);
            AddPopupButton("  9:00 AM", string.Empty, 0);
            AddPopupButton(" 10:00 AM", string.Empty, 0);
            AddPopupButton(" 11:00 AM", string.Empty, 0);
            AddPopupButton(" 12:00 PM", string.Empty, 0);
            AddPopupButton("  1:00 PM", string.Empty, 0);
            AddPopupButton("  2:00 PM", string.Empty, 0);
            AddPopupButton("  3:00 PM", string.Empty, 0);
            AddPopupButton("  4:00 PM", string.Empty, 0);
            AddPopupButton("  5:00 PM", string.Empty, 0);
            AddPopupButton("  6:00 PM", string.Empty, 0);
            AddPopupButton("  7:00 PM", string.Empty, 0);
            AddPopupButton("  8:00 PM", string.Empty, 0);
            AddPopupButton("  9:00 PM", string.Empty, 0);
            AddPopupButton("  10:00 PM", string.Empty, 0);
            AddPopupButton("  11:00 PM", string.Empty, 0);
            AddPopupButton("  12:00 AM", string.Empty, 0);
            ShowPopup(btnAutoBackup, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void TimerAutoBackup_Tick(object sender, EventArgs e)
        {
            // The clock text matches the stored time for the whole minute, so every tick inside
            // that minute passes the test and calls BackupPPOS.
            if (IntervalReached(autoBackupInterval))
                BackupPPOS(false);
        }

        /// <summary>
        /// Formats the current time as "h:mm tt" and compares it exactly with the stored label
        /// after removing its leading spaces. For example, at 14:00 the result is "2:00 PM", which
        /// equals "  2:00 PM" once trimmed. The "tt" designator comes from the current culture, so
        /// it must read AM and PM for any label to match.
        /// </summary>
        private bool IntervalReached(string interval)
        {
            return DateTime.Now.ToString("h:mm tt") == interval.TrimStart(' ');
        }

        /// <summary>
        /// Enables only the drawer inputs that the chosen type uses. None disables everything,
        /// including the test button. The serial type uses the port and codes, and RJ11 uses the
        /// codes and the slip printer. Any other type text disables all inputs but keeps the test
        /// button. The comparisons ignore case.
        /// </summary>
        private void SetDrawerConfigType()
        {
            if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeNone, true) == 0)
            {
                lblConfComPort.Enabled = false;
                txtConfComPort.Enabled = false;
                lblDrawerCode.Enabled = false;
                tlpDrawerCode.Enabled = false;
                lblConfDrawerSlipPrinter.Enabled = false;
                btnConfDrawerSlipPrinter.Enabled = false;
                btnDrawerTest.Enabled = false;
            }
            else if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB, true) == 0)
            {
                lblConfComPort.Enabled = true;
                txtConfComPort.Enabled = true;
                lblDrawerCode.Enabled = true;
                tlpDrawerCode.Enabled = true;
                lblConfDrawerSlipPrinter.Enabled = false;
                btnConfDrawerSlipPrinter.Enabled = false;
                btnDrawerTest.Enabled = true;
            }
            else if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeRJ11, true) == 0)
            {
                lblConfComPort.Enabled = false;
                txtConfComPort.Enabled = false;
                lblDrawerCode.Enabled = true;
                tlpDrawerCode.Enabled = true;
                lblConfDrawerSlipPrinter.Enabled = true;
                btnConfDrawerSlipPrinter.Enabled = true;
                btnDrawerTest.Enabled = true;
            }
            else
            {
                lblConfComPort.Enabled = false;
                txtConfComPort.Enabled = false;
                lblDrawerCode.Enabled = false;
                tlpDrawerCode.Enabled = false;
                lblConfDrawerSlipPrinter.Enabled = false;
                btnConfDrawerSlipPrinter.Enabled = false;
                btnDrawerTest.Enabled = true;
            }
        }

        private void BtnDrawerTest_Click(object sender, EventArgs e)
        {
            OpenCashDrawer();
        }

        /// <summary>
        /// Restores the drawer defaults: type None, port 1, the eight code values shown, and no
        /// slip printer.
        /// </summary>
        private void BtnConfDrawerReset_Click(object sender, EventArgs e)
        {

            btnConfDrawer_Type.Text = conf_DrawerTypeNone;
            txtConfComPort.Text = "1";
            txtConfDrawerCode1.Text = "27";
            txtConfDrawerCode2.Text = "112";
            txtConfDrawerCode3.Text = "0";
            txtConfDrawerCode4.Text = "100";
            txtConfDrawerCode5.Text = "100";
            txtConfDrawerCode6.Text = "0";
            txtConfDrawerCode7.Text = "0";
            txtConfDrawerCode8.Text = "0";
            btnConfDrawerSlipPrinter.Text = string.Empty;
        }

        /// <summary>
        /// Sends the drawer-open signal in the way the configured type needs. Everything runs
        /// inside one try, so a code box that is not a number, a port that cannot be opened, or a
        /// printer error ends in the message below, and the drawer stays shut.
        /// </summary>
        private void OpenCashDrawer()
        {
            try
            {
                // The port object is created for every type, but only the serial branch names it
                // and opens it.
                System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
                if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB, true) == 0)
                {
                    int code1 = System.Convert.ToInt32(txtConfDrawerCode1.Text);
                    int code2 = System.Convert.ToInt32(txtConfDrawerCode2.Text);
                    int code3 = System.Convert.ToInt32(txtConfDrawerCode3.Text);
                    int code4 = System.Convert.ToInt32(txtConfDrawerCode4.Text);
                    int code5 = System.Convert.ToInt32(txtConfDrawerCode5.Text);
                    int code6 = System.Convert.ToInt32(txtConfDrawerCode6.Text);
                    int code7 = System.Convert.ToInt32(txtConfDrawerCode7.Text);
                    int code8 = System.Convert.ToInt32(txtConfDrawerCode8.Text);
                    // Each number becomes the character with that code, so 27 becomes U+001B. The
                    // cast keeps only the low 16 bits of larger values.
                    char codeChar1 = (char)code1;
                    char codeChar2 = (char)code2;
                    char codeChar3 = (char)code3;
                    char codeChar4 = (char)code4;
                    char codeChar5 = (char)code5;
                    char codeChar6 = (char)code6;
                    char codeChar7 = (char)code7;
                    char codeChar8 = (char)code8;
                    // The port name comes straight from the text box, so "1" gives "COM1".
                    // SerialPort encodes the string with its Encoding, which is ASCII by default,
                    // so only code values 0 to 127 are sent unchanged.
                    sp.PortName = "COM" + txtConfComPort.Text;
                    sp.Open();
                    sp.Write(codeChar1.ToString() + codeChar2.ToString() + codeChar3.ToString() + codeChar4.ToString() + codeChar5.ToString() + codeChar6.ToString() + codeChar7.ToString() + codeChar8.ToString());
                    sp.Close();
                }
                else if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeRJ11, true) == 0)
                {
                    int code1 = System.Convert.ToInt32(txtConfDrawerCode1.Text);
                    int code2 = System.Convert.ToInt32(txtConfDrawerCode2.Text);
                    int code3 = System.Convert.ToInt32(txtConfDrawerCode3.Text);
                    int code4 = System.Convert.ToInt32(txtConfDrawerCode4.Text);
                    int code5 = System.Convert.ToInt32(txtConfDrawerCode5.Text);
                    int code6 = System.Convert.ToInt32(txtConfDrawerCode6.Text);
                    int code7 = System.Convert.ToInt32(txtConfDrawerCode7.Text);
                    int code8 = System.Convert.ToInt32(txtConfDrawerCode8.Text);
                    char codeChar1 = (char)code1;
                    char codeChar2 = (char)code2;
                    char codeChar3 = (char)code3;
                    char codeChar4 = (char)code4;
                    char codeChar5 = (char)code5;
                    char codeChar6 = (char)code6;
                    char codeChar7 = (char)code7;
                    char codeChar8 = (char)code8;

                    // The same eight characters are joined into one string for the printer route.
                    string drawerCodes = codeChar1.ToString() + codeChar2.ToString() + codeChar3.ToString() + codeChar4.ToString() + codeChar5.ToString() + codeChar6.ToString() + codeChar7.ToString() + codeChar8.ToString();

                    // Finds the Windows default printer by setting each installed name on a
                    // PrintDocument and checking IsDefaultPrinter. The value stays empty if no
                    // printer reports itself as default.
                    string dfltPrinter = string.Empty;
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    for (Int32 x = 0; x < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; x++)
                    {
                        string printerName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[x];
                        pd.PrinterSettings.PrinterName = printerName;
                        if (pd.PrinterSettings.IsDefaultPrinter)
                            dfltPrinter = pd.PrinterSettings.PrinterName;
                    }
                    // A slip printer text equal to useDefaultPrinterString (trimmed, any case)
                    // means the default printer found above is used. Otherwise the button text
                    // itself is passed as the printer name.
                    if (String.Compare(useDefaultPrinterString, btnConfDrawerSlipPrinter.Text.Trim(), true) == 0)
                        OpenRJ11CashDrawer.SendStringToPrinter(dfltPrinter, drawerCodes);
                    else
                        OpenRJ11CashDrawer.SendStringToPrinter(btnConfDrawerSlipPrinter.Text, drawerCodes);
                }
                else if (String.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB_1, true) == 0)
                {
                    // This type ignores the port and the code boxes and instead calls DrawerOpen
                    // for indices 0 to 7 between OpenUSB and CloseUSB. An exception from
                    // DrawerOpen jumps to the catch and skips CloseUSB.
                    OpenUSB();
                    for (int i = 0; i < 8; i++)
                    {
                        DrawerOpen(i);
                    }
                    CloseUSB();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage("Problem opening cash drawer.", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Fills a popup with the printers available to the slip printer button.
        /// </summary>
        private void BtnConfDrawerSlipPrinter_Click(object sender, EventArgs e)
        {
            LoadAvailablePrinters(btnConfDrawerSlipPrinter, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Lists the four drawer types, each tagged "drawer_type". The time and month popups pass
        /// an empty tag instead.
        /// </summary>
        private void BtnConfDrawer_Type_Click(object sender, EventArgs e)
        {
            AddPopupButton(conf_DrawerTypeNone, "drawer_type", 0);
            AddPopupButton(conf_DrawerTypeUSB, "drawer_type", 0);
            AddPopupButton(conf_DrawerTypeRJ11, "drawer_type", 0);
            AddPopupButton(conf_DrawerTypeUSB_1, "drawer_type", 0);
            ShowPopup(btnConfDrawer_Type, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// On leaving an empty field, puts back the default label _Area. A field holding only
        /// spaces is kept, because the check looks only at Length 0.
        /// </summary>
        private void TxtConfAreaDefaultName_Leave(object sender, EventArgs e)
        {
            if (TxtConfAreaDefaultName.Text.Length == 0)
            {
                TxtConfAreaDefaultName.Text = _Area;
            }
        }

        private void TxtConfCityDefaultName_Leave(object sender, EventArgs e)
        {
            if (TxtConfCityDefaultName.Text.Length == 0)
            {
                TxtConfCityDefaultName.Text = _City;
            }
        }

        private void TxtConfIndustryDefaultName_Leave(object sender, EventArgs e)
        {
            if (TxtConfIndustryDefaultName.Text.Length == 0)
            {
                TxtConfIndustryDefaultName.Text = _Industry;
            }
        }

        /// <summary>
        /// Reads the first clients_config row for the company into the three fields. When there is
        /// no row, the fields fall back to _Area, _City and _Industry. The reader must be closed at
        /// the end, because the shared command cannot run another statement while a reader is open
        /// on its connection.
        /// </summary>
        private void LoadClientsOptions(int CompanyID)
        {
            cmmMySql.CommandText = "SELECT * FROM clients_config WHERE CompanyID = " + CompanyID;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                TxtConfAreaDefaultName.Text = drMySql.GetString(_AreaDefaultName);
                TxtConfCityDefaultName.Text = drMySql.GetString(_CityDefaultName);
                TxtConfIndustryDefaultName.Text = drMySql.GetString(_IndustryDefaultName);
            }
            else
            {
                TxtConfAreaDefaultName.Text = _Area;
                TxtConfCityDefaultName.Text = _City;
                TxtConfIndustryDefaultName.Text = _Industry;
            }
            drMySql.Close();
        }

        private void SaveClientsOptions(Int32 companyID)
        {
            cmmMySql.CommandText = "SELECT IFNULL(COUNT(ID), 0) FROM clients_config WHERE CompanyID = " + companyID;
            Int32 recordCount = System.Convert.ToInt32(cmmMySql.ExecuteScalar());
            string propertValues = (recordCount == 0) ?
                "CompanyID = " + companyID + ", " : string.Empty;
            propertValues += "AreaDefaultName = @AreaDefaultName, ";
            propertValues += "CityDefaultName = @CityDefaultName, ";
            propertValues += "IndustryDefaultName = @IndustryDefaultName ";
            if (recordCount == 0)
            {
                cmmMySql.CommandText = "INSERT INTO clients_config SET " + propertValues;
            }
            else
            {
                cmmMySql.CommandText = "UPDATE clients_config SET " + propertValues + " " +
                    "WHERE CompanyID = " + companyID + "";
            }
            // Parameters are cleared both before and after the statement so the shared command
            // carries none into the next query.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@AreaDefaultName", TxtConfAreaDefaultName.Text);
            cmmMySql.Parameters.AddWithValue("@CityDefaultName", TxtConfCityDefaultName.Text);
            cmmMySql.Parameters.AddWithValue("@IndustryDefaultName", TxtConfIndustryDefaultName.Text);
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();

        }

        /// <summary>
        /// Blanks every company field and resets the logo, the style (_None.jpg sample), the
        /// financial year start (January) and multi-user (false). The company page runs this before
        /// LoadCompanyDetails, so fields with no stored row are left blank rather than holding the
        /// previous company's values.
        /// </summary>
        private void ClearCompanyDetails()
        {
            txtCompanyName.Text = string.Empty;
            txtCompanyEmail.Text = string.Empty;
            txtCompanyAddress.Text = string.Empty;
            txtCompanyReg.Text = string.Empty;
            txtCompanyVAT.Text = string.Empty;

            txtCompanyContact.Text = string.Empty;
            txtCompanyAltNo.Text = string.Empty;
            txtCompanyVatRate.Text = "0";
            txtBankingDetails.Text = string.Empty;

            picInvoicePreview.Image = null;
            logoName = string.Empty;
            styleName = "_None.jpg";
            imgLogo = null;
            // The style bitmap and the preview image are two separate loads of the same sample
            // file, so drawing on one does not change the other.
            imgStyle = Image.FromFile(NativePath(stylesFolder + "\\Samples\\_None.jpg"));
            picInvoicePreview.Image = Image.FromFile(NativePath(stylesFolder + "\\Samples\\_None.jpg"));

            btnFinYearStartMonth.Text = "January";
            isMultiUser = false;

        }

        /// <summary>
        /// Loads the company row into the form and then rebuilds the preview from the stored style
        /// and logo file names. Nothing changes when no row exists. Any error closes the reader and
        /// shows a message instead of throwing.
        /// </summary>
        private void LoadCompanyDetails(int companyID)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                cmmMySql.CommandText = "SELECT * FROM companies WHERE ID = " + companyID;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    txtCompanyName.Text = drMySql.GetString(_Name);
                    txtCompanyEmail.Text = drMySql.GetString(_Email);
                    txtCompanyAddress.Text = drMySql.GetString(_Address);
                    txtCompanyReg.Text = drMySql.GetString(_RegNo);
                    txtCompanyVAT.Text = drMySql.GetString(_VATno);
                    // Keeps the VAT number as it was loaded in prevVatNumber.
                    prevVatNumber = txtCompanyVAT.Text;
                    txtCompanyVatRate.Text = drMySql.GetString(_VATrate);
                    txtCompanyContact.Text = drMySql.GetString(_ContactNo);
                    txtCompanyAltNo.Text = drMySql.GetString(_AltNo);
                    logoName = drMySql.GetString(_LogoPath);
                    styleName = drMySql.GetString(_InvoiceStylePath);
                    txtBankingDetails.Text = drMySql.GetString(_BankingDetails);
                    // Only a stored value of exactly 1 means multi-user.
                    isMultiUser = (drMySql.GetInt16(_IsMultiUser) == 1) ? true : false;
                    // The month column is first read as text to detect an empty value, then as a
                    // number to find the matching entry in finYearStartMonth. A number with no
                    // matching entry leaves the button text unchanged.
                    if (drMySql.GetString(_FinYearStartMonth).Length > 0)
                    {
                        foreach (var month in finYearStartMonth)
                            if (month.Value == drMySql.GetInt32(_FinYearStartMonth))
                                btnFinYearStartMonth.Text = month.Key;
                    }
                    else
                        btnFinYearStartMonth.Text = "January";

                    // The style must be loaded before the logo, because each ShowPreview call
                    // draws the logo onto whatever imgStyle currently holds.
                    picInvoicePreview.Image = null;
                    LoadStyle(stylesFolder + "\\Samples\\" + styleName);
                    LoadLogo(logosFolder + logoName);
                }
                // The reader is closed here when no exception occurs. On an error it is closed in
                // the catch block before the message is shown.
                drMySql.Close();
            }
            catch (Exception ex)
            {
                // Closes the reader only if it was opened and is still open, so the shared command
                // stays usable after a failure.
                if (drMySql != null && !drMySql.IsClosed)
                    drMySql.Close();
                ShowMessage("Problem loading the company details", 
                        "Error:" + ex.Message, 
                        "&OK", string.Empty, 
                        true, false, 
                        false, 
                        MessageColor.Red);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the company and returns its ID. In Add mode it first inserts a placeholder row
        /// named 'pending' and reads LAST_INSERT_ID() on the same connection to get the new ID. A
        /// single UPDATE then writes every field to that ID. In any other mode the companyID passed
        /// in is used and returned unchanged.
        /// </summary>
        private Int32 SaveCompanyDetails(MainForm.OperationMode operationMode, Int32 companyID)
        {
            StringBuilder propertyValues = new StringBuilder();
            if (operationMode == OperationMode.Add)
            {
                cmmMySql.CommandText = "INSERT INTO companies SET Name = 'pending'";
                cmmMySql.ExecuteNonQuery();
                cmmMySql.CommandText = "SELECT LAST_INSERT_ID()";
                companyID = System.Convert.ToInt32(cmmMySql.ExecuteScalar());
            }

            propertyValues.Append("UPDATE companies SET Name = @Name, ");
            propertyValues.Append("Email = @Email, ");
            propertyValues.Append("Address = @Address, ");
            propertyValues.Append("RegNo = @RegNo, ");
            propertyValues.Append("VATno = @VATno, ");
            propertyValues.Append("VATrate = @VATrate, ");
            propertyValues.Append("ContactNo = @ContactNo, ");
            propertyValues.Append("AltNo = @AltNo, ");
            propertyValues.Append("LogoPath = @LogoPath, ");
            propertyValues.Append("InvoiceStylePath = @InvoiceStylePath, ");
            propertyValues.Append("BankingDetails = @BankingDetails, ");
            int monthNo;
            // Text that is not a key leaves monthNo at 0, so "00" is stored. A month value of 3 is
            // written as "03".
            finYearStartMonth.TryGetValue(btnFinYearStartMonth.Text.Trim(), out monthNo);
            propertyValues.Append("FinYearStartMonth = @FinYearStartMonth, ");
            propertyValues.Append("Scheme = @Scheme");
            propertyValues.AppendFormat(" WHERE ID = {0};\r\n", companyID);
            cmmMySql.CommandText = propertyValues.ToString();
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@Name", txtCompanyName.Text);
            cmmMySql.Parameters.AddWithValue("@Email", txtCompanyEmail.Text);
            cmmMySql.Parameters.AddWithValue("@Address", txtCompanyAddress.Text);
            cmmMySql.Parameters.AddWithValue("@RegNo", txtCompanyReg.Text);
            cmmMySql.Parameters.AddWithValue("@VATno", txtCompanyVAT.Text);
            cmmMySql.Parameters.AddWithValue("@VATrate", txtCompanyVatRate.Text);
            cmmMySql.Parameters.AddWithValue("@ContactNo", txtCompanyContact.Text);
            cmmMySql.Parameters.AddWithValue("@AltNo", txtCompanyAltNo.Text);
            cmmMySql.Parameters.AddWithValue("@LogoPath", logoName);
            cmmMySql.Parameters.AddWithValue("@InvoiceStylePath", styleName);
            cmmMySql.Parameters.AddWithValue("@BankingDetails", txtBankingDetails.Text);
            cmmMySql.Parameters.AddWithValue("@FinYearStartMonth", monthNo.ToString("00"));
            // The current scheme is stored as its ToString text.
            cmmMySql.Parameters.AddWithValue("@Scheme", scheme.ToString());
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();
            return companyID;
        }
        /// <summary>
        /// On leaving an empty VAT rate, puts back "0".
        /// </summary>
        private void TxtCompanyVatRate_Leave(object sender, EventArgs e)
        {
            if (txtCompanyVatRate.Text.Length == 0)
                txtCompanyVatRate.Text = "0";
        }

        /// <summary>
        /// Lets typed keys through only if they are digits, control keys such as Backspace, or a
        /// single decimal point. A second '.' is rejected.
        /// </summary>
        private void TxtCompanyVatRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCompanyVatRate.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lists the twelve month names of the current culture with two leading spaces.
        /// SaveCompanyDetails trims the chosen text before looking it up in finYearStartMonth.
        /// </summary>
        private void BtnFinYearStartMonth_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 12; i++)
            {
                AddPopupButton("  " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i), string.Empty, 0);
            }
            ShowPopup(btnFinYearStartMonth, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnConfInvoiceSize_Click(object sender, EventArgs e)
        {
            ShowSlipSizeOptions((Button)sender);
        }

        /// <summary>
        /// Lets the user pick a logo image. It clears the old logo first, keeps only the file name
        /// in logoName, scales the image to fit 180x60, and redraws the preview. It then copies the
        /// file into the program's Logos folder unless a file with that name is already there. A
        /// copy error is reported but the new logo stays in the preview.
        /// </summary>
        private void BtnAddLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Logos";
                ofd.DefaultExt = ".jpg";
                ofd.Filter = "Pictures (.jpg, .bmp, .png)|*.jpg; *.bmp; *.png";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // PerformClick runs the clear handler right away, so imgStyle is reloaded from
                    // disk before the new logo is drawn on it; otherwise the old logo would remain
                    // underneath.
                    btnClearLogo.PerformClick();
                    logoName = Path.GetFileName(ofd.FileName);
                    Image img = Image.FromFile(NativePath(ofd.FileName));

                    imgLogo = ScaleImage(img, 180, 60);

                    ShowPreview();

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // Because of this existence check, a file with the same name already in
                        // Logos is never replaced, even though the overwrite flag is set. This
                        // also covers picking a file from that folder itself.
                        if (!File.Exists(ofd.InitialDirectory + @"\" + logoName))
                            File.Copy(ofd.FileName, ofd.InitialDirectory + @"\" + logoName, true);
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset before the message so the dialog does not show with
                        // the wait cursor; finally resets it again either way.
                        this.Cursor = Cursors.Default;
                        ShowMessage("Problem copying logo to the Logos folder", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the logo by reloading the style bitmap from disk, since ShowPreview paints the
        /// logo into imgStyle itself. If the style file is missing, the bundled _None.jpg sample is
        /// used instead.
        /// </summary>
        private void BtnClearLogo_Click(object sender, EventArgs e)
        {
            try
            {
                picInvoicePreview.Image = null;
                logoName = string.Empty;
                imgLogo = null;
                if (File.Exists(stylesFolder + "\\Samples\\" + styleName))
                    imgStyle = Image.FromFile(NativePath(stylesFolder + "\\Samples\\" + styleName));
                else
                    imgStyle = Image.FromFile(NativePath(AppDomain.CurrentDomain.BaseDirectory + @"Resources\DocStyles\Samples\_None.jpg"));

                ShowPreview();

            }
            catch (Exception ex)
            {
                ShowMessage("Problem clearing the logo", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Loads and scales a logo to fit 180x60. A blank or missing path sets imgLogo to null.
        /// Either way the preview is redrawn.
        /// </summary>
        private void LoadLogo(string logoPath)
        {
            if (logoPath.Trim().Length > 0)
            {
                if (File.Exists(logoPath))
                {
                    Image img = Image.FromFile(NativePath(logoPath));
                    imgLogo = ScaleImage(img, 180, 60);
                    ShowPreview();
                }
                else
                {
                    imgLogo = null;
                    ShowPreview();
                }
            }
            else
            {
                imgLogo = null;
                ShowPreview();
            }
        }

        /// <summary>
        /// Builds one large button per file in the style samples folder and then switches to the
        /// styles page. Each button's text is the file name without its extension, with underscores
        /// turned into spaces. BtnSelectedStyle_Click reverses this, so "Blue_Wave.jpg" shows as
        /// "Blue Wave" and maps back to "Blue_Wave.jpg". The round trip holds only for .jpg files
        /// whose names contain no spaces.
        /// </summary>
        private void BtnAddStyle_Click(object sender, EventArgs e)
        {
            flpStyles.Controls.Clear();
            string[] styleFiles = Directory.GetFiles(stylesFolder + "\\Samples");
            foreach (var item in styleFiles)
            {
                Button btn = new Button()
                {
                    Text = System.IO.Path.GetFileNameWithoutExtension(item).Replace("_", " "),
                    Font = new Font("Segoe UI", 11, FontStyle.Regular),
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.White,
                    BackColor = schemeButtonColor,
                    Width = flpStyles.Width - 5,
                    Height = flpStyles.Height - 40,
                    Anchor = AnchorStyles.None,
                    FlatStyle = FlatStyle.Flat
                };
                btn.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                btn.FlatAppearance.BorderSize = 0;
                // The file image is disposed once ScaleImage has copied it into a new bitmap,
                // which releases the file.
                using (Image img = Image.FromFile(NativePath(item)))
                {
                    btn.Image = ScaleImage(img, btn.Width - 10, btn.Height - 30);
                }

                btn.TextImageRelation = TextImageRelation.TextAboveImage;
                btn.Click += BtnSelectedStyle_Click;
                flpStyles.Controls.Add(btn);
            }
            SetNavBarState(NavBarStates.Conf_Styles);
        }

        private void BtnClearStyle_Click(object sender, EventArgs e)
        {
            try
            {
                picInvoicePreview.Image = null;
                styleName = "_None.jpg";
                imgStyle = Image.FromFile(NativePath(AppDomain.CurrentDomain.BaseDirectory + @"Resources\DocStyles\Samples\_None.jpg"));
                ShowPreview();
            }
            catch (Exception ex)
            {
                ShowMessage("Problem resetting the style", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Loads a style bitmap from a full path. A blank or missing path sets imgStyle to null,
        /// and ShowPreview then leaves the picture box as it was.
        /// </summary>
        private void LoadStyle(string stylePath)
        {
            if (stylePath.Trim().Length > 0)
            {
                if (File.Exists(stylePath))
                {
                    imgStyle = Image.FromFile(NativePath(stylePath));
                    ShowPreview();
                }
                else
                {
                    imgStyle = null;
                    ShowPreview();
                }
            }
            else
            {
                imgStyle = null;
                ShowPreview();
            }
        }

        /// <summary>
        /// currControl is the index of the focused style button. Next moves focus forward and
        /// increments the index. On the last button it disables Next instead; for example, with 3
        /// styles and currControl at 2, nothing moves.
        /// </summary>
        private void BtnStyleNext_Click(object sender, EventArgs e)
        {
            if (!btnStylePrevious.Enabled)
                btnStylePrevious.Enabled = true;

            if (currControl != flpStyles.Controls.Count - 1)
            {
                flpStyles.SelectNextControl(flpStyles.Controls[currControl], true, true, false, false);
                currControl += 1;
            }
            else
                btnStyleNext.Enabled = false;
        }

        /// <summary>
        /// Mirrors the Next button: at index 0 it disables Previous instead of moving.
        /// </summary>
        private void BtnStylePrevious_Click(object sender, EventArgs e)
        {
            if (!btnStyleNext.Enabled)
                btnStyleNext.Enabled = true;

            if (currControl > 0)
            {
                flpStyles.SelectNextControl(flpStyles.Controls[currControl], false, true, false, false);
                currControl -= 1;
            }
            else
                btnStylePrevious.Enabled = false;
        }

        /// <summary>
        /// Turns the button text back into a sample file name, loads it as the style, redraws, and
        /// returns to the company info page.
        /// </summary>
        private void BtnSelectedStyle_Click(object sender, EventArgs e)
        {
            styleName = ((Button)sender).Text.Replace(" ", "_") + ".jpg";
            imgStyle = Image.FromFile(NativePath(stylesFolder + "\\Samples\\" + styleName));
            ShowPreview();
            SetNavBarState(NavBarStates.Conf_CompanyInfo);
        }

        /// <summary>
        /// Scales an image to fit inside maxWidth x maxHeight while keeping its shape, by using the
        /// smaller of the two ratios. For example, 360x90 into 180x60 gives ratios 0.5 and 0.667,
        /// so the result is 180x45. Smaller images are enlarged the same way: 90x30 becomes 180x60.
        /// The sizes are truncated to whole pixels. The drawing is copied into a second bitmap and
        /// the first one is disposed.
        /// </summary>
        private static Bitmap ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            Bitmap bmp = new Bitmap(newWidth, newHeight);

            Graphics.FromImage(bmp).DrawImage(image, 0, 0, newWidth, newHeight);
            Bitmap imgNew = new Bitmap(bmp);
            bmp.Dispose();
            return imgNew;
        }

        /// <summary>
        /// Draws the logo at (45,30) straight into the style bitmap and shows that bitmap. Calling
        /// it again draws the logo over the same bitmap once more. When there is no style, nothing
        /// changes.
        /// </summary>
        private void ShowPreview()
        {
            if (imgStyle != null)
            {
                using (Graphics gr = Graphics.FromImage(imgStyle))
                {
                    if (imgLogo != null)
                    {
                        gr.DrawImage(imgLogo, new Point(45, 30));
                    }
                    picInvoicePreview.Image = imgStyle;
                }
            }
        }

        /// <summary>
        /// Each scheme button passes its lower-case scheme name to LoadScheme.
        /// </summary>
        private void BtnConfSchemeDefault_Click(object sender, EventArgs e)
        {
            LoadScheme("default");
        }

        private void BtnConfSchemeBrown_Click(object sender, EventArgs e)
        {
            LoadScheme("brown");
        }

        private void BtnConfSchemeBlue_Click(object sender, EventArgs e)
        {
            LoadScheme("blue");
        }

        private void BtnConfSchemeGreen_Click(object sender, EventArgs e)
        {
            LoadScheme("green");
        }

        private void BtnConfSchemeRed_Click(object sender, EventArgs e)
        {
            LoadScheme("red");
        }

        private void BtnConfSchemePink_Click(object sender, EventArgs e)
        {
            LoadScheme("pink");
        }

        private void BtnConfSchemeBonsai_Click(object sender, EventArgs e)
        {
            LoadScheme("bonsai");
        }

        private void BtnConfSchemeBlack_Click(object sender, EventArgs e)
        {
            LoadScheme("black");
        }

        /// <summary>
        /// Each company page button reads the company ID from the text of the first selected item
        /// in lvCompanies. This needs a selected item whose text is a number; otherwise indexing or
        /// Convert throws.
        /// </summary>
        private void BtnConfCompany_CompanyDetails_Click(object sender, EventArgs e)
        {
            ClearCompanyDetails();
            LoadCompanyDetails(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_CompanyInfo);
            txtCompanyName.Focus();
        }

        private void BtnConfCompany_SalesOptions_Click(object sender, EventArgs e)
        {
            LoadSalesOptions(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            // A workstation keeps its own drawer and printers, saved by SaveWorkstationConfig.
            if (!IsServer()) LoadWorkstationConfig(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_SalesOptions);
            btnConfSales_UnderCost.Focus();
        }

        private void BtnConfCompany_PurchasesOptions_Click(object sender, EventArgs e)
        {
            LoadPurchasesOptions(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            if (!IsServer()) LoadWorkstationConfig(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_PurchaseOptions);
            btnConfPurchase_DefaultTrans.Focus();
        }

        private void BtnConfCompany_ItemsOptions_Click(object sender, EventArgs e)
        {
            LoadItemsOptions(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_ItemsOptions);
            btnConfLabel_PrintTo.Focus();
        }

        private void BtnConfCompany_GeneralOptions_Click(object sender, EventArgs e)
        {
            LoadGeneralOptions(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            if (!IsServer()) LoadWorkstationConfig(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_GeneralOptions);
            btnConfEmailAccounts.Focus();
        }

        /// <summary>
        /// Selects the first user in the list before loading that user's details, so the company
        /// needs at least one user item.
        /// </summary>
        private void BtnConfCompany_UsersOptions_Click(object sender, EventArgs e)
        {
            FillAvailableProgramsListBox();
            AddUsersToListView(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_Users);
            LvConfUsersList.Focus();
            LvConfUsersList.Items[0].Selected = true;
            LoadSelectedUserDetails();
        }

        private void BtnConfCompany_ClientsOptions_Click(object sender, EventArgs e)
        {
            LoadClientsOptions(Convert.ToInt32(lvCompanies.SelectedItems[0].Text));
            SetNavBarState(NavBarStates.Conf_ClientsOptions);
            TxtConfAreaDefaultName.Focus();
        }

        /// <summary>
        /// Offers a blank entry first, followed by a fixed list of mail provider names and "Other",
        /// all padded for display.
        /// </summary>
        private void BtnConfEmailAccounts_Click(object sender, EventArgs e)
        {
            AddPopupButton("", string.Empty, 0);
            AddPopupButton("  ABSA", string.Empty, 0);
            AddPopupButton("  @lantic", string.Empty, 0);
            AddPopupButton("  Cell C", string.Empty, 0);
            AddPopupButton("  Gmail", string.Empty, 0);
            AddPopupButton("  Hotmail", string.Empty, 0);
            AddPopupButton("  MTN", string.Empty, 0);
            AddPopupButton("  MWEB", string.Empty, 0);
            AddPopupButton("  SAOL", string.Empty, 0);
            AddPopupButton("  Telkom SA", string.Empty, 0);
            AddPopupButton("  Vodacom", string.Empty, 0);
            AddPopupButton("  Yahoo", string.Empty, 0);
            AddPopupButton("  Other", string.Empty, 0);
            ShowPopup(btnConfEmailAccounts, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
    }
}
