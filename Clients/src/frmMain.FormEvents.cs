using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Reflection;

namespace Program
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void FrmMain_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			AdjustHeaderLabelSize();
			OpenNavigatorConfFromXML();
			OpenSessionXML();
			// Lets the form paint before the connection attempts block the UI thread.
			Application.DoEvents();

			int connectionReturn = 0;
			// If not server, and serverName in Navigator.cfg is localhost, we don't want to connect to our localhost --> we call the server by IP.
			if (!IsServer() & serverName == "127.0.0.1")
			{
				connectionReturn = ConnectToDB(serverIPFromConfig, portName, databaseName, userName, passWord);

				if (connectionReturn == 1)
					isConnected = true;
			}
			else
			{
				connectionReturn = ConnectToDB(serverName, portName, databaseName, userName, passWord);

				if (connectionReturn == 1)
					isConnected = true;
				else
				{
					// Now, try connecting to the current PC (for example: if the server was moved to another PC, or if the call to the server was done by localhost instead of the IP-address)
					string currentIP = GetCurrentIP();
					connectionReturn = ConnectToDB(currentIP, portName, databaseName, userName, passWord);
					if (connectionReturn == 1)
					{
						isConnected = true;
						// Keeps serverName pointing at the address that answered.
						serverName = currentIP;
					}
				}
			}

            // Connection was successful... 
			if (isConnected)
			{
				// retrieve multi user setting
				cmmMySql.CommandText = string.Format("SELECT IsMultiUser FROM companies WHERE `Status` = 'Active' AND ID = '{0}'", companyID);
				isMultiUser = Convert.ToBoolean(cmmMySql.ExecuteScalar());

				// retrieve workstation settings
				cmmMySql.CommandText = "SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w " +
									   "WHERE c.ID = w.CompanyID AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
				cmmMySql.Parameters.Clear();
				cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
				cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());

				drMySql = cmmMySql.ExecuteReader();

				if (drMySql.HasRows)
				{
					drMySql.Read();
					// A matching workstation row overrides the company-wide IsMultiUser and
					// companyID read above. Only the first matching row is used.
					isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
					companyName = drMySql.GetString("Name");
					companyID = drMySql.GetInt16("ID");
					LoadScheme(drMySql.GetString("Scheme"));
				}
				drMySql.Close();
				// cmmMySql is shared, so these parameters are removed before later commands reuse
				// it.
				cmmMySql.Parameters.Clear();

				GetCurrentLoggedInUser();
				this.Text = programName + "  -  " + companyName + "  -  " + currentUserName;

				LoadUserPrivileges();
				LoadDefaultConfig();

				// Set state back to connected
				isConnected = true; 

				// Start checking the connection with the server every x miliseconds
				tConnectionStatus.Interval = 5000;
				tConnectionStatus.Start();

				// set main screen layout
				CurrScreenLayout = ScreenLayout.Main;

				SetButtonBarState();
				
				// Load the clients list
				int clientCount = LoadClients(string.Format("SELECT ClientID, ClientNumber, Name FROM clients " +
				                                            "WHERE CompanyID = {0} AND Status = 'Active' ORDER BY Name ASC", companyID));
				if (clientCount == 0)
				{
				    ClearClientDetails();
				    // With no active clients the form opens in add mode, ready for a new client's
				    // name.
				    BtnNavBar_Add.PerformClick();
				    txtClientName.Focus();
				}
				else
				{
				    grdClientSearch.Focus();
				    txtClientSearch.Focus();
				    BtnNavBar_Edit.PerformClick();
				    // Reads the ClientID of the first grid row, which exists here because
				    // clientCount is above zero. Parse throws if that cell is not an integer.
				    int clientID = Int32.Parse(grdClientSearch[cClientID.Index, 0].EditedFormattedValue.ToString());
				    LoadSelectedClientDetails(clientID);
				}


				// client count at bottom left
				if (clientCount < 1000)
					lblClientsFound.Text = string.Format("Clients found: {0}", clientCount);
				else
					lblClientsFound.Text = "More than 1000 clients found";

                // In multi-user mode a missing logged-in user gets the access-denied message, and
                // the program closes however the message is dismissed.
                if (isMultiUser & currentUserName.Length == 0)
                {
                    ShowMessage("Access denied", "Please open Clients through the Main PPOS menu", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    Application.Exit();
                }
			}
			else
			{
				string errorMessage = string.Empty;
				// Any result other than 1 counts as failure; 0 and the access-denied code get
				// their own message.
				switch (connectionReturn)
				{
					case 0:	 
						errorMessage = "Connection was made, but with errors. \nCheck your username or password, then try again.";
						break;

					case (int)MySqlErrorCode.AccessDenied:
						errorMessage = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
						break;

					default:
						errorMessage = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again.";
						break;
				}

				ShowMessage(string.Format("Connection failure. {0} will close now.", programName),
							"Error Message: " + errorMessage, string.Empty, string.Empty, false, false, true, MessageColor.Red);
			}

			this.Cursor = Cursors.Default;
		}

		private void FrmMain_Activated(object sender, System.EventArgs e)
		{
			// Hides the dropdown whenever the main form is activated again.
			if (frmDropDownMenu.Visible)
				frmDropDownMenu.Visible = false;
		}

		private void FrmMain_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					if (grdClientSearch.Focused && grdClientSearch.CurrentCell != null && grdClientSearch.CurrentCell.IsInEditMode)
						grdClientSearch.CancelEdit();
					else
					{
						BtnNavBar_Previous.PerformClick();
					}
					break;

				case Keys.F9:
					BtnNavBar_Next.PerformClick();
					break;

			}
		}

		private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
		{
			char keyFired = e.KeyChar;
			// Comma becomes dot, apostrophe becomes backtick and backslash becomes slash. Handled
			// stays false, so the replaced character is still delivered.
			if (keyFired == ',')
			{
				e.KeyChar = '.';
				e.Handled = false;

			}
			else if (keyFired == '\'')
			{
				e.KeyChar = '`';
				e.Handled = false;

			}
			else if (keyFired == '\\')
			{
				e.KeyChar = '/';
				e.Handled = false;
			}
		}
		
		
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// if application is resized to non-visible, move back to screen to display EndProgram-msgbox
			if(this.WindowState == FormWindowState.Minimized){
				this.WindowState = FormWindowState.Maximized;
			}
			
			
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Stop connection timer
				tConnectionStatus.Stop();

				// The connection timer is paused while the modal question is open and restarted
				// whatever the answer, even when the form goes on to close.
				MessageReturn messageReturn = ShowMessage("Close Program",
								string.Format("This will close {0}", programName),
								"&Yes", "&No", true, true, false, MessageColor.Green);

				// Start connection timer
				tConnectionStatus.Start();

				if (messageReturn == MessageReturn.OK)
				{
					// close message form
					if (!FrmMessage.IsDisposed) FrmMessage.Close();

					// close dropdown menu
					if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
					
				}
				else
				{
					// Cancel form closing and all open messages
					e.Cancel = true;
				}
			}
			else
			{
				// close message form
				if (!FrmMessage.IsDisposed) FrmMessage.Close();

				// close dropdown menu
				if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
			}
		}
		
		private void DisplaySettingsChanged(object sender, EventArgs e)
		{
			// Fire the timer to adjust form size and control sizes based on display settings
			tHandelScreenRotation.Interval = 200;
			// Each display change restarts the 200 ms wait, so a burst of changes resizes the
			// header only once.
			tHandelScreenRotation.Start();
		}

		private void THandelScreenRotation_Tick(object sender, EventArgs e)
		{
			// Stopping first makes each start fire just one tick.
			tHandelScreenRotation.Stop();

			AdjustHeaderLabelSize();
		}

		

		#region Functions

		private void AdjustHeaderLabelSize()
		{
			// label size is automatically set via anchor control, so only the font size needs to be set
			// set header text font size
			if (this.Width < 1024)
				LblNavBar_Title.Font = new System.Drawing.Font("Segoe UI Light", 16F);
			else
				LblNavBar_Title.Font = new System.Drawing.Font("Segoe UI Light", 42F);			
		}

		private string GetCurrentIP()
		{
			try
			{
				IPHostEntry host;
				string localIP = "";

				// Get the hostname 
				host = Dns.GetHostEntry(Dns.GetHostName());

				// Get the IP-adress
				localIP = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();

				// Returns the first IPv4 address, or null when the host has none. On an exception
				// the message is shown and an empty string is returned.
				return localIP;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
				return string.Empty;
			}
		}

		private string GetComputerName()
		{
			//http://msdn.microsoft.com/en-us/library/14x4232b.aspx

			try
			{
				return Environment.MachineName;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return string.Empty;
			}
		}

		private bool IsServer()
		{
			// See if this exe was called without parameters. If so, this workstation is the server...
			string commandLine = System.Environment.CommandLine.Replace("\"", "").Trim();
			string thisDir = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath.Replace("/", "\\");
			string thisDirClean = Uri.UnescapeDataString(thisDir).Trim();

			// Only a launch with no arguments counts as the server: any argument makes the
			// quote-stripped command line longer than the exe path, with its escapes undone.
			if (commandLine.Length == thisDirClean.Length) return true;
			else return false;
		}

		#endregion
		
		
		
		#region "Picture"
		
		private void btnPicAssign_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog fileDialog = new OpenFileDialog())
			{
				string picFromFullPath = string.Empty;
				string picFromFile = string.Empty;
			    string picTo = pposInstallationPath + @"\Resources\Pictures\";
			    
				fileDialog.InitialDirectory = pposInstallationPath + @"\Resources\Pictures";
				fileDialog.DefaultExt = ".jpg";
				fileDialog.Filter = "Pictures (.jpg, .bmp, .png)|*.jpg; *.bmp; *.png";

				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					// If the pictures folder already holds a file of that name, it is kept and
					// that file is shown, not the one picked.
					picFromFullPath = Path.GetFileName(fileDialog.FileName);
					picFromFile = Path.GetFileName(picFromFullPath);

                    // if the picture is not in the installation folder yet, copy it there
					if (!File.Exists(fileDialog.InitialDirectory + @"\" + picFromFile))
                           File.Copy(fileDialog.FileName, fileDialog.InitialDirectory + @"\" + picFromFile, true);
					
					// set new picture
					picItem.Image = new System.Drawing.Bitmap((picTo + picFromFile).Replace('\\', Path.DirectorySeparatorChar));
					// A null Tag means no picture is assigned.
					picItem.Tag = picFromFile;  // picture/imiage name must not be saved with path
				}
			}
		}

		private void btnPicClear_Click(object sender, EventArgs e)
		{
			// set default (red cross picture) to the picture place
			picItem.Image = picItem.ErrorImage;
			picItem.Tag = null;
		} 
		
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
