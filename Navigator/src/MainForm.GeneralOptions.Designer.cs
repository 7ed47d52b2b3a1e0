namespace Navigator
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;    

    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label165.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label165.ForeColor = System.Drawing.Color.Silver;
            this.label165.Location = new System.Drawing.Point(53, 1971);
            this.label165.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(894, 45);
            this.label165.TabIndex = 139;
            this.label165.Text = "Specify default units of measure when selling your items.\r\nWhen selected, the Unit" 
                + " of Measure (UOM) will show on all relevant \r\nscreens, documents and reports.";
            // 
            // TxtUnitOfMeasure
            // 
            this.TxtUnitOfMeasure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtUnitOfMeasure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtUnitOfMeasure.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.TxtUnitOfMeasure.Location = new System.Drawing.Point(53, 2073);
            this.TxtUnitOfMeasure.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.TxtUnitOfMeasure.Multiline = true;
            this.TxtUnitOfMeasure.Name = "TxtUnitOfMeasure";
            this.TxtUnitOfMeasure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtUnitOfMeasure.Size = new System.Drawing.Size(288, 247);
            this.TxtUnitOfMeasure.TabIndex = 140;
            this.TxtUnitOfMeasure.Text = "Each";
            // 
            // ChkWorkWithUOM
            // 
            this.ChkWorkWithUOM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkWorkWithUOM.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkWorkWithUOM.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.ChkWorkWithUOM.FlatAppearance.BorderSize = 2;
            this.ChkWorkWithUOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChkWorkWithUOM.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ChkWorkWithUOM.ForeColor = System.Drawing.Color.White;
            this.ChkWorkWithUOM.Location = new System.Drawing.Point(53, 2022);
            this.ChkWorkWithUOM.Name = "ChkWorkWithUOM";
            this.ChkWorkWithUOM.Size = new System.Drawing.Size(288, 45);
            this.ChkWorkWithUOM.TabIndex = 141;
            this.ChkWorkWithUOM.Text = "Work with Unit Of Measure";
            this.ChkWorkWithUOM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkWorkWithUOM.UseVisualStyleBackColor = true;
            this.ChkWorkWithUOM.Click += new System.EventHandler(this.ChkWorkWithUOM_Click);
            // 
            // ChkConfItem_SubDescription
            // 
            this.ChkConfItem_SubDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkConfItem_SubDescription.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkConfItem_SubDescription.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.ChkConfItem_SubDescription.FlatAppearance.BorderSize = 2;
            this.ChkConfItem_SubDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChkConfItem_SubDescription.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ChkConfItem_SubDescription.ForeColor = System.Drawing.Color.White;
            this.ChkConfItem_SubDescription.Location = new System.Drawing.Point(53, 2446);
            this.ChkConfItem_SubDescription.Name = "ChkConfItem_SubDescription";
            this.ChkConfItem_SubDescription.Size = new System.Drawing.Size(288, 45);
            this.ChkConfItem_SubDescription.TabIndex = 142;
            this.ChkConfItem_SubDescription.Text = "Use Sub Description";
            this.ChkConfItem_SubDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkConfItem_SubDescription.UseVisualStyleBackColor = true;
            // 
            // label169
            // 
            this.label169.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label169.AutoSize = true;
            this.label169.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label169.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label169.Location = new System.Drawing.Point(53, 2345);
            this.label169.Margin = new System.Windows.Forms.Padding(3, 20, 3, 5);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(894, 30);
            this.label169.TabIndex = 143;
            this.label169.Text = "Sub Description";
            // 
            // label170
            // 
            this.label170.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label170.AutoSize = true;
            this.label170.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label170.ForeColor = System.Drawing.Color.Silver;
            this.label170.Location = new System.Drawing.Point(53, 2380);
            this.label170.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(894, 60);
            this.label170.TabIndex = 144;
            this.label170.Text = resources.GetString("label170.Text");
            // 
            // label115
            // 
            this.label115.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label115.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label115.Location = new System.Drawing.Point(53, 2514);
            this.label115.Margin = new System.Windows.Forms.Padding(3, 20, 3, 5);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(894, 30);
            this.label115.TabIndex = 145;
            this.label115.Text = "GP% per Item";
            // 
            // label171
            // 
            this.label171.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label171.ForeColor = System.Drawing.Color.Silver;
            this.label171.Location = new System.Drawing.Point(53, 2549);
            this.label171.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label171.Name = "label171";
            this.label171.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label171.Size = new System.Drawing.Size(894, 40);
            this.label171.TabIndex = 146;
            this.label171.Text = "Check this option if you want to show the GP% column in the sales screen.\r\nAs well" 
                + " as specifying a minimum GP % per item in Items.";
            // 
            // ChkWorkWithGpPerItem
            // 
            this.ChkWorkWithGpPerItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChkWorkWithGpPerItem.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkWorkWithGpPerItem.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.ChkWorkWithGpPerItem.FlatAppearance.BorderSize = 2;
            this.ChkWorkWithGpPerItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChkWorkWithGpPerItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ChkWorkWithGpPerItem.ForeColor = System.Drawing.Color.White;
            this.ChkWorkWithGpPerItem.Location = new System.Drawing.Point(53, 2595);
            this.ChkWorkWithGpPerItem.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.ChkWorkWithGpPerItem.Name = "ChkWorkWithGpPerItem";
            this.ChkWorkWithGpPerItem.Size = new System.Drawing.Size(285, 45);
            this.ChkWorkWithGpPerItem.TabIndex = 147;
            this.ChkWorkWithGpPerItem.Text = "Control GP% per item";
            this.ChkWorkWithGpPerItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkWorkWithGpPerItem.UseVisualStyleBackColor = true;
            // 
            // pConfGeneralOptions
            // 
            this.pConfGeneralOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), 
                ((int)(((byte)(75)))), 
                ((int)(((byte)(75)))));
            this.pConfGeneralOptions.Controls.Add(this.tlpConfGeneral);
            this.pConfGeneralOptions.Location = new System.Drawing.Point(4, 5);
            this.pConfGeneralOptions.Name = "pConfGeneralOptions";
            this.pConfGeneralOptions.Size = new System.Drawing.Size(1028, 613);
            this.pConfGeneralOptions.TabIndex = 28;
            this.pConfGeneralOptions.Text = "ConfGeneralOptions";
            // 
            // tlpConfGeneral
            // 
            this.tlpConfGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfGeneral.AutoScroll = true;
            this.tlpConfGeneral.ColumnCount = 3;
            this.tlpConfGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpConfGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlpConfGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpConfGeneral.Controls.Add(this.grpCashDrawer, 1, 12);
            this.tlpConfGeneral.Controls.Add(this.label55, 1, 10);
            this.tlpConfGeneral.Controls.Add(this.label43, 1, 11);
            this.tlpConfGeneral.Controls.Add(this.txtConfPaymentMethods, 1, 8);
            this.tlpConfGeneral.Controls.Add(this.label34, 1, 7);
            this.tlpConfGeneral.Controls.Add(this.label138, 1, 6);
            this.tlpConfGeneral.Controls.Add(this.label100, 1, 0);
            this.tlpConfGeneral.Controls.Add(this.label101, 1, 1);
            this.tlpConfGeneral.Controls.Add(this.chkIsPortableDatabase, 1, 2);
            this.tlpConfGeneral.Controls.Add(this.tlpConfEmailSettings, 1, 4);
            this.tlpConfGeneral.Controls.Add(this.label153, 1, 14);
            this.tlpConfGeneral.Controls.Add(this.label154, 1, 15);
            this.tlpConfGeneral.Controls.Add(this.tlpConfGeneral_AutoBackup, 1, 17);
            this.tlpConfGeneral.Controls.Add(this.label95, 1, 19);
            this.tlpConfGeneral.Controls.Add(this.label96, 1, 20);
            this.tlpConfGeneral.Controls.Add(this.btnConfQtyDecimals, 1, 21);
            this.tlpConfGeneral.Location = new System.Drawing.Point(16, 0);
            this.tlpConfGeneral.Name = "tlpConfGeneral";
            this.tlpConfGeneral.RowCount = 23;
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConfGeneral.Size = new System.Drawing.Size(1000, 550);
            this.tlpConfGeneral.TabIndex = 47;
            // 
            // grpCashDrawer
            // 
            this.tlpConfGeneral.SetColumnSpan(this.grpCashDrawer, 2);
            this.grpCashDrawer.Controls.Add(this.btnConfDrawer_Type);
            this.grpCashDrawer.Controls.Add(this.btnConfDrawerReset);
            this.grpCashDrawer.Controls.Add(this.btnConfDrawerSlipPrinter);
            this.grpCashDrawer.Controls.Add(this.txtConfComPort);
            this.grpCashDrawer.Controls.Add(this.lblConfComPort);
            this.grpCashDrawer.Controls.Add(this.lblConfDrawerSlipPrinter);
            this.grpCashDrawer.Controls.Add(this.lblDrawerCode);
            this.grpCashDrawer.Controls.Add(this.tlpDrawerCode);
            this.grpCashDrawer.Controls.Add(this.btnDrawerTest);
            this.grpCashDrawer.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.grpCashDrawer.ForeColor = System.Drawing.Color.White;
            this.grpCashDrawer.Location = new System.Drawing.Point(53, 840);
            this.grpCashDrawer.Name = "grpCashDrawer";
            this.grpCashDrawer.Size = new System.Drawing.Size(456, 403);
            this.grpCashDrawer.TabIndex = 46;
            this.grpCashDrawer.TabStop = false;
            // 
            // btnConfDrawer_Type
            // 
            this.btnConfDrawer_Type.AutoSize = true;
            this.btnConfDrawer_Type.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), 
                ((int)(((byte)(75)))), 
                ((int)(((byte)(75)))));
            this.btnConfDrawer_Type.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnConfDrawer_Type.FlatAppearance.BorderSize = 2;
            this.btnConfDrawer_Type.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawer_Type.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawer_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfDrawer_Type.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnConfDrawer_Type.ForeColor = System.Drawing.Color.White;
            this.btnConfDrawer_Type.Image = ((System.Drawing.Image)(resources.GetObject("btnConfDrawer_Type.Image")));
            this.btnConfDrawer_Type.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfDrawer_Type.Location = new System.Drawing.Point(10, 26);
            this.btnConfDrawer_Type.Name = "btnConfDrawer_Type";
            this.btnConfDrawer_Type.Size = new System.Drawing.Size(437, 45);
            this.btnConfDrawer_Type.TabIndex = 55;
            this.btnConfDrawer_Type.Text = conf_DrawerTypeNone;
            this.btnConfDrawer_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfDrawer_Type.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConfDrawer_Type.UseVisualStyleBackColor = false;
            this.btnConfDrawer_Type.Click += new System.EventHandler(this.BtnConfDrawer_Type_Click);
            // 
            // btnConfDrawerReset
            // 
            this.btnConfDrawerReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfDrawerReset.AutoSize = true;
            this.btnConfDrawerReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), 
                ((int)(((byte)(87)))), 
                ((int)(((byte)(87)))));
            this.btnConfDrawerReset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnConfDrawerReset.FlatAppearance.BorderSize = 0;
            this.btnConfDrawerReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawerReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawerReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfDrawerReset.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnConfDrawerReset.ForeColor = System.Drawing.Color.White;
            this.btnConfDrawerReset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfDrawerReset.Location = new System.Drawing.Point(322, 348);
            this.btnConfDrawerReset.Name = "btnConfDrawerReset";
            this.btnConfDrawerReset.Size = new System.Drawing.Size(125, 45);
            this.btnConfDrawerReset.TabIndex = 53;
            this.btnConfDrawerReset.Text = "Reset";
            this.btnConfDrawerReset.UseVisualStyleBackColor = false;
            this.btnConfDrawerReset.Click += new System.EventHandler(this.BtnConfDrawerReset_Click);
            // 
            // btnConfDrawerSlipPrinter
            // 
            this.btnConfDrawerSlipPrinter.AutoSize = true;
            this.btnConfDrawerSlipPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), 
                ((int)(((byte)(75)))), 
                ((int)(((byte)(75)))));
            this.btnConfDrawerSlipPrinter.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnConfDrawerSlipPrinter.FlatAppearance.BorderSize = 2;
            this.btnConfDrawerSlipPrinter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawerSlipPrinter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnConfDrawerSlipPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfDrawerSlipPrinter.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnConfDrawerSlipPrinter.ForeColor = System.Drawing.Color.White;
            this.btnConfDrawerSlipPrinter.Image = ((System.Drawing.Image)(resources.GetObject("btnConfDrawerSlipPrinter.Image")));
            this.btnConfDrawerSlipPrinter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfDrawerSlipPrinter.Location = new System.Drawing.Point(10, 280);
            this.btnConfDrawerSlipPrinter.Name = "btnConfDrawerSlipPrinter";
            this.btnConfDrawerSlipPrinter.Size = new System.Drawing.Size(437, 45);
            this.btnConfDrawerSlipPrinter.TabIndex = 5;
            this.btnConfDrawerSlipPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfDrawerSlipPrinter.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConfDrawerSlipPrinter.UseVisualStyleBackColor = false;
            this.btnConfDrawerSlipPrinter.Click += new System.EventHandler(this.BtnConfDrawerSlipPrinter_Click);
            // 
            // txtConfComPort
            // 
            this.txtConfComPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfComPort.Enabled = false;
            this.txtConfComPort.Location = new System.Drawing.Point(10, 123);
            this.txtConfComPort.Name = "txtConfComPort";
            this.txtConfComPort.Size = new System.Drawing.Size(45, 27);
            this.txtConfComPort.TabIndex = 3;
            this.txtConfComPort.Text = "1";
            // 
            // lblConfComPort
            // 
            this.lblConfComPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfComPort.AutoSize = true;
            this.lblConfComPort.Enabled = false;
            this.lblConfComPort.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblConfComPort.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblConfComPort.Location = new System.Drawing.Point(6, 95);
            this.lblConfComPort.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblConfComPort.Name = "lblConfComPort";
            this.lblConfComPort.Size = new System.Drawing.Size(87, 20);
            this.lblConfComPort.TabIndex = 52;
            this.lblConfComPort.Text = "COM port #";
            // 
            // lblConfDrawerSlipPrinter
            // 
            this.lblConfDrawerSlipPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfDrawerSlipPrinter.AutoSize = true;
            this.lblConfDrawerSlipPrinter.Enabled = false;
            this.lblConfDrawerSlipPrinter.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblConfDrawerSlipPrinter.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblConfDrawerSlipPrinter.Location = new System.Drawing.Point(6, 251);
            this.lblConfDrawerSlipPrinter.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblConfDrawerSlipPrinter.Name = "lblConfDrawerSlipPrinter";
            this.lblConfDrawerSlipPrinter.Size = new System.Drawing.Size(82, 20);
            this.lblConfDrawerSlipPrinter.TabIndex = 50;
            this.lblConfDrawerSlipPrinter.Text = "Slip printer";
            // 
            // lblDrawerCode
            // 
            this.lblDrawerCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDrawerCode.AutoSize = true;
            this.lblDrawerCode.Enabled = false;
            this.lblDrawerCode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblDrawerCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDrawerCode.Location = new System.Drawing.Point(6, 170);
            this.lblDrawerCode.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblDrawerCode.Name = "lblDrawerCode";
            this.lblDrawerCode.Size = new System.Drawing.Size(86, 20);
            this.lblDrawerCode.TabIndex = 48;
            this.lblDrawerCode.Text = "Kicker code";
            // 
            // tlpDrawerCode
            // 
            this.tlpDrawerCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDrawerCode.ColumnCount = 8;
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode2, 1, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode5, 4, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode4, 3, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode3, 2, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode1, 0, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode6, 5, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode7, 6, 0);
            this.tlpDrawerCode.Controls.Add(this.txtConfDrawerCode8, 7, 0);
            this.tlpDrawerCode.Enabled = false;
            this.tlpDrawerCode.Location = new System.Drawing.Point(7, 198);
            this.tlpDrawerCode.Name = "tlpDrawerCode";
            this.tlpDrawerCode.RowCount = 1;
            this.tlpDrawerCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDrawerCode.Size = new System.Drawing.Size(440, 37);
            this.tlpDrawerCode.TabIndex = 4;
            // 
            // txtConfDrawerCode2
            // 
            this.txtConfDrawerCode2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode2.Location = new System.Drawing.Point(58, 3);
            this.txtConfDrawerCode2.Name = "txtConfDrawerCode2";
            this.txtConfDrawerCode2.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode2.TabIndex = 1;
            this.txtConfDrawerCode2.Text = "112";
            // 
            // txtConfDrawerCode5
            // 
            this.txtConfDrawerCode5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode5.Location = new System.Drawing.Point(223, 3);
            this.txtConfDrawerCode5.Name = "txtConfDrawerCode5";
            this.txtConfDrawerCode5.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode5.TabIndex = 4;
            this.txtConfDrawerCode5.Text = "100";
            // 
            // txtConfDrawerCode4
            // 
            this.txtConfDrawerCode4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode4.Location = new System.Drawing.Point(168, 3);
            this.txtConfDrawerCode4.Name = "txtConfDrawerCode4";
            this.txtConfDrawerCode4.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode4.TabIndex = 3;
            this.txtConfDrawerCode4.Text = "100";
            // 
            // txtConfDrawerCode3
            // 
            this.txtConfDrawerCode3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode3.Location = new System.Drawing.Point(113, 3);
            this.txtConfDrawerCode3.Name = "txtConfDrawerCode3";
            this.txtConfDrawerCode3.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode3.TabIndex = 2;
            this.txtConfDrawerCode3.Text = "0";
            // 
            // txtConfDrawerCode1
            // 
            this.txtConfDrawerCode1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode1.Location = new System.Drawing.Point(3, 3);
            this.txtConfDrawerCode1.Name = "txtConfDrawerCode1";
            this.txtConfDrawerCode1.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode1.TabIndex = 0;
            this.txtConfDrawerCode1.Text = "27";
            // 
            // txtConfDrawerCode6
            // 
            this.txtConfDrawerCode6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode6.Location = new System.Drawing.Point(278, 3);
            this.txtConfDrawerCode6.Name = "txtConfDrawerCode6";
            this.txtConfDrawerCode6.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode6.TabIndex = 5;
            this.txtConfDrawerCode6.Text = "0";
            // 
            // txtConfDrawerCode7
            // 
            this.txtConfDrawerCode7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode7.Location = new System.Drawing.Point(333, 3);
            this.txtConfDrawerCode7.Name = "txtConfDrawerCode7";
            this.txtConfDrawerCode7.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode7.TabIndex = 6;
            this.txtConfDrawerCode7.Text = "0";
            // 
            // txtConfDrawerCode8
            // 
            this.txtConfDrawerCode8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfDrawerCode8.Location = new System.Drawing.Point(388, 3);
            this.txtConfDrawerCode8.Name = "txtConfDrawerCode8";
            this.txtConfDrawerCode8.Size = new System.Drawing.Size(45, 27);
            this.txtConfDrawerCode8.TabIndex = 7;
            this.txtConfDrawerCode8.Text = "0";
            // 
            // btnDrawerTest
            // 
            this.btnDrawerTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrawerTest.AutoSize = true;
            this.btnDrawerTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), 
                ((int)(((byte)(87)))), 
                ((int)(((byte)(87)))));
            this.btnDrawerTest.Enabled = false;
            this.btnDrawerTest.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDrawerTest.FlatAppearance.BorderSize = 0;
            this.btnDrawerTest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnDrawerTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnDrawerTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrawerTest.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDrawerTest.ForeColor = System.Drawing.Color.White;
            this.btnDrawerTest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrawerTest.Location = new System.Drawing.Point(10, 348);
            this.btnDrawerTest.Name = "btnDrawerTest";
            this.btnDrawerTest.Size = new System.Drawing.Size(125, 45);
            this.btnDrawerTest.TabIndex = 6;
            this.btnDrawerTest.Text = "Test";
            this.btnDrawerTest.UseVisualStyleBackColor = false;
            this.btnDrawerTest.Click += new System.EventHandler(this.BtnDrawerTest_Click);
            // 
            // label55
            // 
            this.label55.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label55.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label55, 2);
            this.label55.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label55.Location = new System.Drawing.Point(53, 787);
            this.label55.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(944, 30);
            this.label55.TabIndex = 45;
            this.label55.Text = "Cash drawer settings";
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label43, 2);
            this.label43.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label43.ForeColor = System.Drawing.Color.Silver;
            this.label43.Location = new System.Drawing.Point(53, 822);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(944, 15);
            this.label43.TabIndex = 43;
            this.label43.Text = "This setting can be set on each PC or Device on your network";
            // 
            // txtConfPaymentMethods
            // 
            this.txtConfPaymentMethods.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfPaymentMethods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpConfGeneral.SetColumnSpan(this.txtConfPaymentMethods, 2);
            this.txtConfPaymentMethods.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfPaymentMethods.Location = new System.Drawing.Point(53, 590);
            this.txtConfPaymentMethods.Multiline = true;
            this.txtConfPaymentMethods.Name = "txtConfPaymentMethods";
            this.txtConfPaymentMethods.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConfPaymentMethods.Size = new System.Drawing.Size(300, 174);
            this.txtConfPaymentMethods.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label34.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label34, 2);
            this.label34.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label34.ForeColor = System.Drawing.Color.Silver;
            this.label34.Location = new System.Drawing.Point(53, 527);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(944, 60);
            this.label34.TabIndex = 44;
            this.label34.Text = "How your clients are paying for the products or services that you provide. For Exa" 
                + "mple: \r\n      Cash\r\n      Credit Card\r\n      Electronic Funds Transfer (EFT)";
            // 
            // label138
            // 
            this.label138.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label138.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label138, 2);
            this.label138.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label138.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label138.Location = new System.Drawing.Point(53, 492);
            this.label138.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(944, 30);
            this.label138.TabIndex = 47;
            this.label138.Text = "Payment Methods";
            // 
            // label100
            // 
            this.label100.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label100.Location = new System.Drawing.Point(53, 0);
            this.label100.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(894, 30);
            this.label100.TabIndex = 46;
            this.label100.Text = "Make PPOS Portable";
            // 
            // label101
            // 
            this.label101.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label101.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label101, 2);
            this.label101.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label101.ForeColor = System.Drawing.Color.Silver;
            this.label101.Location = new System.Drawing.Point(53, 35);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(944, 60);
            this.label101.TabIndex = 48;
            this.label101.Text = resources.GetString("label101.Text");
            // 
            // chkIsPortableDatabase
            // 
            this.chkIsPortableDatabase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIsPortableDatabase.Appearance = System.Windows.Forms.Appearance.Button;
            this.tlpConfGeneral.SetColumnSpan(this.chkIsPortableDatabase, 2);
            this.chkIsPortableDatabase.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkIsPortableDatabase.FlatAppearance.BorderSize = 2;
            this.chkIsPortableDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIsPortableDatabase.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkIsPortableDatabase.ForeColor = System.Drawing.Color.White;
            this.chkIsPortableDatabase.Location = new System.Drawing.Point(53, 105);
            this.chkIsPortableDatabase.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.chkIsPortableDatabase.Name = "chkIsPortableDatabase";
            this.chkIsPortableDatabase.Size = new System.Drawing.Size(223, 45);
            this.chkIsPortableDatabase.TabIndex = 47;
            this.chkIsPortableDatabase.Text = "Make Portable";
            this.chkIsPortableDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkIsPortableDatabase.UseVisualStyleBackColor = true;
            // 
            // tlpConfEmailSettings
            // 
            this.tlpConfEmailSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfEmailSettings.AutoSize = true;
            this.tlpConfEmailSettings.ColumnCount = 2;
            this.tlpConfGeneral.SetColumnSpan(this.tlpConfEmailSettings, 2);
            this.tlpConfEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpConfEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpConfEmailSettings.Controls.Add(this.txtConfEmailAddress, 1, 4);
            this.tlpConfEmailSettings.Controls.Add(this.txtConfEmailUserName, 1, 5);
            this.tlpConfEmailSettings.Controls.Add(this.txtConfEmailPassword, 1, 6);
            this.tlpConfEmailSettings.Controls.Add(this.txtConfEmailSMTPAddress, 1, 7);
            this.tlpConfEmailSettings.Controls.Add(this.txtConfEmailSMTPPort, 1, 8);
            this.tlpConfEmailSettings.Controls.Add(this.btnConfEmailAccounts, 1, 3);
            this.tlpConfEmailSettings.Controls.Add(this.label41, 0, 4);
            this.tlpConfEmailSettings.Controls.Add(this.label40, 0, 5);
            this.tlpConfEmailSettings.Controls.Add(this.label39, 0, 6);
            this.tlpConfEmailSettings.Controls.Add(this.label38, 0, 7);
            this.tlpConfEmailSettings.Controls.Add(this.label37, 0, 8);
            this.tlpConfEmailSettings.Controls.Add(this.label46, 0, 3);
            this.tlpConfEmailSettings.Controls.Add(this.label137, 0, 0);
            this.tlpConfEmailSettings.Controls.Add(this.label52, 0, 1);
            this.tlpConfEmailSettings.Location = new System.Drawing.Point(53, 183);
            this.tlpConfEmailSettings.Name = "tlpConfEmailSettings";
            this.tlpConfEmailSettings.RowCount = 9;
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfEmailSettings.Size = new System.Drawing.Size(944, 286);
            this.tlpConfEmailSettings.TabIndex = 35;
            // 
            // txtConfEmailAddress
            // 
            this.txtConfEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.txtConfEmailAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfEmailAddress.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfEmailAddress.Location = new System.Drawing.Point(132, 124);
            this.txtConfEmailAddress.Name = "txtConfEmailAddress";
            this.txtConfEmailAddress.Size = new System.Drawing.Size(359, 27);
            this.txtConfEmailAddress.TabIndex = 1;
            // 
            // txtConfEmailUserName
            // 
            this.txtConfEmailUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.txtConfEmailUserName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfEmailUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfEmailUserName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfEmailUserName.Location = new System.Drawing.Point(132, 157);
            this.txtConfEmailUserName.Name = "txtConfEmailUserName";
            this.txtConfEmailUserName.Size = new System.Drawing.Size(359, 27);
            this.txtConfEmailUserName.TabIndex = 2;
            // 
            // txtConfEmailPassword
            // 
            this.txtConfEmailPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.txtConfEmailPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfEmailPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfEmailPassword.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfEmailPassword.Location = new System.Drawing.Point(132, 190);
            this.txtConfEmailPassword.Name = "txtConfEmailPassword";
            this.txtConfEmailPassword.Size = new System.Drawing.Size(359, 27);
            this.txtConfEmailPassword.TabIndex = 3;
            this.txtConfEmailPassword.UseSystemPasswordChar = true;
            // 
            // txtConfEmailSMTPAddress
            // 
            this.txtConfEmailSMTPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.txtConfEmailSMTPAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfEmailSMTPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfEmailSMTPAddress.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfEmailSMTPAddress.Location = new System.Drawing.Point(132, 223);
            this.txtConfEmailSMTPAddress.Name = "txtConfEmailSMTPAddress";
            this.txtConfEmailSMTPAddress.Size = new System.Drawing.Size(359, 27);
            this.txtConfEmailSMTPAddress.TabIndex = 4;
            // 
            // txtConfEmailSMTPPort
            // 
            this.txtConfEmailSMTPPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.txtConfEmailSMTPPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConfEmailSMTPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfEmailSMTPPort.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtConfEmailSMTPPort.Location = new System.Drawing.Point(132, 256);
            this.txtConfEmailSMTPPort.Name = "txtConfEmailSMTPPort";
            this.txtConfEmailSMTPPort.Size = new System.Drawing.Size(114, 27);
            this.txtConfEmailSMTPPort.TabIndex = 5;
            // 
            // btnConfEmailAccounts
            // 
            this.btnConfEmailAccounts.AutoSize = true;
            this.btnConfEmailAccounts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), 
                ((int)(((byte)(75)))), 
                ((int)(((byte)(75)))));
            this.btnConfEmailAccounts.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnConfEmailAccounts.FlatAppearance.BorderSize = 2;
            this.btnConfEmailAccounts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnConfEmailAccounts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnConfEmailAccounts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfEmailAccounts.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnConfEmailAccounts.ForeColor = System.Drawing.Color.White;
            this.btnConfEmailAccounts.Image = global::Navigator.Properties.Resources.Down;
            this.btnConfEmailAccounts.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfEmailAccounts.Location = new System.Drawing.Point(132, 73);
            this.btnConfEmailAccounts.Name = "btnConfEmailAccounts";
            this.btnConfEmailAccounts.Size = new System.Drawing.Size(223, 45);
            this.btnConfEmailAccounts.TabIndex = 0;
            this.btnConfEmailAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfEmailAccounts.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnConfEmailAccounts.UseVisualStyleBackColor = false;
            this.btnConfEmailAccounts.TextChanged += new System.EventHandler(this.BtnConfEmailAccounts_TextChanged);
            this.btnConfEmailAccounts.Click += new System.EventHandler(this.BtnConfEmailAccounts_Click);
            // 
            // label41
            // 
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label41.ForeColor = System.Drawing.Color.Gainsboro;
            this.label41.Location = new System.Drawing.Point(3, 127);
            this.label41.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(109, 20);
            this.label41.TabIndex = 42;
            this.label41.Text = "E-mail Address";
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label40.ForeColor = System.Drawing.Color.Gainsboro;
            this.label40.Location = new System.Drawing.Point(3, 160);
            this.label40.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(82, 20);
            this.label40.TabIndex = 43;
            this.label40.Text = "User Name";
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label39.ForeColor = System.Drawing.Color.Gainsboro;
            this.label39.Location = new System.Drawing.Point(3, 193);
            this.label39.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 20);
            this.label39.TabIndex = 44;
            this.label39.Text = _Password;
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label38.ForeColor = System.Drawing.Color.Gainsboro;
            this.label38.Location = new System.Drawing.Point(3, 226);
            this.label38.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(103, 20);
            this.label38.TabIndex = 45;
            this.label38.Text = "SMTP Address";
            // 
            // label37
            // 
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label37.ForeColor = System.Drawing.Color.Gainsboro;
            this.label37.Location = new System.Drawing.Point(3, 259);
            this.label37.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(89, 20);
            this.label37.TabIndex = 46;
            this.label37.Text = "SMTP Port #";
            // 
            // label46
            // 
            this.label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label46.ForeColor = System.Drawing.Color.Gainsboro;
            this.label46.Location = new System.Drawing.Point(3, 85);
            this.label46.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(116, 20);
            this.label46.TabIndex = 47;
            this.label46.Text = "Service provider";
            // 
            // label137
            // 
            this.label137.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label137.AutoSize = true;
            this.tlpConfEmailSettings.SetColumnSpan(this.label137, 2);
            this.label137.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label137.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label137.Location = new System.Drawing.Point(3, 0);
            this.label137.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(938, 30);
            this.label137.TabIndex = 50;
            this.label137.Text = "E-Mail account settings";
            // 
            // label52
            // 
            this.label52.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label52.AutoSize = true;
            this.tlpConfEmailSettings.SetColumnSpan(this.label52, 2);
            this.label52.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label52.ForeColor = System.Drawing.Color.Silver;
            this.label52.Location = new System.Drawing.Point(3, 35);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(938, 15);
            this.label52.TabIndex = 49;
            this.label52.Text = "These settings allows you to e-mail your documents directly from PPOS";
            // 
            // label153
            // 
            this.label153.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label153.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label153, 2);
            this.label153.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label153.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label153.Location = new System.Drawing.Point(53, 1266);
            this.label153.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(944, 30);
            this.label153.TabIndex = 66;
            this.label153.Text = "Backup settings";
            // 
            // label154
            // 
            this.label154.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label154.AutoSize = true;
            this.tlpConfGeneral.SetColumnSpan(this.label154, 2);
            this.label154.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label154.ForeColor = System.Drawing.Color.Silver;
            this.label154.Location = new System.Drawing.Point(53, 1301);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(944, 30);
            this.label154.TabIndex = 67;
            this.label154.Text = "Automatically do a backup by specifying the interval.\r\nPlase insure that PPOS is" 
                + " running during this interval.\r\n";
            // 
            // tlpConfGeneral_AutoBackup
            // 
            this.tlpConfGeneral_AutoBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfGeneral_AutoBackup.ColumnCount = 2;
            this.tlpConfGeneral_AutoBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpConfGeneral_AutoBackup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.chkAutoBackup, 0, 0);
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.btnAutoBackup, 1, 0);
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.lblBackupAdvanced, 0, 1);
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.chkDoCompleteBackup, 0, 2);
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.btnChangeBackupDestination, 1, 2);
            this.tlpConfGeneral_AutoBackup.Controls.Add(this.lblChangeBackupDestination, 0, 3);
            this.tlpConfGeneral_AutoBackup.Location = new System.Drawing.Point(53, 1334);
            this.tlpConfGeneral_AutoBackup.Name = "tlpConfGeneral_AutoBackup";
            this.tlpConfGeneral_AutoBackup.RowCount = 4;
            this.tlpConfGeneral_AutoBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral_AutoBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral_AutoBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral_AutoBackup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfGeneral_AutoBackup.Size = new System.Drawing.Size(894, 210);
            this.tlpConfGeneral_AutoBackup.TabIndex = 72;
            // 
            // chkAutoBackup
            // 
            this.chkAutoBackup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoBackup.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAutoBackup.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkAutoBackup.FlatAppearance.BorderSize = 2;
            this.chkAutoBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoBackup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkAutoBackup.ForeColor = System.Drawing.Color.White;
            this.chkAutoBackup.Location = new System.Drawing.Point(3, 15);
            this.chkAutoBackup.Margin = new System.Windows.Forms.Padding(3, 15, 3, 5);
            this.chkAutoBackup.Name = "chkAutoBackup";
            this.chkAutoBackup.Size = new System.Drawing.Size(307, 45);
            this.chkAutoBackup.TabIndex = 62;
            this.chkAutoBackup.Text = "Auto backup";
            this.chkAutoBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAutoBackup.UseVisualStyleBackColor = true;
            this.chkAutoBackup.CheckedChanged += new System.EventHandler(this.ChkAutoBackup_CheckedChanged);
            // 
            // btnAutoBackup
            // 
            this.btnAutoBackup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAutoBackup.AutoSize = true;
            this.btnAutoBackup.Enabled = false;
            this.btnAutoBackup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), 
                ((int)(((byte)(64)))), 
                ((int)(((byte)(64)))));
            this.btnAutoBackup.FlatAppearance.BorderSize = 0;
            this.btnAutoBackup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnAutoBackup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAutoBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoBackup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnAutoBackup.ForeColor = System.Drawing.Color.White;
            this.btnAutoBackup.Image = global::Navigator.Properties.Resources.Down;
            this.btnAutoBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAutoBackup.Location = new System.Drawing.Point(323, 15);
            this.btnAutoBackup.Margin = new System.Windows.Forms.Padding(10, 15, 3, 5);
            this.btnAutoBackup.Name = "btnAutoBackup";
            this.btnAutoBackup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnAutoBackup.Size = new System.Drawing.Size(82, 45);
            this.btnAutoBackup.TabIndex = 65;
            this.btnAutoBackup.Text = "7am";
            this.btnAutoBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAutoBackup.Click += new System.EventHandler(this.BtnAutoBackup_Click);
            // 
            // lblBackupAdvanced
            // 
            this.lblBackupAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBackupAdvanced.AutoSize = true;
            this.tlpConfGeneral_AutoBackup.SetColumnSpan(this.lblBackupAdvanced, 2);
            this.lblBackupAdvanced.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBackupAdvanced.ForeColor = System.Drawing.Color.Silver;
            this.lblBackupAdvanced.Location = new System.Drawing.Point(3, 68);
            this.lblBackupAdvanced.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lblBackupAdvanced.Name = "lblBackupAdvanced";
            this.lblBackupAdvanced.Size = new System.Drawing.Size(475, 30);
            this.lblBackupAdvanced.TabIndex = 69;
            this.lblBackupAdvanced.Text = "It is recommended to include the PPOS system files when doing a backup.\r\nIf you d" 
                + "o not include the PPOS system files, you will only backup or restore the Database.";
            // 
            // chkDoCompleteBackup
            // 
            this.chkDoCompleteBackup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDoCompleteBackup.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDoCompleteBackup.Checked = true;
            this.chkDoCompleteBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDoCompleteBackup.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.chkDoCompleteBackup.FlatAppearance.BorderSize = 2;
            this.chkDoCompleteBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDoCompleteBackup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkDoCompleteBackup.ForeColor = System.Drawing.Color.White;
            this.chkDoCompleteBackup.Location = new System.Drawing.Point(3, 113);
            this.chkDoCompleteBackup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.chkDoCompleteBackup.Name = "chkDoCompleteBackup";
            this.chkDoCompleteBackup.Size = new System.Drawing.Size(307, 45);
            this.chkDoCompleteBackup.TabIndex = 68;
            this.chkDoCompleteBackup.Text = "Include PPOS system files";
            this.chkDoCompleteBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDoCompleteBackup.UseVisualStyleBackColor = true;
            // 
            // btnChangeBackupDestination
            // 
            this.btnChangeBackupDestination.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChangeBackupDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), 
                ((int)(((byte)(87)))), 
                ((int)(((byte)(87)))));
            this.btnChangeBackupDestination.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnChangeBackupDestination.FlatAppearance.BorderSize = 0;
            this.btnChangeBackupDestination.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnChangeBackupDestination.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.btnChangeBackupDestination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeBackupDestination.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnChangeBackupDestination.ForeColor = System.Drawing.Color.White;
            this.btnChangeBackupDestination.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChangeBackupDestination.Location = new System.Drawing.Point(323, 113);
            this.btnChangeBackupDestination.Margin = new System.Windows.Forms.Padding(10, 5, 3, 5);
            this.btnChangeBackupDestination.Name = "btnChangeBackupDestination";
            this.btnChangeBackupDestination.Size = new System.Drawing.Size(304, 45);
            this.btnChangeBackupDestination.TabIndex = 70;
            this.btnChangeBackupDestination.Text = "Change Backup Destination";
            this.btnChangeBackupDestination.UseVisualStyleBackColor = false;
            this.btnChangeBackupDestination.Click += new System.EventHandler(this.BtnChangeBackupDestination_Click);
            // 
            // lblChangeBackupDestination
            // 
            this.lblChangeBackupDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeBackupDestination.AutoSize = true;
            this.tlpConfGeneral_AutoBackup.SetColumnSpan(this.lblChangeBackupDestination, 2);
            this.lblChangeBackupDestination.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblChangeBackupDestination.ForeColor = System.Drawing.Color.Silver;
            this.lblChangeBackupDestination.Location = new System.Drawing.Point(3, 166);
            this.lblChangeBackupDestination.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lblChangeBackupDestination.Name = "lblChangeBackupDestination";
            this.lblChangeBackupDestination.Size = new System.Drawing.Size(888, 34);
            this.lblChangeBackupDestination.TabIndex = 71;
            this.lblChangeBackupDestination.Text = "Shows the current backup location";
            // 
            // label95
            // 
            this.label95.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), 
                ((int)(((byte)(119)))), 
                ((int)(((byte)(40)))));
            this.label95.Location = new System.Drawing.Point(53, 1567);
            this.label95.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(273, 30);
            this.label95.TabIndex = 76;
            this.label95.Text = "Qty (Quantity) decimal limit";
            // 
            // label96
            // 
            this.label96.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Segoe UI", 9F);

        }
    }
}
