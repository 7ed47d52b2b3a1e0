using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
	public partial class frmMain : global::System.Windows.Forms.Form
	{
        public void ShowPopup(Control Caller, frmMain.menuLocation MenuLocation, frmMain.colorScheme ColorScheme, frmMain.menuOffset MenuOffset, frmMain.menuWidth MenuWidth)
        {
            frmPopupMenu.Visible = false;
            callingControl = Caller;
            this.flpMenu.Controls.Clear();

            // Set form colours
            if (ColorScheme == colorScheme.MainForm)
                frmPopupMenu.BackColor = StyleColorPlusX(5, this.schemeBackColor);
            else if (ColorScheme == colorScheme.FlyOut)
                frmPopupMenu.BackColor = StyleColorPlusX(5, this.Rightflyout.backColor);

            // Loop through the collection and build the menu items
            foreach (DataRow mRow in this.itemData.Rows)
            {
                if ((itemType)mRow["ItemType"] == itemType.Divider)  // Divider
                {
                    Label lbl = new Label();
                    lbl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    lbl.AutoSize = true;
                    lbl.BackColor = Color.White;
                    lbl.Height = 2;
                    lbl.Margin = new Padding(0, 0, 0, 8);
                    if (MenuWidth == frmMain.menuWidth.Auto)
                        lbl.AutoSize = true;
                    else
                        lbl.Width = Caller.Width - vertScrollWidth;
                    this.flpMenu.Controls.Add(lbl);
                }
                else if ((itemType)mRow["ItemType"] == itemType.Label)  // Label
                {
                    Label lbl = new Label();
                    lbl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    if (Convert.ToInt32(mRow["itemWidth"].ToString()) > 0)
                        lbl.Width = Convert.ToInt32(mRow["itemWidth"]);
                    else
                        lbl.AutoSize = true;
                    lbl.Font = new Font("Segoe UI", 11);
                    lbl.ForeColor = Color.FromArgb(255, 119, 40);
                    lbl.Margin = new Padding(0, 10, 0, 0);
                    lbl.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lbl.TextAlign = ContentAlignment.BottomLeft;
                    lbl.Text = mRow["ItemName"].ToString();
                    this.flpMenu.Controls.Add(lbl);
                }
                else if ((itemType)mRow["ItemType"] == itemType.TextBox) // TextBox
                {
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(mRow["itemWidth"]).ToString());
                    TextBox txt = new TextBox();
                    txt.Width = Convert.ToInt32(mRow["itemWidth"]) - vertScrollWidth - 10;
                    txt.Margin = new Padding(5, 5, 5, 5);
                    txt.Font = new Font("Segoe UI", 11);
                    txt.KeyDown += txtBox_KeyDown;
                    this.flpMenu.Controls.Add(txt);
                }
                else // ItemType = Button
                {
                    Button btn = new Button();
                    btn.FlatStyle = FlatStyle.Flat;
                    // Set backcolor of user control to look as much the same as the background colour as possible.
                    if (ColorScheme == colorScheme.MainForm)
                    {
                        btn.FlatAppearance.MouseOverBackColor = this.schemeMouseOver;
                        btn.FlatAppearance.MouseDownBackColor = this.schemeMouseDown;
                        btn.BackColor = StyleColorPlusX(5, this.schemeBackColor);
                    }
                    else if (ColorScheme == colorScheme.FlyOut)
                    {
                        btn.FlatAppearance.MouseOverBackColor = this.Rightflyout.mouseOverColor;
                        btn.FlatAppearance.MouseDownBackColor = this.Rightflyout.mouseDownColor;
                        btn.BackColor = StyleColorPlusX(5, this.Rightflyout.backColor);
                    }

                    btn.FlatAppearance.BorderSize = 0;
                    btn.Text = mRow["ItemName"].ToString();
                    btn.Tag = mRow["ItemTag"].ToString();
                    btn.Font = new Font("Segoe UI", 11);
                    btn.TextAlign = ContentAlignment.MiddleLeft;
                    btn.ForeColor = Color.White;
                    btn.Margin = new Padding(0, 0, 0, 0);
                    if (MenuWidth == frmMain.menuWidth.Auto)
                    {
                        btn.AutoSize = true;
                        btn.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    }
                    else
                        btn.Width = Caller.Width - vertScrollWidth;
                    btn.Height = 45;
                    if (Convert.ToBoolean(mRow["AddComboClickEvent"].ToString()))
                        btn.Click += PopupCombo_Click;
                    if (Convert.ToBoolean(mRow["AddButtonClickEvent"].ToString()))
                        btn.Click += PopupButton_Click;
                    btn.GotFocus += btnMenu_GotFocus;
                    btn.LostFocus += btnMenu_LostFocus;

                    this.flpMenu.Controls.Add(btn);
                }
            }

            // Calculate Menu dimensions and position
            var totHeight = 5;          // starting height
            var maxWidth = 0;          // starting width

            for (int i = 0, loopTo = this.flpMenu.Controls.Count - 1; i <= loopTo; i++)
            {
                totHeight += this.flpMenu.Controls[i].Height + this.flpMenu.Controls[i].Margin.Bottom + this.flpMenu.Controls[i].Margin.Top;
                if (this.flpMenu.Controls[i].Width > maxWidth)
                    maxWidth = this.flpMenu.Controls[i].Width;
            }

            frmPopupMenu.Height = totHeight;
            if (MenuWidth == frmMain.menuWidth.CallerWidth)
                frmPopupMenu.Width = Caller.Width;
            else
                frmPopupMenu.Width = maxWidth + vertScrollWidth;

            Console.WriteLine("Menu Location - " + frmMain.menuLocation.BellowCaller.ToString());
            if (MenuLocation == frmMain.menuLocation.BellowCaller)
            {
                // Display the menu below the Caller Control
                var loc = Caller.Parent.PointToScreen(Caller.Location);
                int x;
                if (MenuOffset == frmMain.menuOffset.Left)
                    x = loc.X;
                else
                    x = loc.X - (frmPopupMenu.Width - Caller.Width);
                var y = loc.Y + Caller.Height + 2;
                frmPopupMenu.Location = new Point(x, y);
            }
            else 
            {
                var loc = Caller.Parent.PointToScreen(Caller.Location);
                if ((loc.Y + frmPopupMenu.Height) < this.Height) // if there is enough space below the caller control, the open the menu with the drop down arrow
                {
                    frmPopupMenu.Location = loc;
                }
                else if (((loc.Y + frmPopupMenu.Height) / 2) < this.Height) // Try to fit it in the middle of the available space
                {
                    int x;
                    if (MenuOffset == frmMain.menuOffset.Left)
                        x = loc.X;
                    else
                        x = loc.X - (frmPopupMenu.Width - Caller.Width);
                    var y = loc.Y - frmPopupMenu.Height / 2;
                    if (y < 0)
                        y = 10;
                    frmPopupMenu.Location = new Point(x, y);
                }
                else // if there is not enough space in the middle, then we go with drop up
                {
                    int x;
                    if (MenuOffset == frmMain.menuOffset.Left)
                        x = loc.X;
                    else
                        x = loc.X - (frmPopupMenu.Width - Caller.Width);
                    var y = loc.Y - frmPopupMenu.Height + Caller.Height;
                    frmPopupMenu.Location = new Point(x, y);
                }
            }

            if (frmPopupMenu.Location.Y + totHeight > this.Height)
                frmPopupMenu.Height = this.Height - frmPopupMenu.Location.Y - 10;

            itemData.Rows.Clear();
            frmPopupMenu.Show(this.Owner);
        }
        
        
        // Frameless popup menu buttons
        private void btnMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }
        private void btnMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }
        private void PopupButton_Click(object sender, EventArgs e)
        {
            frmPopupMenu.Visible = false;
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "print_last_cashup":
                    {
                        PrintLastCashup();
                        break;
                    }

                case "clear_cashup":
                    {
                        ClearCashUpDetails(true);
                        break;
                    }
                case "print_last_deposit":
                    {
                        PrintLastDeposit();
                        break;
                    }

                case "clear_deposit":
                    {
                        ClearDeposit();
                        break;
                    }
            }
        }

        private void PopupCombo_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            frmPopupMenu.Visible = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                callingControl.Text = ((TextBox)sender).Text;
                frmPopupMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                frmPopupMenu.Visible = false;
            }
        }

        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                frmPopupMenu.Visible = false;
            }
        }



        public void ClearDeposit()
        {
            dtpDeposit_CashupDate.Value = DateTime.Now;
            dtpDeposit_DepositDate.Value = DateTime.Now;
            txtDepositNote.Text = string.Empty;
            txtDepositVal1.Text = "0";
            txtDepositVal2.Text = "0";
            txtDepositVal3.Text = "0";
            txtDepositVal4.Text = "0";
            txtDepositVal5.Text = "0";
            txtDepositVal6.Text = "0.00";
            txtDepositVal7.Text = "0.00";
            txtDepositVal8.Text = "0.00";
            txtDepositVal9.Text = "0.00";
            lblTotalDeposit.Text = "0.00";

        }


        private void txtDepositVal_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 0) ((TextBox)sender).Text = "0";
            lblTotalDeposit.Text = FormatToDecimal(CalcTotDeposit().ToString(), 2, true);
        }

        private decimal CalcTotDeposit()
        {
            decimal ret = Convert.ToDecimal(txtDepositVal1.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal2.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal3.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal4.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal5.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal6.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal7.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal8.Text.Replace(" ", "")) + Convert.ToDecimal(txtDepositVal9.Text.Replace(" ", ""));
            return ret;
        }




        private void SaveDeposit( bool NewDeposit, out string ErrorMsg, out int LastInsertID, string RelatedID = "0")
        {

            try
            {
                var updateFragment = new System.Text.StringBuilder();
                updateFragment.Append("CompanyID = @CompanyID, ");
                updateFragment.Append("CashUpDate = @CashUpDate, ");
                updateFragment.Append("DepositDate = @DepositDate, ");
                updateFragment.Append("`User` = @User, ");
                updateFragment.Append("Note = @Note, ");
                updateFragment.Append("CashVal1 = @CashVal1, ");
                updateFragment.Append("CashVal2 = @CashVal2, ");
                updateFragment.Append("CashVal3 = @CashVal3, ");
                updateFragment.Append("CashVal4 = @CashVal4, ");
                updateFragment.Append("CashVal5 = @CashVal5, ");
                updateFragment.Append("CashVal6 = @CashVal6, ");
                updateFragment.Append("CashVal7 = @CashVal7, ");
                updateFragment.Append("CashVal8 = @CashVal8, ");
                updateFragment.Append("CashVal9 = @CashVal9, ");
                updateFragment.Append("TotalDeposit = @TotalDeposit");

                this.cmmMySql.Parameters.Clear();
                this.cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                this.cmmMySql.Parameters.AddWithValue("@CashUpDate", dtpDeposit_CashupDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                this.cmmMySql.Parameters.AddWithValue("@DepositDate", dtpDeposit_DepositDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                this.cmmMySql.Parameters.AddWithValue("@User", currentUserName);
                this.cmmMySql.Parameters.AddWithValue("@Note", txtDepositNote.Text);
                this.cmmMySql.Parameters.AddWithValue("@CashVal1", txtDepositVal1.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal2", txtDepositVal2.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal3", txtDepositVal3.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal4", txtDepositVal4.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal5", txtDepositVal5.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal6", txtDepositVal6.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal7", txtDepositVal7.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal8", txtDepositVal8.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@CashVal9", txtDepositVal9.Text.Replace(" ", ""));
                this.cmmMySql.Parameters.AddWithValue("@TotalDeposit", lblTotalDeposit.Text.Replace(" ", ""));

                if (NewDeposit)
                {
                    this.cmmMySql.CommandText = string.Format("INSERT INTO cashup_addin_deposit SET {0};", updateFragment.ToString());
                    this.cmmMySql.ExecuteNonQuery();

                    this.cmmMySql.CommandText = "SELECT LAST_INSERT_ID();";
                    LastInsertID = Convert.ToInt32(this.cmmMySql.ExecuteScalar());
                }
                else
                {
                    var updateHeader = new System.Text.StringBuilder();
                    updateHeader.AppendFormat("UPDATE cashup_addin_deposit SET {0} WHERE CompanyID = @CompanyID AND ID = @ID;", updateFragment.ToString());
                    this.cmmMySql.Parameters.AddWithValue("@ID", RelatedID);
                    
                    this.cmmMySql.CommandText = updateHeader.ToString();
                    this.cmmMySql.ExecuteNonQuery();


                    LastInsertID = 0;
                    this.grdTransSearch[this.cTransDate.Index, this.grdTransSearch.CurrentRow.Index].Value = dtpDeposit_CashupDate.Value.ToString("yyyy-MM-dd");
                    this.grdTransSearch[this.cTransSearchDate.Index, this.grdTransSearch.CurrentRow.Index].Value = dtpDeposit_DepositDate.Value.ToString("yyyy-MM-dd");
                    this.grdTransSearch[this.cTransSearchTotCalculated.Index, this.grdTransSearch.CurrentRow.Index].Value = lblTotalDeposit.Text;

      
                }

                ErrorMsg = string.Empty;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                LastInsertID = 0;
            }


        }




        public void RemoveSelectedDeposit()
        {

            if (ShowMessage("Confirm removal", "Do you want to remove the selected Deposit?", "&Yes", "&No", true, true, false, frmMain.MessageColor.Blue) == frmMain.MessageReturn.OK)
            {
                string TransID = grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();

                var cshupTrans = cnnMySql.BeginTransaction();

                cmmMySql.Connection = cnnMySql;
                cmmMySql.Transaction = cshupTrans;

                try
                {
                    this.cmmMySql.CommandText = "DELETE FROM cashup_addin_deposit WHERE CompanyID = @CompanyID AND ID = @ID";
                    this.cmmMySql.Parameters.Clear();
                    this.cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                    this.cmmMySql.Parameters.AddWithValue("@ID", TransID);
                    this.cmmMySql.ExecuteNonQuery();

                    grdTransSearch.Rows.RemoveAt(this.grdTransSearch.SelectedRows[0].Index);

                    if (grdTransSearch.RowCount > 0)
                        grdTransSearch.CurrentCell = grdTransSearch[0, 0];

                    cshupTrans.Commit();
                    ShowNotification("Removal successful.", "Deposit was removed from the database",  frmMain.NotificationColor.Green);
                    Application.DoEvents();
                }
                catch (Exception e)
                {
                    cshupTrans.Rollback();
                    ShowMessage("Problem removing deposit", e.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                }
            }
        }


        public string LoadSelectedDeposit()
        {
            string ret = string.Empty;
            try
            {
                string TransID = grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                this.cmmMySql.CommandText = "SELECT * FROM cashup_addin_deposit WHERE CompanyID = @CompanyID AND ID = @ID";
                this.cmmMySql.Parameters.Clear();
                this.cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                this.cmmMySql.Parameters.AddWithValue("@ID", TransID);
                drMySql = this.cmmMySql.ExecuteReader();

                if (drMySql.HasRows)
                {     
                    drMySql.Read();
                    dtpDeposit_CashupDate.Value = drMySql.GetDateTime("CashUpDate");
                    dtpDeposit_DepositDate.Value = drMySql.GetDateTime("DepositDate");
                    txtDepositNote.Text = drMySql.GetString("Note");

                    txtDepositVal1.Text = FormatToDecimal(drMySql.GetString("CashVal1"), 2, true);
                    txtDepositVal2.Text = FormatToDecimal(drMySql.GetString("CashVal2"), 2, true);
                    txtDepositVal3.Text = FormatToDecimal(drMySql.GetString("CashVal3"), 2, true);
                    txtDepositVal4.Text = FormatToDecimal(drMySql.GetString("CashVal4"), 2, true);
                    txtDepositVal5.Text = FormatToDecimal(drMySql.GetString("CashVal5"), 2, true);
                    txtDepositVal6.Text = FormatToDecimal(drMySql.GetString("CashVal6"), 2, true);
                    txtDepositVal7.Text = FormatToDecimal(drMySql.GetString("CashVal7"), 2, true);
                    txtDepositVal8.Text = FormatToDecimal(drMySql.GetString("CashVal8"), 2, true);
                    txtDepositVal9.Text = FormatToDecimal(drMySql.GetString("CashVal9"), 2, true);
                    lblTotalDeposit.Text = FormatToDecimal(drMySql.GetString("TotalDeposit"), 2, true);
                }
                drMySql.Close();
            }
            catch (Exception e) 
            { 
                ret = e.Message;
                if (drMySql != null && !drMySql.IsClosed)
                    drMySql.Close();
            }
            return ret;
        }


        private void PrintLastDeposit()
        {
            // Get last cashup date
            string CashUpDate = string.Empty;

            this.cmmMySql.CommandText = string.Format("SELECT CashUpDate FROM cashup_addin_deposit WHERE CompanyID = {0} ORDER BY ID DESC LIMIT 1", companyID);
            drMySql = this.cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                CashUpDate = drMySql.GetDateTime("CashUpDate").ToString("yyyy-MM-dd");
            }
            drMySql.Close();

            if (CashUpDate.Length > 0)
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));

                report.Load(pposInstallationPath + "\\Programs\\AddIns\\Reports\\Deposit.frx");
                report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

                FastReport.Data.TableDataSource ds = report.GetDataSource("deposit") as FastReport.Data.TableDataSource;
                ds.Parameters.FindByName("Date").Value = CashUpDate;

                report.SetParameterValue("CompanyID", companyID);
                report.SetParameterValue("ShowDialog", "false");

                report.PrintSettings.ShowDialog = false;
                report.Print();
            }
            else
            {
                ShowMessage("No deposit to print","Please create a deposit, then try again.","&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }


        }




    }
}
