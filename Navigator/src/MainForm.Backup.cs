/*
 * Backs up the application's MySQL database to a .sql dump and restores one, optionally copying a
 * folder tree alongside, and switches the form's navigation bar and tab pages between screens. A
 * backup starts in BackupPPOS, which settles on a destination folder. BackupDatabase then opens a
 * connection and starts bwExport, while timer1 polls progress fields that mb_ExportProgressChanged
 * fills; bwExport_RunWorkerCompleted either reports the result or hands off to bwCopy. A restore
 * follows the same shape through RestoreDatabase, bwImport, timer2 and
 * bwImport_RunWorkerCompleted. Fields such as conn, cmd, dumpFile, sourcePath, destinationPath and
 * the error strings carry state from the starters to the worker handlers, so each run resets them
 * before it begins.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region BACKUP/RESTORE

        #region BACKUP
        private void BackupPPOS(bool showProgressScreen)
        {
            // An empty lastBackupFolder sends the user through a folder dialog first; otherwise
            // the stored folder is reused if it still exists, or a replacement is asked for.
            if (string.IsNullOrEmpty(lastBackupFolder))
            {
                ShowMessage("Specify Backup destination.", "PPOS will ask you where you want to save the backup files.\nPlease note that the destination must not contain any spaces i.e: C:\\Program Files\\Backup is not valid.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = "Choose a backup folder for the backup files to go to \nNote: No spaces are allowed in folder names.";
                    dialog.ShowNewFolderButton = true;

                    // Cancelling the dialog ends the method with no backup started.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Any space anywhere in the path refuses it, e.g. C:\My Backup; with
                        // appName "My App" the suggested folder reads C:\My-App-Backup. Returning
                        // here ends the backup without a second prompt.
                        if (dialog.SelectedPath.Contains(" "))
                        {
                            ShowMessage("Invalid destination", "The backup destination: " + dialog.SelectedPath + " contains spaces\nFor example: C:\\" + appName.Replace(" ", "-") + "-Backup - will be acceptable. Please choose another destination.", "&OK", string.Empty, true, false, false, MessageColor.Red);
                            return;
                        }
                        // The test is a case-insensitive substring match, so D:\DesktopCopies is
                        // refused as well as the user's own Desktop folder.
                        if (dialog.SelectedPath.ToLower().Contains("desktop"))
                        {
                            ShowMessage("Invalid destination", "Please specify an external destination for your backup\nFor example: F:\\Backup", "&OK", string.Empty, true, false, false, MessageColor.Red);
                            return;
                        }
                        // The chosen folder goes into backupPath only; lastBackupFolder stays
                        // empty, so the next call to BackupPPOS shows this dialog again.
                        backupPath = dialog.SelectedPath;
                        BackupDatabase(backupPath, showProgressScreen);
                    }
                }
            }
            else
            {
                if (Directory.Exists(lastBackupFolder)) //the last backup path still exists
                {
                    //Let's check that it doesn't contain desktop as a path
                    if (lastBackupFolder.ToLower().Contains("desktop"))
                    {
                        ShowMessage("Invalid destination", "Please specify an external destination for your backup\nFor example: F:\\Backup", "&OK", string.Empty, true, false, false, MessageColor.Red);
                        return;
                    }

                    // A stored folder passes only the desktop rule here; the space rule is not
                    // applied to it.
                    backupPath = lastBackupFolder;
                    BackupDatabase(backupPath, showProgressScreen);
                }
                else //the folder moved or no longer exists
                {
                    // Only OK continues; any other answer ends the method with nothing written.
                    if (ShowMessage("Check backup destination", "The destination: " + lastBackupFolder + "... has been moved or renamed.\nPlease choose another destination for your backup files?", "&OK", "&Cancel ", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                        {
                            dialog.Description = "Choose a backup folder for the backup files to go to";
                            dialog.ShowNewFolderButton = true;


                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                if (dialog.SelectedPath.ToLower().Contains("desktop"))
                                {
                                    ShowMessage("Invalid destination", "Please specify an external destination for your backup\nFor example: F:\\Backup", "&OK", string.Empty, true, false, false, MessageColor.Red);
                                    return;
                                }
                                // Rejects any folder whose path contains the drive of the Windows
                                // system directory, e.g. "C:" taken from the first two characters
                                // of Environment.SystemDirectory; under Mono it is empty and no
                                // folder is refused. This check runs only when the
                                // remembered folder has gone missing; the first-time and
                                // change-destination dialogs do not apply it.
                                if (Environment.SystemDirectory.Length > 0 && dialog.SelectedPath.Contains(Environment.SystemDirectory.Substring(0, 2)))
                                {
                                    ShowMessage("Invalid destination", "Please specify an external destination for your backup\nFor example: F:\\Backup", "&OK", string.Empty, true, false, false, MessageColor.Red);
                                    return;
                                }
                                // As in the first-time branch, only backupPath takes the new
                                // folder; lastBackupFolder still names the missing one, so the
                                // next call comes back to this branch.
                                backupPath = dialog.SelectedPath;
                                _currentTableName = "";
                                _totalRowsInCurrentTable = 0;
                                _totalRowsInAllTables = 0;
                                _currentRowIndexInCurrentTable = 0;
                                _currentRowIndexInAllTable = 0;
                                _totalTables = 0;
                                _currentTableIndex = 0;
                                BackupDatabase(backupPath, showProgressScreen);
                            }
                        }
                    }
                }
            }

        
        }

        /// <summary>
        /// Picks the folder that later backups reuse: it sets both backupPath and lastBackupFolder,
        /// so BackupPPOS takes its stored-folder branch next time, and shows the path in
        /// lblChangeBackupDestination. Only the desktop rule is checked here.
        /// </summary>
        private void BtnChangeBackupDestination_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Choose a backup folder for the backup files to go to";
                dialog.ShowNewFolderButton = true;


                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (dialog.SelectedPath.ToLower().Contains("desktop"))
                    {
                        ShowMessage("Invalid destination", "Please specify an external destination for your backup\nFor example: F:\\Backup", "&OK", string.Empty, true, false, false, MessageColor.Red);
                        return;
                    }
                    backupPath = dialog.SelectedPath;
                    lastBackupFolder = backupPath;
                    lblChangeBackupDestination.Text = backupPath;
                }
            }
        }

        /// <summary>
        /// Starts an export of the database into one .sql file and returns at once; the outcome
        /// arrives in bwExport_RunWorkerCompleted. With showProgressScreen false the title and tab
        /// page stay as they are, though timer1 still writes the progress labels.
        /// </summary>
        private void BackupDatabase(string path, bool showProgressScreen)
        {
            if (showProgressScreen)
            {
                lblProgress.Text = "0%";
                lblCurrProcedure.Text = "n/a";
                lblMenuTitle.Text = "Backup Progress";
                // The Backup case of SetNavBarState leaves the title alone, which is why
                // lblMenuTitle is set just above.
                SetNavBarState(NavBarStates.Backup);
            }

            string conStr = string.Format("server={0};user={1};pwd={2};database={3};port={4};", serverName, userName, passWord, databaseName, portName);
            // Clearing all three error strings first keeps messages from an earlier backup or
            // restore out of this run's summary, which the completion handlers build from these
            // strings.
            backupError = restoreError = fileCopyError = string.Empty;
            // The name carries the weekday, so a folder holds at most seven dumps: database shop
            // backed up to F:\Backup on a Monday gives F:\Backup\shop-Monday.sql, and the next
            // Monday's run uses the same name. CopyAll skips files of this databaseName-*.sql
            // form.
            dumpFile = path + "\\" + databaseName + "-" + DateTime.Now.DayOfWeek.ToString() + ".sql";
            // Zeroing the progress fields stops timer1_Tick from showing the previous run's table
            // and percentage before the first progress report of this run arrives.
            _currentTableName = "";
            _totalRowsInCurrentTable = 0;
            _totalRowsInAllTables = 0;
            _currentRowIndexInCurrentTable = 0;
            _currentRowIndexInAllTable = 0;
            _totalTables = 0;
            _currentTableIndex = 0;
            // conn and cmd are fields because CloseConnection, called later from the completion
            // handlers, releases them; each run replaces them with new objects.
            conn = new MySqlConnection(conStr);
            cmd = new MySqlCommand { Connection = conn };
            // If the connection does not open, OpenBackupConnection has already shown the error
            // and returned to the main menu, so neither timer1 nor bwExport is started.
            if (!OpenBackupConnection()) return;
            // timer1 starts before the worker so the labels follow the progress fields from the
            // first report onward.
            timer1.Start();
            mb.ExportInfo.IntervalForProgressReport = 100;
            // timer1_Tick shows a percentage only once _totalRowsInAllTables is non-zero, and that
            // total comes in through mb_ExportProgressChanged.
            mb.ExportInfo.GetTotalRowsBeforeExport = true;
            // mb.Command has to be set before RunWorkerAsync, since the export on the worker
            // thread uses this command and its open connection. RunWorkerAsync throws if bwExport
            // is still busy from an earlier start.
            mb.Command = cmd;
            bwExport.RunWorkerAsync();
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions are caught here rather than left in e.Error, because
            // bwExport_RunWorkerCompleted reads only backupError and mb.LastError and never looks
            // at e.Error.
            try
            {
                mb.ExportToFile(dumpFile);
            }
            catch (Exception ex)
            {
                // On failure the connection is released at once; bwExport_RunWorkerCompleted still
                // calls CloseConnection again afterwards.
                CloseConnection();
                backupError = ex.ToString();
            }
        }

        /// <summary>
        /// Releases the connection and command shared by backup and restore and calls
        /// StopAllProcess on mb; every one of the three steps has its own null test.
        /// </summary>
        private void CloseConnection()
        {
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();
            }
            if (cmd != null) cmd.Dispose();
            if (mb != null) mb.StopAllProcess();
        }

        private void mb_ExportProgressChanged(object sender, ExportProgressArgs e)
        {
            // Only stores the reported numbers, narrowing the row counts to int; timer1_Tick reads
            // these fields and writes the labels on its own schedule.
            _currentRowIndexInAllTable = (int)e.CurrentRowIndexInAllTables;
            _currentRowIndexInCurrentTable = (int)e.CurrentRowIndexInCurrentTable;
            _currentTableIndex = e.CurrentTableIndex;
            _currentTableName = e.CurrentTableName;
            _totalRowsInAllTables = (int)e.TotalRowsInAllTables;
            _totalRowsInCurrentTable = (int)e.TotalRowsInCurrentTable;
            _totalTables = e.TotalTables;


        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblCurrProcedure.Text = "Backing up table: " + _currentTableName;

            // Worked example: row 250 of 1000 gives 0.25 × 100 = 25, shown as "25%". The zero test
            // avoids dividing by zero before the totals are known, leaving the previous text in
            // place.
            if (_totalRowsInAllTables != 0) lblProgress.Text = (((float)_currentRowIndexInAllTable / (float)_totalRowsInAllTables) * 100).ToString("##") + "%";
        }

        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseConnection();
            System.Threading.Thread.Sleep(100);
            // An error recorded on mb replaces any exception text that bwExport_DoWork stored in
            // backupError.
            if (mb.LastError != null) backupError = mb.LastError.ToString();
            timer1.Stop();
            // With chkDoCompleteBackup checked, bwCopy copies a folder tree into the backup
            // folder, and the outcome message and the return to the main menu move to
            // bwCopy_RunWorkerCompleted, which also reports backupError.
            if (chkDoCompleteBackup.Checked)
            {
                lblProgress.Text = "0%";
                lblCurrProcedure.Text = "Copying files and folders...";
                // The source is the program's base directory, so a complete backup places the
                // program's files next to the dump.
                sourcePath = AppDomain.CurrentDomain.BaseDirectory;
                destinationPath = backupPath;
                // fileCount must be set before the copy starts because CopyAll divides by it for
                // each file, and currFile restarts at 0 for this run.
                fileCount = GetFileCount(sourcePath);
                currFile = 0;
                bwCopy.RunWorkerAsync();
            }
            else
            {
                // fileCopyError was cleared in BackupDatabase and no copy ran, so only backupError
                // decides which message appears here.
                if (string.IsNullOrEmpty(backupError) && string.IsNullOrEmpty(fileCopyError))
                    ShowNotification("Backup completed", string.Empty, NotificationColor.Green);
                else
                    ShowMessage("Completed with error(s).", backupError + "\n" + fileCopyError, "&OK", string.Empty, true, false, false, MessageColor.Red);


                SetNavBarState(NavBarStates.MainMenu);
            }
        }
    #endregion

        #region RESTORE
        /// <summary>
        /// Lets the user pick a dump file and restores it; cancelling the dialog does nothing.
        /// </summary>
        private void RestorePPOS()
        {
            OpenFileDialog ofd = new OpenFileDialog
            {
                DefaultExt = ".sql",
                Title = "Search for a backup file..."
            };

            // lastBackupFolder must not be null here; when it is empty the dialog opens in its
            // default folder.
            if (lastBackupFolder.Length > 0)
            {
                ofd.InitialDirectory = lastBackupFolder;
            }

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                restoreFileName = ofd.FileName;
                RestoreDatabase();
            }
        }

    

        /// <summary>
        /// Opens conn for a backup or restore. When it cannot be opened, the command and connection
        /// are released, the error is shown and the menu comes back, and false is returned.
        /// </summary>
        private bool OpenBackupConnection()
        {
            try
            {
                conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Both objects are disposed here because the caller returns at once and never
                // reaches CloseConnection for this run.
                cmd.Dispose();
                conn.Dispose();
                ShowMessage("Completed with error(s).", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                SetNavBarState(NavBarStates.MainMenu);
                return false;
            }
        }

        /// <summary>
        /// Unlike BackupDatabase, this always shows the progress screen, and it resets the byte
        /// counters rather than the row counters, since timer2 reports progress by bytes.
        /// </summary>
        private void RestoreDatabase()
        {
            lblProgress.Text = "0%";
            lblCurrProcedure.Text = "n/a";
            lblMenuTitle.Text = "Restoring Database";
            SetNavBarState(NavBarStates.Backup);

            string conStr = string.Format("server={0};user={1};pwd={2};database={3};port={4};", serverName, userName, passWord, databaseName, portName);
            backupError = restoreError = fileCopyError = string.Empty;
            curBytes = 0;
            totalBytes = 0;
            conn = new MySqlConnection(conStr);
            cmd = new MySqlCommand { Connection = conn };
            if (!OpenBackupConnection()) return;
            // timer2 starts only after the connection has opened, so a failed open leaves no timer
            // running.
            timer2.Start();
            mb.ImportInfo.IntervalForProgressReport = 50;
            mb.Command = cmd;
            // CommandTimeout counts seconds for ADO.NET commands, so each statement may run up to
            // ten minutes; it is set through mb.Command so it applies to the command the import
            // uses.
            mb.Command.CommandTimeout = 600;
            bwImport.RunWorkerAsync();
        }

        private void bwImport_DoWork(object sender, DoWorkEventArgs e)
        {
            // As with the export, a failure is kept in restoreError for the completion handler,
            // but here the connection is left for bwImport_RunWorkerCompleted to close.
            try
            {
                mb.ImportFromFile(restoreFileName);

            }
            catch (Exception ex)
            {
                restoreError = ex.ToString();

            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Worked example: 512 of 2048 bytes gives 25, shown as "25%". While totalBytes is zero
            // the label keeps the "0%" set by RestoreDatabase.
            if (totalBytes != 0) lblProgress.Text = ((float)curBytes / (float)totalBytes * 100).ToString("##") + "%";
        }

        private void mb_ImportProgressChanged(object sender, ImportProgressArgs e)
        {
            // Stores the byte positions for timer2_Tick, narrowing both values to int.
            totalBytes = (int)e.TotalBytes;
            curBytes = (int)e.CurrentBytes;
        }

        private void bwImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseConnection();
            System.Threading.Thread.Sleep(100);
            // An error recorded on mb replaces any exception text that bwImport_DoWork stored in
            // restoreError.
            if (mb.LastError != null) restoreError = mb.LastError.ToString();
            timer2.Stop();
            // When the complete-backup box is checked, the folder copy runs from the chosen dump's
            // folder into the program's base directory. In that case the copy's own completed
            // handler shows a second message and switches back to the main menu.
            if (chkDoCompleteBackup.Checked)
            {
                lblProgress.Text = "0%";
                lblCurrProcedure.Text = "Copying files and folders...";
                // The direction is reversed from backup here: files go from the folder of the
                // chosen dump into the application folder.
                destinationPath = AppDomain.CurrentDomain.BaseDirectory;
                // Path.GetDirectoryName gives the folder holding the chosen dump, e.g. F:\Backup
                // for F:\Backup\shop-Monday.sql, so that whole folder tree is copied except the
                // dumps CopyAll skips.
                sourcePath = Path.GetDirectoryName(restoreFileName);
                fileCount = GetFileCount(sourcePath);
                currFile = 0;
                bwCopy.RunWorkerAsync();
            }

            // This message is shown right away, even while bwCopy is still running in the
            // background. fileCopyError, cleared by RestoreDatabase, is therefore normally still
            // empty here; the copy's own errors are shown by bwCopy_RunWorkerCompleted.
            if (string.IsNullOrEmpty(restoreError) && string.IsNullOrEmpty(fileCopyError))
                ShowNotification("Restore completed", string.Empty, NotificationColor.Green);
            else
                ShowMessage("Completed with error(s).", restoreError + "\n" + fileCopyError, "&OK", string.Empty, true, false, false, MessageColor.Red);

        }
        #endregion

        #region FILE COPY
        /// <summary>
        /// Counts every file in the folder and all its subfolders; the number becomes the
        /// denominator of the copy percentage. Directory.GetFiles throws if the folder does not
        /// exist or cannot be read.
        /// </summary>
        public int GetFileCount(string sourceDirectory)
        {
            return Directory.GetFiles(sourceDirectory, "*.*", SearchOption.AllDirectories).Length;
        }

        private void bwCopy_DoWork(object sender, DoWorkEventArgs e)
        {
            // Errors go into fileCopyError instead of e.Error, so bwCopy_RunWorkerCompleted
            // normally finds e.Error null and reports the string.
            try
            {
                CopyFoldersAndFiles(sourcePath, destinationPath);
            }
            catch (Exception ex)
            {
                fileCopyError = ex.ToString();
            }
        }

        /// <summary>
        /// Copies the whole folder tree but the dumps (see CopyAll). Existing target files are
        /// overwritten, and missing target folders are created.
        /// </summary>
        public void CopyFoldersAndFiles(string sourceDirectory, string targetDirectory)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);
            CopyAll(diSource, diTarget);
        }


        /// <summary>
        /// Walks the tree depth-first: first the files of a folder, then each subfolder, with the
        /// matching target folder created before the recursion. currFile and fileCount are fields
        /// shared by every level of the recursion.
        /// </summary>
        public void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // This matters only for the top target; subfolders come from CreateSubdirectory below.
            if (!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                // The dumps stay in the backup folder: a restore that brought them into the
                // program folder would have each later backup copy them over its fresh dump.
                if (fi.Name.StartsWith(databaseName + "-") && fi.Extension == ".sql") continue;
                // The true argument overwrites a target file of the same name.
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
                currFile++;
                // The percentage is taken over the whole tree, e.g. file 30 of 120 reports 25.
                // currFile is set back to 0 before each copy starts, so one run does not carry over.
                int result = (int)(((float)currFile / (float)fileCount) * 100);
                // ReportProgress is called on the worker thread and bwCopy_ProgressChanged writes
                // the label; it throws unless bwCopy has WorkerReportsProgress enabled.
                bwCopy.ReportProgress(result);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // CreateSubdirectory creates the folder when it is missing and returns it when it
                // already exists.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started bwCopy, so the label is written
        /// directly.
        /// </summary>
        private void bwCopy_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblProgress.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Ends every backup and restore run that copies files, so it shows the final message and
        /// returns to the main menu. During a restore backupError was cleared by RestoreDatabase,
        /// so only copy errors can appear in it.
        /// </summary>
        private void bwCopy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                fileCopyError = e.Error.ToString();

            if (string.IsNullOrEmpty(backupError) && string.IsNullOrEmpty(fileCopyError))
                ShowNotification("Backup completed", string.Empty, NotificationColor.Green);
            else
                ShowMessage("Completed with error(s).", backupError + "\n" + fileCopyError, "&OK", string.Empty, true, false, false, MessageColor.Red);

            SetNavBarState(NavBarStates.MainMenu);
        }
        #endregion
        #endregion

        #region NAVBAR
        /// <summary>
        /// Each flag sets one control's Visible. Callers match by position in this order: navBar,
        /// previous, edit, remove, add, dividerLeft, info, config, tools, dividerRight, next. In
        /// the MainMenu call, position 7 shows Info and positions 8 and 9 take configureProgram and
        /// useTools.
        /// </summary>
        private void ToggleNavButtons(bool navBar, bool previous, bool edit, bool remove, bool add, bool dividerLeft, bool info, bool config, bool tools, bool dividerRight, bool next)
        {
            tlpButtonBar.Visible = navBar;
            btnConfigure.Visible = config;
            btnTools.Visible = tools;
            btnInfo.Visible = info;
            btnEdit.Visible = edit;
            btnAdd.Visible = add;
            btnRemove.Visible = remove;
            btnPrevious.Visible = previous;
            btnNext.Visible = next;
            lblDividerLeft.Visible = dividerLeft;
            lblDividerRight.Visible = dividerRight;
        }

        /// <summary>
        /// Most cases set the header title, the caption and image of Previous and Next, the visible
        /// buttons and then the tab page. Conf_Final, StartUp and Backup leave lblMenuTitle as it
        /// was, so for Backup the caller sets the title beforehand.
        /// </summary>
        private void SetNavBarState(NavBarStates state)
        {
            switch (state)
            {
                case NavBarStates.Conf_Welcome:
                    lblMenuTitle.Text = string.Empty; //invisible
                    btnNext.Image = Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnPrevious.Image = Properties.Resources.Close;
                    btnPrevious.Text = "Close";

                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfWelcome;
                    break;
                case NavBarStates.Conf_ServerType:
                    lblMenuTitle.Text = string.Empty;
                    btnNext.Image = Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfServerType;
                    break;
                case NavBarStates.Conf_CompanyInfo:
                    tlpCompanyDetails.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lblMenuTitle.Text = "Company Info";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    // Next reads Next during first-time setup or in Add mode and OK in any other
                    // mode; the same rule repeats on the other option pages below.
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfCompanyInfo;
                    break;
            case NavBarStates.Conf_Styles:
                    lblMenuTitle.Text = "Styles";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev.";
                    // Styles hides the Next button entirely, unlike the other option pages.
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pConfStyles;
                    break;
                case NavBarStates.Conf_SalesOptions:
                    lblMenuTitle.Text = "Sales Options";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfSalesOptions;
                    break;
                case NavBarStates.Conf_PurchaseOptions:
                    lblMenuTitle.Text = "Purchases Options";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfPurchasesOptions;
                    break;
                case NavBarStates.Conf_ItemsOptions:
                    lblMenuTitle.Text = "Items Options";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfItemsOptions;
                    break;
                case NavBarStates.Conf_GeneralOptions:
                    lblMenuTitle.Text = "General Options";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfGeneralOptions;
                    break;
                case NavBarStates.Conf_Users:
                    lblMenuTitle.Text = "Users";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfUsers;
                    break;
                case NavBarStates.Conf_ClientsOptions:
                    lblMenuTitle.Text = "Clients Options";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    if (firstTimeUseSetup || operationMode == OperationMode.Add)
                    {
                        btnNext.Image = Properties.Resources.Next;
                        btnNext.Text = "Next";
                    }
                    else
                    {
                        btnNext.Image = Properties.Resources.OK;
                        btnNext.Text = "OK";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfClientsOptions;
                    break;
                case NavBarStates.Conf_Final:
                    tlpButtonBar.Visible = false;
                    btnPrevious.Image = Properties.Resources.Close;
                    btnPrevious.Text = "Close";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConfFinal;
                    break;
                case NavBarStates.StartUp:
                    ToggleNavButtons(false, false, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pStartUp;
                    break;
                case NavBarStates.Login:
                    // During first-time setup the connection name and company number fields are
                    // hidden and Previous goes back; otherwise Previous closes. The else branch
                    // leaves the visibility of those fields as it is.
                    if (firstTimeUseSetup)
                    {
                        lblConnName.Visible = false;
                        txtConnName.Visible = false;

                        lblLoginCompanyNumber.Visible = false;
                        txtLoginCompanyNumber.Visible = false;
                        lblMenuTitle.Text = "Connect online...";
                        btnPrevious.Image = Properties.Resources.Previous;
                        btnPrevious.Text = "Prev";
                    }
                    else
                    {
                        lblMenuTitle.Text = "Connect to a database...";
                        btnPrevious.Image = Properties.Resources.Close;
                        btnPrevious.Text = "Close";
                    }
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConnectionLogin;
                    break;
                case NavBarStates.UserLogin:
                    lblMenuTitle.Text = "Login";
                    btnPrevious.Image = Properties.Resources.Close;
                    btnPrevious.Text = "Close";

                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pUserLogin;
                    break;
                case NavBarStates.MainMenu:
                    flpMain.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lblMenuTitle.Text = currentCompanyName;
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnPrevious.Image = Properties.Resources.Close;
                    btnPrevious.Text = "Close";
                    // Info is always shown here, Configure and Tools follow configureProgram and
                    // useTools, and Next is hidden.
                    ToggleNavButtons(true, true, false, false, false, false, true, configureProgram, useTools, false, false);
                    tabMain.SelectedTab = pMenu;
                    break;
                case NavBarStates.Conf_Menu:
                    lblMenuTitle.Text = "Company Setup";
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pConfCompanyMenu;
                    break;
                case NavBarStates.Companies:
                    lblMenuTitle.Text = "My Companies";
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    // Companies and ChangeCompany both show pCompanies: this state offers Edit,
                    // Remove and Add without Next, while ChangeCompany hides those three, shows
                    // Next and fills in the current company name.
                    ToggleNavButtons(true, true, true, true, true, false, false, false, false, false, false);
                    tabMain.SelectedTab = pCompanies;
                    break;
                case NavBarStates.Information:
                    lblMenuTitle.Text = appName;
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pInfo;
                    break;
                case NavBarStates.ChangeCompany:
                    lblMenuTitle.Text = "My Companies";
                    lblCompanies_Current.Text = currentCompanyName;
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pCompanies;
                    break;
                case NavBarStates.Dashboard:
                    lblMenuTitle.Text = "Dashboard";
                    btnPrevious.Image = Properties.Resources.Previous; btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pDashboard;
                    break;
                case NavBarStates.ConfConnections:
                    lblMenuTitle.Text = "My Connections";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    // ConfConnections and ChangeConnection both show pConnections; this one offers
                    // Edit, Remove and Add, while ChangeConnection shows Next instead.
                    ToggleNavButtons(true, true, true, true, true, false, false, false, false, false, false);
                    tabMain.SelectedTab = pConnections;
                    break;
                case NavBarStates.ConnectionDetails:
                    lblMenuTitle.Text = "Connection Details";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    btnNext.Image = Properties.Resources.OK;
                    btnNext.Text = "OK";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    // Connection details reuse the pConnectionLogin page that Login shows, with OK
                    // as the Next caption.
                    tabMain.SelectedTab = pConnectionLogin;
                    break;
                case NavBarStates.ChangeConnection:
                    lblMenuTitle.Text = "My Connections";
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    btnNext.Image = Properties.Resources.Next;
                    btnNext.Text = "Next";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, true);
                    tabMain.SelectedTab = pConnections;
                    break;
                // License changes nothing: the title, buttons and page stay as they were.
                case NavBarStates.License:
                    break;
                // Used by both backup and restore; Next is hidden and only Previous stays on the
                // bar.
                case NavBarStates.Backup:
                    btnPrevious.Image = Properties.Resources.Previous;
                    btnPrevious.Text = "Prev";
                    ToggleNavButtons(true, true, false, false, false, false, false, false, false, false, false);
                    tabMain.SelectedTab = pProgress;
                    break;
            }
        }
        #endregion

        #region MAINFORM CLIENT EVENTS

        private void BtnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion



    }

}
