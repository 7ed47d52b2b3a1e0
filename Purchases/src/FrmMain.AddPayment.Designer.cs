namespace Program
{
    partial class FrmMain
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();

            label79.Text = resources.GetString("label79.Text");
            label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            label80.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            label80.AutoSize = true;
            label80.Font = new System.Drawing.Font("Segoe UI", 11F);
            label80.ForeColor = System.Drawing.Color.Gainsboro;
            label80.Location = new System.Drawing.Point(583, 28);
            label80.Margin = new System.Windows.Forms.Padding(3);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(429, 29);
            label80.TabIndex = 40;
            label80.Text = "%";
            label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            /*TabPage_AddPayment*/
            TabPage_AddPayment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            TabPage_AddPayment.Controls.Add(this.tlpAddPayment);
            TabPage_AddPayment.Location = new System.Drawing.Point(4, 5);
            TabPage_AddPayment.Name = "TabPage_AddPayment";
            TabPage_AddPayment.Size = new System.Drawing.Size(1022, 623);
            TabPage_AddPayment.TabIndex = 23;
            TabPage_AddPayment.Text = "Payment";

            /*tlpAddPayment*/
            tlpAddPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tlpAddPayment.AutoScroll = true;
            tlpAddPayment.ColumnCount = 5;
            tlpAddPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpAddPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpAddPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpAddPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpAddPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpAddPayment.Controls.Add(this.txtPaymentStatementNote, 2, 6);
            tlpAddPayment.Controls.Add(this.lblPaymentStatementNote, 1, 6);
            tlpAddPayment.Controls.Add(this.GrdPayments, 1, 4);
            tlpAddPayment.Controls.Add(this.lblSplitTotPaid_Label, 1, 5);
            tlpAddPayment.Controls.Add(this.lblTotDifference, 3, 5);
            tlpAddPayment.Controls.Add(this.lblTotalDue_Label, 1, 3);
            tlpAddPayment.Controls.Add(this.BtnTotDue, 2, 3);
            tlpAddPayment.Controls.Add(this.LblPaymentHeading, 0, 1);
            tlpAddPayment.Location = new System.Drawing.Point(4, 4);
            tlpAddPayment.Name = "tlpAddPayment";
            tlpAddPayment.RowCount = 8;
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpAddPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpAddPayment.Size = new System.Drawing.Size(1015, 604);
            tlpAddPayment.TabIndex = 2;

            /*txtPaymentStatementNote*/
            this.txtPaymentStatementNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPaymentStatementNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPaymentStatementNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpAddPayment.SetColumnSpan(this.txtPaymentStatementNote, 2);
            this.txtPaymentStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtPaymentStatementNote.Location = new System.Drawing.Point(430, 444);
            this.txtPaymentStatementNote.Name = "txtPaymentStatementNote";
            this.txtPaymentStatementNote.Size = new System.Drawing.Size(275, 27);
            this.txtPaymentStatementNote.TabIndex = 3;
            this.txtPaymentStatementNote.Visible = false;

            /*lblPaymentStatementNote*/
            lblPaymentStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lblPaymentStatementNote.AutoSize = true;
            lblPaymentStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblPaymentStatementNote.ForeColor = System.Drawing.Color.Gainsboro;
            lblPaymentStatementNote.Location = new System.Drawing.Point(297, 444);
            lblPaymentStatementNote.Margin = new System.Windows.Forms.Padding(3);
            lblPaymentStatementNote.Name = "lblPaymentStatementNote";
            lblPaymentStatementNote.Size = new System.Drawing.Size(127, 27);
            lblPaymentStatementNote.TabIndex = 39;
            lblPaymentStatementNote.Text = "Statement Note";
            lblPaymentStatementNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPaymentStatementNote.Visible = false;

            /*GrdPayments*/
            GrdPayments.AllowUserToAddRows = false;
            GrdPayments.AllowUserToDeleteRows = false;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.White;
            GrdPayments.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            GrdPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            GrdPayments.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            GrdPayments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            GrdPayments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GrdPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            GrdPayments.ColumnHeadersHeight = 40;
            GrdPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.cPaymentsDatePaid,
                this.cPaymentsPaymentMethod,
                this.cPaymentsAmountPaid});
            tlpAddPayment.SetColumnSpan(GrdPayments, 3);
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            GrdPayments.DefaultCellStyle = dataGridViewCellStyle31;
            GrdPayments.EnableHeadersVisualStyles = false;
            GrdPayments.GridColor = System.Drawing.Color.Gray;
            GrdPayments.Location = new System.Drawing.Point(297, 151);
            GrdPayments.MultiSelect = false;
            GrdPayments.Name = "GrdPayments";
            GrdPayments.RowHeadersVisible = false;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.White;
            GrdPayments.RowsDefaultCellStyle = dataGridViewCellStyle32;
            GrdPayments.RowTemplate.Height = 40;
            GrdPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            GrdPayments.ShowEditingIcon = false;
            GrdPayments.Size = new System.Drawing.Size(420, 262);
            GrdPayments.StandardTab = true;
            GrdPayments.TabIndex = 43;
            GrdPayments.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdPayments_CellBeginEdit);
            GrdPayments.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdPayments_CellEndEdit);
            GrdPayments.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdPayments_EditingControlShowing);
            GrdPayments.SelectionChanged += new System.EventHandler(this.GrdPayments_SelectionChanged);
            GrdPayments.Enter += new System.EventHandler(this.GrdPayments_Enter);
            GrdPayments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GrdPayments_KeyPress);
            GrdPayments.Leave += new System.EventHandler(this.GrdPayments_Leave);

            /*cPaymentsDatePaid*/
            cPaymentsDatePaid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            cPaymentsDatePaid.DefaultCellStyle = dataGridViewCellStyle33;
            cPaymentsDatePaid.FillWeight = 43.14721F;
            cPaymentsDatePaid.HeaderText = "Date Paid";
            cPaymentsDatePaid.Name = "cPaymentsDatePaid";
            cPaymentsDatePaid.Visible = false;

            /*cPaymentsPaymentMethod*/
            cPaymentsPaymentMethod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            cPaymentsPaymentMethod.DefaultCellStyle = dataGridViewCellStyle34;
            cPaymentsPaymentMethod.FillWeight = 1104.568F;
            cPaymentsPaymentMethod.HeaderText = "Payment Method";
            cPaymentsPaymentMethod.Name = "cPaymentsPaymentMethod";

            /*cPaymentsAmountPaid*/
            cPaymentsAmountPaid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            cPaymentsAmountPaid.DefaultCellStyle = dataGridViewCellStyle35;
            cPaymentsAmountPaid.FillWeight = 552.2842F;
            cPaymentsAmountPaid.HeaderText = "Amount Paid";
            cPaymentsAmountPaid.Name = "cPaymentsAmountPaid";

            /*lblSplitTotPaid_Label*/
            lblSplitTotPaid_Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblSplitTotPaid_Label.AutoSize = true;
            tlpAddPayment.SetColumnSpan(lblSplitTotPaid_Label, 2);
            lblSplitTotPaid_Label.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblSplitTotPaid_Label.ForeColor = System.Drawing.Color.Gainsboro;
            lblSplitTotPaid_Label.Location = new System.Drawing.Point(498, 418);
            lblSplitTotPaid_Label.Name = "lblSplitTotPaid_Label";
            lblSplitTotPaid_Label.Size = new System.Drawing.Size(165, 20);
            lblSplitTotPaid_Label.TabIndex = 56;
            lblSplitTotPaid_Label.Text = " Difference (Due - Paid)";
            lblSplitTotPaid_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            /*lblTotDifference*/
            lblTotDifference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTotDifference.AutoSize = true;
            lblTotDifference.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblTotDifference.ForeColor = System.Drawing.Color.White;
            lblTotDifference.Location = new System.Drawing.Point(681, 416);
            lblTotDifference.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            lblTotDifference.Name = "lblTotDifference";
            lblTotDifference.Size = new System.Drawing.Size(36, 20);
            lblTotDifference.TabIndex = 57;
            lblTotDifference.Text = "0.00";
            lblTotDifference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            /*lblTotalDue_Label*/
            lblTotalDue_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblTotalDue_Label.AutoSize = true;
            lblTotalDue_Label.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            lblTotalDue_Label.ForeColor = System.Drawing.Color.White;
            lblTotalDue_Label.Location = new System.Drawing.Point(297, 101);
            lblTotalDue_Label.Margin = new System.Windows.Forms.Padding(3);
            lblTotalDue_Label.Name = "lblTotalDue_Label";
            lblTotalDue_Label.Size = new System.Drawing.Size(127, 37);
            lblTotalDue_Label.TabIndex = 42;
            lblTotalDue_Label.Text = "Total Due";
            lblTotalDue_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            /*BtnTotDue*/
            BtnTotDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpAddPayment.SetColumnSpan(BtnTotDue, 2);
            BtnTotDue.FlatAppearance.BorderSize = 0;
            BtnTotDue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            BtnTotDue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            BtnTotDue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnTotDue.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            BtnTotDue.ForeColor = System.Drawing.Color.White;
            BtnTotDue.Location = new System.Drawing.Point(432, 95);
            BtnTotDue.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            BtnTotDue.Name = "BtnTotDue";
            BtnTotDue.Size = new System.Drawing.Size(283, 50);
            BtnTotDue.TabIndex = 59;
            BtnTotDue.Text = "0.00";
            BtnTotDue.Click += new System.EventHandler(this.BtnTotDue_Click);

            /*LblPaymentHeading*/
            LblPaymentHeading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            LblPaymentHeading.AutoEllipsis = true;
            LblPaymentHeading.AutoSize = true;
            tlpAddPayment.SetColumnSpan(LblPaymentHeading, 5);
            LblPaymentHeading.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
            LblPaymentHeading.ForeColor = System.Drawing.Color.WhiteSmoke;
            LblPaymentHeading.Location = new System.Drawing.Point(3, 20);
            LblPaymentHeading.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            LblPaymentHeading.Name = "LblPaymentHeading";
            LblPaymentHeading.Size = new System.Drawing.Size(1009, 37);
            LblPaymentHeading.TabIndex = 60;
            LblPaymentHeading.Text = "Payment";
            LblPaymentHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            /*TabPage_TransDetails*/
            TabPage_TransDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            TabPage_TransDetails.Controls.Add(this.TlpTransDetails);
            TabPage_TransDetails.Location = new System.Drawing.Point(4, 5);
            TabPage_TransDetails.Name = "TabPage_TransDetails";
            TabPage_TransDetails.Size = new System.Drawing.Size(1022, 623);
            TabPage_TransDetails.TabIndex = 24;
            TabPage_TransDetails.Text = "Trans Details";

            /*TlpTransDetails*/
            TlpTransDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            TlpTransDetails.AutoScroll = true;
            TlpTransDetails.ColumnCount = 4;
            TlpTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TlpTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            TlpTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            TlpTransDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TlpTransDetails.Controls.Add(this.label20, 0, 0);
            TlpTransDetails.Controls.Add(this.lblCustom1, 1, 1);
            TlpTransDetails.Controls.Add(this.lblCustom2, 1, 3);
            TlpTransDetails.Controls.Add(this.lblCustom3, 1, 5);
            TlpTransDetails.Controls.Add(this.lblCustom4, 1, 7);
            TlpTransDetails.Controls.Add(this.lblCustom5, 1, 9);
            TlpTransDetails.Controls.Add(this.lblCustom6, 1, 11);
            TlpTransDetails.Controls.Add(this.txtCustom1, 2, 1);
            TlpTransDetails.Controls.Add(this.txtCustom2, 2, 3);
            TlpTransDetails.Controls.Add(this.txtCustom3, 2, 5);
            TlpTransDetails.Controls.Add(this.txtCustom4, 2, 7);
            TlpTransDetails.Controls.Add(this.txtCustom5, 2, 9);
            TlpTransDetails.Controls.Add(this.txtCustom6, 2, 11);
            TlpTransDetails.Controls.Add(this.txtFlyOutStatementNote, 2, 14);
            TlpTransDetails.Controls.Add(this.lblFlyOutStatementNote, 1, 14);
            TlpTransDetails.Controls.Add(this.btnCustom1, 2, 2);
            TlpTransDetails.Controls.Add(this.btnCustom2, 2, 4);
            TlpTransDetails.Controls.Add(this.btnCustom3, 2, 6);
            TlpTransDetails.Controls.Add(this.btnCustom4, 2, 8);
            TlpTransDetails.Controls.Add(this.btnCustom5, 2, 10);
            TlpTransDetails.Controls.Add(this.btnCustom6, 2, 12);
            TlpTransDetails.Controls.Add(this.lblCustom1_, 1, 2);
            TlpTransDetails.Controls.Add(this.lblCustom2_, 1, 4);
            TlpTransDetails.Controls.Add(this.lblCustom3_, 1, 6);
            TlpTransDetails.Controls.Add(this.lblCustom4_, 1, 8);
            TlpTransDetails.Controls.Add(this.lblCustom5_, 1, 10);
            TlpTransDetails.Controls.Add(this.lblCustom6_, 1, 12);
            TlpTransDetails.Controls.Add(this.txtInvoiceSlipNote, 2, 15);
            TlpTransDetails.Controls.Add(this.label23, 1, 15);
            TlpTransDetails.Controls.Add(this.lblDeliveryAddress, 1, 13);
            TlpTransDetails.Controls.Add(this.txtDeliveryAddress, 2, 13);
            TlpTransDetails.Location = new System.Drawing.Point(4, 4);
            TlpTransDetails.Name = "TlpTransDetails";
            TlpTransDetails.RowCount = 17;
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            TlpTransDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            TlpTransDetails.Size = new System.Drawing.Size(1015, 570);
            TlpTransDetails.TabIndex = 5;

            /*label20*/
            label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI", 11F);
            label20.ForeColor = System.Drawing.Color.White;
            label20.Location = new System.Drawing.Point(3, 3);
            label20.Margin = new System.Windows.Forms.Padding(3);
            label20.Name = "label20";
            label20.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            label20.Size = new System.Drawing.Size(67, 14);
            label20.TabIndex = 46;
            label20.Text = "Delivery \r\nAddress:";

            /*lblCustom1*/
            lblCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom1.AutoSize = true;
            lblCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom1.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom1.Location = new System.Drawing.Point(286, 23);
            lblCustom1.Margin = new System.Windows.Forms.Padding(3);
            lblCustom1.Name = "lblCustom1";
            lblCustom1.Size = new System.Drawing.Size(71, 27);
            lblCustom1.TabIndex = 49;
            lblCustom1.Text = "Custom 1";
            lblCustom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom1.Visible = false;

            /*lblCustom2*/
            lblCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom2.AutoSize = true;
            lblCustom2.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom2.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom2.Location = new System.Drawing.Point(286, 107);
            lblCustom2.Margin = new System.Windows.Forms.Padding(3);
            lblCustom2.Name = "lblCustom2";
            lblCustom2.Size = new System.Drawing.Size(71, 27);
            lblCustom2.TabIndex = 50;
            lblCustom2.Text = "Custom 2";
            lblCustom2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom2.Visible = false;

            /*lblCustom3*/
            lblCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom3.AutoSize = true;
            lblCustom3.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom3.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom3.Location = new System.Drawing.Point(286, 191);
            lblCustom3.Margin = new System.Windows.Forms.Padding(3);
            lblCustom3.Name = "lblCustom3";
            lblCustom3.Size = new System.Drawing.Size(71, 27);
            lblCustom3.TabIndex = 51;
            lblCustom3.Text = "Custom 3";
            lblCustom3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom3.Visible = false;

            /*lblCustom4*/
            lblCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom4.AutoSize = true;
            lblCustom4.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom4.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom4.Location = new System.Drawing.Point(286, 275);
            lblCustom4.Margin = new System.Windows.Forms.Padding(3);
            lblCustom4.Name = "lblCustom4";
            lblCustom4.Size = new System.Drawing.Size(71, 27);
            lblCustom4.TabIndex = 52;
            lblCustom4.Text = "Custom 4";
            lblCustom4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom4.Visible = false;

            /*lblCustom5*/
            lblCustom5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom5.AutoSize = true;
            lblCustom5.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom5.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom5.Location = new System.Drawing.Point(286, 359);
            lblCustom5.Margin = new System.Windows.Forms.Padding(3);
            lblCustom5.Name = "lblCustom5";
            lblCustom5.Size = new System.Drawing.Size(71, 27);
            lblCustom5.TabIndex = 53;
            lblCustom5.Text = "Custom 5";
            lblCustom5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom5.Visible = false;

            /*lblCustom6*/
            lblCustom6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom6.AutoSize = true;
            lblCustom6.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom6.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom6.Location = new System.Drawing.Point(286, 443);
            lblCustom6.Margin = new System.Windows.Forms.Padding(3);
            lblCustom6.Name = "lblCustom6";
            lblCustom6.Size = new System.Drawing.Size(71, 27);
            lblCustom6.TabIndex = 54;
            lblCustom6.Text = "Custom 6";
            lblCustom6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom6.Visible = false;

            /*txtCustom1*/
            txtCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom1.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom1.Location = new System.Drawing.Point(406, 23);
            txtCustom1.Name = "txtCustom1";
            txtCustom1.Size = new System.Drawing.Size(232, 27);
            txtCustom1.TabIndex = 1;
            txtCustom1.Visible = false;

            /*txtCustom2*/
            txtCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom2.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom2.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom2.Location = new System.Drawing.Point(406, 107);
            txtCustom2.Name = "txtCustom2";
            txtCustom2.Size = new System.Drawing.Size(232, 27);
            txtCustom2.TabIndex = 2;
            txtCustom2.Visible = false;

            /*txtCustom3*/
            txtCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom3.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom3.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom3.Location = new System.Drawing.Point(406, 191);
            txtCustom3.Name = "txtCustom3";
            txtCustom3.Size = new System.Drawing.Size(232, 27);
            txtCustom3.TabIndex = 3;
            txtCustom3.Visible = false;

            /*txtCustom4*/
            txtCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom4.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom4.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom4.Location = new System.Drawing.Point(406, 275);
            txtCustom4.Name = "txtCustom4";
            txtCustom4.Size = new System.Drawing.Size(232, 27);
            txtCustom4.TabIndex = 4;
            txtCustom4.Visible = false;

            /*txtCustom5*/
            txtCustom5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom5.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom5.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom5.Location = new System.Drawing.Point(406, 359);
            txtCustom5.Name = "txtCustom5";
            txtCustom5.Size = new System.Drawing.Size(232, 27);
            txtCustom5.TabIndex = 5;
            txtCustom5.Visible = false;

            /*txtCustom6*/
            txtCustom6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtCustom6.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCustom6.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtCustom6.Location = new System.Drawing.Point(406, 443);
            txtCustom6.Name = "txtCustom6";
            txtCustom6.Size = new System.Drawing.Size(232, 27);
            txtCustom6.TabIndex = 6;
            txtCustom6.Visible = false;

            /*txtFlyOutStatementNote*/
            txtFlyOutStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            txtFlyOutStatementNote.BackColor = System.Drawing.Color.WhiteSmoke;
            txtFlyOutStatementNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFlyOutStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtFlyOutStatementNote.Location = new System.Drawing.Point(406, 625);
            txtFlyOutStatementNote.Name = "txtFlyOutStatementNote";
            txtFlyOutStatementNote.Size = new System.Drawing.Size(302, 27);
            txtFlyOutStatementNote.TabIndex = 7;

            /*lblFlyOutStatementNote*/
            lblFlyOutStatementNote.AutoSize = true;
            lblFlyOutStatementNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblFlyOutStatementNote.ForeColor = System.Drawing.Color.Gainsboro;
            lblFlyOutStatementNote.Location = new System.Drawing.Point(286, 625);
            lblFlyOutStatementNote.Margin = new System.Windows.Forms.Padding(3);
            lblFlyOutStatementNote.Name = "lblFlyOutStatementNote";
            lblFlyOutStatementNote.Size = new System.Drawing.Size(114, 20);
            lblFlyOutStatementNote.TabIndex = 62;
            lblFlyOutStatementNote.Text = "Statement Note";
            lblFlyOutStatementNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            /*btnCustom1*/
            btnCustom1.AutoSize = true;
            btnCustom1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom1.FlatAppearance.BorderSize = 2;
            btnCustom1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom1.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom1.ForeColor = System.Drawing.Color.White;
            btnCustom1.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom1.Image")));
            btnCustom1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom1.Location = new System.Drawing.Point(406, 56);
            btnCustom1.Name = "btnCustom1";
            btnCustom1.Size = new System.Drawing.Size(261, 45);
            btnCustom1.TabIndex = 63;
            btnCustom1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom1.UseVisualStyleBackColor = false;
            btnCustom1.Visible = false;

            /*btnCustom2*/
            btnCustom2.AutoSize = true;
            btnCustom2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom2.FlatAppearance.BorderSize = 2;
            btnCustom2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom2.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom2.ForeColor = System.Drawing.Color.White;
            btnCustom2.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom2.Image")));
            btnCustom2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom2.Location = new System.Drawing.Point(406, 140);
            btnCustom2.Name = "btnCustom2";
            btnCustom2.Size = new System.Drawing.Size(261, 45);
            btnCustom2.TabIndex = 64;
            btnCustom2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom2.UseVisualStyleBackColor = false;
            btnCustom2.Visible = false;

            /*btnCustom3*/
            btnCustom3.AutoSize = true;
            btnCustom3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom3.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom3.FlatAppearance.BorderSize = 2;
            btnCustom3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom3.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom3.ForeColor = System.Drawing.Color.White;
            btnCustom3.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom3.Image")));
            btnCustom3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom3.Location = new System.Drawing.Point(406, 224);
            btnCustom3.Name = "btnCustom3";
            btnCustom3.Size = new System.Drawing.Size(261, 45);
            btnCustom3.TabIndex = 65;
            btnCustom3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom3.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom3.UseVisualStyleBackColor = false;
            btnCustom3.Visible = false;

            /*btnCustom4*/
            btnCustom4.AutoSize = true;
            btnCustom4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom4.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom4.FlatAppearance.BorderSize = 2;
            btnCustom4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom4.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom4.ForeColor = System.Drawing.Color.White;
            btnCustom4.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom4.Image")));
            btnCustom4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom4.Location = new System.Drawing.Point(406, 308);
            btnCustom4.Name = "btnCustom4";
            btnCustom4.Size = new System.Drawing.Size(261, 45);
            btnCustom4.TabIndex = 66;
            btnCustom4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom4.UseVisualStyleBackColor = false;
            btnCustom4.Visible = false;

            /*btnCustom5*/
            btnCustom5.AutoSize = true;
            btnCustom5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom5.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom5.FlatAppearance.BorderSize = 2;
            btnCustom5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom5.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom5.ForeColor = System.Drawing.Color.White;
            btnCustom5.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom5.Image")));
            btnCustom5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom5.Location = new System.Drawing.Point(406, 392);
            btnCustom5.Name = "btnCustom5";
            btnCustom5.Size = new System.Drawing.Size(261, 45);
            btnCustom5.TabIndex = 67;
            btnCustom5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom5.UseVisualStyleBackColor = false;
            btnCustom5.Visible = false;

            /*btnCustom6*/
            btnCustom6.AutoSize = true;
            btnCustom6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            btnCustom6.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnCustom6.FlatAppearance.BorderSize = 2;
            btnCustom6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            btnCustom6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustom6.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnCustom6.ForeColor = System.Drawing.Color.White;
            btnCustom6.Image = ((System.Drawing.Image)(resources.GetObject("btnCustom6.Image")));
            btnCustom6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCustom6.Location = new System.Drawing.Point(406, 476);
            btnCustom6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            btnCustom6.Name = "btnCustom6";
            btnCustom6.Size = new System.Drawing.Size(261, 45);
            btnCustom6.TabIndex = 68;
            btnCustom6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCustom6.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnCustom6.UseVisualStyleBackColor = false;
            btnCustom6.Visible = false;

            /*lblCustom1_*/
            lblCustom1_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom1_.AutoSize = true;
            lblCustom1_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom1_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom1_.Location = new System.Drawing.Point(286, 56);
            lblCustom1_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom1_.Name = "lblCustom1_";
            lblCustom1_.Size = new System.Drawing.Size(71, 45);
            lblCustom1_.TabIndex = 69;
            lblCustom1_.Text = "Custom 1";
            lblCustom1_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom1_.Visible = false;

            /*lblCustom2_*/
            lblCustom2_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom2_.AutoSize = true;
            lblCustom2_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom2_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom2_.Location = new System.Drawing.Point(286, 140);
            lblCustom2_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom2_.Name = "lblCustom2_";
            lblCustom2_.Size = new System.Drawing.Size(71, 45);
            lblCustom2_.TabIndex = 70;
            lblCustom2_.Text = "Custom 2";
            lblCustom2_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom2_.Visible = false;

            /*lblCustom3_*/
            lblCustom3_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom3_.AutoSize = true;
            lblCustom3_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom3_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom3_.Location = new System.Drawing.Point(286, 224);
            lblCustom3_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom3_.Name = "lblCustom3_";
            lblCustom3_.Size = new System.Drawing.Size(71, 45);
            lblCustom3_.TabIndex = 71;
            lblCustom3_.Text = "Custom 3";
            lblCustom3_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom3_.Visible = false;

            /*lblCustom4_*/
            lblCustom4_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom4_.AutoSize = true;
            lblCustom4_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom4_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom4_.Location = new System.Drawing.Point(286, 308);
            lblCustom4_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom4_.Name = "lblCustom4_";
            lblCustom4_.Size = new System.Drawing.Size(71, 45);
            lblCustom4_.TabIndex = 72;
            lblCustom4_.Text = "Custom 4";
            lblCustom4_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom4_.Visible = false;

            /*lblCustom5_*/
            lblCustom5_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom5_.AutoSize = true;
            lblCustom5_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom5_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom5_.Location = new System.Drawing.Point(286, 392);
            lblCustom5_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom5_.Name = "lblCustom5_";
            lblCustom5_.Size = new System.Drawing.Size(71, 45);
            lblCustom5_.TabIndex = 73;
            lblCustom5_.Text = "Custom 5";
            lblCustom5_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom5_.Visible = false;

            /*lblCustom6_*/
            lblCustom6_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            lblCustom6_.AutoSize = true;
            lblCustom6_.Font = new System.Drawing.Font("Segoe UI", 11F);
            lblCustom6_.ForeColor = System.Drawing.Color.Gainsboro;
            lblCustom6_.Location = new System.Drawing.Point(286, 476);
            lblCustom6_.Margin = new System.Windows.Forms.Padding(3);
            lblCustom6_.Name = "lblCustom6_";
            lblCustom6_.Size = new System.Drawing.Size(71, 52);
            lblCustom6_.TabIndex = 74;
            lblCustom6_.Text = "Custom 6";
            lblCustom6_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCustom6_.Visible = false;

            /*txtInvoiceSlipNote*/
            txtInvoiceSlipNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtInvoiceSlipNote.BackColor = System.Drawing.Color.WhiteSmoke;
            txtInvoiceSlipNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtInvoiceSlipNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            txtInvoiceSlipNote.ForeColor = System.Drawing.Color.Black;
            txtInvoiceSlipNote.Location = new System.Drawing.Point(406, 658);
            txtInvoiceSlipNote.Multiline = true;
            txtInvoiceSlipNote.Name = "txtInvoiceSlipNote";
            txtInvoiceSlipNote.Size = new System.Drawing.Size(322, 135);
            txtInvoiceSlipNote.TabIndex = 75;

            /*label23*/
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Segoe UI", 11F);
            label23.ForeColor = System.Drawing.Color.Gainsboro;
            label23.Location = new System.Drawing.Point(286, 658);
            label23.Margin = new System.Windows.Forms.Padding(3);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(71, 20);
            label23.TabIndex = 76;
            label23.Text = "Slip Note";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
    }
}
