namespace Navigator
{
    partial class Flyout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Flyout));
            this.tabFlyOut = new System.Windows.Forms.TabControl();
            this.pFlyOutStyles = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flpStyles = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStylePrevious = new System.Windows.Forms.Button();
            this.lbl = new System.Windows.Forms.Label();
            this.btnStyleNext = new System.Windows.Forms.Button();
            this.pFlyOutImportOptions = new System.Windows.Forms.TabPage();
            this.tlpFlyOutImportOptions = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tlpImportAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.txtImportUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtImportPort = new System.Windows.Forms.TextBox();
            this.txtImportServerName = new System.Windows.Forms.TextBox();
            this.txtImportDatabaseName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtImportPassword = new System.Windows.Forms.TextBox();
            this.chkImportOptions = new System.Windows.Forms.CheckedListBox();
            this.lblImportStatus = new System.Windows.Forms.Label();
            this.pbImport = new System.Windows.Forms.ProgressBar();
            this.chkImportAdvanced = new System.Windows.Forms.CheckBox();
            this.pFlyOutLicence = new System.Windows.Forms.TabPage();
            this.tlpFlyOutLicence = new System.Windows.Forms.TableLayoutPanel();
            this.txtFlyOutLicenceKey = new System.Windows.Forms.TextBox();
            this.lblFlyOutLicenceRegCode = new System.Windows.Forms.Label();
            this.txtFlyOutLicenceKey2 = new System.Windows.Forms.TextBox();
            this.txtFlyOutLicenceKey3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnLicence_Print = new System.Windows.Forms.Button();
            this.btnFlyOutLicenceClose = new System.Windows.Forms.Button();
            this.pFlyOutUserDetails = new System.Windows.Forms.TabPage();
            this.tlpFlyOutUserDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lstConfUsersProgramOptions = new System.Windows.Forms.CheckedListBox();
            this.btnUsersCheckAll = new System.Windows.Forms.Button();
            this.btnUsersUncheckAll = new System.Windows.Forms.Button();
            this.lblUserAvailablePrograms = new System.Windows.Forms.Label();
            this.pFlyOutProgress = new System.Windows.Forms.TabPage();
            this.tlpFlyOutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.lblCurrProcedureLabel = new System.Windows.Forms.Label();
            this.lblCurrProcedure = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.t1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tlpFlayOut = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFlyOutHeading = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabFlyOut.SuspendLayout();
            this.pFlyOutStyles.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pFlyOutImportOptions.SuspendLayout();
            this.tlpFlyOutImportOptions.SuspendLayout();
            this.tlpImportAdvanced.SuspendLayout();
            this.pFlyOutLicence.SuspendLayout();
            this.tlpFlyOutLicence.SuspendLayout();
            this.pFlyOutUserDetails.SuspendLayout();
            this.tlpFlyOutUserDetails.SuspendLayout();
            this.pFlyOutProgress.SuspendLayout();
            this.tlpFlyOutProgress.SuspendLayout();
            this.tlpFlayOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFlyOut
            // 
            this.tabFlyOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFlyOut.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabFlyOut.Controls.Add(this.pFlyOutStyles);
            this.tabFlyOut.Controls.Add(this.pFlyOutImportOptions);
            this.tabFlyOut.Controls.Add(this.pFlyOutLicence);
            this.tabFlyOut.Controls.Add(this.pFlyOutUserDetails);
            this.tabFlyOut.Controls.Add(this.pFlyOutProgress);
            this.tabFlyOut.ItemSize = new System.Drawing.Size(2, 1);
            this.tabFlyOut.Location = new System.Drawing.Point(-5, 104);
            this.tabFlyOut.Name = "tabFlyOut";
            this.tabFlyOut.SelectedIndex = 0;
            this.tabFlyOut.Size = new System.Drawing.Size(493, 504);
            this.tabFlyOut.TabIndex = 0;
            this.tabFlyOut.TabStop = false;
            // 
            // pFlyOutStyles
            // 
            this.pFlyOutStyles.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.pFlyOutStyles.Controls.Add(this.tableLayoutPanel1);
            this.pFlyOutStyles.Location = new System.Drawing.Point(4, 5);
            this.pFlyOutStyles.Name = "pFlyOutStyles";
            this.pFlyOutStyles.Size = new System.Drawing.Size(485, 495);
            this.pFlyOutStyles.TabIndex = 9;
            this.pFlyOutStyles.Text = "Styles";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.19009F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.28099F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.26447F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.66115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.6033F));
            this.tableLayoutPanel1.Controls.Add(this.flpStyles, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnStylePrevious, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnStyleNext, 3, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(451, 458);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // flpStyles
            // 
            this.flpStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpStyles.AutoScroll = true;
            this.tableLayoutPanel1.SetColumnSpan(this.flpStyles, 3);
            this.flpStyles.Location = new System.Drawing.Point(57, 26);
            this.flpStyles.Name = "flpStyles";
            this.flpStyles.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.flpStyles.Size = new System.Drawing.Size(332, 411);
            this.flpStyles.TabIndex = 10;
            this.flpStyles.WrapContents = false;
            // 
            // btnStylePrevious
            // 
            this.btnStylePrevious.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStylePrevious.AutoSize = true;
            this.btnStylePrevious.FlatAppearance.BorderSize = 0;
            this.btnStylePrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnStylePrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnStylePrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStylePrevious.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnStylePrevious.ForeColor = System.Drawing.Color.White;
            this.btnStylePrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnStylePrevious.Image")));
            this.btnStylePrevious.Location = new System.Drawing.Point(71, 461);
            this.btnStylePrevious.Name = "btnStylePrevious";
            this.btnStylePrevious.Size = new System.Drawing.Size(60, 60);
            this.btnStylePrevious.TabIndex = 12;
            this.btnStylePrevious.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStylePrevious.UseVisualStyleBackColor = false;
            this.btnStylePrevious.Click += new System.EventHandler(this.btnStylePrevious_Click);
            // 
            // lbl
            // 
            this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl.AutoSize = true;
            this.lbl.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lbl.ForeColor = System.Drawing.Color.White;
            this.lbl.Location = new System.Drawing.Point(152, 471);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(144, 40);
            this.lbl.TabIndex = 11;
            this.lbl.Text = "Click on a style to select it";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnStyleNext
            // 
            this.btnStyleNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStyleNext.AutoSize = true;
            this.btnStyleNext.FlatAppearance.BorderSize = 0;
            this.btnStyleNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnStyleNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnStyleNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStyleNext.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnStyleNext.ForeColor = System.Drawing.Color.White;
            this.btnStyleNext.Image = ((System.Drawing.Image)(resources.GetObject("btnStyleNext.Image")));
            this.btnStyleNext.Location = new System.Drawing.Point(315, 461);
            this.btnStyleNext.Name = "btnStyleNext";
            this.btnStyleNext.Size = new System.Drawing.Size(60, 60);
            this.btnStyleNext.TabIndex = 13;
            this.btnStyleNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStyleNext.UseVisualStyleBackColor = false;
            this.btnStyleNext.Click += new System.EventHandler(this.btnStyleNext_Click);
            // 
            // pFlyOutImportOptions
            // 
            this.pFlyOutImportOptions.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.pFlyOutImportOptions.Controls.Add(this.tlpFlyOutImportOptions);
            this.pFlyOutImportOptions.Location = new System.Drawing.Point(4, 5);
            this.pFlyOutImportOptions.Name = "pFlyOutImportOptions";
            this.pFlyOutImportOptions.Size = new System.Drawing.Size(485, 495);
            this.pFlyOutImportOptions.TabIndex = 10;
            this.pFlyOutImportOptions.Text = "Import Options";
            // 
            // tlpFlyOutImportOptions
            // 
            this.tlpFlyOutImportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutImportOptions.AutoScroll = true;
            this.tlpFlyOutImportOptions.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.tlpFlyOutImportOptions.ColumnCount = 4;
            this.tlpFlyOutImportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutImportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tlpFlyOutImportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 276F));
            this.tlpFlyOutImportOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpFlyOutImportOptions.Controls.Add(this.label4, 1, 1);
            this.tlpFlyOutImportOptions.Controls.Add(this.tlpImportAdvanced, 1, 3);
            this.tlpFlyOutImportOptions.Controls.Add(this.chkImportOptions, 2, 1);
            this.tlpFlyOutImportOptions.Controls.Add(this.lblImportStatus, 2, 5);
            this.tlpFlyOutImportOptions.Controls.Add(this.pbImport, 2, 4);
            this.tlpFlyOutImportOptions.Controls.Add(this.chkImportAdvanced, 2, 2);
            this.tlpFlyOutImportOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpFlyOutImportOptions.Name = "tlpFlyOutImportOptions";
            this.tlpFlyOutImportOptions.RowCount = 7;
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutImportOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpFlyOutImportOptions.Size = new System.Drawing.Size(479, 492);
            this.tlpFlyOutImportOptions.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(23, 37);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Table Options:";
            // 
            // tlpImportAdvanced
            // 
            this.tlpImportAdvanced.AutoScroll = true;
            this.tlpImportAdvanced.ColumnCount = 2;
            this.tlpFlyOutImportOptions.SetColumnSpan(this.tlpImportAdvanced, 2);
            this.tlpImportAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpImportAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpImportAdvanced.Controls.Add(this.txtImportUsername, 1, 0);
            this.tlpImportAdvanced.Controls.Add(this.label3, 0, 0);
            this.tlpImportAdvanced.Controls.Add(this.label5, 0, 1);
            this.tlpImportAdvanced.Controls.Add(this.label6, 0, 2);
            this.tlpImportAdvanced.Controls.Add(this.label7, 0, 3);
            this.tlpImportAdvanced.Controls.Add(this.txtImportPort, 1, 3);
            this.tlpImportAdvanced.Controls.Add(this.txtImportServerName, 1, 2);
            this.tlpImportAdvanced.Controls.Add(this.txtImportDatabaseName, 1, 4);
            this.tlpImportAdvanced.Controls.Add(this.label9, 0, 4);
            this.tlpImportAdvanced.Controls.Add(this.txtImportPassword, 1, 1);
            this.tlpImportAdvanced.Location = new System.Drawing.Point(23, 272);
            this.tlpImportAdvanced.Name = "tlpImportAdvanced";
            this.tlpImportAdvanced.RowCount = 5;
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportAdvanced.Size = new System.Drawing.Size(402, 171);
            this.tlpImportAdvanced.TabIndex = 13;
            this.tlpImportAdvanced.Visible = false;
            // 
            // txtImportUsername
            // 
            this.txtImportUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportUsername.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtImportUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportUsername.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtImportUsername.ForeColor = System.Drawing.Color.Black;
            this.txtImportUsername.Location = new System.Drawing.Point(163, 3);
            this.txtImportUsername.Name = "txtImportUsername";
            this.txtImportUsername.Size = new System.Drawing.Size(236, 27);
            this.txtImportUsername.TabIndex = 0;
            this.txtImportUsername.Text = "admin";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "Username:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Password:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Host Name or IP:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(3, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Port #:";
            // 
            // txtImportPort
            // 
            this.txtImportPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtImportPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportPort.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtImportPort.ForeColor = System.Drawing.Color.Black;
            this.txtImportPort.Location = new System.Drawing.Point(163, 100);
            this.txtImportPort.Name = "txtImportPort";
            this.txtImportPort.Size = new System.Drawing.Size(236, 27);
            this.txtImportPort.TabIndex = 3;
            this.txtImportPort.Text = "3306";
            // 
            // txtImportServerName
            // 
            this.txtImportServerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportServerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtImportServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportServerName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtImportServerName.ForeColor = System.Drawing.Color.Black;
            this.txtImportServerName.Location = new System.Drawing.Point(163, 67);
            this.txtImportServerName.Name = "txtImportServerName";
            this.txtImportServerName.Size = new System.Drawing.Size(236, 27);
            this.txtImportServerName.TabIndex = 2;
            this.txtImportServerName.Text = "localhost";
            // 
            // txtImportDatabaseName
            // 
            this.txtImportDatabaseName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportDatabaseName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtImportDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportDatabaseName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtImportDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.txtImportDatabaseName.Location = new System.Drawing.Point(163, 137);
            this.txtImportDatabaseName.Name = "txtImportDatabaseName";
            this.txtImportDatabaseName.Size = new System.Drawing.Size(236, 27);
            this.txtImportDatabaseName.TabIndex = 4;
            this.txtImportDatabaseName.Text = "pos";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "Database Name:";
            // 
            // txtImportPassword
            // 
            this.txtImportPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtImportPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportPassword.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.txtImportPassword.ForeColor = System.Drawing.Color.Gray;
            this.txtImportPassword.Location = new System.Drawing.Point(163, 36);
            this.txtImportPassword.Name = "txtImportPassword";
            this.txtImportPassword.PasswordChar = 'l';
            this.txtImportPassword.Size = new System.Drawing.Size(236, 25);
            this.txtImportPassword.TabIndex = 1;
            this.txtImportPassword.Text = "a";
            // 
            // chkImportOptions
            // 
            this.chkImportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkImportOptions.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.chkImportOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkImportOptions.CheckOnClick = true;
            this.chkImportOptions.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkImportOptions.ForeColor = System.Drawing.Color.White;
            this.chkImportOptions.FormattingEnabled = true;
            this.chkImportOptions.Items.AddRange(new object[] {
            "Clients (Cash + Debtors)",
            "Products",
            "Cash Invoices",
            "Account Invoices",
            "Quotations",
            "Suppliers",
            "Cash Purchases",
            "Account Purchases"});
            this.chkImportOptions.Location = new System.Drawing.Point(155, 25);
            this.chkImportOptions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.chkImportOptions.Name = "chkImportOptions";
            this.chkImportOptions.Size = new System.Drawing.Size(270, 178);
            this.chkImportOptions.TabIndex = 0;
            // 
            // lblImportStatus
            // 
            this.lblImportStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportStatus.AutoSize = true;
            this.lblImportStatus.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblImportStatus.ForeColor = System.Drawing.Color.White;
            this.lblImportStatus.Location = new System.Drawing.Point(155, 488);
            this.lblImportStatus.Name = "lblImportStatus";
            this.lblImportStatus.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.lblImportStatus.Size = new System.Drawing.Size(270, 45);
            this.lblImportStatus.TabIndex = 15;
            this.lblImportStatus.Text = "Status:";
            this.lblImportStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImportStatus.Visible = false;
            // 
            // pbImport
            // 
            this.pbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbImport.Location = new System.Drawing.Point(155, 466);
            this.pbImport.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.pbImport.Name = "pbImport";
            this.pbImport.Size = new System.Drawing.Size(270, 19);
            this.pbImport.Step = 1;
            this.pbImport.TabIndex = 16;
            this.pbImport.Visible = false;
            // 
            // chkImportAdvanced
            // 
            this.chkImportAdvanced.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkImportAdvanced.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.chkImportAdvanced.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkImportAdvanced.FlatAppearance.BorderSize = 0;
            this.chkImportAdvanced.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.chkImportAdvanced.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(235, 135, 65);
            this.chkImportAdvanced.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 160, 144);
            this.chkImportAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkImportAdvanced.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkImportAdvanced.ForeColor = System.Drawing.Color.White;
            this.chkImportAdvanced.Location = new System.Drawing.Point(155, 221);
            this.chkImportAdvanced.Name = "chkImportAdvanced";
            this.chkImportAdvanced.Size = new System.Drawing.Size(120, 45);
            this.chkImportAdvanced.TabIndex = 18;
            this.chkImportAdvanced.Text = "Advanced";
            this.chkImportAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkImportAdvanced.UseVisualStyleBackColor = false;
            // 
            // pFlyOutLicence
            // 
            this.pFlyOutLicence.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.pFlyOutLicence.Controls.Add(this.tlpFlyOutLicence);
            this.pFlyOutLicence.Location = new System.Drawing.Point(4, 5);
            this.pFlyOutLicence.Name = "pFlyOutLicence";
            this.pFlyOutLicence.Size = new System.Drawing.Size(485, 495);
            this.pFlyOutLicence.TabIndex = 11;
            this.pFlyOutLicence.Text = "Licence";
            // 
            // tlpFlyOutLicence
            // 
            this.tlpFlyOutLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutLicence.AutoSize = true;
            this.tlpFlyOutLicence.ColumnCount = 8;
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutLicence.Controls.Add(this.txtFlyOutLicenceKey, 2, 2);
            this.tlpFlyOutLicence.Controls.Add(this.lblFlyOutLicenceRegCode, 2, 1);
            this.tlpFlyOutLicence.Controls.Add(this.txtFlyOutLicenceKey2, 4, 2);
            this.tlpFlyOutLicence.Controls.Add(this.txtFlyOutLicenceKey3, 6, 2);
            this.tlpFlyOutLicence.Controls.Add(this.label12, 3, 2);
            this.tlpFlyOutLicence.Controls.Add(this.label13, 5, 2);
            this.tlpFlyOutLicence.Controls.Add(this.label11, 1, 2);
            this.tlpFlyOutLicence.Controls.Add(this.btnLicence_Print, 1, 4);
            this.tlpFlyOutLicence.Controls.Add(this.btnFlyOutLicenceClose, 1, 6);
            this.tlpFlyOutLicence.Controls.Add(this.label2, 2, 3);
            this.tlpFlyOutLicence.Location = new System.Drawing.Point(0, 0);
            this.tlpFlyOutLicence.Name = "tlpFlyOutLicence";
            this.tlpFlyOutLicence.RowCount = 8;
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlyOutLicence.Size = new System.Drawing.Size(480, 464);
            this.tlpFlyOutLicence.TabIndex = 1;
            // 
            // txtFlyOutLicenceKey
            // 
            this.txtFlyOutLicenceKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFlyOutLicenceKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutLicenceKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutLicenceKey.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtFlyOutLicenceKey.ForeColor = System.Drawing.Color.Black;
            this.txtFlyOutLicenceKey.Location = new System.Drawing.Point(184, 82);
            this.txtFlyOutLicenceKey.MaxLength = 4;
            this.txtFlyOutLicenceKey.Name = "txtFlyOutLicenceKey";
            this.txtFlyOutLicenceKey.Size = new System.Drawing.Size(55, 27);
            this.txtFlyOutLicenceKey.TabIndex = 0;
            this.txtFlyOutLicenceKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlyOutLicenceKey_KeyPress);
            // 
            // lblFlyOutLicenceRegCode
            // 
            this.lblFlyOutLicenceRegCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFlyOutLicenceRegCode.AutoSize = true;
            this.tlpFlyOutLicence.SetColumnSpan(this.lblFlyOutLicenceRegCode, 5);
            this.lblFlyOutLicenceRegCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblFlyOutLicenceRegCode.ForeColor = System.Drawing.Color.White;
            this.lblFlyOutLicenceRegCode.Location = new System.Drawing.Point(184, 43);
            this.lblFlyOutLicenceRegCode.Name = "lblFlyOutLicenceRegCode";
            this.lblFlyOutLicenceRegCode.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.lblFlyOutLicenceRegCode.Size = new System.Drawing.Size(31, 35);
            this.lblFlyOutLicenceRegCode.TabIndex = 15;
            this.lblFlyOutLicenceRegCode.Text = "n/a";
            this.lblFlyOutLicenceRegCode.Visible = false;
            this.lblFlyOutLicenceRegCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblFlyOutLicenceRegCode_MouseDoubleClick);
            // 
            // txtFlyOutLicenceKey2
            // 
            this.txtFlyOutLicenceKey2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFlyOutLicenceKey2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutLicenceKey2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutLicenceKey2.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtFlyOutLicenceKey2.ForeColor = System.Drawing.Color.Black;
            this.txtFlyOutLicenceKey2.Location = new System.Drawing.Point(266, 82);
            this.txtFlyOutLicenceKey2.MaxLength = 4;
            this.txtFlyOutLicenceKey2.Name = "txxEvlRzjKrsqnslBpy1";
            this.txtFlyOutLicenceKey2.Size = new System.Drawing.Size(55, 27);
            this.txtFlyOutLicenceKey2.TabIndex = 1;
            this.txtFlyOutLicenceKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlyOutLicenceKey2_KeyPress);
            // 
            // txtFlyOutLicenceKey3
            // 
            this.txtFlyOutLicenceKey3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFlyOutLicenceKey3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFlyOutLicenceKey3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlyOutLicenceKey3.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtFlyOutLicenceKey3.ForeColor = System.Drawing.Color.Black;
            this.txtFlyOutLicenceKey3.Location = new System.Drawing.Point(348, 82);
            this.txtFlyOutLicenceKey3.MaxLength = 4;
            this.txtFlyOutLicenceKey3.Name = "txiXwgGoyNnvitejJtx3";
            this.txtFlyOutLicenceKey3.Size = new System.Drawing.Size(55, 27);
            this.txtFlyOutLicenceKey3.TabIndex = 2;
            this.txtFlyOutLicenceKey3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlyOutLicenceKey3_KeyPress);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(245, 78);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.label12.Size = new System.Drawing.Size(15, 35);
            this.label12.TabIndex = 19;
            this.label12.Text = "_";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(327, 78);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.label13.Size = new System.Drawing.Size(15, 35);
            this.label13.TabIndex = 20;
            this.label13.Text = "_";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(60, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 20);
            this.label11.TabIndex = 13;
            this.label11.Text = "Activation Code:";
            // 
            // btnLicence_Print
            // 
            this.btnLicence_Print.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLicence_Print.AutoSize = true;
            this.btnLicence_Print.BackColor = System.Drawing.Color.FromArgb(1, 75, 94);
            this.tlpFlyOutLicence.SetColumnSpan(this.btnLicence_Print, 6);
            this.btnLicence_Print.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnLicence_Print.FlatAppearance.BorderSize = 0;
            this.btnLicence_Print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnLicence_Print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnLicence_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLicence_Print.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnLicence_Print.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnLicence_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLicence_Print.Location = new System.Drawing.Point(60, 191);
            this.btnLicence_Print.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.btnLicence_Print.Name = "btnLicence_Print";
            this.btnLicence_Print.Size = new System.Drawing.Size(238, 45);
            this.btnLicence_Print.TabIndex = 21;
            this.btnLicence_Print.Text = "Print / Preview Registration form";
            this.btnLicence_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnLicence_Print.UseVisualStyleBackColor = false;
            this.btnLicence_Print.Click += new System.EventHandler(this.btnLicence_Print_Click);
            // 
            // btnFlyOutLicenceClose
            // 
            this.btnFlyOutLicenceClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFlyOutLicenceClose.AutoSize = true;
            this.btnFlyOutLicenceClose.BackColor = System.Drawing.Color.FromArgb(1, 75, 94);
            this.tlpFlyOutLicence.SetColumnSpan(this.btnFlyOutLicenceClose, 4);
            this.btnFlyOutLicenceClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnFlyOutLicenceClose.FlatAppearance.BorderSize = 0;
            this.btnFlyOutLicenceClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnFlyOutLicenceClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnFlyOutLicenceClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlyOutLicenceClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnFlyOutLicenceClose.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnFlyOutLicenceClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFlyOutLicenceClose.Location = new System.Drawing.Point(60, 264);
            this.btnFlyOutLicenceClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.btnFlyOutLicenceClose.Name = "btnFlyOutLicenceClose";
            this.btnFlyOutLicenceClose.Size = new System.Drawing.Size(238, 45);
            this.btnFlyOutLicenceClose.TabIndex = 3;
            this.btnFlyOutLicenceClose.Text = "Close Program";
            this.btnFlyOutLicenceClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnFlyOutLicenceClose.UseVisualStyleBackColor = false;
            this.btnFlyOutLicenceClose.Click += new System.EventHandler(this.btnFlyOutLicenceClose_Click);
            // 
            // pFlyOutUserDetails
            // 
            this.pFlyOutUserDetails.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.pFlyOutUserDetails.Controls.Add(this.tlpFlyOutUserDetails);
            this.pFlyOutUserDetails.Location = new System.Drawing.Point(4, 5);
            this.pFlyOutUserDetails.Name = "pFlyOutUserDetails";
            this.pFlyOutUserDetails.Size = new System.Drawing.Size(485, 495);
            this.pFlyOutUserDetails.TabIndex = 13;
            this.pFlyOutUserDetails.Text = "User Details";
            // 
            // tlpFlyOutUserDetails
            // 
            this.tlpFlyOutUserDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutUserDetails.AutoScroll = true;
            this.tlpFlyOutUserDetails.ColumnCount = 4;
            this.tlpFlyOutUserDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tlpFlyOutUserDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutUserDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutUserDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tlpFlyOutUserDetails.Controls.Add(this.lstConfUsersProgramOptions, 1, 1);
            this.tlpFlyOutUserDetails.Controls.Add(this.btnUsersCheckAll, 1, 2);
            this.tlpFlyOutUserDetails.Controls.Add(this.btnUsersUncheckAll, 2, 2);
            this.tlpFlyOutUserDetails.Controls.Add(this.lblUserAvailablePrograms, 1, 0);
            this.tlpFlyOutUserDetails.Location = new System.Drawing.Point(2, 1);
            this.tlpFlyOutUserDetails.Name = "tlpFlyOutUserDetails";
            this.tlpFlyOutUserDetails.RowCount = 4;
            this.tlpFlyOutUserDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutUserDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutUserDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutUserDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpFlyOutUserDetails.Size = new System.Drawing.Size(481, 492);
            this.tlpFlyOutUserDetails.TabIndex = 49;
            // 
            // lstConfUsersProgramOptions
            // 
            this.lstConfUsersProgramOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstConfUsersProgramOptions.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.lstConfUsersProgramOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstConfUsersProgramOptions.CheckOnClick = true;
            this.tlpFlyOutUserDetails.SetColumnSpan(this.lstConfUsersProgramOptions, 2);
            this.lstConfUsersProgramOptions.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstConfUsersProgramOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lstConfUsersProgramOptions.FormattingEnabled = true;
            this.lstConfUsersProgramOptions.Location = new System.Drawing.Point(51, 33);
            this.lstConfUsersProgramOptions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lstConfUsersProgramOptions.Name = "lstConfUsersProgramOptions";
            this.lstConfUsersProgramOptions.Size = new System.Drawing.Size(375, 288);
            this.lstConfUsersProgramOptions.TabIndex = 3;
            // 
            // btnUsersCheckAll
            // 
            this.btnUsersCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsersCheckAll.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.btnUsersCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnUsersCheckAll.FlatAppearance.BorderSize = 0;
            this.btnUsersCheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnUsersCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnUsersCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsersCheckAll.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnUsersCheckAll.ForeColor = System.Drawing.Color.White;
            this.btnUsersCheckAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsersCheckAll.ImageIndex = 0;
            this.btnUsersCheckAll.Location = new System.Drawing.Point(51, 334);
            this.btnUsersCheckAll.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.btnUsersCheckAll.Name = "btnUsersCheckAll";
            this.btnUsersCheckAll.Size = new System.Drawing.Size(174, 45);
            this.btnUsersCheckAll.TabIndex = 4;
            this.btnUsersCheckAll.Text = "Check All";
            this.btnUsersCheckAll.UseVisualStyleBackColor = false;
            this.btnUsersCheckAll.Click += new System.EventHandler(this.btnUsersCheckAll_Click);
            // 
            // btnUsersUncheckAll
            // 
            this.btnUsersUncheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsersUncheckAll.BackColor = System.Drawing.Color.FromArgb(10, 75, 91);
            this.btnUsersUncheckAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnUsersUncheckAll.FlatAppearance.BorderSize = 0;
            this.btnUsersUncheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnUsersUncheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnUsersUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsersUncheckAll.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnUsersUncheckAll.ForeColor = System.Drawing.Color.White;
            this.btnUsersUncheckAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsersUncheckAll.ImageIndex = 0;
            this.btnUsersUncheckAll.Location = new System.Drawing.Point(255, 334);
            this.btnUsersUncheckAll.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.btnUsersUncheckAll.Name = "btnUsersUncheckAll";
            this.btnUsersUncheckAll.Size = new System.Drawing.Size(171, 45);
            this.btnUsersUncheckAll.TabIndex = 5;
            this.btnUsersUncheckAll.Text = "Un-Check All";
            this.btnUsersUncheckAll.UseVisualStyleBackColor = false;
            this.btnUsersUncheckAll.Click += new System.EventHandler(this.btnUsersUncheckAll_Click);
            // 
            // lblUserAvailablePrograms
            // 
            this.lblUserAvailablePrograms.AutoSize = true;
            this.tlpFlyOutUserDetails.SetColumnSpan(this.lblUserAvailablePrograms, 2);
            this.lblUserAvailablePrograms.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserAvailablePrograms.ForeColor = System.Drawing.Color.White;
            this.lblUserAvailablePrograms.Location = new System.Drawing.Point(51, 5);
            this.lblUserAvailablePrograms.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblUserAvailablePrograms.Name = "lblUserAvailablePrograms";
            this.lblUserAvailablePrograms.Size = new System.Drawing.Size(125, 20);
            this.lblUserAvailablePrograms.TabIndex = 39;
            this.lblUserAvailablePrograms.Text = "Program Options:";
            // 
            // pFlyOutProgress
            // 
            this.pFlyOutProgress.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.pFlyOutProgress.Controls.Add(this.tlpFlyOutProgress);
            this.pFlyOutProgress.Location = new System.Drawing.Point(4, 5);
            this.pFlyOutProgress.Name = "pFlyOutProgress";
            this.pFlyOutProgress.Size = new System.Drawing.Size(485, 495);
            this.pFlyOutProgress.TabIndex = 14;
            this.pFlyOutProgress.Text = "Progress";
            // 
            // tlpFlyOutProgress
            // 
            this.tlpFlyOutProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutProgress.ColumnCount = 4;
            this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutProgress.Controls.Add(this.lblCurrProcedureLabel, 1, 4);
            this.tlpFlyOutProgress.Controls.Add(this.lblCurrProcedure, 1, 5);
            this.tlpFlyOutProgress.Controls.Add(this.lblProgress, 1, 1);
            this.tlpFlyOutProgress.Controls.Add(this.label17, 1, 2);
            this.tlpFlyOutProgress.Location = new System.Drawing.Point(0, 0);
            this.tlpFlyOutProgress.Name = "tlpFlyOutProgress";
            this.tlpFlyOutProgress.RowCount = 7;
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFlyOutProgress.Size = new System.Drawing.Size(481, 492);
            this.tlpFlyOutProgress.TabIndex = 0;
            // 
            // lblCurrProcedureLabel
            // 
            this.lblCurrProcedureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrProcedureLabel.AutoSize = true;
            this.lblCurrProcedureLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCurrProcedureLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCurrProcedureLabel.Location = new System.Drawing.Point(68, 156);
            this.lblCurrProcedureLabel.Name = "lblCurrProcedureLabel";
            this.lblCurrProcedureLabel.Size = new System.Drawing.Size(172, 20);
            this.lblCurrProcedureLabel.TabIndex = 53;
            this.lblCurrProcedureLabel.Text = "Current procedure:";
            // 
            // lblCurrProcedure
            // 
            this.lblCurrProcedure.AutoSize = true;
            this.tlpFlyOutProgress.SetColumnSpan(this.lblCurrProcedure, 2);
            this.lblCurrProcedure.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblCurrProcedure.ForeColor = System.Drawing.Color.White;
            this.lblCurrProcedure.Location = new System.Drawing.Point(68, 179);
            this.lblCurrProcedure.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCurrProcedure.Name = "lblCurrProcedure";
            this.lblCurrProcedure.Padding = new System.Windows.Forms.Padding(15, 5, 0, 0);
            this.lblCurrProcedure.Size = new System.Drawing.Size(46, 25);
            this.lblCurrProcedure.TabIndex = 54;
            this.lblCurrProcedure.Text = "n/a";
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.AutoSize = true;
            this.tlpFlyOutProgress.SetColumnSpan(this.lblProgress, 2);
            this.lblProgress.Font = new System.Drawing.Font("Segoe UI", 22F);
            this.lblProgress.ForeColor = System.Drawing.Color.White;
            this.lblProgress.Location = new System.Drawing.Point(68, 20);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
            this.lblProgress.Size = new System.Drawing.Size(344, 56);
            this.lblProgress.TabIndex = 52;
            this.lblProgress.Text = "0%";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.tlpFlyOutProgress.SetColumnSpan(this.label17, 2);
            this.label17.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(68, 76);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.label17.Size = new System.Drawing.Size(344, 35);
            this.label17.TabIndex = 55;
            this.label17.Text = "complete";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // t1
            // 
            this.t1.Interval = 10;
            this.t1.Tick += new System.EventHandler(this.t1_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.label1.Location = new System.Drawing.Point(-8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 8);
            this.label1.TabIndex = 3;
            // 
            // tlpFlayOut
            // 
            this.tlpFlayOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlayOut.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.tlpFlayOut.ColumnCount = 3;
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlayOut.Controls.Add(this.btnOK, 2, 0);
            this.tlpFlayOut.Controls.Add(this.lblFlyOutHeading, 1, 0);
            this.tlpFlayOut.Location = new System.Drawing.Point(0, 0);
            this.tlpFlayOut.Name = "tlpFlayOut";
            this.tlpFlayOut.RowCount = 1;
            this.tlpFlayOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlayOut.Size = new System.Drawing.Size(480, 100);
            this.tlpFlayOut.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 130, 135);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(415, 7);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5, 3, 15, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 85);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFlyOutHeading
            // 
            this.lblFlyOutHeading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlyOutHeading.AutoSize = true;
            this.lblFlyOutHeading.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.lblFlyOutHeading.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblFlyOutHeading.ForeColor = System.Drawing.Color.White;
            this.lblFlyOutHeading.Location = new System.Drawing.Point(43, 0);
            this.lblFlyOutHeading.Name = "lblFlyOutHeading";
            this.lblFlyOutHeading.Size = new System.Drawing.Size(364, 100);
            this.lblFlyOutHeading.TabIndex = 6;
            this.lblFlyOutHeading.Text = "Header";
            this.lblFlyOutHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.tlpFlyOutLicence.SetColumnSpan(this.label2, 5);
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(184, 118);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 60);
            this.label2.TabIndex = 22;
            this.label2.Text = "To request an activation code, \r\nsend an e-mail to activation@vendor.example \r\nor visit www.vendor.example";
            // 
            // Flyout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(1, 65, 81);
            this.ClientSize = new System.Drawing.Size(480, 601);
            this.Controls.Add(this.tlpFlayOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabFlyOut);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Flyout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmFlyOut";
            this.Activated += new System.EventHandler(this.frmFlyOut_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFlyOut_KeyDown);
            this.tabFlyOut.ResumeLayout(false);
            this.pFlyOutStyles.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pFlyOutImportOptions.ResumeLayout(false);
            this.tlpFlyOutImportOptions.ResumeLayout(false);
            this.tlpFlyOutImportOptions.PerformLayout();
            this.tlpImportAdvanced.ResumeLayout(false);
            this.tlpImportAdvanced.PerformLayout();
            this.pFlyOutLicence.ResumeLayout(false);
            this.pFlyOutLicence.PerformLayout();
            this.tlpFlyOutLicence.ResumeLayout(false);
            this.tlpFlyOutLicence.PerformLayout();
            this.pFlyOutUserDetails.ResumeLayout(false);
            this.tlpFlyOutUserDetails.ResumeLayout(false);
            this.tlpFlyOutUserDetails.PerformLayout();
            this.pFlyOutProgress.ResumeLayout(false);
            this.tlpFlyOutProgress.ResumeLayout(false);
            this.tlpFlyOutProgress.PerformLayout();
            this.tlpFlayOut.ResumeLayout(false);
            this.tlpFlayOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TabControl tabFlyOut;
        private System.Windows.Forms.Timer t1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpFlayOut;
        public System.Windows.Forms.Label lblFlyOutHeading;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TabPage pFlyOutStyles;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.FlowLayoutPanel flpStyles;
        public System.Windows.Forms.Button btnStylePrevious;
        private System.Windows.Forms.Label lbl;
        public System.Windows.Forms.Button btnStyleNext;
        private System.Windows.Forms.TabPage pFlyOutImportOptions;
        public System.Windows.Forms.TableLayoutPanel tlpFlyOutImportOptions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tlpImportAdvanced;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtImportPort;
        private System.Windows.Forms.TextBox txtImportServerName;
        private System.Windows.Forms.TextBox txtImportDatabaseName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtImportPassword;
        private System.Windows.Forms.TextBox txtImportUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox chkImportOptions;
        private System.Windows.Forms.Label lblImportStatus;
        private System.Windows.Forms.ProgressBar pbImport;
        public System.Windows.Forms.TableLayoutPanel tlpFlyOutLicence;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TabPage pFlyOutLicence;
        public System.Windows.Forms.TextBox txtFlyOutLicenceKey;
        public System.Windows.Forms.Label lblFlyOutLicenceRegCode;
        public System.Windows.Forms.Button btnFlyOutLicenceClose;
        public System.Windows.Forms.TextBox txtFlyOutLicenceKey2;
        public System.Windows.Forms.TextBox txtFlyOutLicenceKey3;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.TabPage pFlyOutUserDetails;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutProgress;
        public System.Windows.Forms.TabPage pFlyOutProgress;
        public System.Windows.Forms.Label lblProgress;
        public System.Windows.Forms.Label lblCurrProcedure;
        public System.Windows.Forms.Label lblCurrProcedureLabel;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Button btnLicence_Print;
        private System.Windows.Forms.CheckBox chkImportAdvanced;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutUserDetails;
        private System.Windows.Forms.Label lblUserAvailablePrograms;
        public System.Windows.Forms.CheckedListBox lstConfUsersProgramOptions;
        public System.Windows.Forms.Button btnUsersCheckAll;
        public System.Windows.Forms.Button btnUsersUncheckAll;
        private System.Windows.Forms.Label label2;
    }
}
