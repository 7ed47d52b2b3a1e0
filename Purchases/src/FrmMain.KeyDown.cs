/*
 * Handles the main form's keyboard shortcuts, remaps some typed characters, asks before closing,
 * loads connection and company settings from XML files, applies a colour scheme and opens an item
 * summary report. OpenNavigatorConfFromXML walks up parent folders, calling FindFile until
 * configuration.xml is found, which sets mainConfPath and pposInstallationPath. OpenSessionXML
 * reads Session.xml from pposInstallationPath, so it must run after that search, and any value it
 * reads overwrites the one from configuration.xml. The server, port, user, password, database and
 * company fields filled by both readers are later used to build ShowReport's connection string.
 */
#region Headers

using System;
using System.Windows.Forms;
using System.Data.Common;
using MySql.Data.MySqlClient;

using System.IO;

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

#endregion

namespace Program
{
	public partial class FrmMain : Form
	{
		#region Keydown (& FormClosingEvent)

		/// <summary>
		/// Works in two passes: a switch on the bare key code, then a separate chain for Ctrl
		/// combinations. Setting e.Handled to true marks a key as consumed.
		/// </summary>
		private void FrmMain_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Add:
					if (TabControl.SelectedTab == TabPage_TransMain)
					{
						// Acts only when the item code column of a grid that is not editing has
						// focus, so + typed into a cell being edited still reaches the editor.
						if (GrdTrans.ContainsFocus && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
						{
							if (!GrdTrans.IsCurrentCellInEditMode)
							{
								e.Handled = true;

								// Spaces are stripped before conversion, so "1 250.00" becomes
								// 1250.00. A zero total skips the quantity change, but the key is
								// still consumed.
								if (Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", "")) != 0)
									ChangeItemQty(true);
							}
						}
					}
					break;

				// Both minus keys lower the quantity, mirroring the Add case.
				case Keys.OemMinus:
				case Keys.Subtract:
					if (TabControl.SelectedTab == TabPage_TransMain)
					{
						if (GrdTrans.ContainsFocus && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
						{
							if (!GrdTrans.IsCurrentCellInEditMode)
							{
								e.Handled = true;

								if (Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", "")) != 0)
									ChangeItemQty(false);
							}
						}
					}
					break;

				case Keys.F2:
					// F2 is swallowed unless description changes are allowed, which stops the
					// grid's default F2 begin-edit.
					if (!changeDescription)
						e.Handled = true;
					break;

				case Keys.F3:
					ShowReport();
					break;

				case Keys.F4:
					// Reprinting is only offered when previous transactions are enabled.
					if (doPreviousTransactions) ReprintLastTrans();
					break;

				case Keys.F5:
					GotoVoidTrans();
					break;

                case Keys.F6:
                    ShowItemHistory();
                    break;

				case Keys.F9:
					BtnNavBar_Next.PerformClick();
					break;

				case Keys.Insert:
					if (GrdTrans.ContainsFocus)
					{
						// Inserts a blank row at the current row's index, then moves the current
						// cell up one row onto the inserted row in the same column.
						GrdTrans.Rows.Insert(GrdTrans.CurrentRow.Index);
						GrdTrans.CurrentCell = GrdTrans[GrdTrans.CurrentCell.ColumnIndex, GrdTrans.CurrentCell.RowIndex - 1];
					}
					break;

				case Keys.Delete:
					// Rows are only removed when the focused grid is not editing, so Delete still
					// erases text inside a cell.
					if (GrdTrans.Focused && !GrdTrans.CurrentCell.IsInEditMode)
						RemoveSelectedGridItem();
					else if (grdTransReturn.Focused && !grdTransReturn.CurrentCell.IsInEditMode)
						RemoveSelectedGridRefundItem();
					break;

				case Keys.Escape:
					// Escape first cancels a cell edit and only otherwise acts like the Previous
					// navigation button.
					if (GrdTrans.Focused && GrdTrans.CurrentCell.IsInEditMode)
						GrdTrans.CancelEdit();
					else
						BtnNavBar_Previous.PerformClick();
					break;

				case Keys.Enter:
					if (TabControl.SelectedTab == TabPage_TransMain)
					{
						// Enter in the invoice number box is consumed so it triggers nothing else.
						if (TxtTrans_InvoiceNo.Focused)	// don't allow Enter key in this Textbox to interfere
						{
							e.Handled = true;
						}
						else if (GrdTrans.Focused && !GrdTrans.CurrentCell.IsInEditMode && GrdTrans.CurrentCell.ColumnIndex == cItemCode.Index)
						{
							BtnNavBar_Next.PerformClick();
						}
					}
					else if (TabControl.SelectedTab == TabPage_TransSearch & GrdTransSearch.Focused)
					{
						// In Search state Enter opens the options for the selected transaction. In
						// Add state it only toggles the check box for payments.
						if (transState == TransState.Search)
						{
							e.Handled = true;
							ShowTransOptions();
						}
						else if (transState == TransState.Add)
						{
							if (transType == TransType.Payment)
							{
								// check whether grid value is true or false, then toggle it
								if (Convert.ToBoolean(GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue) == true)
									GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].Value = false;
								else
									GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index].Value = true;

								RowCheckBoxClick((DataGridViewCheckBoxCell)GrdTransSearch[cTransSearchCheck.Index, GrdTransSearch.CurrentRow.Index]);
							}
						}
					}
					else if (TabControl.SelectedTab == TabPage_AltCodes & GrdAltSupplierCodes.Focused)
					{
						BtnNavBar_Next.PerformClick();
					}
					break;
			}

			// Ctrl+A and Ctrl+C are left to an active TextBox so select-all and copy keep working
			// there.
			if (e.Control & e.KeyCode == Keys.A)
			{
				if (((Form)sender).ActiveControl is TextBox)
				{
					e.Handled = false;
				}
				else
				{
					e.Handled = true;
					GotoAccountPurchase();
				}
			}
			else if (e.Control & e.Shift & e.KeyCode == Keys.B)
			{
				e.Handled = true;
				LoadBookmarks();
			}
			else if (e.Control & e.KeyCode == Keys.B)
			{
				e.Handled = true;
				HandleBookmarkOKButton();
			}
			else if (e.Control & e.KeyCode == Keys.C)
			{
				if (((Form)sender).ActiveControl is TextBox)
				{
					e.Handled = false;
				}
				else
				{
					e.Handled = true;
					GotoCashPurchase();
				}
			}
			else if (e.Control & e.KeyCode == Keys.N)
			{
				e.Handled = true;
				GotoDebitNote();
			}
			else if (e.Control & e.KeyCode == Keys.O)
			{
				e.Handled = true;
				GotoPurchaseOrder();
			}
			else if (e.Control & e.KeyCode == Keys.P)
			{
				e.Handled = true;
				GotoPayment();
			}
			else if (e.Control & e.KeyCode == Keys.R)
			{
				e.Handled = true;
				GotoCashPurchaseReturn();
			}
			else if (e.Control & e.KeyCode == Keys.T)
			{
				e.Handled = true;
				// Ctrl+T runs PrevTrans first and then puts focus in the transaction search box.
				PrevTrans();
				TxtTransSearch.Focus();
			}
			else if (e.Control & e.KeyCode == Keys.J)
			{
				e.Handled = true;
				GotoJournal();
			}
		}

