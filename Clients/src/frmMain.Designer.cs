namespace Program {
	partial class frmMain {
		void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pWelcome = new System.Windows.Forms.TabPage();
            this.tlpWelcome = new System.Windows.Forms.TableLayoutPanel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblWelcomeMsg = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.TabPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.split1 = new System.Windows.Forms.SplitContainer();
            this.tlpClientSearch = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.grdClientSearch = new System.Windows.Forms.DataGridView();
            this.cClientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblClientsFound = new System.Windows.Forms.Label();
            this.btnClientSearch = new System.Windows.Forms.Button();
            this.txtClientSearch = new MyControls.DelayTextBox();
            this.tlpClientSearchDetails = new System.Windows.Forms.TableLayoutPanel();
            this.btnTabOptions = new System.Windows.Forms.Button();
            this.tabClientDetails = new System.Windows.Forms.TabControl();
            this.pClientRequired = new System.Windows.Forms.TabPage();
            this.tlpClientRequired = new System.Windows.Forms.TableLayoutPanel();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtClientBillingAddress = new System.Windows.Forms.TextBox();
            this.txtClientEmail = new System.Windows.Forms.TextBox();
            this.lblClientEmail = new System.Windows.Forms.Label();
            this.lblClientContactNo = new System.Windows.Forms.Label();
            this.txtClientContactNo = new System.Windows.Forms.TextBox();
            this.txtClientNote = new System.Windows.Forms.TextBox();
            this.lblClientNote = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtClientNumber = new System.Windows.Forms.TextBox();
            this.lblClientExist = new System.Windows.Forms.Label();
            this.pClientDetails = new System.Windows.Forms.TabPage();
            this.tlpClientDetails = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblOverrideValue = new System.Windows.Forms.Label();
            this.btnPriceOverrideRule = new System.Windows.Forms.Button();
            this.LblArea = new System.Windows.Forms.Label();
            this.LblCity = new System.Windows.Forms.Label();
            this.btnClientArea = new System.Windows.Forms.Button();
            this.btnClientCity = new System.Windows.Forms.Button();
            this.txtPriceOverrideValue = new System.Windows.Forms.TextBox();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.btnClientIndustry = new System.Windows.Forms.Button();
            this.LblIndustry = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDeliveryAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnMainAccount = new System.Windows.Forms.Button();
            this.chkHideFromSales = new System.Windows.Forms.CheckBox();
            this.chkIsMainAccount = new System.Windows.Forms.CheckBox();
            this.pClientPicture = new System.Windows.Forms.TabPage();
            this.tlpPicture = new System.Windows.Forms.TableLayoutPanel();
            this.picItem = new System.Windows.Forms.PictureBox();
            this.btnPicAssign = new System.Windows.Forms.Button();
            this.btnPicClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TlpNavBar = new System.Windows.Forms.TableLayoutPanel();
            this.BtnNavBar_Add = new System.Windows.Forms.RadioButton();
            this.BtnNavBar_Remove = new System.Windows.Forms.RadioButton();
            this.BtnNavBar_Edit = new System.Windows.Forms.RadioButton();
            this.BtnNavBar_Tools = new System.Windows.Forms.Button();
            this.BtnNavBar_Next = new System.Windows.Forms.Button();
            this.LblDividerRight = new System.Windows.Forms.Label();
            this.LblDividerLeft = new System.Windows.Forms.Label();
            this.BtnNavBar_Previous = new System.Windows.Forms.Button();
            this.BtnNavBar_Minimize = new System.Windows.Forms.Button();
            this.LblNavBar_Title = new System.Windows.Forms.Label();
            this.tt1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.pWelcome.SuspendLayout();
            this.tlpWelcome.SuspendLayout();
            this.pMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split1)).BeginInit();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.tlpClientSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClientSearch)).BeginInit();
            this.tlpClientSearchDetails.SuspendLayout();
            this.tabClientDetails.SuspendLayout();
            this.pClientRequired.SuspendLayout();
            this.tlpClientRequired.SuspendLayout();
            this.pClientDetails.SuspendLayout();
            this.tlpClientDetails.SuspendLayout();
            this.pClientPicture.SuspendLayout();
            this.tlpPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).BeginInit();
            this.TlpNavBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.pWelcome);
            this.tabMain.Controls.Add(this.pMain);
            this.tabMain.ItemSize = new System.Drawing.Size(1, 1);
            this.tabMain.Location = new System.Drawing.Point(-5, 100);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1030, 632);
            this.tabMain.TabIndex = 1;
            this.tabMain.TabStop = false;
            // 
            // pWelcome
            // 
            this.pWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pWelcome.Controls.Add(this.tlpWelcome);
            this.pWelcome.Location = new System.Drawing.Point(4, 5);
            this.pWelcome.Name = "pWelcome";
            this.pWelcome.Size = new System.Drawing.Size(1022, 623);
            this.pWelcome.TabIndex = 2;
            // 
            // tlpWelcome
            // 
            this.tlpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWelcome.ColumnCount = 1;
            this.tlpWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWelcome.Controls.Add(this.lblWelcome, 0, 1);
            this.tlpWelcome.Controls.Add(this.lblWelcomeMsg, 0, 2);
            this.tlpWelcome.Location = new System.Drawing.Point(0, 0);
            this.tlpWelcome.Name = "tlpWelcome";
            this.tlpWelcome.RowCount = 4;
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpWelcome.Size = new System.Drawing.Size(1024, 576);
            this.tlpWelcome.TabIndex = 0;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblWelcome.Location = new System.Drawing.Point(10, 151);
            this.lblWelcome.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(1004, 74);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome to Clients";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWelcomeMsg
            // 
            this.lblWelcomeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcomeMsg.AutoSize = true;
            this.lblWelcomeMsg.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblWelcomeMsg.ForeColor = System.Drawing.Color.White;
            this.lblWelcomeMsg.Location = new System.Drawing.Point(10, 245);
            this.lblWelcomeMsg.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcomeMsg.Name = "lblWelcomeMsg";
            this.lblWelcomeMsg.Size = new System.Drawing.Size(1004, 37);
            this.lblWelcomeMsg.TabIndex = 1;
            this.lblWelcomeMsg.Text = "Busy loading, please wait...";
            this.lblWelcomeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMain
            // 
            this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pMain.Controls.Add(this.tlpMain);
            this.pMain.Location = new System.Drawing.Point(4, 5);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(3);
            this.pMain.Size = new System.Drawing.Size(1022, 623);
            this.pMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.split1, 0, 1);
            this.tlpMain.Location = new System.Drawing.Point(6, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(1019, 576);
            this.tlpMain.TabIndex = 1;
            // 
            // split1
            // 
            this.split1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.split1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.split1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.split1.Location = new System.Drawing.Point(3, 23);
            this.split1.Name = "split1";
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.tlpClientSearch);
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.Controls.Add(this.tlpClientSearchDetails);
            this.split1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.split1.Size = new System.Drawing.Size(1013, 530);
            this.split1.SplitterDistance = 352;
            this.split1.SplitterWidth = 25;
            this.split1.TabIndex = 0;
            this.split1.TabStop = false;
            // 
            // tlpClientSearch
            // 
            this.tlpClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpClientSearch.ColumnCount = 2;
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpClientSearch.Controls.Add(this.label4, 0, 0);
            this.tlpClientSearch.Controls.Add(this.grdClientSearch, 0, 2);
            this.tlpClientSearch.Controls.Add(this.lblClientsFound, 0, 3);
            this.tlpClientSearch.Controls.Add(this.btnClientSearch, 0, 1);
            this.tlpClientSearch.Controls.Add(this.txtClientSearch, 1, 1);
            this.tlpClientSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpClientSearch.Name = "tlpClientSearch";
            this.tlpClientSearch.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tlpClientSearch.RowCount = 4;
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearch.Size = new System.Drawing.Size(352, 530);
            this.tlpClientSearch.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Segoe UI Semilight", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Gainsboro;
            this.label4.Location = new System.Drawing.Point(10, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 33);
            this.label4.TabIndex = 41;
            this.label4.Text = "Search";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdClientSearch
            // 
            this.grdClientSearch.AllowUserToAddRows = false;
            this.grdClientSearch.AllowUserToDeleteRows = false;
            this.grdClientSearch.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdClientSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdClientSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdClientSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdClientSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdClientSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdClientSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdClientSearch.ColumnHeadersHeight = 52;
            this.grdClientSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdClientSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cClientID,
            this.cClientNumber,
            this.cName});
            this.tlpClientSearch.SetColumnSpan(this.grdClientSearch, 2);
            this.grdClientSearch.EnableHeadersVisualStyles = false;
            this.grdClientSearch.GridColor = System.Drawing.Color.Gray;
            this.grdClientSearch.Location = new System.Drawing.Point(13, 87);
            this.grdClientSearch.MultiSelect = false;
            this.grdClientSearch.Name = "grdClientSearch";
            this.grdClientSearch.ReadOnly = true;
            this.grdClientSearch.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdClientSearch.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdClientSearch.RowTemplate.Height = 30;
            this.grdClientSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdClientSearch.ShowEditingIcon = false;
            this.grdClientSearch.Size = new System.Drawing.Size(336, 419);
            this.grdClientSearch.StandardTab = true;
            this.grdClientSearch.TabIndex = 2;
            this.grdClientSearch.SelectionChanged += new System.EventHandler(this.GrdClientSearch_SelectionChanged);
            this.grdClientSearch.Enter += new System.EventHandler(this.GrdClientSearch_Enter);
            // 
            // cClientID
            // 
            this.cClientID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cClientID.DefaultCellStyle = dataGridViewCellStyle4;
            this.cClientID.FillWeight = 300F;
            this.cClientID.HeaderText = "ID";
            this.cClientID.Name = "cClientID";
            this.cClientID.ReadOnly = true;
            this.cClientID.Visible = false;
            // 
            // cClientNumber
            // 
            this.cClientNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.cClientNumber.FillWeight = 150F;
            this.cClientNumber.HeaderText = "Client #";
            this.cClientNumber.Name = "cClientNumber";
            this.cClientNumber.ReadOnly = true;
            // 
            // cName
            // 
            this.cName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cName.DefaultCellStyle = dataGridViewCellStyle6;
            this.cName.FillWeight = 300F;
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            // 
            // lblClientsFound
            // 
            this.lblClientsFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientsFound.AutoSize = true;
            this.tlpClientSearch.SetColumnSpan(this.lblClientsFound, 2);
            this.lblClientsFound.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblClientsFound.ForeColor = System.Drawing.Color.White;
            this.lblClientsFound.Location = new System.Drawing.Point(13, 512);
            this.lblClientsFound.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientsFound.Name = "lblClientsFound";
            this.lblClientsFound.Size = new System.Drawing.Size(121, 15);
            this.lblClientsFound.TabIndex = 39;
            this.lblClientsFound.Text = "busy loading clients...";
            this.lblClientsFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClientSearch
            // 
            this.btnClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientSearch.AutoSize = true;
            this.btnClientSearch.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClientSearch.FlatAppearance.BorderSize = 2;
            this.btnClientSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.btnClientSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.btnClientSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnClientSearch.ForeColor = System.Drawing.Color.White;
            this.btnClientSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClientSearch.Location = new System.Drawing.Point(13, 36);
            this.btnClientSearch.Name = "btnClientSearch";
            this.btnClientSearch.Size = new System.Drawing.Size(199, 45);
            this.btnClientSearch.TabIndex = 0;
            this.btnClientSearch.Text = "Everything containing";
            this.btnClientSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClientSearch.UseVisualStyleBackColor = true;
            this.btnClientSearch.Click += new System.EventHandler(this.BtnClientSearch_Click);
            // 
            // txtClientSearch
            // 
            this.txtClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientSearch.Location = new System.Drawing.Point(218, 45);
            this.txtClientSearch.MinimumSize = new System.Drawing.Size(330, 30);
            this.txtClientSearch.Name = "txtClientSearch";
            this.txtClientSearch.Size = new System.Drawing.Size(330, 30);
            this.txtClientSearch.TabIndex = 42;
            this.txtClientSearch.TextChanged += new System.EventHandler(this.TxtClientSearch_TextChanged);
            this.txtClientSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtClientSearch_KeyDown);
            // 
            // tlpClientSearchDetails
            // 
            this.tlpClientSearchDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpClientSearchDetails.ColumnCount = 1;
            this.tlpClientSearchDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClientSearchDetails.Controls.Add(this.btnTabOptions, 0, 0);
            this.tlpClientSearchDetails.Controls.Add(this.tabClientDetails, 0, 1);
            this.tlpClientSearchDetails.Location = new System.Drawing.Point(3, 3);
            this.tlpClientSearchDetails.Name = "tlpClientSearchDetails";
            this.tlpClientSearchDetails.RowCount = 2;
            this.tlpClientSearchDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearchDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearchDetails.Size = new System.Drawing.Size(630, 524);
            this.tlpClientSearchDetails.TabIndex = 3;
            // 
            // btnTabOptions
            // 
            this.btnTabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTabOptions.AutoSize = true;
            this.btnTabOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnTabOptions.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnTabOptions.FlatAppearance.BorderSize = 2;
            this.btnTabOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnTabOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnTabOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTabOptions.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnTabOptions.ForeColor = System.Drawing.Color.White;
            this.btnTabOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTabOptions.Location = new System.Drawing.Point(3, 3);
            this.btnTabOptions.Name = "btnTabOptions";
            this.btnTabOptions.Size = new System.Drawing.Size(624, 44);
            this.btnTabOptions.TabIndex = 2;
            this.btnTabOptions.Text = "Required";
            this.btnTabOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTabOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTabOptions.UseVisualStyleBackColor = false;
            this.btnTabOptions.Click += new System.EventHandler(this.BtnTabOptions_Click);
            // 
            // tabClientDetails
            // 
            this.tabClientDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabClientDetails.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabClientDetails.Controls.Add(this.pClientRequired);
            this.tabClientDetails.Controls.Add(this.pClientDetails);
            this.tabClientDetails.Controls.Add(this.pClientPicture);
            this.tabClientDetails.ItemSize = new System.Drawing.Size(1, 1);
            this.tabClientDetails.Location = new System.Drawing.Point(3, 50);
            this.tabClientDetails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tabClientDetails.Name = "tabClientDetails";
            this.tabClientDetails.Padding = new System.Drawing.Point(0, 0);
            this.tabClientDetails.SelectedIndex = 0;
            this.tabClientDetails.Size = new System.Drawing.Size(624, 471);
            this.tabClientDetails.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabClientDetails.TabIndex = 0;
            this.tabClientDetails.TabStop = false;
            // 
            // pClientRequired
            // 
            this.pClientRequired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pClientRequired.Controls.Add(this.tlpClientRequired);
            this.pClientRequired.Location = new System.Drawing.Point(4, 5);
            this.pClientRequired.Name = "pClientRequired";
            this.pClientRequired.Size = new System.Drawing.Size(616, 462);
            this.pClientRequired.TabIndex = 0;
            // 
            // tlpClientRequired
            // 
            this.tlpClientRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpClientRequired.AutoScroll = true;
            this.tlpClientRequired.ColumnCount = 4;
            this.tlpClientRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpClientRequired.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientRequired.Controls.Add(this.txtClientName, 2, 3);
            this.tlpClientRequired.Controls.Add(this.label17, 1, 3);
            this.tlpClientRequired.Controls.Add(this.txtClientBillingAddress, 2, 4);
            this.tlpClientRequired.Controls.Add(this.txtClientEmail, 2, 5);
            this.tlpClientRequired.Controls.Add(this.lblClientEmail, 1, 5);
            this.tlpClientRequired.Controls.Add(this.lblClientContactNo, 1, 6);
            this.tlpClientRequired.Controls.Add(this.txtClientContactNo, 2, 6);
            this.tlpClientRequired.Controls.Add(this.txtClientNote, 2, 7);
            this.tlpClientRequired.Controls.Add(this.lblClientNote, 1, 7);
            this.tlpClientRequired.Controls.Add(this.label28, 1, 4);
            this.tlpClientRequired.Controls.Add(this.label5, 1, 1);
            this.tlpClientRequired.Controls.Add(this.TxtClientNumber, 2, 1);
            this.tlpClientRequired.Controls.Add(this.lblClientExist, 2, 2);
            this.tlpClientRequired.Location = new System.Drawing.Point(0, 3);
            this.tlpClientRequired.Name = "tlpClientRequired";
            this.tlpClientRequired.RowCount = 9;
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpClientRequired.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpClientRequired.Size = new System.Drawing.Size(616, 463);
            this.tlpClientRequired.TabIndex = 3;
            // 
            // txtClientName
            // 
            this.txtClientName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientName.Location = new System.Drawing.Point(181, 83);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(383, 27);
            this.txtClientName.TabIndex = 1;
            this.txtClientName.Leave += new System.EventHandler(this.TxtClientName_Leave);
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label17.ForeColor = System.Drawing.Color.Gainsboro;
            this.label17.Location = new System.Drawing.Point(32, 83);
            this.label17.Margin = new System.Windows.Forms.Padding(3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 27);
            this.label17.TabIndex = 22;
            this.label17.Text = "Name";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtClientBillingAddress
            // 
            this.txtClientBillingAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtClientBillingAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClientBillingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientBillingAddress.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientBillingAddress.Location = new System.Drawing.Point(181, 116);
            this.txtClientBillingAddress.Multiline = true;
            this.txtClientBillingAddress.Name = "txtClientBillingAddress";
            this.txtClientBillingAddress.Size = new System.Drawing.Size(316, 92);
            this.txtClientBillingAddress.TabIndex = 2;
            // 
            // txtClientEmail
            // 
            this.txtClientEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClientEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientEmail.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientEmail.Location = new System.Drawing.Point(181, 214);
            this.txtClientEmail.Name = "txtClientEmail";
            this.txtClientEmail.Size = new System.Drawing.Size(383, 27);
            this.txtClientEmail.TabIndex = 3;
            // 
            // lblClientEmail
            // 
            this.lblClientEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientEmail.AutoSize = true;
            this.lblClientEmail.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClientEmail.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClientEmail.Location = new System.Drawing.Point(32, 214);
            this.lblClientEmail.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientEmail.Name = "lblClientEmail";
            this.lblClientEmail.Size = new System.Drawing.Size(52, 27);
            this.lblClientEmail.TabIndex = 26;
            this.lblClientEmail.Text = "E-mail";
            this.lblClientEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClientContactNo
            // 
            this.lblClientContactNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientContactNo.AutoSize = true;
            this.lblClientContactNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClientContactNo.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClientContactNo.Location = new System.Drawing.Point(32, 247);
            this.lblClientContactNo.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientContactNo.Name = "lblClientContactNo";
            this.lblClientContactNo.Size = new System.Drawing.Size(73, 27);
            this.lblClientContactNo.TabIndex = 27;
            this.lblClientContactNo.Text = "Contact #";
            this.lblClientContactNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtClientContactNo
            // 
            this.txtClientContactNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtClientContactNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClientContactNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientContactNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientContactNo.Location = new System.Drawing.Point(181, 247);
            this.txtClientContactNo.Name = "txtClientContactNo";
            this.txtClientContactNo.Size = new System.Drawing.Size(192, 27);
            this.txtClientContactNo.TabIndex = 4;
            // 
            // txtClientNote
            // 
            this.txtClientNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtClientNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientNote.Location = new System.Drawing.Point(181, 280);
            this.txtClientNote.MaxLength = 500000;
            this.txtClientNote.Multiline = true;
            this.txtClientNote.Name = "txtClientNote";
            this.txtClientNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtClientNote.Size = new System.Drawing.Size(383, 198);
            this.txtClientNote.TabIndex = 5;
            // 
            // lblClientNote
            // 
            this.lblClientNote.AutoSize = true;
            this.lblClientNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblClientNote.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblClientNote.Location = new System.Drawing.Point(32, 282);
            this.lblClientNote.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.lblClientNote.Name = "lblClientNote";
            this.lblClientNote.Size = new System.Drawing.Size(42, 20);
            this.lblClientNote.TabIndex = 52;
            this.lblClientNote.Text = "Note";
            this.lblClientNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label28.ForeColor = System.Drawing.Color.Gainsboro;
            this.label28.Location = new System.Drawing.Point(32, 118);
            this.label28.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(108, 20);
            this.label28.TabIndex = 25;
            this.label28.Text = "Billing Address";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label5.ForeColor = System.Drawing.Color.Gainsboro;
            this.label5.Location = new System.Drawing.Point(32, 23);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 27);
            this.label5.TabIndex = 66;
            this.label5.Text = "Client Number";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtClientNumber
            // 
            this.TxtClientNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtClientNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtClientNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtClientNumber.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtClientNumber.Location = new System.Drawing.Point(181, 23);
            this.TxtClientNumber.Name = "TxtClientNumber";
            this.TxtClientNumber.Size = new System.Drawing.Size(200, 27);
            this.TxtClientNumber.TabIndex = 0;
            this.TxtClientNumber.Enter += new System.EventHandler(this.TxtClientNumber_Enter);
            this.TxtClientNumber.Leave += new System.EventHandler(this.TxtClientNumber_Leave);
            // 
            // lblClientExist
            // 
            this.lblClientExist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblClientExist.AutoSize = true;
            this.lblClientExist.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblClientExist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(205)))), ((int)(((byte)(6)))));
            this.lblClientExist.Location = new System.Drawing.Point(181, 56);
            this.lblClientExist.Margin = new System.Windows.Forms.Padding(3);
            this.lblClientExist.Name = "lblClientExist";
            this.lblClientExist.Size = new System.Drawing.Size(331, 21);
            this.lblClientExist.TabIndex = 65;
            this.lblClientExist.Text = "The client already exist. Provide a unique client";
            this.lblClientExist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClientExist.Visible = false;
            // 
            // pClientDetails
            // 
            this.pClientDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pClientDetails.Controls.Add(this.tlpClientDetails);
            this.pClientDetails.Location = new System.Drawing.Point(4, 5);
            this.pClientDetails.Name = "pClientDetails";
            this.pClientDetails.Size = new System.Drawing.Size(553, 462);
            this.pClientDetails.TabIndex = 1;
            // 
            // tlpClientDetails
            // 
            this.tlpClientDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpClientDetails.AutoScroll = true;
            this.tlpClientDetails.ColumnCount = 4;
            this.tlpClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientDetails.Controls.Add(this.label8, 1, 2);
            this.tlpClientDetails.Controls.Add(this.lblOverrideValue, 1, 3);
            this.tlpClientDetails.Controls.Add(this.btnPriceOverrideRule, 2, 2);
            this.tlpClientDetails.Controls.Add(this.LblArea, 1, 4);
            this.tlpClientDetails.Controls.Add(this.LblCity, 1, 5);
            this.tlpClientDetails.Controls.Add(this.btnClientArea, 2, 4);
            this.tlpClientDetails.Controls.Add(this.btnClientCity, 2, 5);
            this.tlpClientDetails.Controls.Add(this.txtPriceOverrideValue, 2, 3);
            this.tlpClientDetails.Controls.Add(this.txtCreditLimit, 2, 7);
            this.tlpClientDetails.Controls.Add(this.btnClientIndustry, 2, 6);
            this.tlpClientDetails.Controls.Add(this.LblIndustry, 1, 6);
            this.tlpClientDetails.Controls.Add(this.label33, 1, 7);
            this.tlpClientDetails.Controls.Add(this.label2, 1, 8);
            this.tlpClientDetails.Controls.Add(this.txtDeliveryAddress, 2, 8);
            this.tlpClientDetails.Controls.Add(this.label3, 1, 1);
            this.tlpClientDetails.Controls.Add(this.btnMainAccount, 2, 1);
            this.tlpClientDetails.Controls.Add(this.chkHideFromSales, 2, 9);
            this.tlpClientDetails.Controls.Add(this.chkIsMainAccount, 2, 10);
            this.tlpClientDetails.Location = new System.Drawing.Point(0, 0);
            this.tlpClientDetails.Name = "tlpClientDetails";
            this.tlpClientDetails.RowCount = 12;
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpClientDetails.Size = new System.Drawing.Size(550, 459);
            this.tlpClientDetails.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label8.ForeColor = System.Drawing.Color.Gainsboro;
            this.label8.Location = new System.Drawing.Point(31, 84);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 45);
            this.label8.TabIndex = 29;
            this.label8.Text = "Price override option";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.label8, "Specify if the client\'s prices should be the normal\r\nselling prices. Or should the" +
                    " be charged at a better\r\nrate than the normal selling price.");
            // 
            // lblOverrideValue
            // 
            this.lblOverrideValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOverrideValue.AutoSize = true;
            this.lblOverrideValue.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblOverrideValue.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblOverrideValue.Location = new System.Drawing.Point(31, 135);
            this.lblOverrideValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblOverrideValue.Name = "lblOverrideValue";
            this.lblOverrideValue.Size = new System.Drawing.Size(105, 27);
            this.lblOverrideValue.TabIndex = 30;
            this.lblOverrideValue.Text = "Override value";
            this.lblOverrideValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.lblOverrideValue, resources.GetString("lblOverrideValue.ToolTip"));
            this.lblOverrideValue.Visible = false;
            // 
            // btnPriceOverrideRule
            // 
            this.btnPriceOverrideRule.AutoSize = true;
            this.btnPriceOverrideRule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnPriceOverrideRule.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnPriceOverrideRule.FlatAppearance.BorderSize = 2;
            this.btnPriceOverrideRule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPriceOverrideRule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPriceOverrideRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceOverrideRule.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPriceOverrideRule.ForeColor = System.Drawing.Color.White;
            this.btnPriceOverrideRule.Image = ((System.Drawing.Image)(resources.GetObject("btnPriceOverrideRule.Image")));
            this.btnPriceOverrideRule.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPriceOverrideRule.Location = new System.Drawing.Point(173, 84);
            this.btnPriceOverrideRule.Name = "btnPriceOverrideRule";
            this.btnPriceOverrideRule.Size = new System.Drawing.Size(258, 45);
            this.btnPriceOverrideRule.TabIndex = 5;
            this.btnPriceOverrideRule.Text = PriceOverrideDefault;
            this.btnPriceOverrideRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPriceOverrideRule.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPriceOverrideRule.UseVisualStyleBackColor = false;
            this.btnPriceOverrideRule.TextChanged += new System.EventHandler(this.BtnPriceOverrideRule_TextChanged);
            this.btnPriceOverrideRule.Click += new System.EventHandler(this.BtnPriceOverrideRule_Click);
            // 
            // LblArea
            // 
            this.LblArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblArea.AutoSize = true;
            this.LblArea.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblArea.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblArea.Location = new System.Drawing.Point(31, 168);
            this.LblArea.Margin = new System.Windows.Forms.Padding(3);
            this.LblArea.Name = "LblArea";
            this.LblArea.Size = new System.Drawing.Size(40, 45);
            this.LblArea.TabIndex = 53;
            this.LblArea.Text = "Area";
            this.LblArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.LblArea, "The Area can indicate the State or Province where the \r\nclient is located.");
            // 
            // LblCity
            // 
            this.LblCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCity.AutoSize = true;
            this.LblCity.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblCity.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblCity.Location = new System.Drawing.Point(31, 219);
            this.LblCity.Margin = new System.Windows.Forms.Padding(3);
            this.LblCity.Name = "LblCity";
            this.LblCity.Size = new System.Drawing.Size(34, 45);
            this.LblCity.TabIndex = 54;
            this.LblCity.Text = "City";
            this.LblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.LblCity, "The City or Town where the client stays in.");
            // 
            // btnClientArea
            // 
            this.btnClientArea.AutoSize = true;
            this.btnClientArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnClientArea.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClientArea.FlatAppearance.BorderSize = 2;
            this.btnClientArea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientArea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientArea.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnClientArea.ForeColor = System.Drawing.Color.White;
            this.btnClientArea.Image = ((System.Drawing.Image)(resources.GetObject("btnClientArea.Image")));
            this.btnClientArea.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClientArea.Location = new System.Drawing.Point(173, 168);
            this.btnClientArea.Name = "btnClientArea";
            this.btnClientArea.Size = new System.Drawing.Size(258, 45);
            this.btnClientArea.TabIndex = 7;
            this.btnClientArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientArea.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClientArea.UseVisualStyleBackColor = false;
            this.btnClientArea.Click += new System.EventHandler(this.BtnClientArea_Click);
            // 
            // btnClientCity
            // 
            this.btnClientCity.AutoSize = true;
            this.btnClientCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnClientCity.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClientCity.FlatAppearance.BorderSize = 2;
            this.btnClientCity.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientCity.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientCity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientCity.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnClientCity.ForeColor = System.Drawing.Color.White;
            this.btnClientCity.Image = ((System.Drawing.Image)(resources.GetObject("btnClientCity.Image")));
            this.btnClientCity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClientCity.Location = new System.Drawing.Point(173, 219);
            this.btnClientCity.Name = "btnClientCity";
            this.btnClientCity.Size = new System.Drawing.Size(258, 45);
            this.btnClientCity.TabIndex = 8;
            this.btnClientCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientCity.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClientCity.UseVisualStyleBackColor = false;
            this.btnClientCity.Click += new System.EventHandler(this.BtnClientCity_Click);
            // 
            // txtPriceOverrideValue
            // 
            this.txtPriceOverrideValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPriceOverrideValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPriceOverrideValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPriceOverrideValue.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPriceOverrideValue.Location = new System.Drawing.Point(173, 135);
            this.txtPriceOverrideValue.Name = "txtPriceOverrideValue";
            this.txtPriceOverrideValue.Size = new System.Drawing.Size(99, 27);
            this.txtPriceOverrideValue.TabIndex = 6;
            this.txtPriceOverrideValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPriceOverrideValue.Visible = false;
            this.txtPriceOverrideValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPriceOverrideValue_KeyPress);
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCreditLimit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditLimit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtCreditLimit.Location = new System.Drawing.Point(173, 321);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Size = new System.Drawing.Size(192, 27);
            this.txtCreditLimit.TabIndex = 10;
            this.txtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCreditLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCreditLimit_KeyPress);
            // 
            // btnClientIndustry
            // 
            this.btnClientIndustry.AutoSize = true;
            this.btnClientIndustry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnClientIndustry.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClientIndustry.FlatAppearance.BorderSize = 2;
            this.btnClientIndustry.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientIndustry.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnClientIndustry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientIndustry.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnClientIndustry.ForeColor = System.Drawing.Color.White;
            this.btnClientIndustry.Image = ((System.Drawing.Image)(resources.GetObject("btnClientIndustry.Image")));
            this.btnClientIndustry.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClientIndustry.Location = new System.Drawing.Point(173, 270);
            this.btnClientIndustry.Name = "btnClientIndustry";
            this.btnClientIndustry.Size = new System.Drawing.Size(258, 45);
            this.btnClientIndustry.TabIndex = 9;
            this.btnClientIndustry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClientIndustry.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClientIndustry.UseVisualStyleBackColor = false;
            this.btnClientIndustry.Click += new System.EventHandler(this.BtnClientIndustry_Click);
            // 
            // LblIndustry
            // 
            this.LblIndustry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblIndustry.AutoSize = true;
            this.LblIndustry.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblIndustry.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblIndustry.Location = new System.Drawing.Point(31, 270);
            this.LblIndustry.Margin = new System.Windows.Forms.Padding(3);
            this.LblIndustry.Name = "LblIndustry";
            this.LblIndustry.Size = new System.Drawing.Size(61, 45);
            this.LblIndustry.TabIndex = 63;
            this.LblIndustry.Text = "Industry";
            this.LblIndustry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.LblIndustry, "The City or Town where the client stays in.");
            // 
            // label33
            // 
            this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label33.ForeColor = System.Drawing.Color.Gainsboro;
            this.label33.Location = new System.Drawing.Point(31, 321);
            this.label33.Margin = new System.Windows.Forms.Padding(3);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(86, 27);
            this.label33.TabIndex = 59;
            this.label33.Text = "Credit Limit";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.label33, "The City or Town where the client stays in.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(31, 361);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 65;
            this.label2.Text = "Delivery Address";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.label2, "The City or Town where the client stays in.");
            // 
            // txtDeliveryAddress
            // 
            this.txtDeliveryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDeliveryAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDeliveryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeliveryAddress.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtDeliveryAddress.Location = new System.Drawing.Point(173, 354);
            this.txtDeliveryAddress.Multiline = true;
            this.txtDeliveryAddress.Name = "txtDeliveryAddress";
            this.txtDeliveryAddress.Size = new System.Drawing.Size(332, 87);
            this.txtDeliveryAddress.TabIndex = 64;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(31, 33);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 45);
            this.label3.TabIndex = 66;
            this.label3.Text = "Main Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt1.SetToolTip(this.label3, "Specify if the client\'s prices should be the normal\r\nselling prices. Or should the" +
                    " be charged at a better\r\nrate than the normal selling price.");
            // 
            // btnMainAccount
            // 
            this.btnMainAccount.AutoSize = true;
            this.btnMainAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnMainAccount.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnMainAccount.FlatAppearance.BorderSize = 2;
            this.btnMainAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnMainAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnMainAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMainAccount.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnMainAccount.ForeColor = System.Drawing.Color.White;
            this.btnMainAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnMainAccount.Image")));
            this.btnMainAccount.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMainAccount.Location = new System.Drawing.Point(173, 33);
            this.btnMainAccount.Name = "btnMainAccount";
            this.btnMainAccount.Size = new System.Drawing.Size(279, 45);
            this.btnMainAccount.TabIndex = 67;
            this.btnMainAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMainAccount.UseVisualStyleBackColor = false;
            this.btnMainAccount.Click += new System.EventHandler(this.BtnMainAccount_Click);
            // 
            // chkHideFromSales
            // 
            this.chkHideFromSales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHideFromSales.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkHideFromSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.chkHideFromSales.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkHideFromSales.FlatAppearance.BorderSize = 2;
            this.chkHideFromSales.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.chkHideFromSales.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.chkHideFromSales.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.chkHideFromSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHideFromSales.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkHideFromSales.ForeColor = System.Drawing.Color.White;
            this.chkHideFromSales.Location = new System.Drawing.Point(173, 447);
            this.chkHideFromSales.Name = "chkHideFromSales";
            this.chkHideFromSales.Size = new System.Drawing.Size(258, 45);
            this.chkHideFromSales.TabIndex = 68;
            this.chkHideFromSales.Text = "Hide from Sales";
            this.chkHideFromSales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt1.SetToolTip(this.chkHideFromSales, "For example: in a liquor store where a client can return\r\nan Empty bottle for a r" +
                    "efund.");
            this.chkHideFromSales.UseVisualStyleBackColor = false;
            // 
            // chkIsMainAccount
            // 
            this.chkIsMainAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIsMainAccount.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkIsMainAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.chkIsMainAccount.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkIsMainAccount.FlatAppearance.BorderSize = 2;
            this.chkIsMainAccount.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.chkIsMainAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.chkIsMainAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
            this.chkIsMainAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIsMainAccount.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkIsMainAccount.ForeColor = System.Drawing.Color.White;
            this.chkIsMainAccount.Location = new System.Drawing.Point(173, 498);
            this.chkIsMainAccount.Name = "chkIsMainAccount";
            this.chkIsMainAccount.Size = new System.Drawing.Size(258, 45);
            this.chkIsMainAccount.TabIndex = 69;
            this.chkIsMainAccount.Text = "Is Main Account";
            this.chkIsMainAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tt1.SetToolTip(this.chkIsMainAccount, "For example: in a liquor store where a client can return\r\nan Empty bottle for a r" +
                    "efund.");
            this.chkIsMainAccount.UseVisualStyleBackColor = false;
            // 
            // pClientPicture
            // 
            this.pClientPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pClientPicture.Controls.Add(this.tlpPicture);
            this.pClientPicture.Location = new System.Drawing.Point(4, 5);
            this.pClientPicture.Name = "pClientPicture";
            this.pClientPicture.Size = new System.Drawing.Size(616, 462);
            this.pClientPicture.TabIndex = 2;
            // 
            // tlpPicture
            // 
            this.tlpPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPicture.AutoScroll = true;
            this.tlpPicture.ColumnCount = 4;
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPicture.Controls.Add(this.picItem, 1, 2);
            this.tlpPicture.Controls.Add(this.btnPicAssign, 1, 3);
            this.tlpPicture.Controls.Add(this.btnPicClear, 2, 3);
            this.tlpPicture.Location = new System.Drawing.Point(8, 3);
            this.tlpPicture.Name = "tlpPicture";
            this.tlpPicture.RowCount = 5;
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPicture.Size = new System.Drawing.Size(600, 478);
            this.tlpPicture.TabIndex = 1;
            // 
            // picItem
            // 
            this.picItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPicture.SetColumnSpan(this.picItem, 2);
            this.picItem.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picItem.ErrorImage")));
            this.picItem.Image = ((System.Drawing.Image)(resources.GetObject("picItem.Image")));
            this.picItem.InitialImage = ((System.Drawing.Image)(resources.GetObject("picItem.InitialImage")));
            this.picItem.Location = new System.Drawing.Point(93, 23);
            this.picItem.Name = "picItem";
            this.picItem.Size = new System.Drawing.Size(413, 364);
            this.picItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picItem.TabIndex = 1;
            this.picItem.TabStop = false;
            // 
            // btnPicAssign
            // 
            this.btnPicAssign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPicAssign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnPicAssign.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPicAssign.FlatAppearance.BorderSize = 0;
            this.btnPicAssign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPicAssign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPicAssign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicAssign.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPicAssign.ForeColor = System.Drawing.Color.White;
            this.btnPicAssign.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPicAssign.Location = new System.Drawing.Point(93, 393);
            this.btnPicAssign.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnPicAssign.Name = "btnPicAssign";
            this.btnPicAssign.Size = new System.Drawing.Size(200, 45);
            this.btnPicAssign.TabIndex = 36;
            this.btnPicAssign.Text = "Assign";
            this.btnPicAssign.UseVisualStyleBackColor = false;
            this.btnPicAssign.Click += new System.EventHandler(this.btnPicAssign_Click);
            // 
            // btnPicClear
            // 
            this.btnPicClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPicClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnPicClear.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPicClear.FlatAppearance.BorderSize = 0;
            this.btnPicClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPicClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnPicClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicClear.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPicClear.ForeColor = System.Drawing.Color.White;
            this.btnPicClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPicClear.Location = new System.Drawing.Point(303, 393);
            this.btnPicClear.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnPicClear.Name = "btnPicClear";
            this.btnPicClear.Size = new System.Drawing.Size(203, 45);
            this.btnPicClear.TabIndex = 37;
            this.btnPicClear.Text = "Clear";
            this.btnPicClear.UseVisualStyleBackColor = false;
            this.btnPicClear.Click += new System.EventHandler(this.btnPicClear_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(0, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1024, 8);
            this.label1.TabIndex = 0;
            // 
            // TlpNavBar
            // 
            this.TlpNavBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpNavBar.ColumnCount = 12;
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpNavBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Add, 6, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Remove, 5, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Edit, 4, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Tools, 8, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Next, 10, 0);
            this.TlpNavBar.Controls.Add(this.LblDividerRight, 9, 0);
            this.TlpNavBar.Controls.Add(this.LblDividerLeft, 7, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Previous, 2, 0);
            this.TlpNavBar.Controls.Add(this.BtnNavBar_Minimize, 1, 0);
            this.TlpNavBar.Controls.Add(this.LblNavBar_Title, 3, 0);
            this.TlpNavBar.Location = new System.Drawing.Point(0, 0);
            this.TlpNavBar.Name = "TlpNavBar";
            this.TlpNavBar.RowCount = 1;
            this.TlpNavBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpNavBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TlpNavBar.Size = new System.Drawing.Size(1020, 100);
            this.TlpNavBar.TabIndex = 2;
            // 
            // BtnNavBar_Add
            // 
            this.BtnNavBar_Add.Appearance = System.Windows.Forms.Appearance.Button;
            this.BtnNavBar_Add.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Add.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Add.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Add.Image = global::Clients.Properties.Resources.Add;
            this.BtnNavBar_Add.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Add.Location = new System.Drawing.Point(683, 8);
            this.BtnNavBar_Add.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.BtnNavBar_Add.Name = "BtnNavBar_Add";
            this.BtnNavBar_Add.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Add.TabIndex = 14;
            this.BtnNavBar_Add.Text = "Add";
            this.BtnNavBar_Add.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Add.UseVisualStyleBackColor = true;
            this.BtnNavBar_Add.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnNavBar_Remove
            // 
            this.BtnNavBar_Remove.Appearance = System.Windows.Forms.Appearance.Button;
            this.BtnNavBar_Remove.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Remove.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Remove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Remove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Remove.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Remove.Image = global::Clients.Properties.Resources.Delete;
            this.BtnNavBar_Remove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Remove.Location = new System.Drawing.Point(623, 8);
            this.BtnNavBar_Remove.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.BtnNavBar_Remove.Name = "BtnNavBar_Remove";
            this.BtnNavBar_Remove.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Remove.TabIndex = 13;
            this.BtnNavBar_Remove.Text = "Del";
            this.BtnNavBar_Remove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Remove.UseVisualStyleBackColor = true;
            this.BtnNavBar_Remove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // BtnNavBar_Edit
            // 
            this.BtnNavBar_Edit.Appearance = System.Windows.Forms.Appearance.Button;
            this.BtnNavBar_Edit.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Edit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Edit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.BtnNavBar_Edit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Edit.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Edit.Image = global::Clients.Properties.Resources.Edit;
            this.BtnNavBar_Edit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Edit.Location = new System.Drawing.Point(563, 8);
            this.BtnNavBar_Edit.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.BtnNavBar_Edit.Name = "BtnNavBar_Edit";
            this.BtnNavBar_Edit.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Edit.TabIndex = 12;
            this.BtnNavBar_Edit.Text = "Edit";
            this.BtnNavBar_Edit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Edit.UseVisualStyleBackColor = true;
            this.BtnNavBar_Edit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnNavBar_Tools
            // 
            this.BtnNavBar_Tools.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Tools.AutoSize = true;
            this.BtnNavBar_Tools.Enabled = false;
            this.BtnNavBar_Tools.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Tools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Tools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Tools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Tools.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Tools.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Tools.Image = global::Clients.Properties.Resources.Down;
            this.BtnNavBar_Tools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNavBar_Tools.Location = new System.Drawing.Point(747, 35);
            this.BtnNavBar_Tools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.BtnNavBar_Tools.Name = "BtnNavBar_Tools";
            this.BtnNavBar_Tools.Size = new System.Drawing.Size(84, 30);
            this.BtnNavBar_Tools.TabIndex = 5;
            this.BtnNavBar_Tools.Text = "Tools";
            this.BtnNavBar_Tools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNavBar_Tools.Click += new System.EventHandler(this.BtnTools_Click);
            // 
            // BtnNavBar_Next
            // 
            this.BtnNavBar_Next.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Next.AutoSize = true;
            this.BtnNavBar_Next.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Next.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Next.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Next.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Next.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Next.Image = global::Clients.Properties.Resources.OK;
            this.BtnNavBar_Next.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Next.Location = new System.Drawing.Point(843, 7);
            this.BtnNavBar_Next.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.BtnNavBar_Next.Name = "BtnNavBar_Next";
            this.BtnNavBar_Next.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Next.TabIndex = 4;
            this.BtnNavBar_Next.Text = "OK";
            this.BtnNavBar_Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tt1.SetToolTip(this.BtnNavBar_Next, " F9 ");
            this.BtnNavBar_Next.Visible = false;
            this.BtnNavBar_Next.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // LblDividerRight
            // 
            this.LblDividerRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblDividerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.LblDividerRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblDividerRight.Location = new System.Drawing.Point(836, 7);
            this.LblDividerRight.Margin = new System.Windows.Forms.Padding(0);
            this.LblDividerRight.Name = "LblDividerRight";
            this.LblDividerRight.Size = new System.Drawing.Size(2, 85);
            this.LblDividerRight.TabIndex = 2;
            this.LblDividerRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LblDividerLeft
            // 
            this.LblDividerLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblDividerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.LblDividerLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblDividerLeft.Location = new System.Drawing.Point(740, 7);
            this.LblDividerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.LblDividerLeft.Name = "LblDividerLeft";
            this.LblDividerLeft.Size = new System.Drawing.Size(2, 85);
            this.LblDividerLeft.TabIndex = 1;
            this.LblDividerLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnNavBar_Previous
            // 
            this.BtnNavBar_Previous.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Previous.AutoSize = true;
            this.BtnNavBar_Previous.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnNavBar_Previous.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Previous.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Previous.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Previous.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Previous.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Previous.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Previous.Image = global::Clients.Properties.Resources.Close;
            this.BtnNavBar_Previous.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Previous.Location = new System.Drawing.Point(107, 7);
            this.BtnNavBar_Previous.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.BtnNavBar_Previous.Name = "BtnNavBar_Previous";
            this.BtnNavBar_Previous.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Previous.TabIndex = 3;
            this.BtnNavBar_Previous.Text = "Close";
            this.BtnNavBar_Previous.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tt1.SetToolTip(this.BtnNavBar_Previous, " Esc ");
            this.BtnNavBar_Previous.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNavBar_Minimize
            // 
            this.BtnNavBar_Minimize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnNavBar_Minimize.FlatAppearance.BorderSize = 0;
            this.BtnNavBar_Minimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Minimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnNavBar_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNavBar_Minimize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BtnNavBar_Minimize.ForeColor = System.Drawing.Color.White;
            this.BtnNavBar_Minimize.Image = global::Clients.Properties.Resources.Minimize;
            this.BtnNavBar_Minimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnNavBar_Minimize.Location = new System.Drawing.Point(43, 7);
            this.BtnNavBar_Minimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.BtnNavBar_Minimize.Name = "BtnNavBar_Minimize";
            this.BtnNavBar_Minimize.Size = new System.Drawing.Size(54, 85);
            this.BtnNavBar_Minimize.TabIndex = 10;
            this.BtnNavBar_Minimize.Text = "Min";
            this.BtnNavBar_Minimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnNavBar_Minimize.Click += new System.EventHandler(this.BtnMinimize_Click);
            // 
            // LblNavBar_Title
            // 
            this.LblNavBar_Title.AutoEllipsis = true;
            this.LblNavBar_Title.AutoSize = true;
            this.LblNavBar_Title.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.LblNavBar_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.LblNavBar_Title.Location = new System.Drawing.Point(174, 10);
            this.LblNavBar_Title.Margin = new System.Windows.Forms.Padding(10);
            this.LblNavBar_Title.Name = "LblNavBar_Title";
            this.LblNavBar_Title.Size = new System.Drawing.Size(186, 74);
            this.LblNavBar_Title.TabIndex = 11;
            this.LblNavBar_Title.Text = programName;
            this.LblNavBar_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(1020, 725);
            this.ControlBox = false;
            this.Controls.Add(this.TlpNavBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = "   Clients";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMain_KeyPress);
            this.tabMain.ResumeLayout(false);
            this.pWelcome.ResumeLayout(false);
            this.tlpWelcome.ResumeLayout(false);
            this.tlpWelcome.PerformLayout();
            this.pMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split1)).EndInit();
            this.split1.ResumeLayout(false);
            this.tlpClientSearch.ResumeLayout(false);
            this.tlpClientSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClientSearch)).EndInit();
            this.tlpClientSearchDetails.ResumeLayout(false);
            this.tlpClientSearchDetails.PerformLayout();
            this.tabClientDetails.ResumeLayout(false);
            this.pClientRequired.ResumeLayout(false);
            this.tlpClientRequired.ResumeLayout(false);
            this.tlpClientRequired.PerformLayout();
            this.pClientDetails.ResumeLayout(false);
            this.tlpClientDetails.ResumeLayout(false);
            this.tlpClientDetails.PerformLayout();
            this.pClientPicture.ResumeLayout(false);
            this.tlpPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).EndInit();
            this.TlpNavBar.ResumeLayout(false);
            this.TlpNavBar.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
