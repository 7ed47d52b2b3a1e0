/*
 * A borderless panel form that slides in beside the main form and shows one page at a time from
 * its tab control: style picking, licence activation, user program rights, import options or
 * progress. Activation starts the timer that moves it into place. OK or F9 then commits whatever
 * the selected page holds. The public helpers carry out menu actions by calling into the main
 * form, and nearly all of them end by hiding the panel. Every path dereferences mainForm, so the
 * panel must be built with the constructor that takes the calling form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace Navigator
{
    public partial class Flyout : Form
    {
        /// <summary>
        /// Set only by the constructor that takes a form; it stays null with the parameterless
        /// constructor, or when the form passed in is not a frm.
        /// </summary>
        private frm mainForm = null;

        public enum Caller { MenuConfProgram, MenuConfUsers, MenuTools, ConfStyles, Import, UserDetails, ImportOptions, Licence, WSbuilder, Backup_Restore, NA}

        /// <summary>
        /// Index into flpStyles.Controls of the style the Previous/Next buttons currently point at;
        /// starts at the first style.
        /// </summary>
        int currControl = 0;

        public bool hideFlyout = true;
        /// <summary>
        /// Stays NA until other code sets it.
        /// </summary>
        public Navigator.Flyout.Caller flyOutReason = Caller.NA;

        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(0, 45, 61);

        /// <summary>
        /// Created once and reloaded from the licence form file on each print click, unlike
        /// Designer, which builds a new report every time.
        /// </summary>
        FastReport.Report report = new FastReport.Report();
        
        public Flyout()
        {
            InitializeComponent();
        }

        public Flyout(Form callingForm)
        {
            mainForm = callingForm as frm;

            InitializeComponent();
        }

        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            // Activated fires on every reactivation, so the check stops a slide that is already
            // running from being restarted.
            if (!t1.Enabled) t1.Start();
        }

        private void frmFlyOut_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape does not close the licence page, so it can only be left through OK or
                    // Close Program.
                    if (tabFlyOut.SelectedTab != pFlyOutLicence)
                    {
                        this.Hide();
                    }
                    break;
                    
                case Keys.F9:
                    btnOK.PerformClick();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On the licence page, OK tries activation only when all three key boxes hold text;
            // otherwise it shows the incomplete-code message.
            if (tabFlyOut.SelectedTab == pFlyOutLicence) // Activate Licence if licence details supplied (3 boxes full)
            {
                if (txtFlyOutLicenceKey.Text.Length > 0 && txtFlyOutLicenceKey2.Text.Length > 0 && txtFlyOutLicenceKey3.Text.Length > 0)
                {
                    // An empty string from RenewLicence means success; any other text is the error
                    // shown to the user.
                    string result = mainForm.RenewLicence();

                    if (result.Length == 0)
                    {
                        this.Hide(); // hides the activation option.

                        mainForm.ShowNotification("Activation successful", "", frm.NotificationColor.Green);

                        // Processes pending window messages so the notification is handled before
                        // ContinueLoadingProgram runs.
                        Application.DoEvents();

                        mainForm.ContinueLoadingProgram();
                    }
                    else // if the Activation key is wrong
                    {
                        mainForm.ShowMessage("Problem with activation", result, "OK", "", true, false, true, frm.MessageColor.Red);

                        // Hiding and then showing the form again with mainForm as owner raises
                        // Activated, so the timer slides the panel back in over the message.
                        this.Hide();
                        Show(mainForm);

                        // Selecting the first box lets the user retype the code from the start.
                        txtFlyOutLicenceKey.Focus();
                        txtFlyOutLicenceKey.SelectAll();
                    }
                }
                else // if any of the 3 boxes is still empty
                {
                    mainForm.ShowMessage("Incomplete activation code", "Some of the text boxes are still empty.\nProvide the full activation code then try again.", "OK", "",
                        true,
                        false,
                        false,
                        frm.MessageColor.Red);

                    this.Hide();
                    Show(mainForm);
                }
            }
            else if (tabFlyOut.SelectedTab == pFlyOutUserDetails)
            {
                // Store checked items for the program permission options for the user in the datagrid
                mainForm.lvConfUsers.SelectedItems[0].SubItems[mainForm.cUserRights.Index].Text = 
                    mainForm.UpdateSelectedProgramOptions();

                // This branch reads SelectedItems[0], so a user row must be selected in
                // lvConfUsers before OK is pressed on this page.
                this.Hide();
                mainForm.Focus();
            }
        }

        private void t1_Tick(object sender, EventArgs e)
        {
            // Moves the form 60 px left on each tick until Left reaches mainForm.Width minus this
            // form's width. For example, with a 1000 px main form and a 480 px panel the target is
            // 520, so a Left of 1000 arrives after 8 ticks. A start of 1010 ends at 470, because
            // the last step can pass the target by up to 59 px.
            if (this.Left <= mainForm.Width - this.Width)
            {
                t1.Stop();

                // Once the slide ends on the licence page, the caret goes to the first key box so
                // typing can begin at once.
                if (tabFlyOut.SelectedTab == pFlyOutLicence)
                {
                    txtFlyOutLicenceKey.Focus();
                }

                hideFlyout = true;
            }
            else this.Left -= 60;
        }

        public void ConfigureCompanies()
        {
            // Leaves company-change mode and hides the current-company label that ChangeCompany
            // shows, before the list is reloaded for editing.
            mainForm.changingCompany = false;

            mainForm.lblCompanies_Current.Visible = false;
            mainForm.SetButtonBarState(frm.btnBarStates.Companies);

            mainForm.LoadCompanies();
            
            this.Hide();
        }

        public void ConfigureUsers()
        {
            mainForm.SetButtonBarState(frm.btnBarStates.UserOptions);

            this.Hide();
        }

        private void btnStyleNext_Click(object sender, EventArgs e)
        {
            if (!btnStylePrevious.Enabled) btnStylePrevious.Enabled = true;
            // Advances only while currControl is below the last index. With three styles, two
            // clicks reach index 2, and Next is disabled only by a third click.
            if (currControl != flpStyles.Controls.Count - 1)
            {
                flpStyles.SelectNextControl(flpStyles.Controls[currControl], true, true, false, false);
                currControl += 1;
            }
            else
            {
                btnStyleNext.Enabled = false;
            }
        }

        private void btnStylePrevious_Click(object sender, EventArgs e)
        {
            if (!btnStyleNext.Enabled) btnStyleNext.Enabled = true;

            // Mirrors btnStyleNext_Click: Previous is disabled only by a click made while already
            // at index 0.
            if (currControl > 0)
            {
                flpStyles.SelectNextControl(flpStyles.Controls[currControl], false, true, false, false);
                currControl -= 1;
            }
            else
            {
                btnStylePrevious.Enabled = false;
            }
        }

        private void btnLicence_Print_Click(object sender, EventArgs e)
        {
            // The MySQL connection type is registered before Load so that the connection stored in
            // the report file can be created.
            FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(AppDomain.CurrentDomain.BaseDirectory + @"\Documents\Licence_Renewal.frx");

            // Replaces the first connection's settings in the report with the main form's server,
            // port, user, password and database, so the form reads the same database the program
            // uses.
            report.Dictionary.Connections[0].ConnectionString = "server=" +
                                                                mainForm.serverName +
                                                                ";port=" + mainForm.portName +
                                                                ";User Id=" +
                                                                mainForm.userName + ";password=" +
                                                                mainForm.passWord + ";database=" + 
                                                                mainForm.databaseName;

            // Restricts the form to the company currently open in the main form.
            report.SetParameterValue("CompanyID", mainForm.currentCompanyID);
            report.ReportInfo.Name = "PPOS Licence Activation / Renewal";
            report.Show(false, mainForm);
        }

        private void btnFlyOutLicenceClose_Click(object sender, EventArgs e)
        {
            mainForm.Close();
        }

        private void txtFlyOutLicenceKey3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace.
            if (e.KeyChar == 8)
            {
                // When backspace deletes the only digit, focus moves back to the end of box two.
                // Handled stays false, so the character in this box is still removed.
                if (txtFlyOutLicenceKey3.Text.Length == 1)
                {
                    txtFlyOutLicenceKey2.Focus();
                    txtFlyOutLicenceKey2.SelectionStart = txtFlyOutLicenceKey2.Text.Length;
                }

                e.Handled = false;
            }
            else if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtFlyOutLicenceKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                // Uses <= 1 so that backspace in an empty second box also returns to the first
                // box.
                if (txtFlyOutLicenceKey2.Text.Length <= 1)
                {
                    txtFlyOutLicenceKey.Focus();
                    txtFlyOutLicenceKey.SelectionStart = txtFlyOutLicenceKey.Text.Length;
                }

                e.Handled = false;
            }
            else if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                // Once the box already holds three or more characters, a further digit sends focus
                // to the third box with its text selected. The jump is skipped when the whole text
                // is selected, since that key press replaces it.
                if (txtFlyOutLicenceKey2.Text.Length >= 3 && txtFlyOutLicenceKey2.SelectionLength != txtFlyOutLicenceKey2.Text.Length)
                {
                    txtFlyOutLicenceKey3.Focus();
                    txtFlyOutLicenceKey3.SelectAll();
                }
            }
        }

        private void txtFlyOutLicenceKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                // Same forward jump as in box two, here moving from the first box to the second.
                if (txtFlyOutLicenceKey.Text.Length >= 3 && txtFlyOutLicenceKey.SelectionLength != txtFlyOutLicenceKey.Text.Length)
                {
                    txtFlyOutLicenceKey2.Focus();
                    txtFlyOutLicenceKey2.SelectAll();
                }
            }
        }

        private void lblFlyOutLicenceRegCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click fills the label with a newly generated registration code from the
            // main form.
            lblFlyOutLicenceRegCode.Text = mainForm.GenerateRegistrationCode();
        }

        public void Backup()
        {
            mainForm.SetButtonBarState(frm.btnBarStates.Backup);

            this.Hide();
        }

        public void Designer()
        {
            // Declared outside the try block so the catch block can name the file that failed.
            string fileName = string.Empty; // used for error messages

            try
            {
                using (OpenFileDialog openSlip = new OpenFileDialog { DefaultExt = ".frx", Filter = "Reports or Slips (.frx)|*.frx" })
                {
                    string file = string.Empty;

                    // If the dialog is cancelled, nothing is loaded and only the cursor is reset.
                    if (openSlip.ShowDialog() == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;

                        file = openSlip.FileName;
                        fileName = Path.GetFileName(openSlip.FileName);

                        FastReport.Report r = new FastReport.Report();
                        FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
                        r.Load(file);
                        
                        // As with the licence print, the first connection in the chosen file is
                        // pointed at the main form's database before the report designer opens.
                        r.Dictionary.Connections[0].ConnectionString = "server=" + mainForm.serverName +
                                                                        ";port=" + mainForm.portName +
                                                                        ";User Id=" + mainForm.userName +
                                                                        ";password=" + mainForm.passWord +
                                                                        ";database=" + mainForm.databaseName;

                        r.SetParameterValue("CompanyID", mainForm.currentCompanyID);

                        r.Design(false);
                    }

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;

                mainForm.ShowMessage("Could not open report", "The report: " + fileName + " failed to open with the following message:\n" + err.Message, "&OK", "", true, false, false, frm.MessageColor.Blue);
            }
            finally // always executes
            {
                // Restores the cursor on every path, including an exception thrown by the dialog
                // itself.
                Cursor = Cursors.Default;
            }
        }

        public void ChangeCompany()
        {
            // make sure LVCompanies is loaded
            mainForm.LoadCompanies();

            // check if Companies are available to change
            if (mainForm.lvCompanies.Items.Count > 1)
            {
                // More than one company means a switch is possible. The main form enters change
                // mode and shows the name of the company open now.
                mainForm.SetButtonBarState(frm.btnBarStates.ChangeCompany);
                mainForm.changingCompany = true;

                mainForm.lblCompanies_Current.Visible = true;
                mainForm.lblCompanies_Current.Text = "Current company: " + mainForm.currentCompanyName;
            }

            else
            {
                // With one company or fewer, a Yes answer (MessageReturn.OK) opens the company
                // page in add mode with cleared fields, still flagged as changing company. No
                // returns to the main menu.
                if (mainForm.ShowMessage("Add more companies", "There is currently only 1 company to choose from. Would you like to add more?", "&Yes", "&No", true, true, false, frm.MessageColor.Blue) == frm.MessageReturn.OK)
                {
                    mainForm.recordStatus = frm.operationMode.Add;
                    mainForm.ClearCompanyDetails();

                    mainForm.SetButtonBarState(frm.btnBarStates.ConfCompany);
                    mainForm.optConfCompanyInfo.PerformClick();
                    mainForm.txtCompanyName.Focus();

                    mainForm.changingCompany = true;
                }
                else mainForm.SetButtonBarState(frm.btnBarStates.MainMenu);
            }

            // Runs on every branch, so the panel is always dismissed.
            this.Hide();
        }

        #region Add-ins

        public void RunAddIn(string path)
        {
            // The program name is the file name without its extension, so a path ending in
            // Stock.exe is started as Stock.
            mainForm.StartProgram(Path.GetFileNameWithoutExtension(path), path);
        }
        #endregion

        private void btnUsersCheckAll_Click(object sender, EventArgs e)
        {
            // Runs from 0 to Count - 1, checking every item; an empty list leaves the loop body
            // unrun.
            for (int i = 0; i <= lstConfUsersProgramOptions.Items.Count - 1; i++)
            {
                lstConfUsersProgramOptions.SetItemChecked(i, true);
            }
        }

        private void btnUsersUncheckAll_Click(object sender, EventArgs e)
        {
            // Clears only the items that are currently checked.
            foreach (int i in lstConfUsersProgramOptions.CheckedIndices)
            {
                lstConfUsersProgramOptions.SetItemChecked(i, false);
            }
        }
    }
}
