#pragma warning disable 1591

namespace Navigator
{
    partial class MainForm
    {
        //----------------------------------------------------------------------------
        private void InitializeComponentPart2()
        {
            this.txtLoginDatabaseName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtLoginDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.txtLoginDatabaseName.Location = new System.Drawing.Point(403, 245);
            this.txtLoginDatabaseName.Name = "txtLoginDatabaseName";
            this.txtLoginDatabaseName.Size = new System.Drawing.Size(394, 27);
            this.txtLoginDatabaseName.TabIndex = 3;
            this.txtLoginDatabaseName.Text = "pos3";
            // lblLoginMessage
            this.lblLoginMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoginMessage.AutoSize = true;
            this.tlpLogin.SetColumnSpan(this.lblLoginMessage, 2);
            this.lblLoginMessage.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblLoginMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblLoginMessage.Location = new System.Drawing.Point(403, 222);
            this.lblLoginMessage.Name = "lblLoginMessage";
            this.lblLoginMessage.Size = new System.Drawing.Size(112, 20);
            this.lblLoginMessage.TabIndex = 22;
            this.lblLoginMessage.Text = "Error Message...";
            this.lblLoginMessage.Visible = false;
            // label18
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(203, 152);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(78, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "Username:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label21
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(203, 185);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 20);
            this.label21.TabIndex = 14;
            this.label21.Text = "Password:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblLoginDatabaseName
            this.lblLoginDatabaseName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoginDatabaseName.AutoSize = true;
            this.lblLoginDatabaseName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblLoginDatabaseName.ForeColor = System.Drawing.Color.White;
            this.lblLoginDatabaseName.Location = new System.Drawing.Point(203, 248);
            this.lblLoginDatabaseName.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblLoginDatabaseName.Name = "lblLoginDatabaseName";
            this.lblLoginDatabaseName.Size = new System.Drawing.Size(119, 20);
            this.lblLoginDatabaseName.TabIndex = 17;
            this.lblLoginDatabaseName.Text = "Database Name:";
            this.lblLoginDatabaseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblLoginIP
            this.lblLoginIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoginIP.AutoSize = true;
            this.lblLoginIP.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblLoginIP.ForeColor = System.Drawing.Color.White;
            this.lblLoginIP.Location = new System.Drawing.Point(203, 281);
            this.lblLoginIP.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblLoginIP.Name = "lblLoginIP";
            this.lblLoginIP.Size = new System.Drawing.Size(113, 20);
            this.lblLoginIP.TabIndex = 19;
            this.lblLoginIP.Text = "IP / Host Name:";
            this.lblLoginIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblLoginPort
            this.lblLoginPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoginPort.AutoSize = true;
            this.lblLoginPort.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblLoginPort.ForeColor = System.Drawing.Color.White;
            this.lblLoginPort.Location = new System.Drawing.Point(203, 314);
            this.lblLoginPort.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblLoginPort.Name = "lblLoginPort";
            this.lblLoginPort.Size = new System.Drawing.Size(51, 20);
            this.lblLoginPort.TabIndex = 21;
            this.lblLoginPort.Text = "Port #:";
            this.lblLoginPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtLoginUserName
            this.txtLoginUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtLoginUserName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLoginUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginUserName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtLoginUserName.Location = new System.Drawing.Point(403, 149);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(394, 27);
            this.txtLoginUserName.TabIndex = 1;
            // lblConnectionLoginSubTitle
            this.lblConnectionLoginSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnectionLoginSubTitle.AutoSize = true;
            this.tlpLogin.SetColumnSpan(this.lblConnectionLoginSubTitle, 4);
            this.lblConnectionLoginSubTitle.Font = new System.Drawing.Font("Segoe UI Light", 16F);
            this.lblConnectionLoginSubTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblConnectionLoginSubTitle.Location = new System.Drawing.Point(3, 61);
            this.lblConnectionLoginSubTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.lblConnectionLoginSubTitle.Name = "lblConnectionLoginSubTitle";
            this.lblConnectionLoginSubTitle.Size = new System.Drawing.Size(994, 30);
            this.lblConnectionLoginSubTitle.TabIndex = 44;
            this.lblConnectionLoginSubTitle.Text = "Please provide your connection details and click Next to continue.";
            this.lblConnectionLoginSubTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // lblConnName
            this.lblConnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblConnName.AutoSize = true;
            this.lblConnName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblConnName.ForeColor = System.Drawing.Color.White;
            this.lblConnName.Location = new System.Drawing.Point(203, 116);
            this.lblConnName.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblConnName.Name = "lblConnName";
            this.lblConnName.Size = new System.Drawing.Size(131, 20);
            this.lblConnName.TabIndex = 45;
            this.lblConnName.Text = "Connection Name:";
            this.lblConnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtConnName
            this.txtConnName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtConnName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConnName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConnName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtConnName.Location = new System.Drawing.Point(403, 112);
            this.txtConnName.Name = "txtConnName";
            this.txtConnName.Size = new System.Drawing.Size(394, 27);
            this.txtConnName.TabIndex = 0;
            // lblLoginCompanyNumber
            this.lblLoginCompanyNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoginCompanyNumber.AutoSize = true;
            this.lblLoginCompanyNumber.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblLoginCompanyNumber.ForeColor = System.Drawing.Color.White;
            this.lblLoginCompanyNumber.Location = new System.Drawing.Point(203, 351);
            this.lblLoginCompanyNumber.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblLoginCompanyNumber.Name = "lblLoginCompanyNumber";
            this.lblLoginCompanyNumber.Size = new System.Drawing.Size(88, 20);
            this.lblLoginCompanyNumber.TabIndex = 46;
            this.lblLoginCompanyNumber.Text = "Company #:";
            this.lblLoginCompanyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtLoginCompanyNumber
            this.txtLoginCompanyNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.txtLoginCompanyNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLoginCompanyNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginCompanyNumber.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.txtLoginCompanyNumber.ForeColor = System.Drawing.Color.Black;
            this.txtLoginCompanyNumber.Location = new System.Drawing.Point(403, 347);
            this.txtLoginCompanyNumber.Name = "txtLoginCompanyNumber";
            this.txtLoginCompanyNumber.Size = new System.Drawing.Size(113, 27);
            this.txtLoginCompanyNumber.TabIndex = 47;
            this.txtLoginCompanyNumber.Text = "1";
            // 
            // pInfo
            // 
            this.pInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pInfo.Controls.Add(this.tlpInfo);
            this.pInfo.Location = new System.Drawing.Point(4, 5);
            this.pInfo.Name = "pInfo";
            this.pInfo.Padding = new System.Windows.Forms.Padding(3);
            this.pInfo.Size = new System.Drawing.Size(1028, 613);
            this.pInfo.TabIndex = 8;
            this.pInfo.Text = "Information";
            // 
            // tlpInfo
            // 
            this.tlpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInfo.AutoScroll = true;
            this.tlpInfo.ColumnCount = 6;
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpInfo.Controls.Add(this.label16, 1, 0);
            this.tlpInfo.Controls.Add(this.label25, 2, 1);
            this.tlpInfo.Controls.Add(this.label28, 2, 2);
            this.tlpInfo.Controls.Add(this.lblInfoOS, 3, 2);
            this.tlpInfo.Controls.Add(this.lblInfoComputerName, 3, 1);
            this.tlpInfo.Controls.Add(this.label27, 2, 3);
            this.tlpInfo.Controls.Add(this.lblInfoIP, 3, 3);
            this.tlpInfo.Controls.Add(this.label12, 2, 4);
            this.tlpInfo.Controls.Add(this.lblInfoLANstatus, 3, 4);
            this.tlpInfo.Controls.Add(this.label30, 1, 6);
            this.tlpInfo.Controls.Add(this.label29, 2, 8);
            this.tlpInfo.Controls.Add(this.lblInfoPPOSUserName, 3, 8);
            this.tlpInfo.Controls.Add(this.label48, 2, 11);
            this.tlpInfo.Controls.Add(this.label112, 2, 7);
            this.tlpInfo.Controls.Add(this.lblVersion, 3, 7);
            this.tlpInfo.Controls.Add(this.lblLicence, 3, 11);
            this.tlpInfo.Controls.Add(this.label20, 2, 12);
            this.tlpInfo.Controls.Add(this.label113, 2, 9);
            this.tlpInfo.Controls.Add(this.lblInfoPPOSServerIP, 3, 9);
            this.tlpInfo.Controls.Add(this.label148, 2, 10);
            this.tlpInfo.Controls.Add(this.lblLicensedDevices, 3, 10);
            this.tlpInfo.Controls.Add(this.BtnRenewLicence, 5, 10);
            this.tlpInfo.Location = new System.Drawing.Point(8, 0);
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 14;
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInfo.Size = new System.Drawing.Size(983, 536);
            this.tlpInfo.TabIndex = 25;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.label16, 3);
            this.label16.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label16.Location = new System.Drawing.Point(315, 5);
            this.label16.Margin = new System.Windows.Forms.Padding(5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(187, 37);
            this.label16.TabIndex = 23;
            this.label16.Text = "This Computer";
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Gainsboro;
            this.label25.Location = new System.Drawing.Point(340, 52);
            this.label25.Margin = new System.Windows.Forms.Padding(5);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 20);
            this.label25.TabIndex = 25;
            this.label25.Text = "Computer Name:";
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Gainsboro;
            this.label28.Location = new System.Drawing.Point(340, 82);
            this.label28.Margin = new System.Windows.Forms.Padding(5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(130, 20);
            this.label28.TabIndex = 29;
            this.label28.Text = "Operating System:";
            // 
            // lblInfoOS
            // 
            this.lblInfoOS.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoOS, 3);
            this.lblInfoOS.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoOS.ForeColor = System.Drawing.Color.White;
            this.lblInfoOS.Location = new System.Drawing.Point(480, 82);
            this.lblInfoOS.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoOS.Name = "lblInfoOS";
            this.lblInfoOS.Size = new System.Drawing.Size(31, 20);
            this.lblInfoOS.TabIndex = 30;
            this.lblInfoOS.Text = "n/a";
            // 
            // lblInfoComputerName
            // 
            this.lblInfoComputerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoComputerName.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoComputerName, 3);
            this.lblInfoComputerName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoComputerName.ForeColor = System.Drawing.Color.White;
            this.lblInfoComputerName.Location = new System.Drawing.Point(480, 52);
            this.lblInfoComputerName.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoComputerName.Name = "lblInfoComputerName";
            this.lblInfoComputerName.Size = new System.Drawing.Size(31, 20);
            this.lblInfoComputerName.TabIndex = 26;
            this.lblInfoComputerName.Text = "n/a";
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Gainsboro;
            this.label27.Location = new System.Drawing.Point(340, 112);
            this.label27.Margin = new System.Windows.Forms.Padding(5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(81, 20);
            this.label27.TabIndex = 27;
            this.label27.Text = "IP Address:";
            // 
            // lblInfoIP
            // 
            this.lblInfoIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoIP.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoIP, 3);
            this.lblInfoIP.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoIP.ForeColor = System.Drawing.Color.White;
            this.lblInfoIP.Location = new System.Drawing.Point(480, 112);
            this.lblInfoIP.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoIP.Name = "lblInfoIP";
            this.lblInfoIP.Size = new System.Drawing.Size(31, 20);
            this.lblInfoIP.TabIndex = 28;
            this.lblInfoIP.Text = "n/a";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Gainsboro;
            this.label12.Location = new System.Drawing.Point(340, 142);
            this.label12.Margin = new System.Windows.Forms.Padding(5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 20);
            this.label12.TabIndex = 34;
            this.label12.Text = "Status:";
            // 
            // lblInfoLANstatus
            // 
            this.lblInfoLANstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoLANstatus.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoLANstatus, 3);
            this.lblInfoLANstatus.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoLANstatus.ForeColor = System.Drawing.Color.White;
            this.lblInfoLANstatus.Location = new System.Drawing.Point(480, 142);
            this.lblInfoLANstatus.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoLANstatus.Name = "lblInfoLANstatus";
            this.lblInfoLANstatus.Size = new System.Drawing.Size(31, 20);
            this.lblInfoLANstatus.TabIndex = 35;
            this.lblInfoLANstatus.Text = "n/a";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.label30, 3);
            this.label30.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label30.Location = new System.Drawing.Point(315, 182);
            this.label30.Margin = new System.Windows.Forms.Padding(5);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(81, 37);
            this.label30.TabIndex = 31;
            this.label30.Text = appName;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Gainsboro;
            this.label29.Location = new System.Drawing.Point(340, 259);
            this.label29.Margin = new System.Windows.Forms.Padding(5);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(97, 20);
            this.label29.TabIndex = 32;
            this.label29.Text = "Logged In as:";
            // 
            // lblInfoPPOSUserName
            // 
            this.lblInfoPPOSUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoPPOSUserName.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoPPOSUserName, 3);
            this.lblInfoPPOSUserName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoPPOSUserName.ForeColor = System.Drawing.Color.White;
            this.lblInfoPPOSUserName.Location = new System.Drawing.Point(480, 259);
            this.lblInfoPPOSUserName.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoPPOSUserName.Name = "lblInfoPPOSUserName";
            this.lblInfoPPOSUserName.Size = new System.Drawing.Size(31, 20);
            this.lblInfoPPOSUserName.TabIndex = 33;
            this.lblInfoPPOSUserName.Text = "n/a";
            // 
            // label48
            // 
            this.label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.Gainsboro;
            this.label48.Location = new System.Drawing.Point(340, 349);
            this.label48.Margin = new System.Windows.Forms.Padding(5);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(127, 20);
            this.label48.TabIndex = 40;
            this.label48.Text = "License expires in:";
            // 
            // label112
            // 
            this.label112.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label112.ForeColor = System.Drawing.Color.Gainsboro;
            this.label112.Location = new System.Drawing.Point(340, 229);
            this.label112.Margin = new System.Windows.Forms.Padding(5);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(60, 20);
            this.label112.TabIndex = 42;
            this.label112.Text = "Version:";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblVersion, 3);
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(480, 229);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(5);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(31, 20);
            this.lblVersion.TabIndex = 43;
            this.lblVersion.Text = "n/a";
            // 
            // lblLicence
            // 
            this.lblLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLicence.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblLicence, 2);
            this.lblLicence.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicence.ForeColor = System.Drawing.Color.White;
            this.lblLicence.Location = new System.Drawing.Point(480, 349);
            this.lblLicence.Margin = new System.Windows.Forms.Padding(5);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new System.Drawing.Size(31, 20);
            this.lblLicence.TabIndex = 41;
            this.lblLicence.Text = "n/a";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.label20, 4);
            this.label20.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label20.ForeColor = System.Drawing.Color.Silver;
            this.label20.Location = new System.Drawing.Point(338, 379);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 5, 3, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(642, 60);
            this.label20.TabIndex = 44;
            this.label20.Text = "For support or to request an activation code, \r\nsend an e-mail to support@vendor.example " +
    "\r\nor visit www.vendor.example for more information.";
            // 
            // label113
            // 
            this.label113.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = System.Drawing.Color.Gainsboro;
            this.label113.Location = new System.Drawing.Point(340, 289);
            this.label113.Margin = new System.Windows.Forms.Padding(5);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(123, 20);
            this.label113.TabIndex = 45;
            this.label113.Text = "Server IP / Name:";
            // 
            // lblInfoPPOSServerIP
            // 
            this.lblInfoPPOSServerIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfoPPOSServerIP.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblInfoPPOSServerIP, 3);
            this.lblInfoPPOSServerIP.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoPPOSServerIP.ForeColor = System.Drawing.Color.White;
            this.lblInfoPPOSServerIP.Location = new System.Drawing.Point(480, 289);
            this.lblInfoPPOSServerIP.Margin = new System.Windows.Forms.Padding(5);
            this.lblInfoPPOSServerIP.Name = "lblInfoPPOSServerIP";
            this.lblInfoPPOSServerIP.Size = new System.Drawing.Size(31, 20);
            this.lblInfoPPOSServerIP.TabIndex = 46;
            this.lblInfoPPOSServerIP.Text = "n/a";
            // 
            // label148
            // 
            this.label148.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.ForeColor = System.Drawing.Color.Gainsboro;
            this.label148.Location = new System.Drawing.Point(340, 319);
            this.label148.Margin = new System.Windows.Forms.Padding(5);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(124, 20);
            this.label148.TabIndex = 47;
            this.label148.Text = "Licensed Devices:";
            // 
            // lblLicensedDevices
            // 
            this.lblLicensedDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblLicensedDevices.AutoSize = true;
            this.tlpInfo.SetColumnSpan(this.lblLicensedDevices, 2);
            this.lblLicensedDevices.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensedDevices.ForeColor = System.Drawing.Color.White;
            this.lblLicensedDevices.Location = new System.Drawing.Point(480, 319);
            this.lblLicensedDevices.Margin = new System.Windows.Forms.Padding(5);
            this.lblLicensedDevices.Name = "lblLicensedDevices";
            this.lblLicensedDevices.Size = new System.Drawing.Size(31, 20);
            this.lblLicensedDevices.TabIndex = 48;
            this.lblLicensedDevices.Text = "n/a";
            // 
            // BtnRenewLicence
            // 
            this.BtnRenewLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.BtnRenewLicence.AutoSize = true;
            this.BtnRenewLicence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.BtnRenewLicence.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnRenewLicence.FlatAppearance.BorderSize = 0;
            this.BtnRenewLicence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.BtnRenewLicence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.BtnRenewLicence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRenewLicence.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnRenewLicence.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.BtnRenewLicence.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnRenewLicence.Location = new System.Drawing.Point(526, 322);
            this.BtnRenewLicence.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.BtnRenewLicence.Name = "BtnRenewLicence";
            this.tlpInfo.SetRowSpan(this.BtnRenewLicence, 2);
            this.BtnRenewLicence.Size = new System.Drawing.Size(152, 44);
            this.BtnRenewLicence.TabIndex = 39;
            this.BtnRenewLicence.Text = "Activate / Renew";
            this.BtnRenewLicence.UseVisualStyleBackColor = false;
            this.BtnRenewLicence.Click += new System.EventHandler(this.BtnRenewLicense_Click);
            // 
            // pMenu
            // 
            this.pMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pMenu.Controls.Add(this.tlpMenu);
            this.pMenu.Location = new System.Drawing.Point(4, 5);
            this.pMenu.Name = "pMenu";
            this.pMenu.Padding = new System.Windows.Forms.Padding(3);
            this.pMenu.Size = new System.Drawing.Size(1028, 613);
            this.pMenu.TabIndex = 7;
            this.pMenu.Text = "Menu";
            // 
            // tlpMenu
            // 
            this.tlpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMenu.BackColor = System.Drawing.Color.Transparent;
            this.tlpMenu.ColumnCount = 3;
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMenu.Controls.Add(this.flpMain, 1, 0);
            this.tlpMenu.Location = new System.Drawing.Point(8, 6);
            this.tlpMenu.Name = "tlpMenu";
            this.tlpMenu.RowCount = 2;
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpMenu.Size = new System.Drawing.Size(1008, 522);
            this.tlpMenu.TabIndex = 1;
            // 
            // flpMain
            // 
            this.flpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(496, 220);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.flpMain.Size = new System.Drawing.Size(15, 0);
            this.flpMain.TabIndex = 0;
            //
            // pUserLogin
            // 
            this.pUserLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pUserLogin.Controls.Add(this.tableLayoutPanel1);
            this.pUserLogin.Location = new System.Drawing.Point(4, 5);
            this.pUserLogin.Name = "pUserLogin";
            this.pUserLogin.Size = new System.Drawing.Size(1028, 613);
            this.pUserLogin.TabIndex = 16;
            this.pUserLogin.Text = "tabPage1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblUserLoginError, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.flpUsers, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSelUserPassword, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSelUserMsg, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSelUserName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUserLogin_Password, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 421);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // lblUserLoginError
            // 
            this.lblUserLoginError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.lblUserLoginError.AutoSize = true;
            this.lblUserLoginError.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblUserLoginError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblUserLoginError.Location = new System.Drawing.Point(444, 353);
            this.lblUserLoginError.Name = "lblUserLoginError";
            this.lblUserLoginError.Size = new System.Drawing.Size(112, 20);
            this.lblUserLoginError.TabIndex = 27;
            this.lblUserLoginError.Text = "Error Message...";
            this.lblUserLoginError.Visible = false;
            // 
            // flpUsers
            // 
            this.flpUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpUsers.AutoScroll = true;
            this.flpUsers.AutoSize = true;
            this.flpUsers.Location = new System.Drawing.Point(103, 51);
            this.flpUsers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.flpUsers.Name = "flpUsers";
            this.flpUsers.Size = new System.Drawing.Size(794, 206);
            this.flpUsers.TabIndex = 24;
            // 
            // lblSelUserPassword
            // 
            this.lblSelUserPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelUserPassword.AutoSize = true;
            this.lblSelUserPassword.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblSelUserPassword.ForeColor = System.Drawing.Color.White;
            this.lblSelUserPassword.Location = new System.Drawing.Point(3, 150);
            this.lblSelUserPassword.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblSelUserPassword.Name = "lblSelUserPassword";
            this.lblSelUserPassword.Size = new System.Drawing.Size(0, 20);
            this.lblSelUserPassword.TabIndex = 25;
            this.lblSelUserPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelUserPassword.Visible = false;
            // 
            // lblSelUserMsg
            //
            this.lblSelUserMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.lblSelUserMsg.AutoSize = true;
            this.lblSelUserMsg.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblSelUserMsg.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSelUserMsg.Location = new System.Drawing.Point(327, 282);
            this.lblSelUserMsg.Margin = new System.Windows.Forms.Padding(3, 10, 3, 8);
            this.lblSelUserMsg.Name = "lblSelUserMsg";
            this.lblSelUserMsg.Size = new System.Drawing.Size(346, 30);
            this.lblSelUserMsg.TabIndex = 29;
            this.lblSelUserMsg.Text = "Hi ... Please provide your password.";
            this.lblSelUserMsg.Visible = false;
            // 
            // lblSelUserName
            // 
            this.lblSelUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelUserName.AutoSize = true;
            this.lblSelUserName.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblSelUserName.ForeColor = System.Drawing.Color.White;
            this.lblSelUserName.Location = new System.Drawing.Point(903, 150);
            this.lblSelUserName.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.lblSelUserName.Name = "lblSelUserName";
            this.lblSelUserName.Size = new System.Drawing.Size(0, 20);
            this.lblSelUserName.TabIndex = 28;
            this.lblSelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelUserName.Visible = false;
            // 
            // txtUserLogin_Password
            // 
            this.txtUserLogin_Password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.txtUserLogin_Password.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUserLogin_Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserLogin_Password.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtUserLogin_Password.ForeColor = System.Drawing.Color.Black;
            this.txtUserLogin_Password.Location = new System.Drawing.Point(378, 323);
            this.txtUserLogin_Password.Name = "txtUserLogin_Password";
            this.txtUserLogin_Password.Size = new System.Drawing.Size(244, 27);
            this.txtUserLogin_Password.TabIndex = 1;
            this.txtUserLogin_Password.UseSystemPasswordChar = true;
            this.txtUserLogin_Password.Visible = false;
            // 
            // pDashboard
            // 
            this.pDashboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pDashboard.Controls.Add(this.tlpDashboard);
            this.pDashboard.Location = new System.Drawing.Point(4, 5);
            this.pDashboard.Name = "pDashboard";
            this.pDashboard.Size = new System.Drawing.Size(1028, 613);
            this.pDashboard.TabIndex = 18;
            this.pDashboard.Text = "tabPage1";
            // 
            // tlpDashboard
            // 
            this.tlpDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDashboard.AutoScroll = true;
            this.tlpDashboard.ColumnCount = 10;
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.289377F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.58242F));
            // Fixed widths for the GP% button and its label: Mono widens an AutoSize column to the
            // captions that span it until the value columns have no room left.
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.31502F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.157509F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.578754F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.47252F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.31502F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.289376F));
            this.tlpDashboard.Controls.Add(this.label116, 1, 0);
            this.tlpDashboard.Controls.Add(this.label139, 4, 0);
            this.tlpDashboard.Controls.Add(this.label140, 5, 0);
            this.tlpDashboard.Controls.Add(this.btnDashB_Sales_Today, 1, 1);
            this.tlpDashboard.Controls.Add(this.btnDashB_Sales_Month, 1, 2);
            this.tlpDashboard.Controls.Add(this.btnDashB_Sales_Year, 1, 3);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_TodayVal, 4, 1);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_TodayGP, 5, 1);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_MonthVal, 4, 2);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_YearVal, 4, 3);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_MonthGP, 5, 2);
            this.tlpDashboard.Controls.Add(this.lblDashB_Sales_YearGP, 5, 3);
            this.tlpDashboard.Controls.Add(this.label129, 1, 4);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_Value, 1, 5);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_Value, 4, 5);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_Maintenance, 1, 9);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_Maintenance, 4, 9);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_NegativeQty, 1, 8);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_NegativeQty, 4, 8);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_BelowXgp, 4, 7);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_SoldBelowXgp, 1, 7);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_ItemsSoldUnderCost, 1, 6);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_ItemsSoldUnderCost, 4, 6);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_SuppliersOwing, 8, 6);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_ClientsOwing, 8, 5);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_SuppliersOwing, 7, 6);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_ClientsOwing, 7, 5);
            this.tlpDashboard.Controls.Add(this.label141, 7, 4);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_OutstandingPurchaseOrders, 7, 7);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_OutstandingPurchaseOrders, 8, 7);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_GPperc, 2, 7);
            this.tlpDashboard.Controls.Add(this.label119, 3, 7);
            this.tlpDashboard.Controls.Add(this.btnDashB_Items_Below_MinQty, 1, 11);
            this.tlpDashboard.Controls.Add(this.lblDashB_Items_Below_MinQty, 4, 11);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_Purchases_ForMonth, 7, 11);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_Purchases_ForMonth, 8, 11);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_OutstandingQuotations, 7, 9);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_OutstandingQuotations, 8, 9);
            this.tlpDashboard.Controls.Add(this.btnDashB_Other_OutstandingSalesOrders, 7, 8);
            this.tlpDashboard.Controls.Add(this.lblDashB_Other_OutstandingSalesOrders, 8, 8);
            this.tlpDashboard.Location = new System.Drawing.Point(0, 0);
            this.tlpDashboard.Name = "tlpDashboard";
            this.tlpDashboard.RowCount = 13;
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDashboard.Size = new System.Drawing.Size(1024, 550);
            this.tlpDashboard.TabIndex = 0;
            
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            this.label116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label116.Location = new System.Drawing.Point(23, 5);
            this.label116.Margin = new System.Windows.Forms.Padding(5);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(76, 37);
            this.label116.TabIndex = 24;
            this.label116.Text = "Sales";
            // 
            // label139
            // 
            this.label139.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label139.ForeColor = System.Drawing.Color.Silver;
            this.label139.Location = new System.Drawing.Point(432, 22);
            this.label139.Margin = new System.Windows.Forms.Padding(5);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(78, 20);
            this.label139.TabIndex = 32;
            this.label139.Text = "Value Excl.";
            // 
            // label140
            // 
            this.label140.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label140.ForeColor = System.Drawing.Color.Silver;
            this.label140.Location = new System.Drawing.Point(546, 22);
            this.label140.Margin = new System.Windows.Forms.Padding(5);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(39, 20);
            this.label140.TabIndex = 33;
            this.label140.Text = "GP%";
            // 
            // btnDashB_Sales_Today
            // 
            this.btnDashB_Sales_Today.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDashB_Sales_Today.AutoSize = true;
            this.tlpDashboard.SetColumnSpan(this.btnDashB_Sales_Today, 3);
            this.btnDashB_Sales_Today.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDashB_Sales_Today.FlatAppearance.BorderSize = 0;
            this.btnDashB_Sales_Today.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Today.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Today.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashB_Sales_Today.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDashB_Sales_Today.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDashB_Sales_Today.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Today.Location = new System.Drawing.Point(23, 50);
            this.btnDashB_Sales_Today.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnDashB_Sales_Today.Name = "btnDashB_Sales_Today";
            this.btnDashB_Sales_Today.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnDashB_Sales_Today.Size = new System.Drawing.Size(337, 30);
            this.btnDashB_Sales_Today.TabIndex = 35;
            this.btnDashB_Sales_Today.Text = "Today";
            this.btnDashB_Sales_Today.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Today.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDashB_Sales_Today.Click += new System.EventHandler(this.BtnDashB_Sales_Today_Click);
            // 
            // btnDashB_Sales_Month
            // 
            this.btnDashB_Sales_Month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDashB_Sales_Month.AutoSize = true;
            this.tlpDashboard.SetColumnSpan(this.btnDashB_Sales_Month, 3);
            this.btnDashB_Sales_Month.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDashB_Sales_Month.FlatAppearance.BorderSize = 0;
            this.btnDashB_Sales_Month.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Month.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Month.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashB_Sales_Month.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDashB_Sales_Month.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDashB_Sales_Month.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Month.Location = new System.Drawing.Point(23, 86);
            this.btnDashB_Sales_Month.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnDashB_Sales_Month.Name = "btnDashB_Sales_Month";
            this.btnDashB_Sales_Month.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnDashB_Sales_Month.Size = new System.Drawing.Size(337, 30);
            this.btnDashB_Sales_Month.TabIndex = 36;
            this.btnDashB_Sales_Month.Text = "for Month";
            this.btnDashB_Sales_Month.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Month.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDashB_Sales_Month.Click += new System.EventHandler(this.BtnDashB_Sales_Month_Click);
            // 
            // btnDashB_Sales_Year
            // 
            this.btnDashB_Sales_Year.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDashB_Sales_Year.AutoSize = true;
            this.tlpDashboard.SetColumnSpan(this.btnDashB_Sales_Year, 3);
            this.btnDashB_Sales_Year.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDashB_Sales_Year.FlatAppearance.BorderSize = 0;
            this.btnDashB_Sales_Year.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Year.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Sales_Year.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashB_Sales_Year.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDashB_Sales_Year.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDashB_Sales_Year.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Year.Location = new System.Drawing.Point(23, 122);
            this.btnDashB_Sales_Year.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnDashB_Sales_Year.Name = "btnDashB_Sales_Year";
            this.btnDashB_Sales_Year.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnDashB_Sales_Year.Size = new System.Drawing.Size(337, 30);
            this.btnDashB_Sales_Year.TabIndex = 37;
            this.btnDashB_Sales_Year.Text = "for Year";
            this.btnDashB_Sales_Year.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Sales_Year.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDashB_Sales_Year.Click += new System.EventHandler(this.BtnDashB_Sales_Year_Click);
            // 
            // lblDashB_Sales_TodayVal
            // 
            this.lblDashB_Sales_TodayVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_TodayVal.AutoSize = true;
            this.lblDashB_Sales_TodayVal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_TodayVal.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_TodayVal.Location = new System.Drawing.Point(474, 55);
            this.lblDashB_Sales_TodayVal.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_TodayVal.Name = "lblDashB_Sales_TodayVal";
            this.lblDashB_Sales_TodayVal.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_TodayVal.TabIndex = 39;
            this.lblDashB_Sales_TodayVal.Text = "0.00";
            // 
            // lblDashB_Sales_TodayGP
            // 
            this.lblDashB_Sales_TodayGP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_TodayGP.AutoSize = true;
            this.lblDashB_Sales_TodayGP.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_TodayGP.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_TodayGP.Location = new System.Drawing.Point(549, 55);
            this.lblDashB_Sales_TodayGP.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_TodayGP.Name = "lblDashB_Sales_TodayGP";
            this.lblDashB_Sales_TodayGP.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_TodayGP.TabIndex = 40;
            this.lblDashB_Sales_TodayGP.Text = "0.00";
            // 
            // lblDashB_Sales_MonthVal
            // 
            this.lblDashB_Sales_MonthVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_MonthVal.AutoSize = true;
            this.lblDashB_Sales_MonthVal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_MonthVal.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_MonthVal.Location = new System.Drawing.Point(474, 91);
            this.lblDashB_Sales_MonthVal.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_MonthVal.Name = "lblDashB_Sales_MonthVal";
            this.lblDashB_Sales_MonthVal.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_MonthVal.TabIndex = 41;
            this.lblDashB_Sales_MonthVal.Text = "0.00";
            // 
            // lblDashB_Sales_YearVal
            // 
            this.lblDashB_Sales_YearVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_YearVal.AutoSize = true;
            this.lblDashB_Sales_YearVal.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_YearVal.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_YearVal.Location = new System.Drawing.Point(474, 127);
            this.lblDashB_Sales_YearVal.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_YearVal.Name = "lblDashB_Sales_YearVal";
            this.lblDashB_Sales_YearVal.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_YearVal.TabIndex = 42;
            this.lblDashB_Sales_YearVal.Text = "0.00";
            // 
            // lblDashB_Sales_MonthGP
            // 
            this.lblDashB_Sales_MonthGP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_MonthGP.AutoSize = true;
            this.lblDashB_Sales_MonthGP.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_MonthGP.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_MonthGP.Location = new System.Drawing.Point(549, 91);
            this.lblDashB_Sales_MonthGP.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_MonthGP.Name = "lblDashB_Sales_MonthGP";
            this.lblDashB_Sales_MonthGP.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_MonthGP.TabIndex = 44;
            this.lblDashB_Sales_MonthGP.Text = "0.00";
            // 
            // lblDashB_Sales_YearGP
            // 
            this.lblDashB_Sales_YearGP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Sales_YearGP.AutoSize = true;
            this.lblDashB_Sales_YearGP.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashB_Sales_YearGP.ForeColor = System.Drawing.Color.White;
            this.lblDashB_Sales_YearGP.Location = new System.Drawing.Point(549, 127);
            this.lblDashB_Sales_YearGP.Margin = new System.Windows.Forms.Padding(5);
            this.lblDashB_Sales_YearGP.Name = "lblDashB_Sales_YearGP";
            this.lblDashB_Sales_YearGP.Size = new System.Drawing.Size(36, 20);
            this.lblDashB_Sales_YearGP.TabIndex = 45;
            this.lblDashB_Sales_YearGP.Text = "0.00";
            // 
            // label129
            // 
            this.label129.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            this.label129.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label129.Location = new System.Drawing.Point(23, 160);
            this.label129.Margin = new System.Windows.Forms.Padding(5);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(81, 37);
            this.label129.TabIndex = 29;
            this.label129.Text = "Items";
            // 
            // btnDashB_Items_Value
            // 
            this.btnDashB_Items_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDashB_Items_Value.AutoSize = true;
            this.tlpDashboard.SetColumnSpan(this.btnDashB_Items_Value, 3);
            this.btnDashB_Items_Value.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDashB_Items_Value.FlatAppearance.BorderSize = 0;
            this.btnDashB_Items_Value.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Items_Value.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnDashB_Items_Value.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashB_Items_Value.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDashB_Items_Value.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnDashB_Items_Value.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Items_Value.Location = new System.Drawing.Point(23, 205);
            this.btnDashB_Items_Value.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnDashB_Items_Value.Name = "btnDashB_Items_Value";
            this.btnDashB_Items_Value.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnDashB_Items_Value.Size = new System.Drawing.Size(337, 30);
            this.btnDashB_Items_Value.TabIndex = 54;
            this.btnDashB_Items_Value.Text = "Current value";
            this.btnDashB_Items_Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDashB_Items_Value.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDashB_Items_Value.Click += new System.EventHandler(this.BtnDashB_Items_Value_Click);
            // 
            // lblDashB_Items_Value
            // 
            this.lblDashB_Items_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblDashB_Items_Value.AutoSize = true;
        }
    }
}

#pragma warning restore 1591