		/// <summary>
		/// Replaces a typed comma with a period, an apostrophe with a backtick and a backslash with
		/// a forward slash. Handled stays false so the replacement character is passed on.
		/// </summary>
		private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
		{
			Char c = e.KeyChar;
			if (c == Convert.ToChar(","))
			{
				e.KeyChar = Convert.ToChar(".");
				e.Handled = false;
			}
			else if (c == Convert.ToChar("'"))
			{
				e.KeyChar = Convert.ToChar("`");
				e.Handled = false;
			}
			else if (c == Convert.ToChar(@"\"))
			{
				e.KeyChar = Convert.ToChar(@"/");
				e.Handled = false;
			}
		}

		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// restore a minimised window before asking the 'are you sure?' question
			if (this.WindowState == FormWindowState.Minimized)
			{
				// A minimised window is restored to maximised rather than normal size before the
				// question appears.
				this.WindowState = FormWindowState.Maximized;
			}

			// Only a user-initiated close asks for confirmation, and any answer other than Yes
			// cancels the close. Other close reasons go straight to closing the helper forms.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// if user answers the 'are you sure?' using anything other than [OK/yes], leave the application open
				if (ShowMessage("Close Program", string.Format("This will close {0}.", programName), "&Yes", "&No", true, true, false, MessageColor.Green) == MessageReturn.OK)
				{
					// close any dropdown menus
					if (!frmMessage.IsDisposed) frmMessage.Close();
					// Close is only called on helper forms that have not yet been disposed.
					if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				// close any dropdown menus
				if (!frmMessage.IsDisposed) frmMessage.Close();
				if (!frmDropDownMenu.IsDisposed) frmDropDownMenu.Close();
			}
		}

		#endregion
		#region loading from XML

		/// <summary>
		/// Searches only the files directly inside the folder, not subfolders, and matches the name
		/// case-insensitively. A match sets both the file path and its containing folder.
		/// </summary>
		private void FindFile(string searchFolder)
		{
			string[] filePaths = Directory.GetFiles(@searchFolder);
			foreach (string fileToFind in filePaths)
			{
				if (string.Compare(Path.GetFileName(fileToFind), "configuration.xml", true) == 0)
				{
					mainConfPath = fileToFind;
					pposInstallationPath = Directory.GetParent(fileToFind).ToString();
				}
			}
		}

		/// <summary>
		/// mainConfPath must already be a non-null string, because the loop condition reads its
		/// Length.
		/// </summary>
		private void OpenNavigatorConfFromXML()
		{
			string startPath = AppDomain.CurrentDomain.BaseDirectory;

			string pathString = startPath;
			int attempts = 0;

			// search up to 100 parent folders
			do
			{
				attempts ++;
				// At a drive root GetParent returns null, so pathString stays the same and that
				// folder is searched again until the 100-attempt limit ends the loop.
				if (Directory.GetParent(pathString) != null) pathString = Directory.GetParent(pathString).ToString();
				FindFile(pathString);
				if (attempts == 100)
				{
					// leave if repeated too many times
					break;
				}
			} while (mainConfPath.Length == 0);

			if (mainConfPath.Length > 0)
			{
				// A null XmlResolver stops the reader from fetching external DTDs or entities.
				// Element names are compared case-insensitively, and ReadString returns the
				// element's text.
				using (XmlTextReader reader = new XmlTextReader(mainConfPath))
				{
					reader.XmlResolver = null;
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element)
							if (string.Compare(reader.Name, "ip", true) == 0)
								serverName = reader.ReadString();

							else if (string.Compare(reader.Name, "user_name", true) == 0)
								userName = reader.ReadString();

							else if (string.Compare(reader.Name, "database_name", true) == 0)
								databaseName = reader.ReadString();

							else if (string.Compare(reader.Name, "port_name", true) == 0)
								portName = reader.ReadString();

							else if (string.Compare(reader.Name, "password", true) == 0)
							{
								passWord = reader.ReadString();
								// An empty password stays empty, and only a non-empty value is
								// passed to Decrypt.
								if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
							}

							else if (string.Compare(reader.Name, "ip_address", true) == 0)
								serverIpFromConfig = reader.ReadString();

							else if (string.Compare(reader.Name, "lastCompanyID", true) == 0)
								companyID = Convert.ToInt32(reader.ReadString());

							else if (string.Compare(reader.Name, "lastCompanyName", true) == 0)
							{
								companyName = reader.ReadString();
								// The company name is appended to the form title, so a title "T"
								// becomes "T  -  Name".
								this.Text += "  -  " + companyName;
							}

							else if (string.Compare(reader.Name, "scheme", true) == 0)
							{
								string schemeString = reader.ReadString();
								LoadScheme(schemeString);
							}
					}
					reader.Close();
				}
			}
            else   // If we can't find the file leave the program
            {
                // Without a configuration file there are no connection details, so a red message
                // is shown and the application exits.
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty,
                    false, false, true, MessageColor.Red);
				Application.Exit();
            }
		}

		/// <summary>
		/// A missing Session.xml silently leaves the configuration values in place. Unlike the
		/// configuration reader, the "ip" element here also overwrites serverIpFromConfig.
		/// </summary>
		private void OpenSessionXML()
		{
			try
			{
				string fileToFind = pposInstallationPath + @"\Session.xml";
				if (File.Exists(@fileToFind))
				{
					using (XmlTextReader reader = new XmlTextReader(@fileToFind))
					{
						reader.XmlResolver = null;
						while (reader.Read())
						{
							if (reader.NodeType == XmlNodeType.Element)
								if (string.Compare(reader.Name, "ip", true) == 0)
								{
									serverName = reader.ReadString();
									serverIpFromConfig = serverName;
								}

								else if (string.Compare(reader.Name, "user_name", true) == 0)
									userName = reader.ReadString();

								else if (string.Compare(reader.Name, "password", true) == 0)
								{
									passWord = reader.ReadString();
									if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
								}

								else if (string.Compare(reader.Name, "database_name", true) == 0)
									databaseName = reader.ReadString();

								else if (string.Compare(reader.Name, "port_name", true) == 0)
									portName = reader.ReadString();

								else if (string.Compare(reader.Name, "company_number", true) == 0)
									companyID = Convert.ToInt32(reader.ReadString());

								else if (string.Compare(reader.Name, "company_name", true) == 0)
									companyName = reader.ReadString();

								else if (string.Compare(reader.Name, "company_scheme", true) == 0)
									LoadScheme(reader.ReadString());
						}
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				ShowMessage("Problem opening session file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
			}
		}
		#endregion

		/// <summary>
		/// Scheme names are matched case-insensitively, and an unrecognised name leaves the current
		/// colours unchanged.
		/// </summary>
		private void LoadScheme(string scheme)
		{
			if (string.Compare(scheme, "default", true) == 0)
				SetScheme_Default();

			else if (string.Compare(scheme, "blue", true) == 0)
				SetScheme_Blue();

			else if (string.Compare(scheme, "brown", true) == 0)
				SetScheme_Brown();

			else if (string.Compare(scheme, "green", true) == 0)
				SetScheme_Green();

			else if (string.Compare(scheme, "red", true) == 0)
				SetScheme_Red();

			else if (string.Compare(scheme, "pink", true) == 0)
				SetScheme_Pink();

			else if (string.Compare(scheme, "bonsai", true) == 0)
				SetScheme_Bonsai();

			else if (string.Compare(scheme, "black", true) == 0)
				SetScheme_Black();
		}

		#region Navigator
		private void ShowReport()
		{
			try
			{
				// Set up report and load data
				FastReport.Report report = new FastReport.Report();

				// if there are any items in the grid
				int rowIndex = -1;
				// Uses the current row if it has an item code. Otherwise it falls back to the row
				// above, for example from an empty row 3 to row 2, which covers the cursor resting
				// on a fresh blank row.
				if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString().Length > 0)
				{
					rowIndex = GrdTrans.CurrentRow.Index;
				}
				else if (GrdTrans.CurrentRow.Index > 0)
				{
					if (GrdTrans[cItemCode.Index, GrdTrans.CurrentRow.Index-1].EditedFormattedValue.ToString().Length > 0)
						rowIndex = GrdTrans.CurrentRow.Index-1;
				}

				if (rowIndex >= 0)
				{
					this.Cursor = Cursors.WaitCursor;

					// Enable MySQL for fast report
					FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));

					// The report file path is built from the installation folder that FindFile
					// found.
					report.Load(pposInstallationPath + "\\Programs\\Reports\\Item_Summary.frx");

					// set up the database connection
					report.Dictionary.Connections[0].ConnectionString = "server=" + serverName + ";port=" + portName + ";User Id=" + userName + ";password=" + passWord +
						";database=" + databaseName;

					report.SetParameterValue("CompanyID", companyID);
					report.SetParameterValue("ProductID", GrdTrans[cItemID.Index, rowIndex].Value.ToString());

					report.Show(true, this);
				}
				else
				{
					// this isn't actually an error. there is nothing in the transaction grid.
					tConnectionStatus.Stop();
					ShowMessage("No item selected", "Please select an item in the grid, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
					tConnectionStatus.Start();
				}
			}

			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				ShowMessage("Report loading failed", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
			}
			finally
			{
				// Resets the cursor on every path, including after the report window is shown.
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

	}
}
