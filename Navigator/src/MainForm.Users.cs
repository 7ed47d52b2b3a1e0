/*
 * Runs the company users configuration screen, with LvConfUsersList holding one row per user as
 * the working copy. AddUsersToListView loads the `users` records into that list, or twenty
 * placeholder rows when there are none. Selecting a row copies its name, password, programs and
 * picture into the edit controls and splits its rights string into five per-program dictionaries.
 * Checkbox and text edits write back into the row's subitems, and SaveAllUsers replaces the
 * company's stored users with the list contents in one transaction. The handlers share the
 * preventItemCheckEvent flag, the selectedProgram field, those dictionaries,
 * strFinalProgramOptions and the shared cmmMySql command and drMySql reader.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using MySqlBackup;
using System.Drawing;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Utils;
using System.Text;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Diagnostics;

namespace Navigator
{
    public partial class MainForm : Form {
    	
        /// <summary>
        /// Fills the list with twenty placeholder rows for a company with no stored users. Row one
        /// is "Manager" and the rest are "not in use", each with its number 1 to 20 as user ID and
        /// with empty programs, passwords, picture and rights. The second name copy sits where
        /// loaded rows keep their stored user name.
        /// </summary>
        private void AddDefaultUsersToListView(){
            try {                
                // Leaves vertScrollWidth of room on the right of the list.
                LvConfUsersList.Padding = new Padding(0 , 0, vertScrollWidth, 0);
                LvConfUsersList.Items.Clear();
                string strAvailablePrograms = GetAvailablePrograms();

                // BeginUpdate and EndUpdate keep the list from repainting for each of the twenty
                // additions.
                LvConfUsersList.BeginUpdate();

                for (int i = 1; i <= 20; i++) {
                    if (i == 1) LvConfUsersList.Items.Add("Manager");
                    else LvConfUsersList.Items.Add("not in use");
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(string.Empty);
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(string.Empty);
                    if (i == 1) LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add("Manager");
                    else LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add("not in use");
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(string.Empty);
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(i.ToString());
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(string.Empty);
                    LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(string.Empty);
                }

                LvConfUsersList.EndUpdate();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Loads the company's users into the list, one row per record, and returns how many rows
        /// were added. With no records it falls back to the twenty defaults and returns 20. On a
        /// database error it shows a message and returns the count reached so far.
        /// </summary>
        private int AddUsersToListView (int companyID) {
        	// Add available users
        	int result = 0;
        	
        	try {
        		LvConfUsersList.Items.Clear();
        		LvConfUsersList.BeginUpdate();

        		cmmMySql.CommandText = string.Format("SELECT * FROM `users` WHERE CompanyID = {0}", companyID);
        		// The reader reads columns by the ordinals _UserName, _Password and so on, so
        		// these must match the column order that SELECT * returns from `users`.
        		drMySql = cmmMySql.ExecuteReader();

        		if (drMySql.HasRows) {

        			while (drMySql.Read()) {
        				LvConfUsersList.Items.Add(drMySql.GetString(_UserName));
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_ProgramsToUse));
        				// The visible password column holds at most the first five characters of
        				// the stored value, so a 32-character hash shows as its first five.
        				// Shorter values are shown whole, because Substring(0, 5) would throw on
        				// them.
        				if (drMySql.GetString(_Password).Length < 5) LvConfUsersList.Items[LvConfUsersList.Items.Count -1 ].SubItems.Add(drMySql.GetString(_Password));
        				else LvConfUsersList.Items[LvConfUsersList.Items.Count -1 ].SubItems.Add(drMySql.GetString(_Password).Substring(0, 5));
        				// This is added for imported users.
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_UserName));
        				// The full stored password is kept unchanged, so SaveAllUsers can write it
        				// back when the shown prefix was not edited.
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_Password));
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_UserID));
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_PictureName));
        				LvConfUsersList.Items[LvConfUsersList.Items.Count - 1].SubItems.Add(drMySql.GetString(_UserRights));
        				result++;
        			}
        		} else {
        			this.AddDefaultUsersToListView();
        			result = 20;
        		}
        		
        		// The shared reader must be closed before cmmMySql runs another command on the
        		// same connection.
        		drMySql.Close();
        		LvConfUsersList.EndUpdate();
        	} catch (Exception ex) {
        		if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
        		ShowMessage("Problem loading the Users from the database.",
        		            "Error Message: " + ex.Message,
        		            "", "Cancel",
        		            false, true, false, MessageColor.Red
        		           );
        	}
        	
        	return result;
        }
        /// <summary>
        /// Reacts to a new row selection. Row 0 is always treated as the manager, who gets every
        /// program checked and cannot be removed or have programs edited. For any other row, its
        /// rights are split into the dictionaries, the first program in the list is selected, and
        /// that program's rights are shown if the user has it checked.
        /// </summary>
        void LvConfUsersList_SelectedIndexChanged(object sender, EventArgs e) {
			if(LvConfUsersList.SelectedItems.Count > 0) 
			{
				TlpConfSelectedUserRights.Visible = false;
				if (LvConfUsersList.Items[0].Selected)
				{
					// Selected user is the manager
					this.LoadSelectedUserDetails();
					btnRemove.Visible = false;
					lblUserAvailablePrograms.Visible = false;
					lstConfUsersAvailablePrograms.Visible = false;
				}
				else
				{
					this.LoadSelectedUserDetails();
					this.AddSelectedUserRightsToDictionaries();
					// Cleared so the next rebuild of the rights string starts from the
					// dictionaries alone.
					this.strFinalProgramOptions.Clear();
					
					btnRemove.Visible = true;
					lblUserAvailablePrograms.Visible = true;
					lstConfUsersAvailablePrograms.Visible = true;
					
					// Take the FIRST Item in the List
					lstConfUsersAvailablePrograms.SelectedItem = lstConfUsersAvailablePrograms.Items[0];
					
					if (lstConfUsersAvailablePrograms.GetItemCheckState(lstConfUsersAvailablePrograms.SelectedIndex) == CheckState.Checked)
					{
						string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
						// TryParse ignores case; a name that is no enum member leaves
						// selectedProgram at its zero default.
						Enum.TryParse(strSelectedProgram, true, out selectedProgram);
						TlpConfSelectedUserRights.Visible = true;
						this.LoadSelectedUserRightsForSelectedProgram(selectedProgram);
					}
				}
			}
		}        
        /// <summary>
        /// Writes every row in the list back to the database for the company and returns 0 on
        /// success, -1 otherwise. Nothing is saved unless a row is selected. Every row but the
        /// manager's that is not marked "not in use" must also have a non-empty password column;
        /// otherwise the missing names are listed and nothing is written.
        /// </summary>
        private int SaveAllUsers (int companyID) {
        	int result = -1;
        	MySqlTransaction usersTrans = null;
        	
        	try {
        		this.Cursor = Cursors.WaitCursor;
        		if (LvConfUsersList.SelectedItems.Count > 0) {
        			bool allUsersHavePasswords = true;
        			string usersWithNoPassword = string.Empty;
        			// Check to make sure that all Users except the Manager has a password
        			for (int i = 1; i <= LvConfUsersList.Items.Count - 1; i++) {
        				if ((string.Compare(LvConfUsersList.Items[i].Text, "Not in Use", true) != 0) & (LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cPassword)].Text.Length == 0)) {
        					// Two such users X and Y give "X,Y,", and the trailing comma is
        					// trimmed before display.
        					usersWithNoPassword += string.Format("{0},", LvConfUsersList.Items[i].Text);
        					allUsersHavePasswords = false;
        				}
        			}

        			if (allUsersHavePasswords) {
        				// The whole save is one multi-statement command: a DELETE of the company's
        				// rows followed by one INSERT per list row.
        				StringBuilder usersSql = new StringBuilder();
        				usersSql.AppendFormat("DELETE FROM `users` WHERE CompanyID = {0};", companyID);

        				string passwordFromTextBox = string.Empty;
        				string finalEncryptedPassword = string.Empty;
        				string oldUserPassword = string.Empty;
        				int oldUserPasswordLength = 0;
        				int newUserPasswordLength = 0;

        				// Cleared first so only this save's parameters are bound; names carry the
        				// row index, e.g. @UserName0 and @UserName1, so each INSERT gets its own
        				// values within the single command.
        				cmmMySql.Parameters.Clear();

        				for (int i = 0; i <= LvConfUsersList.Items.Count - 1; i++) {
        					usersSql.AppendFormat("INSERT INTO `users` SET UserName = @UserName{0}, ", i);
        					cmmMySql.Parameters.AddWithValue("@UserName" + i, LvConfUsersList.Items[i].Text);
        					usersSql.AppendFormat("CompanyID = {0}, ", companyID);
        					usersSql.AppendFormat("ProgramsToUse = @ProgramsToUse{0}, ", i);
        					cmmMySql.Parameters.AddWithValue("@ProgramsToUse" + i,
        					                                 LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cProgramsToUse)].Text);
        					usersSql.AppendFormat("UserRights = @UserRights{0}, ", i);
        					cmmMySql.Parameters.AddWithValue("@UserRights" + i,
        					                                 LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cUserRights)].Text);

        					oldUserPassword = LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cOldPassword)].Text;
        					oldUserPasswordLength = LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cOldPassword)].Text.Length;

        					passwordFromTextBox = LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cPassword)].Text;
        					newUserPasswordLength = LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cPassword)].Text.Length;
        					
        					// With no stored password, a non-empty entry is MD5-hashed and an
        					// empty one leaves the Password column out of the INSERT. With a
        					// stored hash H, the field shows H's first five characters: leaving it
        					// alone saves H as is, while typing "secret" saves the hash of
        					// "secret".
        					if (oldUserPasswordLength == 0) {
        						if (newUserPasswordLength > 0) {
        							using (MD5 md5Hash = MD5.Create()) {
        								finalEncryptedPassword = Encryption128bit.GetMd5Hash (md5Hash, passwordFromTextBox);
        							}

        							usersSql.AppendFormat("Password = @Password{0}, ", i);
        							cmmMySql.Parameters.AddWithValue("@Password" + i, finalEncryptedPassword);
        						}
        					} else {
        						// The list shows at most the first five characters of the stored password.
        						if (passwordFromTextBox != oldUserPassword.Substring(0, Math.Min(5, oldUserPasswordLength))) {
        							using (MD5 md5Hash = MD5.Create()) {
        								finalEncryptedPassword = Encryption128bit.GetMd5Hash (md5Hash, passwordFromTextBox);
        							}
        							usersSql.AppendFormat("Password = @Password{0}, ", i);
        							cmmMySql.Parameters.AddWithValue("@Password" + i, finalEncryptedPassword);
        						} else {
        							// The stored value is already hashed, so writing it back
        							// unchanged keeps the existing password.
        							usersSql.AppendFormat("Password = @Password{0}, ", i);
        							cmmMySql.Parameters.AddWithValue("@Password" + i,
        							                                 LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cOldPassword)].Text);
        						}
        					}
        					
        					usersSql.AppendFormat("PictureName = @PictureName{0}, ", i);
        					cmmMySql.Parameters.AddWithValue("@PictureName" + i,
        					                                 LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cPicName)].Text);
        					
        					// UserID comes from the row, so saved default rows keep IDs 1 to 20.
        					usersSql.AppendFormat("UserID = @UserID{0};", i);
        					cmmMySql.Parameters.AddWithValue("@UserID" + i,
        					                                 LvConfUsersList.Items[i].SubItems[LvConfUsersList.Columns.IndexOf(cUserID)].Text);
        				}

        				// The delete and the inserts stand or fall together, so a failed insert
        				// leaves the company's users as they were.
        				usersTrans = cnnMySql.BeginTransaction();
        				// The transaction must be set on the command so both statements below run
        				// inside it.
        				cmmMySql.Transaction = usersTrans;
        				cmmMySql.CommandText = usersSql.ToString();
        				cmmMySql.ExecuteNonQuery();

        				// Update Company isMultiUser collumn
        				isMultiUser = this.IsMultiUserCompanyFromListView();
        				string strIsMultiUser = isMultiUser ? "1" : "0";

        				// Written in the same transaction, so the flag changes only when the users
        				// are replaced as well.
        				cmmMySql.CommandText = string.Format("UPDATE companies SET IsMultiUser = {0} WHERE ID = {1}", strIsMultiUser, companyID);
        				cmmMySql.ExecuteNonQuery();
        				// Reached only after both statements succeed; an exception before this
        				// point goes to the rollback in the catch and leaves the result at -1.
        				usersTrans.Commit();
        				this.Cursor = Cursors.Default;
        				result = 0;
        			} else {
        				this.Cursor = Cursors.Default;
        				ShowMessage("Missing password(s)", "Please provide a password for the following user(s):\n" + usersWithNoPassword.TrimEnd(new char[] {','}) + ".", "&OK", string.Empty, true, false, false, MessageColor.Blue);
        			}
        		}
        	} catch (Exception ex) {
        		// A connection that was lost has rolled the transaction back already.
        		if (usersTrans != null && cnnMySql.State == System.Data.ConnectionState.Open) usersTrans.Rollback();
        		this.Cursor = Cursors.Default;
        		// A Cancel answer returns the navigation bar to the users configuration state; the
        		// result stays -1 either way.
        		if (this.ShowMessage("PPOS failed to update the changes.",
        		                     "Error message: " + ex.Message + "\nWould you like to retry?",
        		                     "&Yes",
        		                     "&No",
        		                     true, true, false, MessageColor.Red) == MessageReturn.Cancel) {
        			this.SetNavBarState(NavBarStates.Conf_Users);
        		}
        	} finally {
				// Runs on every outcome, including the missing-password case. The rights
				// dictionaries and rebuilt string are emptied, and are refilled only when a row is
				// selected again. The shared command also drops this save's parameters.
				strFinalProgramOptions.Clear();
				
				dictPPOSOptions.Clear();
				dictSalesOptions.Clear();
				dictPurchasesOptions.Clear();
				dictItemsOptions.Clear();
				dictReportsOptions.Clear();
				
				cmmMySql.Parameters.Clear();
        	}

        	return result;
        }
		// Users method - END
		private void FillAvailableProgramsListBox() {
			try {
				if (lstConfUsersAvailablePrograms.Items.Count == 0) {
					string programs = GetAvailablePrograms();
					string[] splProgs = programs.Split(new char[] {'|'});
					for (int i = 0; i <= splProgs.Length - 1; i++) {
						if (splProgs[i].Length > 0 ) lstConfUsersAvailablePrograms.Items.Add(splProgs[i]);
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
			}
		}
		/// <summary>
		/// Returns program names, each followed by '|': "PPOS" first, then the base name of every
		/// .exe or .lnk file in the Programs folder under the application directory. For example,
		/// Sales.exe and Stock.lnk give "PPOS|Sales|Stock|". EndsWith compares case-sensitively
		/// here, so a ".EXE" file is left out. On any error, such as a missing folder, it shows the
		/// message and returns an empty string.
		/// </summary>
		private string GetAvailablePrograms() {
			// Fill Available programs list
			try {
				StringBuilder _strAvailablePrograms = new StringBuilder();
				string _strPath = AppDomain.CurrentDomain.BaseDirectory + "Programs";
				string[] _strFiles = Directory.GetFiles(_strPath);
				IEnumerable<string> files = from file in _strFiles where file.EndsWith(".exe") || file.EndsWith(".lnk") select file;
				
				_strAvailablePrograms.Append("PPOS|");
				// List programs in directory
				foreach(String file in files)
				{
					_strAvailablePrograms.Append(Path.GetFileNameWithoutExtension(file));
					_strAvailablePrograms.Append('|');
				}
				
				return _strAvailablePrograms.ToString();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return string.Empty;
			}
		}
		/// <summary>
		/// Copies the selected row's name and shown password into the text boxes, checks the
		/// programs the row lists and shows its picture. preventItemCheckEvent stays set
		/// throughout, so these SetItemChecked calls do not run
		/// LstConfUsersAvailablePrograms_ItemCheck and rewrite the row's programs. The finally
		/// block clears the flag even after an error.
		/// </summary>
		private void LoadSelectedUserDetails() {
			try {
				if (LvConfUsersList.SelectedItems.Count > 0) 
				{
					preventItemCheckEvent = true;

					// User details
					txtConfUserName.Text = LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cUserName)].Text;
					txtConfUserPassword.Text = LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cPassword)].Text;
					
					// The manager gets every program checked, whatever the row stores.
					if (LvConfUsersList.Items[0].Selected) {
						// Manager Selected.
						for (int i = 0; i <= lstConfUsersAvailablePrograms.Items.Count - 1; i++) {
							lstConfUsersAvailablePrograms.SetItemChecked(i, true);
						}
					}
					else 
					{
						// Not Manager Selected.
						
						// Clear items on list
						for (int i = 0; i <= lstConfUsersAvailablePrograms.Items.Count - 1; i++)
							lstConfUsersAvailablePrograms.SetItemChecked(i, false);
	
						// Mark the programs to which user has access
						string[] programs = LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cProgramsToUse)].Text.Split(new char[] {'|'});

						// Matching is exact and case-sensitive. A stored program no longer in the
						// list is not shown, and the empty piece after the trailing bar matches
						// nothing.
						for (int i = 0; i <= programs.Length - 1; i++) {
							for (int j = 0; j <= lstConfUsersAvailablePrograms.Items.Count - 1; j++) {
								object item = lstConfUsersAvailablePrograms.Items[j];
								if ((string)item == programs[i]) {
									lstConfUsersAvailablePrograms.SetItemChecked(j, true);
								}
							}
						}
					}

					// picUser.Image
					try {
						// The row holds only a file name, resolved against Resources\Pictures. A
						// missing or empty name falls back to NoUser.png, and Tag records which
						// file is shown.
						string picUserPath = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Pictures\";
						string picName = LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cPicName)].Text;
						if (File.Exists(picUserPath + picName)) {
							picUser.Image = new Bitmap(NativePath(picUserPath + picName));
							picUser.Tag = picName;
						} else {
							picUser.Image = new Bitmap(NativePath(picUserPath + "NoUser.png"));
							picUser.Tag = "NoUser.png";
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			} finally {
					preventItemCheckEvent = false;
			}
		}
		/// <summary>
		/// Splits the row's rights string into the five per-program dictionaries. The leading digit
		/// 1 to 5 picks PPOS, Sales, Purchases, Items or Reports, and the rest plus '|' becomes the
		/// key. "1Discount|2Edit|" gives "Discount|" in dictPPOSOptions and "Edit|" in
		/// dictSalesOptions. Empty pieces and pieces with any other first character are ignored.
		/// Add throws if one program lists the same right twice.
		/// </summary>
		private void AddSelectedUserRightsToDictionaries() {
			this.dictPPOSOptions.Clear();
			this.dictSalesOptions.Clear();
			this.dictPurchasesOptions.Clear();
			this.dictItemsOptions.Clear();
			this.dictReportsOptions.Clear();
			
			string[] programs = LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cUserRights)].Text.Split(new char[] {'|'});

			if (programs.Length != 0) {
				for (int i = 0; i <= programs.Length - 1; i++) {
					if (programs[i].StartsWith("1")) {
						this.dictPPOSOptions.Add(string.Format("{0}{1}", programs[i].Substring(1), '|'), true);
					}
					else if (programs[i].StartsWith("2")) {
						this.dictSalesOptions.Add(string.Format("{0}{1}", programs[i].Substring(1), '|'), true);
					} 
					else if (programs[i].StartsWith("3")) {
						this.dictPurchasesOptions.Add(string.Format("{0}{1}", programs[i].Substring(1), '|'), true);
					}
					else if (programs[i].StartsWith("4")) {
						this.dictItemsOptions.Add(string.Format("{0}{1}", programs[i].Substring(1), '|'), true);
					}
					else if (programs[i].StartsWith("5")) {
						this.dictReportsOptions.Add(string.Format("{0}{1}", programs[i].Substring(1), '|'), true);
					}
				}
			}
		}
		/// <summary>
		/// Shows one program's rights: it fills the rights list and then ticks those in the
		/// program's dictionary. Item-check events are suppressed meanwhile, so the ticking does
		/// not feed back into the dictionaries.
		/// </summary>
		private void LoadSelectedUserRightsForSelectedProgram(SelectedProgram selectedProgram) {
			try {
				preventItemCheckEvent = true;
				
				if (lstConfUsersAvailablePrograms.SelectedItems.Count > 0) {
					this.AddAvailableUserRightsToList(selectedProgram);
					this.ApplyUserRightsForSelectedProgram(selectedProgram);			
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			} finally {
					preventItemCheckEvent = false;
			}
		}
		/// <summary>
		/// Ticks each rights item whose text plus '|' is a key of the program's dictionary; it sets
		/// ticks and clears none.
		/// </summary>
		private void ApplyUserRightsForSelectedProgram(SelectedProgram selectedProgram) {
			Dictionary<string, bool> dictAvailableUserRights = GetDictionaryForSelectedProgram(selectedProgram);
			for (int i = 0; i <= lstConfUsersRightsOptions.Items.Count - 1; i++) {
				string itemName = lstConfUsersRightsOptions.Items[i].ToString() + "|";
				if (dictAvailableUserRights.ContainsKey(itemName)) {
					lstConfUsersRightsOptions.SetItemChecked (i, true);
				}
			}
		}
		/// <summary>
		/// Returns the live dictionary field for the program, so callers that add or remove keys
		/// change the user's pending rights directly. Any other enum value gets a new empty
		/// dictionary that no field holds, so edits to it are lost.
		/// </summary>
		private Dictionary<string, bool> GetDictionaryForSelectedProgram(SelectedProgram selectedProgram) {
			Dictionary<string, bool> dictAvailableUserRights = new Dictionary<string, bool> ();
			switch (selectedProgram) {
				case SelectedProgram.PPOS:
					dictAvailableUserRights = this.dictPPOSOptions;
					break;
					case SelectedProgram.Sales:
					dictAvailableUserRights = this.dictSalesOptions;
					break;
				case SelectedProgram.Purchases:
					dictAvailableUserRights = this.dictPurchasesOptions;
					break;
				case SelectedProgram.Items:
					dictAvailableUserRights = this.dictItemsOptions;
					break;
					case SelectedProgram.Reports:
					dictAvailableUserRights = this.dictReportsOptions;
					break;
			}
			return dictAvailableUserRights;
		}
		/// <summary>
		/// Maps a program to the leading digit of its entries in the rights string, the same digits
		/// AddSelectedUserRightsToDictionaries reads and UpdateSelectedUserRights writes. Any other
		/// value gives an empty string.
		/// </summary>
		private string GetPrefixToUseForSelectedProgram(SelectedProgram selectedProgram) {
			string programPrefix = string.Empty;
			switch (selectedProgram) {
				case SelectedProgram.PPOS:
					programPrefix = "1";
					break;
				case SelectedProgram.Sales:
					programPrefix = "2";
					break;
				case SelectedProgram.Purchases:
					programPrefix = "3";
					break;
				case SelectedProgram.Items:
					programPrefix = "4";
					break;
				case SelectedProgram.Reports:
					programPrefix = "5";
					break;
			}
			return programPrefix;
		}
		/// <summary>
		/// Applies one tick change to the program's dictionary: checking adds "name|" and
		/// unchecking removes it. Add throws if the key is already present, so the dictionary has
		/// to mirror the ticks; suppressing events while loading keeps it that way.
		/// </summary>
		private void UpdateSelectedProgramUserRights(SelectedProgram selectedProgram, CheckState selectedUserRightCheckState, int selectedUserRightIndex) {
			Dictionary<string, bool> dictAvailableUserRights = GetDictionaryForSelectedProgram(selectedProgram);

			if (selectedUserRightCheckState == CheckState.Checked) 
				dictAvailableUserRights.Add(
					string.Format("{0}{1}", 
					              this.lstConfUsersRightsOptions.Items[selectedUserRightIndex].ToString(),
					              '|'), true);
			else
				dictAvailableUserRights.Remove(this.lstConfUsersRightsOptions.Items[selectedUserRightIndex].ToString() + "|");
		}
		/// <summary>
		/// Rebuilds the selected row's rights string from all five dictionaries, grouped by program
		/// digit. Keys already end in '|', so each entry gets two bars: "Discount|" in
		/// dictPPOSOptions becomes "1Discount||". The empty pieces this leaves are skipped when the
		/// string is parsed back.
		/// </summary>
		private void UpdateSelectedUserRights() {
			this.strFinalProgramOptions.Clear();

			foreach (KeyValuePair<string, bool> item in dictPPOSOptions) this.strFinalProgramOptions.AppendFormat("1{0}{1}", item.Key, '|');
			foreach (KeyValuePair<string, bool> item in dictSalesOptions) this.strFinalProgramOptions.AppendFormat("2{0}{1}", item.Key, '|');
			foreach (KeyValuePair<string, bool> item in dictPurchasesOptions) this.strFinalProgramOptions.AppendFormat("3{0}{1}", item.Key, '|');
			foreach (KeyValuePair<string, bool> item in dictItemsOptions) this.strFinalProgramOptions.AppendFormat("4{0}{1}", item.Key, '|');
			foreach (KeyValuePair<string, bool> item in dictReportsOptions) this.strFinalProgramOptions.AppendFormat("5{0}{1}", item.Key, '|');
			LvConfUsersList.SelectedItems[0].SubItems[cUserRights.Index].Text = this.strFinalProgramOptions.ToString();
		}
		/// <summary>
		/// An empty name is refused: a message is shown, focus goes back to the box and the row
		/// keeps its old name.
		/// </summary>
		private void TxtConfUserName_Leave(object sender, EventArgs e)
		{
			if (txtConfUserName.Text.Length == 0) {
				ShowMessage("Empty User Name", "Please provide a name for this user, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
				txtConfUserName.Focus();
			} else {
				LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cUserName)].Text = txtConfUserName.Text;
			}
		}
		/// <summary>
		/// SaveAllUsers treats the password as edited when this text differs from the stored
		/// password's first five characters.
		/// </summary>
		private void TxtConfUserPassword_Leave(object sender, EventArgs e)
		{
			LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cPassword)].Text = txtConfUserPassword.Text;
		}		
		/// <summary>
		/// Lets the user pick an image and assigns it to the selected row. The file is copied into
		/// Resources\Pictures only if no file of that name is there yet. If one is, the existing
		/// file of that name is shown and saved instead of the picked one.
		/// </summary>
		private void BtnUserPicChange_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog fDialog = new OpenFileDialog()) {
				string originalFileName = string.Empty;
				string newFileName = string.Empty;
				string userPicPath = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Pictures\";
				
				fDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Pictures";
				fDialog.DefaultExt = ".jpg";
				fDialog.Filter = "Pictures (.jpg, .bmp, .png)|*.jpg; *.bmp; *.png";
				
				if (fDialog.ShowDialog() == DialogResult.OK) 
				{
					try {
						this.Cursor = Cursors.WaitCursor;
						originalFileName = Path.GetFileName(fDialog.FileName); //Only get the file name from the file path
						
						if (!(File.Exists(fDialog.InitialDirectory + @"\" + originalFileName))) 
							File.Copy(fDialog.FileName, fDialog.InitialDirectory + @"\" + originalFileName, true);
						
						newFileName = Path.GetFileName(originalFileName);
						picUser.Image = new Bitmap(NativePath(userPicPath + newFileName));
						picUser.Tag = newFileName;
						LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cPicName)].Text = newFileName;
					} catch (Exception ex) {
						this.Cursor = Cursors.Default;
						ShowMessage("Problem copying picture to the Pictures folder",
						            ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
					} finally {
						this.Cursor = Cursors.Default;
					}
				}
			}
		}
		/// <summary>
		/// The rights panel appears only for a program that parses to a nonzero enum value and is
		/// checked for the user. A name that is no member parses to zero and keeps the panel
		/// hidden.
		/// </summary>
		private void LstConfUsersAvailablePrograms_Click(object sender, EventArgs e)
		{
			if (lstConfUsersAvailablePrograms.SelectedItems.Count > 0)
			{
				string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
				Enum.TryParse(strSelectedProgram, true, out this.selectedProgram);
				if (((int)selectedProgram) != 0) {
					if (lstConfUsersAvailablePrograms.GetItemCheckState(lstConfUsersAvailablePrograms.SelectedIndex) == CheckState.Checked)
					{
						TlpConfSelectedUserRights.Visible = true;
						this.LoadSelectedUserRightsForSelectedProgram(selectedProgram);
					}
					else TlpConfSelectedUserRights.Visible = false;
				} else {
					TlpConfSelectedUserRights.Visible = false;
				}				
			}
		}
		/// <summary>
		/// Keeps the row's programs string in step with the ticks while the user edits, and does
		/// nothing while preventItemCheckEvent is set. Checked items are listed in list order, each
		/// followed by '|'. With PPOS, Sales and Stock listed, Sales ticked and PPOS being ticked,
		/// the string becomes "PPOS|Sales|".
		/// </summary>
		private void LstConfUsersAvailablePrograms_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Prevent itemCheck event
			if (!preventItemCheckEvent) {
				if (lstConfUsersAvailablePrograms.SelectedItems.Count > 0) {
					
					string ppos = string.Empty;
					
					// Update ppos Program options.
					if (lstConfUsersAvailablePrograms.Items.Count > 0) {
						ppos = string.Empty;
						for (int i = 0; i < lstConfUsersAvailablePrograms.Items.Count; i++) {
							// The changing item's state is still the old one: its new state counts.
							if ((e.Index != i && lstConfUsersAvailablePrograms.GetItemChecked(i)) || ((e.Index == i) & (e.NewValue == CheckState.Checked)))
								ppos = ppos + lstConfUsersAvailablePrograms.Items[i] + '|';
						}
					}
					LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cProgramsToUse)].Text = ppos;
					
					// Update the program rights
					TlpConfSelectedUserRights.Visible = false;

					string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
					Enum.TryParse(strSelectedProgram, true, out this.selectedProgram);
					if (((int)selectedProgram) != 0) {
						if (e.NewValue == CheckState.Checked)
						{
							TlpConfSelectedUserRights.Visible = true;
							this.LoadSelectedUserRightsForSelectedProgram(selectedProgram);
						}
					}
				}
			}
		}		
		/// <summary>
		/// Each user tick in the rights list updates the selected program's dictionary and then
		/// rewrites the selected row's whole rights string.
		/// </summary>
		private void lstConfUsersRightsOptions_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!preventItemCheckEvent) {
				string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
				Enum.TryParse(strSelectedProgram, true, out this.selectedProgram);
				this.UpdateSelectedProgramUserRights(selectedProgram, e.NewValue, e.Index);
				this.UpdateSelectedUserRights();
			}
		}
		private void lstConfUsersRightsOptions_Leave(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Ticks every right with events suppressed, so no per-item Add runs. It then sets each key
		/// through the indexer, which, unlike Add, does not throw for rights already present.
		/// </summary>
		private void BtnUsersRightsCheckAll_Click(object sender, EventArgs e)
		{
			preventItemCheckEvent = true;
			this.CheckAllUserRights();
			preventItemCheckEvent = false;
			
			string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
			Enum.TryParse(strSelectedProgram, true, out selectedProgram);
			this.AddAllUserRightsForSelectedProgram(selectedProgram);
			this.UpdateSelectedUserRights();
		}
		/// <summary>
		/// Unticks everything with events suppressed, then empties the program's dictionary in one
		/// step before rebuilding the row's string.
		/// </summary>
		private void BtnUsersRightsUncheckAll_Click(object sender, EventArgs e)
		{
			preventItemCheckEvent = true;
			this.UnCheckAllUserRights();
			preventItemCheckEvent = false;
			
			string strSelectedProgram = lstConfUsersAvailablePrograms.SelectedItem.ToString();
			Enum.TryParse(strSelectedProgram, true, out selectedProgram);
			Dictionary<string, bool> dictAvailableUserRights = GetDictionaryForSelectedProgram(selectedProgram);
			dictAvailableUserRights.Clear();
			this.UpdateSelectedUserRights();
		}
		private void AddAllUserRightsForSelectedProgram(SelectedProgram selectedProgram) {
			Dictionary<string, bool> dictAvailableUserRights = GetDictionaryForSelectedProgram(selectedProgram);
			for (int i = 0; i < lstConfUsersRightsOptions.Items.Count; i++) {
				dictAvailableUserRights[string.Format("{0}{1}", 
				                                      this.lstConfUsersRightsOptions.Items[i].ToString(), '|')] = true;
			}
		}
		private void CheckAllUserRights() {
			for (int i = 0; i <= lstConfUsersRightsOptions.Items.Count - 1; i++) {
				lstConfUsersRightsOptions.SetItemChecked(i, true);
			}
		}
		private void UnCheckAllUserRights() {
			foreach (int itemIndex in lstConfUsersRightsOptions.CheckedIndices) {
				lstConfUsersRightsOptions.SetItemChecked(itemIndex, false);
			}
		}
    }
}
