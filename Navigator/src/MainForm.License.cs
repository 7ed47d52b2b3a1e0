/*
 * Shows system and license details, stores and checks the license key, runs the activation screen,
 * completes first-time setup, loads and saves the configuration XML, and opens printer, slip-size
 * and after-transaction popups. The license is one row in the `license` table. UpdateLicenseKey
 * writes it through Encode, and GetLicenseKey reads it back through Decode as a date string plus a
 * two-digit device count, which callers parse with Convert.ToDateTime. RenewLicense checks an
 * entered activation key against a registration code built from the MAC address. Every query
 * reuses the shared cmmMySql command, so each method resets CommandText and Parameters before use
 * and the calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using System.IO;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
using System.Xml;
using System.Drawing.Printing;
using FastReport;
using FastReport.Export.Image;
using FastReport.Barcode;
using System.Net.Mail;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region LBL_CLICK_DELEGATION_METHODS


        /// <summary>
        /// Fills the information tab with IP, computer name, OS, user, network state, version and
        /// license details. It assumes a license row exists: with no key the date string is empty
        /// and Convert.ToDateTime throws.
        /// </summary>
        private void ShowInfo()
        {
            SetNavBarState(NavBarStates.Information);
            // Lets the nav bar switch and repaint before the DNS lookup and database query below,
            // which can take time.
            Application.DoEvents();

            lblInfoIP.Text = GetCurrentIP();
            lblInfoComputerName.Text = System.Environment.MachineName;

            // Only the version pairs 5.1, 5.2, 6.0, 6.1 and 6.2 set an OS name; the 32/64-bit
            // suffix is appended in every case.
            if (System.Environment.OSVersion.Version.Major == 5)
            {
                if (System.Environment.OSVersion.Version.Minor == 1) lblInfoOS.Text = "Windows XP";
                else if (System.Environment.OSVersion.Version.Minor == 2) lblInfoOS.Text = "Windows Server 2003";
            }
            else if (System.Environment.OSVersion.Version.Major == 6)
            {
                if (System.Environment.OSVersion.Version.Minor == 0) lblInfoOS.Text = "Windows Vista";
                else if (System.Environment.OSVersion.Version.Minor == 1) lblInfoOS.Text = "Windows 7";
                else if (System.Environment.OSVersion.Version.Minor == 2) lblInfoOS.Text = "Windows 8 or higher";
            }

            if (System.Environment.Is64BitOperatingSystem) lblInfoOS.Text += " - 64 bit";
            else lblInfoOS.Text += " - 32 bit";

            if (isMultiUser) lblInfoPPOSUserName.Text = userLoggedIn;
            else lblInfoPPOSUserName.Text = userName;

            lblInfoLANstatus.Text = IsNetworkConnected();

            Version FileVersion = new System.Version(Application.ProductVersion);
            if (FileVersion.Revision > 0)
                lblVersion.Text = String.Format("{0}.{1}.{2} revision {3}", 
                    FileVersion.Major, 
                    FileVersion.Minor, 
                    FileVersion.Build, 
                    FileVersion.Revision);
            else
                lblVersion.Text = String.Format("{0}.{1}.{2}", 
                    FileVersion.Major, 
                    FileVersion.Minor, 
                    FileVersion.Build);

            string key, devices;
            // The first out value is the decoded expiry date string, not the stored raw key.
            this.GetLicenseKey(out key, out devices);

            // Devices come back as two characters, so "05" shows as "5" while "20" is unchanged.
            lblLicensedDevices.Text = devices.TrimStart(new char[] { '0' });
            // Both sides use .Date, so the time of day is ignored and the result counts whole
            // days; it is negative once the expiry date has passed.
            TimeSpan daysLeft = Convert.ToDateTime(key).Date - DateTime.Now.Date;

            // The displayed date is rebuilt as today plus the whole days left, e.g. 12 days left
            // shows the date twelve days from now in "dd MMMM yyy" form.
            lblLicence.Text = string.Format("{0} days ({1})", daysLeft.Days, DateTime.Now.AddDays(daysLeft.Days).ToString("dd MMMM yyy"));
        }
        

        #endregion LBL_CLICK_DELEGATION_METHODS
        #region IP_&_LAN_METHODS
        /// <summary>
        /// Returns label text based on NetworkInterface.GetIsNetworkAvailable, which is true when
        /// any interface is up.
        /// </summary>
        private string IsNetworkConnected()
        {
            bool ifConnected = NetworkInterface.GetIsNetworkAvailable();
            if (ifConnected) return "Connected";
            else return "Not connected";
        }
        /// <summary>
        /// Returns the first IPv4 address of the local host, since "InterNetwork" is the IPv4
        /// address family; it returns null when the host has no IPv4 address.
        /// </summary>
        private string GetCurrentIP()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            string s = host
                .AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork")
                .Select(addr => addr.ToString())
                .FirstOrDefault();
            return s;
        }
        private string GetComputerName()
        {
            return System.Environment.MachineName;
        }

        /// <summary>
        /// Returns true only when the command line, with quotes removed, has the same length as the
        /// executable path, which means the program was started with no arguments. Any argument
        /// adds length and makes the instance count as a client.
        /// </summary>
        private bool IsServer()
        {
            string commandLine = System.Environment.CommandLine.Replace("\"", "").Trim();
            // CodeBase is a file URI; its AbsolutePath uses forward slashes and escapes characters
            // such as spaces, so slashes are turned back into backslashes and the text is
            // unescaped before the compare.
            string escapedExePath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath.Replace("/", "\\");
            string exePath = Uri.UnescapeDataString(escapedExePath).Trim();

            if (commandLine.Length == exePath.Length) return true;
            else return false;
        }
        #endregion IP_&_LAN_METHODS
        #region LICENSE_KEY_METHODS

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, so only one license row is ever
        /// read. A null or empty key gives two empty strings; otherwise Decode splits it into a
        /// date string and a device count.
        /// </summary>
        private void GetLicenseKey(out string date, out string devices)
        {
            cmmMySql.CommandText = "SELECT `Key` FROM license";
            string key = (string)cmmMySql.ExecuteScalar();

            if (!string.IsNullOrEmpty(key))
            {
                Decode(key, out date, out devices);
            }
            else
            {
                date = string.Empty;
                devices = string.Empty;
            }
        }

        /// <summary>
        /// Deletes every row and then inserts one, so the table keeps at most a single key. The two
        /// statements run separately, so if the insert fails no key is left and GetLicenseKey
        /// returns empty values.
        /// </summary>
        private void UpdateLicenseKey(DateTime date, string devices)
        {
            cmmMySql.CommandText = "DELETE FROM license;";
            cmmMySql.ExecuteNonQuery();
            cmmMySql.CommandText = "INSERT INTO license SET `Key` = @key;";
            // Parameters are cleared before and after the insert so stale values never ride along
            // on the shared command's next query.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@key", Encode(date, devices));
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();

        }
        /// <summary>
        /// Builds a nine-digit registration code from the first nine characters of the MAC address
        /// string. Digits are kept, the hex letters A–F become 1–6, and any other letter becomes 7.
        /// For example, "001A2B3C4D5E" gives "001122334". A MAC string shorter than nine characters
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string GenerateRegistrationCode()
        {
            string reverse = GetMACaddress();
            StringBuilder result = new StringBuilder();
            char[] increment = reverse.ToCharArray();

            // Reads indexes 0 to 8 only; the remaining MAC characters do not affect the code.
            for (int I = 0; I < 9; I++)
            {
                if (char.IsLetter(increment[I]))
                {
                    switch (char.ToUpper(increment[I]))
                    {
                        case 'A':
                            result.Append("1");
                            break;
                        case 'B':
                            result.Append("2");
                            break;
                        case 'C':
                            result.Append("3");
                            break;
                        case 'D':
                            result.Append("4");
                            break;
                        case 'E':
                            result.Append("5");
                            break;
                        case 'F':
                            result.Append("6");
                            break;
                        // PhysicalAddress text is hex, so this case only catches letters outside
                        // A–F.
                        default:
                            result.Append("7");
                            break;
                    }
                }
                else
                {
                    result.Append(increment[I].ToString());
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the first non-empty physical address in interface enumeration order.
        /// PhysicalAddress.ToString gives uppercase hex with no separators, and interfaces that
        /// return an empty address are passed over until one yields text.
        /// </summary>
        private static string GetMACaddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;
            foreach (NetworkInterface adapter in nics)
            {
                if (sMacAddress == string.Empty)
                {
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            return sMacAddress;
        }

        /// <summary>
        /// Writes each digit of the "yyyyMMdd" date as its character code, then appends the device
        /// count and the time text. Digits '0' to '9' have codes 48 to 57, so each becomes exactly
        /// two characters, e.g. '2' becomes 50 and '0' becomes 48, giving a 16-character date
        /// block.
        /// </summary>
        private string Encode(DateTime date, string devices)
        {
            // The leading space separates the date from the time once Decode rebuilds the string.
            // HH is the 24-hour clock, and tt adds the culture's AM/PM designator.
            string time = date.ToString(" HH:mm:ss tt");
            string dateKey = date.ToString("yyyyMMdd");
            decimal d1 = (decimal)dateKey[0];
            decimal d2 = (decimal)dateKey[1];
            decimal d3 = (decimal)dateKey[2];
            decimal d4 = (decimal)dateKey[3];
            decimal d5 = (decimal)dateKey[4];
            decimal d6 = (decimal)dateKey[5];
            decimal d7 = (decimal)dateKey[6];
            decimal d8 = (decimal)dateKey[7];

            // A whole-number decimal formats without a fraction, so the eight parts join to
            // exactly 16 digits.
            string result = d1.ToString() + d2.ToString() + d3.ToString() + d4.ToString() + d5.ToString() + d6.ToString() + d7.ToString() + d8.ToString();

            // Decode reads devices at fixed offsets 16–17, so devices must be exactly two
            // characters; callers pass "20" or a two-character slice.
            return result + devices + time;
        }

        /// <summary>
        /// Reverses Encode. The first 16 characters are read as eight two-digit character codes
        /// forming "yyyy/MM/dd", characters 16–17 are the device count, and the rest is the time
        /// text. For example, "5048" becomes '2' and '0'. A key shorter than 18 characters, or a
        /// pair that is not numeric, throws.
        /// </summary>
        private void Decode(string key, out string date, out string devices)
        {
            string guid = key.Substring(0, 16);
            string no = key.Substring(16, 2);
            string time = key.Substring(18, key.Length - 18);

            int i1 = int.Parse(guid.Substring(0, 2));
            int i2 = int.Parse(guid.Substring(2, 2));
            int i3 = int.Parse(guid.Substring(4, 2));
            int i4 = int.Parse(guid.Substring(6, 2));
            int i5 = int.Parse(guid.Substring(8, 2));
            int i6 = int.Parse(guid.Substring(10, 2));
            int i7 = int.Parse(guid.Substring(12, 2));
            int i8 = int.Parse(guid.Substring(14, 2));

            char c1 = Convert.ToChar(i1);
            char c2 = Convert.ToChar(i2);
            char c3 = Convert.ToChar(i3);
            char c4 = Convert.ToChar(i4);
            char c5 = Convert.ToChar(i5);
            char c6 = Convert.ToChar(i6);
            char c7 = Convert.ToChar(i7);
            char c8 = Convert.ToChar(i8);

            // Yields a string like "yyyy/MM/dd HH:mm:ss tt", which callers parse with
            // Convert.ToDateTime under the current culture.
            date = c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + "/" + c5.ToString() + c6.ToString() + "/" + c7.ToString() + c8.ToString() + time;
            devices = no;
        }

        /// <summary>
        /// Takes the decoded date string. It returns false when the license has expired, and also
        /// when the user agrees to renew during the last ten days. With more than ten days left, no
        /// message is shown and it returns true.
        /// </summary>
        private bool HasLicenseNotExpired(string key)
        {
            bool hasLicenseNotExpired = true;
            TimeSpan daysLeft = Convert.ToDateTime(key).Date - DateTime.Now.Date;
            int days = daysLeft.Days;
            // A license that expired yesterday gives -1 here; this branch returns false whether or
            // not the user opens the license screen.
            if (days < 0)
            {
                hasLicenseNotExpired = false;

                if (ShowMessage("License expired", "Would you like to renew your license?", "Yes", string.Empty, true, false, true, MessageColor.Blue) == MessageReturn.OK)
                {
                    ShowLicenseScreen(true);
                }
            }
            else if (days == 0)
            {
                if (ShowMessage("License expires today!", "Would you like to renew your annual license?", "Yes", "No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    ShowLicenseScreen(true);
                    // Accepting renewal returns false so the caller stops while the license screen
                    // is shown; declining keeps the license usable.
                    hasLicenseNotExpired = false;
                }
            }
            else if (days == 1)
            {
                if (ShowMessage("License expires tomorrow!", "Would you like to renew your annual license?", "Yes", "No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    ShowLicenseScreen(true);
                    hasLicenseNotExpired = false;
                }
            }
            else if (days > 1 && days <= 10)
            {
                if (ShowMessage(days.ToString() + " days left", "Would you like to renew your annual license?", "Yes", "No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    ShowLicenseScreen(true);
                    hasLicenseNotExpired = false;
                }
            }
            return hasLicenseNotExpired;
        }
        /// <summary>
        /// An empty key means no license row exists. That case returns false and offers the
        /// activation screen.
        /// </summary>
        private bool IsLicensed(string key)
        {
            bool isLicensed = true;
            if (key.Length == 0)
            {
                isLicensed = false;
                // Unlike the expiry prompts, the result here stays false whichever choice is made.
                if (ShowMessage("Activate License", "Please activate your license to continue using PPOS.", "Yes", string.Empty, true, false, true, MessageColor.Blue) == MessageReturn.OK)
                {
                    ShowLicenseScreen(true);
                }
            }
            return isLicensed;
        }

        /// <summary>
        /// Runs the presence check before the expiry check.
        /// </summary>
        private bool LicenseIsValid()
        {
            Console.WriteLine("Started LicenseIsValid() - " + DateTime.Now.ToString());
            bool licenseIsValid = true;
            string key, devices;
            GetLicenseKey(out key, out devices);
            // Checking for a missing key first means HasLicenseNotExpired never passes an empty
            // string to Convert.ToDateTime.
            if (!IsLicensed(key))
            {
                licenseIsValid = false;
            }
            else
            {
                if (!HasLicenseNotExpired(key)) licenseIsValid = false;
            }
            Console.WriteLine("Finished LicenseIsValid() - " + licenseIsValid.ToString() + DateTime.Now.ToString());
            return licenseIsValid;
        }

        /// <summary>
        /// Returns true when no license is stored, or when this computer already has a workstation
        /// row in any company, so a returning machine never uses up a new slot. Otherwise it counts
        /// the current company's workstation rows against the licensed device count.
        /// </summary>
        private bool DeviceLimitNotReached()
        {
            Console.WriteLine("Started DeviceLimitNotReached() - " + DateTime.Now.ToString());
            bool deviceLimitNotReached = true;

            string key, devices;
            GetLicenseKey(out key, out devices);

            if (key.Length > 0)
            {
                //Devices still available in License being used
                cmmMySql.CommandText = "SELECT IFNULL(COUNT(w.ID), 0) FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                // IFNULL guards the scalar, so the result is always a number that Convert.ToInt32
                // can read.
                int computerSwitchingBackToCompany = Convert.ToInt32(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();

                if (computerSwitchingBackToCompany == 0)
                {
                    cmmMySql.CommandText = string.Format("SELECT COUNT(ID) FROM workstation_state WHERE CompanyID = {0}", currentCompanyID);
                    int liveWorkstations = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    // Devices "05" converts to 5, so five live workstations block a new one and
                    // four allow it.
                    if (liveWorkstations >= Convert.ToInt32(devices))
                    {
                        //You have reached the maximum number of devices for this license
                        deviceLimitNotReached = false;
                        ShowMessage("Device limit reached", "You have reached the maximum devices based on your current license.\nPlease update your current license by contacting your service provider.", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    }
                }
            }
            Console.WriteLine("Ended DeviceLimitNotReached() - " + deviceLimitNotReached.ToString() + DateTime.Now.ToString());
            return deviceLimitNotReached;
        }
        #endregion LICENSE_KEY_METHODS
        #region LICENSE_SCREEN_METHODS
        /// <summary>
        /// Gives whole days between the stored expiry date and today; it is negative when expired
        /// and throws when no license is stored.
        /// </summary>
        private int GetLicenseDaysLeft()
        {
            string ky, dv;
            GetLicenseKey(out ky, out dv);
            TimeSpan daysLeft = Convert.ToDateTime(ky).Date - DateTime.Now.Date;
            int days = daysLeft.Days;
            return days;
        }

        /// <summary>
        /// Joins the three key boxes into one activation key and checks it against the registration
        /// code. VerifyActivationKey returns four characters, a two-digit month count and a
        /// two-digit device count, or an empty string on mismatch. Only a match rewrites the stored
        /// key.
        /// </summary>
        private bool RenewLicense()
        {
            string enteredActivationKey = TxtLicenseKey1.Text + TxtLicenseKey2.Text + TxtLicenseKey3.Text;
            // The label may hold the grouped "001 - 122 - 334" form or the raw nine digits after a
            // double-click; removing dashes and spaces gives the same string either way.
            string response = VerifyActivationKey(LblLicenseRegCode.Text.Replace("-", "").Replace(" ",""), enteredActivationKey);

            if (response.Length > 0)
            {
                int renewalPeriod = Convert.ToInt32(response.Substring(0, 2));
                string devices = response.Substring(2, 2);

                string ky, dv;
                GetLicenseKey(out ky, out dv);

                // A period of 00 keeps the current expiry date and only changes the device count,
                // and with no stored key that path throws. Otherwise expiry is now plus that many
                // months, e.g. 12 gives one year from now, including the time of day that Encode
                // stores.
                DateTime expiryDate = renewalPeriod == 0 ? Convert.ToDateTime(ky) : DateTime.Now.AddMonths(renewalPeriod);

                UpdateLicenseKey(expiryDate, devices);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Passing false shows the "Prev" button instead of "Close".
        /// </summary>
        private void BtnRenewLicense_Click(object sender, EventArgs e)
        {
            ShowLicenseScreen(false);
        }

        /// <summary>
        /// Sets expiry to one calendar month from now with 20 devices, replacing any stored key.
        /// </summary>
        private void Activate30DayTrail()
        {
            DateTime date = DateTime.Now.AddMonths(1);
            UpdateLicenseKey(date, "20");
        }

        /// <summary>
        /// Prepares and shows the license tab with the registration code, the current device count
        /// and empty key boxes. The flag changes only the previous button's image and text; both
        /// branches enable the same nav buttons.
        /// </summary>
        private void ShowLicenseScreen(bool showBtnClose)
        {
            string regCode = GenerateRegistrationCode();
            // Groups the nine digits in threes, e.g. "001122334" shows as "001 - 122 - 334".
            LblLicenseRegCode.Text = regCode.Substring(0, 3) + " - " + regCode.Substring(3, 3) + " - " + regCode.Substring(6, 3);
            string key, devices;
            GetLicenseKey(out key, out devices);
            LblDevicesLicensed.Text = devices.TrimStart(new char[] { '0' });
            TxtLicenseKey1.Text = string.Empty;
            TxtLicenseKey2.Text = string.Empty;
            TxtLicenseKey3.Text = string.Empty;
            lblMenuTitle.Text = "Activate/Renew License";
            if (showBtnClose)
            {
                btnPrevious.Image = Properties.Resources.Close;
                btnPrevious.Text = "Close";
                ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
            }
            else
            {
                btnPrevious.Image = Properties.Resources.Previous;
                btnPrevious.Text = "Prev";
                ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
            }
            tabMain.SelectedTab = pLicense;
        }

        private string ReverseString(string input)
        {
            char[] charArray = input.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        /// <summary>
        /// Reverses each of the first four digit pairs of the registration code; the ninth digit is
        /// not used. The activation key is split into six pairs: k4, k1, k5 and k3 joined must
        /// equal the reversed code, k2 reversed is the renewal months and k6 reversed is the
        /// devices. For example, code "123456789" becomes "21436587", so k4, k1, k5 and k3 must
        /// read 21, 43, 65, 87. A key under 12 characters throws ArgumentOutOfRangeException.
        /// </summary>
        private string VerifyActivationKey(string regCode, string activationKey)
        {
            string result = string.Empty;

            string r1 = ReverseString(regCode.Substring(0, 2));
            string r2 = ReverseString(regCode.Substring(2, 2));
            string r3 = ReverseString(regCode.Substring(4, 2));
            string r4 = ReverseString(regCode.Substring(6, 2));

            string regCodeReversed = r1 + r2 + r3 + r4;

            string k1 = activationKey.Substring(0, 2);
            string k2 = activationKey.Substring(2, 2);
            string k3 = activationKey.Substring(4, 2);
            string k4 = activationKey.Substring(6, 2);
            string k5 = activationKey.Substring(8, 2);
            string k6 = activationKey.Substring(10, 2);

            // k2 "21" gives renewal "12"; k6 "50" gives devices "05".
            string renewalCode = ReverseString(k2);
            string devices = ReverseString(k6);

            string regionCode = k4 + k1 + k5 + k3;

            if (regCodeReversed == regionCode) result = renewalCode + devices;

            return result;
        }

        /// <summary>
        /// Registers the MySQL connection type with FastReport, loads the renewal template and
        /// points its first connection at the current server settings. It passes the company ID,
        /// the registration code as displayed and the device count without leading zeros.
        /// </summary>
        private void BtnLicence_Print_Click(object sender, EventArgs e)
        {
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Documents\\Licence_Renewal.frx");
            // The template's own connection string is overwritten so the report reads from the
            // same database as the application.
            report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}",
                                                                                            serverName, portName, userName, passWord, databaseName);
            string key, devices;
            GetLicenseKey(out key, out devices);

            report.SetParameterValue("CompanyID", currentCompanyID);
            report.SetParameterValue("RegCode", LblLicenseRegCode.Text);
            report.SetParameterValue("Devices", devices.TrimStart(new char[] { '0' }));

            report.ReportInfo.Name = "PPOS Licence Activation / Renewal";
            report.Show(false,this);
        }

        /// <summary>
        /// Closes the main form itself, not just the license tab.
        /// </summary>
        private void BtnLicense_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Character 8 is backspace. When only one digit is left, focus moves to the second box
        /// with the caret at its end. Backspace is left unhandled so normal editing runs, other
        /// non-digits are rejected, and this last box never advances.
        /// </summary>
        private void TxtLicenseKey3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                if (TxtLicenseKey3.Text.Length == 1)
                {
                    TxtLicenseKey2.Focus();
                    TxtLicenseKey2.SelectionStart = TxtLicenseKey2.Text.Length;
                }
                e.Handled = false;
            }
            else if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Backspace at one character or fewer moves back to the first box. A digit typed when the
        /// box already has three or more characters moves to the third box and selects its text,
        /// unless the whole of this box is selected, in which case the digit replaces the selection
        /// here.
        /// </summary>
        private void TxtLicenseKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                if (TxtLicenseKey2.Text.Length <= 1)
                {
                    TxtLicenseKey1.Focus();
                    TxtLicenseKey1.SelectionStart = TxtLicenseKey1.Text.Length;
                }
                e.Handled = false;
            }
            else if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                if (TxtLicenseKey2.Text.Length >= 3)
                {
                    if (TxtLicenseKey2.SelectionLength == TxtLicenseKey2.Text.Length) { }
                    else
                    {
                        TxtLicenseKey3.Focus();
                        TxtLicenseKey3.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Same digit-only filter and forward jump as the second box, but backspace never moves
        /// focus since there is no earlier box.
        /// </summary>
        private void TxtLicenseKey1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                if (TxtLicenseKey1.Text.Length >= 3)
                {
                    if (TxtLicenseKey1.SelectionLength == TxtLicenseKey1.Text.Length) { }
                    else
                    {
                        TxtLicenseKey2.Focus();
                        TxtLicenseKey2.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the ungrouped nine-digit code; RenewLicense removes dashes and spaces, so both
        /// forms verify the same way.
        /// </summary>
        private void LblLicenseRegCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            LblLicenseRegCode.Text = GenerateRegistrationCode();
        }

        #endregion LICENSE_SCREEN_METHODS


        /// <summary>
        /// Maps each AfterAddingItemToGrid value to its handler. Dictionary.Add throws
        /// ArgumentException on a repeated key, so this must run only once.
        /// </summary>
        private void InitEnums()
        {
            dictAfterAddingItemToGrid.Add(AfterAddingItemToGrid.NewLine, afterAddingItemToGrid_NewLine);
            dictAfterAddingItemToGrid.Add(AfterAddingItemToGrid.QtyColumn, afterAddingItemToGrid_GotoQty);
            dictAfterAddingItemToGrid.Add(AfterAddingItemToGrid.PriceColumn, afterAddingItemToGrid_GotoPrice);
            dictAfterAddingItemToGrid.Add(AfterAddingItemToGrid.DescriptionColumn, afterAddingItemToGrid_GotoDescription);
        }
        
        /// <summary>
        /// Completes first-time setup in a fixed order. The company is saved first because its ID
        /// is needed by every options save and the user save. currentCompanyID is set before
        /// SaveConfToXML writes lastCompanyID and before SaveWorkstationConfig runs. The trial
        /// license is activated last, replacing any stored key.
        /// </summary>
        private void FinalizeFirstTimeConfiguration()
        {
            Cursor = Cursors.WaitCursor;
            databaseType = optDatabaseLocal.Checked ? DbType.Local : DbType.Online;
            // Decided before the company is saved and used below to choose between the login
            // screen and the main menu.
            isMultiUser = IsMultiUserCompanyFromListView();
            int companyID = SaveCompanyDetails(OperationMode.Add, 0);
            SaveSalesOptions(true, companyID);
            SavePurchasesOptions(true, companyID);
            SaveItemsOptions(true, companyID);
            SaveGeneralOptions(true, companyID);
            SaveAllUsers(companyID);

            currentCompanyID = companyID;
            currentCompanyName = txtCompanyName.Text;
            // If lastLoadedScheme is not a Scheme name, TryParse sets scheme to the enum's default
            // value, which is then written to the XML.
            Enum.TryParse<Scheme>(lastLoadedScheme, true, out scheme);

            SaveConfToXML();

            // Only an instance started with arguments saves a workstation config; an instance
            // started without arguments writes the XML instead.
            if (!IsServer())
            {
                SaveWorkstationConfig(currentCompanyID);
            }

            if (isMultiUser)
            {
                ShowUserLoginScreen();
            }
            else
            {
                CreateButtonMenu();
                SetNavBarState(NavBarStates.MainMenu);
            }
            firstTimeUseSetup = false;
            Activate30DayTrail();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starts at index 1, so the first list row never counts. Any later row whose text is not
        /// "not in use" (case-insensitive) makes the company multi-user, e.g. rows admin, "Not in
        /// use", "Cashier" give one user in use and true.
        /// </summary>
        private bool IsMultiUserCompanyFromListView()
        {
            int usersInUse = 0;

            for (int i = 1; i <= LvConfUsersList.Items.Count - 1; i++)
            {
                if (string.Compare(LvConfUsersList.Items[i].Text, "not in use", true) != 0)
                {
                    usersInUse++;
                }
            }
            if (usersInUse > 0) return true;
            else return false;
        }

        /// <summary>
        /// Streams the file and sets fields from elements matched by name, case-insensitively and
        /// regardless of parent group. A missing file leaves every field unchanged.
        /// </summary>
        private void OpenConfFromXML()
        {
            Console.WriteLine("Opening Confix.xml - " + DateTime.Now.ToString());
            try
            {
                if (File.Exists(mainConfigurationFile))
                {
                    using (XmlTextReader reader = new XmlTextReader(mainConfigurationFile))
                    {
                        // With DTD processing prohibited, a file with a DTD throws, which the
                        // catch below reports.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (string.Compare(reader.Name, "is_portable", true) == 0)
                                {
                                    // Only "true" sets isPortable; any other value leaves its
                                    // earlier state.
                                    if (string.Compare(reader.ReadString(), "true", true) == 0) isPortable = true;
                                }
                                else if (string.Compare(reader.Name, "ip", true) == 0)
                                    serverName = reader.ReadString();
                                else if (string.Compare(reader.Name, "user_name", true) == 0)
                                    userName = reader.ReadString();
                                else if (string.Compare(reader.Name, "database_name", true) == 0)
                                    databaseName = reader.ReadString();
                                else if (string.Compare(reader.Name, "port_name", true) == 0)
                                    portName = reader.ReadString();
                                else if (string.Compare(reader.Name, "password", true) == 0)
                                    passWord = reader.ReadString();
                                else if (string.Compare(reader.Name, "lastCompanyID", true) == 0)
                                    currentCompanyID = Convert.ToInt32(reader.ReadString());
                                else if (string.Compare(reader.Name, "lastCompanyName", true) == 0)
                                    currentCompanyName = reader.ReadString();
                                else if (string.Compare(reader.Name, "dbType", true) == 0)
                                {
                                    // Any value other than "local" selects the online type.
                                    databaseType = string.Compare(reader.ReadString(), "local", true) == 0 ? DbType.Local : DbType.Online;
                                }
                                else if (string.Compare(reader.Name, "scheme", true) == 0)
                                {
                                    currentScheme = reader.ReadString();
                                    // The scheme is applied as soon as it is read, during parsing.
                                    LoadScheme(currentScheme);
                                }
                                else if (string.Compare(reader.Name, "ip_address", true) == 0)
                                {
                                    serverIPFromConfig = reader.ReadString();
                                }
                                else if (string.Compare(reader.Name, "server_name", true) == 0)
                                {
                                    serverNameFromConfig = reader.ReadString();
                                }
                                else if (string.Compare(reader.Name, "application_path", true) == 0)
                                {
                                    serverPath = reader.ReadString();
                                }
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as a non-numeric lastCompanyID or a failure in
                // LoadScheme, stops the read; fields set before it keep their new values.
                Cursor = Cursors.Default;
                ShowMessage("Problem opening configuration file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
            Console.WriteLine("Closing Confix.xml " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Writes Configuration.xml into the application folder only when IsServer is true.
        /// Elements are grouped under connection_info, server_info and general_info, and
        /// OpenConfFromXML matches them by element name alone. A non-empty password is written
        /// through EncryptDecrypt.Encrypt, while an empty one is written as is.
        /// </summary>
        private void SaveConfToXML()
        {
            if (IsServer())
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    string exePath = AppDomain.CurrentDomain.BaseDirectory + "Configuration.xml";
                    // A null encoding makes XmlTextWriter write UTF-8.
                    using (XmlTextWriter writer = new XmlTextWriter(exePath, null))
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.WriteStartDocument();

                        writer.WriteStartElement("Configuration");

                        writer.WriteStartElement("connection_info");
                        writer.WriteElementString("ip", serverName);
                        writer.WriteElementString("user_name", userName);
                        writer.WriteElementString("database_name", databaseName);
                        writer.WriteElementString("port_name", portName);

                        if (passWord.Length > 0)
                            writer.WriteElementString("password", EncryptDecrypt.Encrypt(passWord));
                        else
                            writer.WriteElementString("password", passWord);

                        writer.WriteEndElement();

                        writer.WriteStartElement("server_info");
                        // Records this machine's IP, name and folder, so the file describes the
                        // instance that wrote it.
                        writer.WriteElementString("ip_address", GetCurrentIP());
                        writer.WriteElementString("server_name", GetComputerName());
                        writer.WriteElementString("application_path", AppDomain.CurrentDomain.BaseDirectory);
                        if (databaseType == DbType.Local) writer.WriteElementString("dbType", "local");
                        else writer.WriteElementString("dbType", "online");
                        // bool.ToString writes "True" or "False"; the reader compares
                        // case-insensitively, so "True" reads back as portable.
                        writer.WriteElementString("is_portable", chkIsPortableDatabase.Checked.ToString());
                        writer.WriteEndElement();

                        writer.WriteStartElement("general_info");
                        writer.WriteElementString("lastCompanyID", currentCompanyID.ToString());
                        writer.WriteElementString("lastCompanyName", currentCompanyName);
                        // Writes the enum name, which OpenConfFromXML later passes to LoadScheme.
                        writer.WriteElementString("scheme", scheme.ToString());
                        writer.WriteEndElement();

                        writer.WriteEndElement();

                        writer.WriteEndDocument();
                        writer.Flush();
                        writer.Close();
                    }
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    ShowMessage("Problem saving configuration file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        private void TxtCopies_Leave(object sender, EventArgs e)
        {
            // An empty box or exactly "0" becomes "1", so at least one copy is printed.
            if (((TextBox)sender).Text.Length == 0 || ((TextBox)sender).Text == "0") ((TextBox)sender).Text = "1";
        }

        private void TxtCopies_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and clipboard shortcuts pass; every other
            // non-digit, including '.', is rejected.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void BtnDefaultPrinter_Click(object sender, EventArgs e)
        {
            LoadAvailablePrinters((Button)sender, MenuWidth.Auto);
        }
        /// <summary>
        /// Adds a default-printer entry, then one entry per installed printer with the same
        /// two-space indent, and opens the popup over the caller.
        /// </summary>
        private void LoadAvailablePrinters(Control caller, MenuWidth menuWidth)
        {
            AddPopupButton("  Use Default Printer", string.Empty, 0);
            string printerName;
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                printerName = PrinterSettings.InstalledPrinters[i];
                AddPopupButton("  " + printerName, string.Empty, 0);
            }
            ShowPopup(caller, MenuLocation.OverCaller, MenuOffset.Left, menuWidth);
        }

        private void BtnSlipSize_Click(object sender, EventArgs e)
        {
            ShowSlipSizeOptions((Button)sender);
        }
        private void ShowSlipSizeOptions(Control caller)
        {
            AddPopupButton("  A4", string.Empty, 0);
            AddPopupButton("  A5", string.Empty, 0);
            AddPopupButton("  Slip", string.Empty, 0);
            AddPopupButton("  A4 Custom", string.Empty, 0);
            AddPopupButton("  A5 Custom", string.Empty, 0);
            AddPopupButton("  Slip Custom", string.Empty, 0);
            ShowPopup(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnAfterTransDo_Click(object sender, EventArgs e)
        {
            // Stores which button opened the popup, taken from its Tag. A Tag that is not an enum
            // name leaves the enum's default value, and a null Tag throws.
            Enum.TryParse<DropDownCheckBoxClicked>(((Button)sender).Tag.ToString(),out dropDownCheckBoxClicked);
            ShowAfterTransOptions((Button)sender);
        }
        private void ShowAfterTransOptions(Control caller)
        {
            AddPopupCheckBox(conf_AskToPrintDocument, conf_AskToPrintDocumentTag, 0);
            AddPopupCheckBox(conf_PrintDocument, conf_PrintDocumentTag, 0);
            AddPopupCheckBox(conf_EmailDocument, conf_EmailDocumentTag, 0);
            AddPopupCheckBox(conf_SaveDocument, conf_SaveDocumentTag, 0);
            AddPopupCheckBox(conf_AskToPrintPickingSlip, conf_AskToPrintPickingSlipTag, 0);
            AddPopupCheckBox(conf_PrintPickingSlip, conf_PrintPickingSlipTag, 0);
            AddPopupCheckBox(conf_GotoMainMenu, conf_GotoMainMenuTag, 0);
            ShowPopup(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.Auto);
            // Runs after the checkboxes are added and the popup is shown, so the boxes exist when
            // they are ticked to match the configuration.
            CheckDropDownCheckBoxOptionsAsConfigured();
        }
    }
}
