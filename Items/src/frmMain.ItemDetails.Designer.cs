namespace Program
{
        public partial class frmMain : System.Windows.Forms.Form
        {
            private void InitializeComponentPart2()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
                txtMup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                txtMup.Enter += new System.EventHandler(this.TxtMup_Enter);
                txtMup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMup_KeyPress);
                txtMup.Leave += new System.EventHandler(this.TxtMup_Leave);
                // 
                // txtMaxDiscount
                // 
                this.txtMaxDiscount.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.txtMaxDiscount.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtMaxDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtMaxDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtMaxDiscount.Location = new System.Drawing.Point(154, 390);
                this.txtMaxDiscount.Name = "txtMaxDiscount";
                this.txtMaxDiscount.Size = new System.Drawing.Size(160, 27);
                this.txtMaxDiscount.TabIndex = 6;
                this.txtMaxDiscount.Text = "0.00";
                this.txtMaxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtMaxDiscount.Enter += new System.EventHandler(this.TxtMaxDiscount_Enter);
                this.txtMaxDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxDiscount_KeyPress);
                this.txtMaxDiscount.Leave += new System.EventHandler(this.TxtMaxDiscount_Leave);
                // 
                // lblMup
                // 
                this.lblMup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.lblMup.AutoSize = true;
                this.lblMup.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblMup.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblMup.Location = new System.Drawing.Point(27, 354);
                this.lblMup.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
                this.lblMup.Name = "lblMup";
                this.lblMup.Size = new System.Drawing.Size(114, 33);
                this.lblMup.TabIndex = 29;
                this.lblMup.Text = "Mark Up";
                this.lblMup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblMaxDiscount
                // 
                this.lblMaxDiscount.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.lblMaxDiscount.AutoSize = true;
                this.lblMaxDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblMaxDiscount.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblMaxDiscount.Location = new System.Drawing.Point(27, 387);
                this.lblMaxDiscount.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
                this.lblMaxDiscount.Name = "lblMaxDiscount";
                this.lblMaxDiscount.Size = new System.Drawing.Size(114, 33);
                this.lblMaxDiscount.TabIndex = 43;
                this.lblMaxDiscount.Text = "Max. Discount";
                this.lblMaxDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblGP
                // 
                this.lblGP.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblGP.AutoSize = true;
                this.lblGP.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblGP.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblGP.Location = new System.Drawing.Point(386, 357);
                this.lblGP.Margin = new System.Windows.Forms.Padding(3);
                this.lblGP.Name = "lblGP";
                this.lblGP.Size = new System.Drawing.Size(39, 27);
                this.lblGP.TabIndex = 42;
                this.lblGP.Text = "GP%";
                this.lblGP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ButtonToolTips.SetToolTip(this.lblGP, "The Gross Profit that can be made if this item is sold for this price");
                // 
                // lblGP_AfterDiscount
                // 
                this.lblGP_AfterDiscount.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblGP_AfterDiscount.AutoSize = true;
                this.lblGP_AfterDiscount.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblGP_AfterDiscount.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblGP_AfterDiscount.Location = new System.Drawing.Point(386, 390);
                this.lblGP_AfterDiscount.Margin = new System.Windows.Forms.Padding(3);
                this.lblGP_AfterDiscount.Name = "lblGP_AfterDiscount";
                this.lblGP_AfterDiscount.Size = new System.Drawing.Size(39, 27);
                this.lblGP_AfterDiscount.TabIndex = 46;
                this.lblGP_AfterDiscount.Text = "GP%";
                this.lblGP_AfterDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ButtonToolTips.SetToolTip(this.lblGP_AfterDiscount, "Gross Profit AFTER maximum discount");
                // 
                // lblMaxDiscount2
                // 
                this.lblMaxDiscount2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblMaxDiscount2.AutoSize = true;
                this.lblMaxDiscount2.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblMaxDiscount2.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblMaxDiscount2.Location = new System.Drawing.Point(320, 390);
                this.lblMaxDiscount2.Margin = new System.Windows.Forms.Padding(3);
                this.lblMaxDiscount2.Name = "lblMaxDiscount2";
                this.lblMaxDiscount2.Size = new System.Drawing.Size(21, 27);
                this.lblMaxDiscount2.TabIndex = 44;
                this.lblMaxDiscount2.Text = "%";
                this.lblMaxDiscount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblMupPerc
                // 
                this.lblMupPerc.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblMupPerc.AutoSize = true;
                this.lblMupPerc.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblMupPerc.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblMupPerc.Location = new System.Drawing.Point(320, 357);
                this.lblMupPerc.Margin = new System.Windows.Forms.Padding(3);
                this.lblMupPerc.Name = "lblMupPerc";
                this.lblMupPerc.Size = new System.Drawing.Size(21, 27);
                this.lblMupPerc.TabIndex = 35;
                this.lblMupPerc.Text = "%";
                this.lblMupPerc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblTaxRate
                // 
                this.lblTaxRate.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.lblTaxRate.AutoSize = true;
                this.lblTaxRate.Font = new System.Drawing.Font("Segoe UI", 12F);
                this.lblTaxRate.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblTaxRate.Location = new System.Drawing.Point(27, 458);
                this.lblTaxRate.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
                this.lblTaxRate.Name = "lblTaxRate";
                this.lblTaxRate.Size = new System.Drawing.Size(114, 33);
                this.lblTaxRate.TabIndex = 47;
                this.lblTaxRate.Text = "Tax Rate";
                this.lblTaxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtVAT
                // 
                this.txtVAT.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.txtVAT.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtVAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtVAT.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtVAT.Location = new System.Drawing.Point(154, 461);
                this.txtVAT.Name = "txtVAT";
                this.txtVAT.Size = new System.Drawing.Size(160, 27);
                this.txtVAT.TabIndex = 8;
                this.txtVAT.Text = "0";
                this.txtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtVAT.Enter += new System.EventHandler(this.TxtVAT_Enter);
                this.txtVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtVAT_KeyPress);
                this.txtVAT.Leave += new System.EventHandler(this.TxtVAT_Leave);
                // 
                // lblVATperc
                // 
                this.lblVATperc.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblVATperc.AutoSize = true;
                this.tlpItemRequired.SetColumnSpan(this.lblVATperc, 2);
                this.lblVATperc.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblVATperc.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblVATperc.Location = new System.Drawing.Point(320, 461);
                this.lblVATperc.Margin = new System.Windows.Forms.Padding(3);
                this.lblVATperc.Name = "lblVATperc";
                this.lblVATperc.Size = new System.Drawing.Size(90, 27);
                this.lblVATperc.TabIndex = 37;
                this.lblVATperc.Text = "% VAT / GST";
                this.lblVATperc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // LblSubDescription
                // 
                this.LblSubDescription.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.LblSubDescription.AutoSize = true;
                this.LblSubDescription.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.LblSubDescription.ForeColor = System.Drawing.Color.Gainsboro;
                this.LblSubDescription.Location = new System.Drawing.Point(27, 216);
                this.LblSubDescription.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
                this.LblSubDescription.Name = "LblSubDescription";
                this.LblSubDescription.Size = new System.Drawing.Size(114, 20);
                this.LblSubDescription.TabIndex = 23;
                this.LblSubDescription.Text = "Sub Description";
                this.LblSubDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtQty
                // 
                this.txtQty.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.txtQty.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtQty.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtQty.Location = new System.Drawing.Point(154, 284);
                this.txtQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
                this.txtQty.Name = "txtQty";
                this.txtQty.Size = new System.Drawing.Size(160, 27);
                this.txtQty.TabIndex = 3;
                this.txtQty.Text = "0";
                this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtQty.Enter += new System.EventHandler(this.TxtQty_Enter);
                this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQty_KeyPress);
                this.txtQty.Leave += new System.EventHandler(this.TxtQty_Leave);
                // 
                // lblQty
                // 
                this.lblQty.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.lblQty.AutoSize = true;
                this.lblQty.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblQty.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblQty.Location = new System.Drawing.Point(30, 284);
                this.lblQty.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
                this.lblQty.Name = "lblQty";
                this.lblQty.Size = new System.Drawing.Size(118, 27);
                this.lblQty.TabIndex = 39;
                this.lblQty.Text = "Qty Available";
                this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtDescription
                // 
                this.txtDescription.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.txtDescription.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tlpItemRequired.SetColumnSpan(this.txtDescription, 3);
                this.txtDescription.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtDescription.Location = new System.Drawing.Point(154, 146);
                this.txtDescription.Multiline = true;
                this.txtDescription.Name = "txtDescription";
                this.txtDescription.Size = new System.Drawing.Size(318, 57);
                this.txtDescription.TabIndex = 1;
                // 
                // txtSubDescription
                // 
                this.txtSubDescription.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.txtSubDescription.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtSubDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tlpItemRequired.SetColumnSpan(this.txtSubDescription, 3);
                this.txtSubDescription.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtSubDescription.Location = new System.Drawing.Point(154, 215);
                this.txtSubDescription.Multiline = true;
                this.txtSubDescription.Name = "txtSubDescription";
                this.txtSubDescription.Size = new System.Drawing.Size(318, 57);
                this.txtSubDescription.TabIndex = 2;
                // 
                // label37
                // 
                this.label37.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label37.AutoSize = true;
                this.label37.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label37.ForeColor = System.Drawing.Color.Gainsboro;
                this.label37.Location = new System.Drawing.Point(27, 153);
                this.label37.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
                this.label37.Name = "label37";
                this.label37.Size = new System.Drawing.Size(114, 20);
                this.label37.TabIndex = 49;
                this.label37.Text = "Description";
                this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label38
                // 
                this.label38.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label38.AutoSize = true;
                this.label38.Font = new System.Drawing.Font("Segoe UI", 8F);
                this.label38.ForeColor = System.Drawing.Color.Gainsboro;
                this.label38.Location = new System.Drawing.Point(475, 153);
                this.label38.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
                this.label38.Name = "label38";
                this.label38.Size = new System.Drawing.Size(98, 13);
                this.label38.TabIndex = 50;
                this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // LblSubDescriptionNote
                // 
                this.LblSubDescriptionNote.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.LblSubDescriptionNote.AutoSize = true;
                this.LblSubDescriptionNote.Font = new System.Drawing.Font("Segoe UI", 8F);
                this.LblSubDescriptionNote.ForeColor = System.Drawing.Color.Gainsboro;
                this.LblSubDescriptionNote.Location = new System.Drawing.Point(475, 216);
                this.LblSubDescriptionNote.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
                this.LblSubDescriptionNote.Name = "LblSubDescriptionNote";
                this.LblSubDescriptionNote.Size = new System.Drawing.Size(98, 65);
                this.LblSubDescriptionNote.TabIndex = 51;
                this.LblSubDescriptionNote.Text = "Will only be displayed on the slips, documents and reports where applicable.";
                this.LblSubDescriptionNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // pItemDetails
                // 
                this.pItemDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.pItemDetails.Controls.Add(this.tlpItemDetails);
                this.pItemDetails.Location = new System.Drawing.Point(4, 5);
                this.pItemDetails.Name = "pItemDetails";
                this.pItemDetails.Size = new System.Drawing.Size(585, 499);
                this.pItemDetails.TabIndex = 1;
                //
                // tlpItemDetails
                // 
                this.tlpItemDetails.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.tlpItemDetails.AutoScroll = true;
                this.tlpItemDetails.ColumnCount = 4;
                this.tlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
                this.tlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.tlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
                this.tlpItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
                this.tlpItemDetails.Controls.Add(this.label7, 1, 5);
                this.tlpItemDetails.Controls.Add(this.txtMinQty, 2, 5);
                this.tlpItemDetails.Controls.Add(this.label8, 1, 6);
                this.tlpItemDetails.Controls.Add(this.txtMaxQty, 2, 6);
                this.tlpItemDetails.Controls.Add(this.label15, 1, 7);
                this.tlpItemDetails.Controls.Add(this.txtCaseQty, 2, 7);
                this.tlpItemDetails.Controls.Add(this.label9, 1, 1);
                this.tlpItemDetails.Controls.Add(this.chkHideFromPurchases, 2, 4);
                this.tlpItemDetails.Controls.Add(this.chkHideFromSales, 2, 3);
                this.tlpItemDetails.Controls.Add(this.chkNegativeItem, 2, 2);
                this.tlpItemDetails.Controls.Add(this.btnMainSupplier, 2, 1);
                this.tlpItemDetails.Controls.Add(this.lblWeight, 1, 8);
                this.tlpItemDetails.Controls.Add(this.txtWeight, 2, 8);
                this.tlpItemDetails.Controls.Add(this.BtnUOM, 2, 9);
                this.tlpItemDetails.Controls.Add(this.LblUOM, 1, 9);
                this.tlpItemDetails.Controls.Add(this.LblMinGP, 1, 10);
                this.tlpItemDetails.Controls.Add(this.TxtMinGP, 2, 10);
                this.tlpItemDetails.Location = new System.Drawing.Point(0, 0);
                this.tlpItemDetails.Name = "tlpItemDetails";
                this.tlpItemDetails.RowCount = 12;
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpItemDetails.Size = new System.Drawing.Size(582, 499);
                this.tlpItemDetails.TabIndex = 0;
                // 
                // label7
                // 
                this.label7.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.label7.AutoSize = true;
                this.label7.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label7.ForeColor = System.Drawing.Color.Gainsboro;
                this.label7.Location = new System.Drawing.Point(14, 227);
                this.label7.Margin = new System.Windows.Forms.Padding(3);
                this.label7.Name = "label7";
                this.label7.Size = new System.Drawing.Size(99, 27);
                this.label7.TabIndex = 39;
                this.label7.Text = "Minimum Qty";
                this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.ButtonToolTips.SetToolTip(this.label7, "Specify the qty where this item should start to\r\nappear on the items below minimu" +
                        "m qty report.");
                // 
                // txtMinQty
                // 
                this.txtMinQty.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.txtMinQty.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtMinQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtMinQty.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtMinQty.HideSelection = false;
                this.txtMinQty.Location = new System.Drawing.Point(159, 227);
                this.txtMinQty.Name = "txtMinQty";
                this.txtMinQty.Size = new System.Drawing.Size(154, 27);
                this.txtMinQty.TabIndex = 8;
                this.txtMinQty.Text = "0";
                this.txtMinQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtMinQty.Enter += new System.EventHandler(this.TxtMinQty_Enter);
                this.txtMinQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMinQty_KeyPress);
                this.txtMinQty.Leave += new System.EventHandler(this.TxtMinQty_Leave);
                // 
                // label8
                // 
                this.label8.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.label8.AutoSize = true;
                this.label8.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label8.ForeColor = System.Drawing.Color.Gainsboro;
                this.label8.Location = new System.Drawing.Point(14, 257);
                this.label8.Name = "label8";
                this.label8.Size = new System.Drawing.Size(102, 33);
                this.label8.TabIndex = 40;
                this.label8.Text = "Maximum Qty";
                this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtMaxQty
                // 
                this.txtMaxQty.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.txtMaxQty.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtMaxQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtMaxQty.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtMaxQty.HideSelection = false;
                this.txtMaxQty.Location = new System.Drawing.Point(159, 260);
                this.txtMaxQty.Name = "txtMaxQty";
                this.txtMaxQty.Size = new System.Drawing.Size(154, 27);
                this.txtMaxQty.TabIndex = 9;
                this.txtMaxQty.Text = "0";
                this.txtMaxQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtMaxQty.Enter += new System.EventHandler(this.TxtMaxQty_Enter);
                this.txtMaxQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxQty_KeyPress);
                this.txtMaxQty.Leave += new System.EventHandler(this.TxtMaxQty_Leave);
                // 
                // label15
                // 
                this.label15.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.label15.AutoSize = true;
                this.label15.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label15.ForeColor = System.Drawing.Color.Gainsboro;
                this.label15.Location = new System.Drawing.Point(14, 290);
                this.label15.Name = "label15";
                this.label15.Size = new System.Drawing.Size(67, 33);
                this.label15.TabIndex = 52;
                this.label15.Text = "Case Qty";
                this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtCaseQty
                // 
                this.txtCaseQty.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.txtCaseQty.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtCaseQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtCaseQty.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtCaseQty.HideSelection = false;
                this.txtCaseQty.Location = new System.Drawing.Point(159, 293);
                this.txtCaseQty.Name = "txtCaseQty";
                this.txtCaseQty.Size = new System.Drawing.Size(154, 27);
                this.txtCaseQty.TabIndex = 10;
                this.txtCaseQty.Text = "1";
                this.txtCaseQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtCaseQty.Enter += new System.EventHandler(this.TxtCaseQty_Enter);
                this.txtCaseQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCaseQty_KeyPress);
                this.txtCaseQty.Leave += new System.EventHandler(this.TxtCaseQty_Leave);
                // 
                // label9
                // 
                this.label9.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.label9.AutoSize = true;
                this.label9.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label9.ForeColor = System.Drawing.Color.Gainsboro;
                this.label9.Location = new System.Drawing.Point(14, 23);
                this.label9.Margin = new System.Windows.Forms.Padding(3);
                this.label9.Name = "label9";
                this.label9.Size = new System.Drawing.Size(101, 45);
                this.label9.TabIndex = 42;
                this.label9.Text = "Main Supplier";
                this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // chkHideFromPurchases
                // 
                this.chkHideFromPurchases.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.chkHideFromPurchases.Appearance = System.Windows.Forms.Appearance.Button;
                this.chkHideFromPurchases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
                this.chkHideFromPurchases.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                this.chkHideFromPurchases.FlatAppearance.BorderSize = 2;
                this.chkHideFromPurchases.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkHideFromPurchases.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkHideFromPurchases.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
                this.chkHideFromPurchases.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.chkHideFromPurchases.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.chkHideFromPurchases.ForeColor = System.Drawing.Color.White;
                this.chkHideFromPurchases.Location = new System.Drawing.Point(159, 176);
                this.chkHideFromPurchases.Name = "chkHideFromPurchases";
                this.chkHideFromPurchases.Size = new System.Drawing.Size(255, 45);
                this.chkHideFromPurchases.TabIndex = 7;
                this.chkHideFromPurchases.Text = "Hide from Purchases";
                this.chkHideFromPurchases.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.ButtonToolTips.SetToolTip(this.chkHideFromPurchases, "For example: in a liquor store where a client can return\r\nan Empty bottle for a re" +
                        "fund.");
                this.chkHideFromPurchases.UseVisualStyleBackColor = false;
                // 
                // chkHideFromSales
                // 
                this.chkHideFromSales.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.chkHideFromSales.Appearance = System.Windows.Forms.Appearance.Button;
                this.chkHideFromSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
                this.chkHideFromSales.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                this.chkHideFromSales.FlatAppearance.BorderSize = 2;
                this.chkHideFromSales.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkHideFromSales.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkHideFromSales.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
                this.chkHideFromSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.chkHideFromSales.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.chkHideFromSales.ForeColor = System.Drawing.Color.White;
                this.chkHideFromSales.Location = new System.Drawing.Point(159, 125);
                this.chkHideFromSales.Name = "chkHideFromSales";
                this.chkHideFromSales.Size = new System.Drawing.Size(255, 45);
                this.chkHideFromSales.TabIndex = 6;
                this.chkHideFromSales.Text = "Hide from Sales";
                this.chkHideFromSales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.ButtonToolTips.SetToolTip(this.chkHideFromSales, "For example: in a liquor store where a client can return\r\nan Empty bottle for a re" +
                        "fund.");
                this.chkHideFromSales.UseVisualStyleBackColor = false;
                // 
                // chkNegativeItem
                // 
                this.chkNegativeItem.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.chkNegativeItem.Appearance = System.Windows.Forms.Appearance.Button;
                this.chkNegativeItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(75)))), ((int)(((byte)(91)))));
                this.chkNegativeItem.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                this.chkNegativeItem.FlatAppearance.BorderSize = 2;
                this.chkNegativeItem.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkNegativeItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.chkNegativeItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(144)))));
                this.chkNegativeItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.chkNegativeItem.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.chkNegativeItem.ForeColor = System.Drawing.Color.White;
                this.chkNegativeItem.Location = new System.Drawing.Point(159, 74);
                this.chkNegativeItem.Name = "chkNegativeItem";
                this.chkNegativeItem.Size = new System.Drawing.Size(255, 45);
                this.chkNegativeItem.TabIndex = 5;
                this.chkNegativeItem.Text = "Negative Item";
                this.chkNegativeItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.ButtonToolTips.SetToolTip(this.chkNegativeItem, "For example: in a liquor store where a client can return\r\nan Empty bottle for a re" +
                        "fund.");
                this.chkNegativeItem.UseVisualStyleBackColor = false;
                //
                // btnMainSupplier
                // 
                this.btnMainSupplier.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.btnMainSupplier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.btnMainSupplier.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
                this.btnMainSupplier.FlatAppearance.BorderSize = 2;
                this.btnMainSupplier.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                this.btnMainSupplier.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                this.btnMainSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnMainSupplier.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.btnMainSupplier.ForeColor = System.Drawing.Color.White;
                this.btnMainSupplier.Image = ((System.Drawing.Image)(resources.GetObject("btnMainSupplier.Image")));
                this.btnMainSupplier.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.btnMainSupplier.Location = new System.Drawing.Point(159, 23);
                this.btnMainSupplier.Name = "btnMainSupplier";
                this.btnMainSupplier.Size = new System.Drawing.Size(255, 45);
                this.btnMainSupplier.TabIndex = 4;
                this.btnMainSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.btnMainSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                this.btnMainSupplier.UseVisualStyleBackColor = false;
                this.btnMainSupplier.Click += new System.EventHandler(this.BtnMainSupplier_Click);
                // 
                // lblWeight
                // 
                this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.lblWeight.AutoSize = true;
                this.lblWeight.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblWeight.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblWeight.Location = new System.Drawing.Point(14, 323);
                this.lblWeight.Name = "lblWeight";
                this.lblWeight.Size = new System.Drawing.Size(86, 33);
                this.lblWeight.TabIndex = 53;
                this.lblWeight.Text = "Weight (kg)";
                this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // txtWeight
                // 
                this.txtWeight.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.txtWeight.BackColor = System.Drawing.Color.WhiteSmoke;
                this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtWeight.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.txtWeight.HideSelection = false;
                this.txtWeight.Location = new System.Drawing.Point(159, 326);
                this.txtWeight.Name = "txtWeight";
                this.txtWeight.Size = new System.Drawing.Size(154, 27);
                this.txtWeight.TabIndex = 54;
                this.txtWeight.Text = "0.00";
                this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtWeight.Enter += new System.EventHandler(this.TxtWeight_Enter);
                this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWeight_KeyPress);
                this.txtWeight.Leave += new System.EventHandler(this.TxtWeight_Leave);
                // 
                // BtnUOM
                // 
                this.BtnUOM.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                this.BtnUOM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.BtnUOM.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
                this.BtnUOM.FlatAppearance.BorderSize = 2;
                this.BtnUOM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                this.BtnUOM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                this.BtnUOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.BtnUOM.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.BtnUOM.ForeColor = System.Drawing.Color.White;
                this.BtnUOM.Image = ((System.Drawing.Image)(resources.GetObject("BtnUOM.Image")));
                this.BtnUOM.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.BtnUOM.Location = new System.Drawing.Point(159, 359);
                this.BtnUOM.Name = "BtnUOM";
                this.BtnUOM.Size = new System.Drawing.Size(255, 45);
                this.BtnUOM.TabIndex = 55;
                this.BtnUOM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.BtnUOM.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                this.BtnUOM.UseVisualStyleBackColor = false;
                this.BtnUOM.Visible = false;
                this.BtnUOM.Click += new System.EventHandler(this.BtnUOM_Click);
                // 
                // LblUOM
                // 
                this.LblUOM.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.LblUOM.AutoSize = true;
                this.LblUOM.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.LblUOM.ForeColor = System.Drawing.Color.Gainsboro;
                this.LblUOM.Location = new System.Drawing.Point(14, 359);
                this.LblUOM.Margin = new System.Windows.Forms.Padding(3);
                this.LblUOM.Name = "LblUOM";
                this.LblUOM.Size = new System.Drawing.Size(114, 45);
                this.LblUOM.TabIndex = 56;
                this.LblUOM.Text = "Unit of Measure";
                this.LblUOM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.LblUOM.Visible = false;
                // 
                // LblMinGP
                // 
                this.LblMinGP.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.LblMinGP.AutoSize = true;
                this.LblMinGP.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.LblMinGP.ForeColor = System.Drawing.Color.Gainsboro;
                this.LblMinGP.Location = new System.Drawing.Point(14, 407);
                this.LblMinGP.Name = "LblMinGP";
                this.LblMinGP.Size = new System.Drawing.Size(106, 33);
                this.LblMinGP.TabIndex = 57;
                this.LblMinGP.Text = "Minimum GP%";
                this.LblMinGP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // TxtMinGP
                // 
                this.TxtMinGP.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
                this.TxtMinGP.BackColor = System.Drawing.Color.WhiteSmoke;
                this.TxtMinGP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.TxtMinGP.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.TxtMinGP.HideSelection = false;
                this.TxtMinGP.Location = new System.Drawing.Point(159, 410);
                this.TxtMinGP.Name = "TxtMinGP";
                this.TxtMinGP.Size = new System.Drawing.Size(154, 27);
                this.TxtMinGP.TabIndex = 58;
                this.TxtMinGP.Text = "0.00";
                this.TxtMinGP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.TxtMinGP.Enter += new System.EventHandler(this.TxtMinGP_Enter);
                this.TxtMinGP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMinGP_KeyPress);
                this.TxtMinGP.Leave += new System.EventHandler(this.TxtMinGP_Leave);
                // 
                // pLinkedItems
                // 
                this.pLinkedItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.pLinkedItems.Controls.Add(this.tlpLinkedItems);
                this.pLinkedItems.Location = new System.Drawing.Point(4, 5);
                this.pLinkedItems.Name = "pLinkedItems";
                this.pLinkedItems.Size = new System.Drawing.Size(585, 499);
                this.pLinkedItems.TabIndex = 2;
                // 
                // tlpLinkedItems
                // 
                this.tlpLinkedItems.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.tlpLinkedItems.ColumnCount = 2;
                this.tlpLinkedItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
                this.tlpLinkedItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98F));
                this.tlpLinkedItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpLinkedItems.Controls.Add(this.grdLinkedItems, 1, 2);
                this.tlpLinkedItems.Controls.Add(this.label14, 1, 1);
                this.tlpLinkedItems.Location = new System.Drawing.Point(0, 0);
                this.tlpLinkedItems.Name = "tlpLinkedItems";
                this.tlpLinkedItems.RowCount = 4;
                this.tlpLinkedItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpLinkedItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpLinkedItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tlpLinkedItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpLinkedItems.Size = new System.Drawing.Size(582, 496);
                this.tlpLinkedItems.TabIndex = 0;
                // 
                // grdLinkedItems
                // 
                this.grdLinkedItems.AllowUserToResizeRows = false;
                dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.grdLinkedItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
                this.grdLinkedItems.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.grdLinkedItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                this.grdLinkedItems.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.grdLinkedItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.grdLinkedItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                this.grdLinkedItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F);
                dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.grdLinkedItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
                this.grdLinkedItems.ColumnHeadersHeight = 52;
                this.grdLinkedItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.grdLinkedItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cLink_ItemCode,
            this.cLink_ItemDescription,
            this.cLink_ItemID,
            this.cLink_QtyToLink,
            this.cLink_CostPrice});
                this.grdLinkedItems.EnableHeadersVisualStyles = false;
                this.grdLinkedItems.GridColor = System.Drawing.Color.Gray;
                this.grdLinkedItems.Location = new System.Drawing.Point(14, 123);
                this.grdLinkedItems.MultiSelect = false;
                this.grdLinkedItems.Name = "grdLinkedItems";
                this.grdLinkedItems.RowHeadersVisible = false;
                dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.grdLinkedItems.RowsDefaultCellStyle = dataGridViewCellStyle5;
                this.grdLinkedItems.RowTemplate.Height = 30;
                this.grdLinkedItems.ShowEditingIcon = false;
                this.grdLinkedItems.Size = new System.Drawing.Size(565, 350);
                this.grdLinkedItems.StandardTab = true;
                this.grdLinkedItems.TabIndex = 41;
                this.grdLinkedItems.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdLinkedItems_CellBeginEdit);
                this.grdLinkedItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdLinkedItems_CellEndEdit);
                this.grdLinkedItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdLinkedItems_CellValueChanged);
                this.grdLinkedItems.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdLinkedItems_EditingControlShowing);
                // 
                // cLink_ItemCode
                // 
                this.cLink_ItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
                this.cLink_ItemCode.DefaultCellStyle = dataGridViewCellStyle6;
                this.cLink_ItemCode.FillWeight = 300F;
                this.cLink_ItemCode.HeaderText = "Code";
                this.cLink_ItemCode.Name = "cLink_ItemCode";
                // 
                // cLink_ItemDescription
                // 
                this.cLink_ItemDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.cLink_ItemDescription.DefaultCellStyle = dataGridViewCellStyle7;
                this.cLink_ItemDescription.FillWeight = 600F;
                this.cLink_ItemDescription.HeaderText = "Description";
                this.cLink_ItemDescription.Name = "cLink_ItemDescription";
                // 
                // cLink_ItemID
                // 
                this.cLink_ItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                this.cLink_ItemID.DefaultCellStyle = dataGridViewCellStyle8;
                this.cLink_ItemID.FillWeight = 300F;
                this.cLink_ItemID.HeaderText = "ID";
                this.cLink_ItemID.Name = "cLink_ItemID";
                this.cLink_ItemID.Visible = false;
                // 
                // cLink_QtyToLink
                // 
                this.cLink_QtyToLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                this.cLink_QtyToLink.DefaultCellStyle = dataGridViewCellStyle9;
                this.cLink_QtyToLink.FillWeight = 200F;
                this.cLink_QtyToLink.HeaderText = "Qty to Link";
                this.cLink_QtyToLink.Name = "cLink_QtyToLink";
                // 
                // cLink_CostPrice
                // 
                this.cLink_CostPrice.HeaderText = "CostPrice";
                this.cLink_CostPrice.Name = "cLink_CostPrice";
                this.cLink_CostPrice.Visible = false;
                // 
                // label14
                // 
                this.label14.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label14.AutoSize = true;
                this.label14.Font = new System.Drawing.Font("Segoe UI", 9F);
                this.label14.ForeColor = System.Drawing.Color.Silver;
                this.label14.Location = new System.Drawing.Point(14, 20);
                this.label14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
                this.label14.Name = "label14";
                this.label14.Size = new System.Drawing.Size(565, 90);
                this.label14.TabIndex = 48;
                this.label14.Text = resources.GetString("label14.Text");
                // 
                // pAltItems
                // 
                this.pAltItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.pAltItems.Controls.Add(this.tlpAltItems);
                this.pAltItems.Location = new System.Drawing.Point(4, 5);
                this.pAltItems.Name = "pAltItems";
                this.pAltItems.Size = new System.Drawing.Size(585, 499);
                this.pAltItems.TabIndex = 3;
                // 
                // tlpAltItems
                // 
                this.tlpAltItems.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.tlpAltItems.ColumnCount = 2;
                this.tlpAltItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
                this.tlpAltItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98F));
                this.tlpAltItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpAltItems.Controls.Add(this.grdAltSupplierCodes, 1, 2);
                this.tlpAltItems.Controls.Add(this.label10, 1, 1);
                this.tlpAltItems.Location = new System.Drawing.Point(0, 0);
                this.tlpAltItems.Name = "tlpAltItems";
                this.tlpAltItems.RowCount = 4;
                this.tlpAltItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpAltItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpAltItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tlpAltItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.tlpAltItems.Size = new System.Drawing.Size(582, 496);
                this.tlpAltItems.TabIndex = 1;
                // 
                // grdAltSupplierCodes
                // 
                this.grdAltSupplierCodes.AllowUserToResizeRows = false;
                dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.GrayText;
                dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
                this.grdAltSupplierCodes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
                this.grdAltSupplierCodes.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.grdAltSupplierCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                this.grdAltSupplierCodes.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.grdAltSupplierCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.grdAltSupplierCodes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                this.grdAltSupplierCodes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
                dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 11F);
                dataGridViewCellStyle11.ForeColor = System.Drawing.Color.WhiteSmoke;
                dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
                dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.grdAltSupplierCodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
                this.grdAltSupplierCodes.ColumnHeadersHeight = 40;
                this.grdAltSupplierCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.grdAltSupplierCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cAltSupplierCode,
            this.cAltSupplier_OrigItemID});
                dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
                dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 11F);
                dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
                dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.grdAltSupplierCodes.DefaultCellStyle = dataGridViewCellStyle12;
                this.grdAltSupplierCodes.EnableHeadersVisualStyles = false;
                this.grdAltSupplierCodes.GridColor = System.Drawing.Color.Gray;
                this.grdAltSupplierCodes.Location = new System.Drawing.Point(14, 78);
                this.grdAltSupplierCodes.MultiSelect = false;
                this.grdAltSupplierCodes.Name = "grdAltSupplierCodes";
                this.grdAltSupplierCodes.RowHeadersVisible = false;
                dataGridViewCellStyle13.BackColor = System.Drawing.Color.DimGray;
                dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
                this.grdAltSupplierCodes.RowsDefaultCellStyle = dataGridViewCellStyle13;
                this.grdAltSupplierCodes.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                this.grdAltSupplierCodes.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                this.grdAltSupplierCodes.RowTemplate.Height = 30;
                this.grdAltSupplierCodes.ShowEditingIcon = false;
                this.grdAltSupplierCodes.Size = new System.Drawing.Size(565, 395);
                this.grdAltSupplierCodes.StandardTab = true;
                this.grdAltSupplierCodes.TabIndex = 41;
                this.grdAltSupplierCodes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdAltSupplierCodes_CellBeginEdit);
                this.grdAltSupplierCodes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAltSupplierCodes_CellEndEdit);
                // 
                // cAltSupplierCode
                // 
                this.cAltSupplierCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
                this.cAltSupplierCode.DefaultCellStyle = dataGridViewCellStyle14;
                this.cAltSupplierCode.FillWeight = 300F;
                this.cAltSupplierCode.HeaderText = "Alternative Codes";
                this.cAltSupplierCode.Name = "cAltSupplierCode";
                // 
                // cAltSupplier_OrigItemID
                // 
                this.cAltSupplier_OrigItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
                this.cAltSupplier_OrigItemID.DefaultCellStyle = dataGridViewCellStyle15;
                this.cAltSupplier_OrigItemID.FillWeight = 300F;
                this.cAltSupplier_OrigItemID.HeaderText = "ItemID";
                this.cAltSupplier_OrigItemID.Name = "cAltSupplier_OrigItemID";
                this.cAltSupplier_OrigItemID.Visible = false;
                // 
                // label10
                // 
                this.label10.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label10.AutoSize = true;
                this.label10.Font = new System.Drawing.Font("Segoe UI", 9F);
                this.label10.ForeColor = System.Drawing.Color.Silver;
                this.label10.Location = new System.Drawing.Point(14, 20);
                this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
                this.label10.Name = "label10";
                this.label10.Size = new System.Drawing.Size(565, 45);
                this.label10.TabIndex = 48;
                this.label10.Text = "Specify alternative codes for this selected item.\r\nThis is useful for example: if" +
                    " you buy from different suppliers, and some of them have their own code for th" +
                    "is item.";
                // 
                // pPromotions
                // 
                this.pPromotions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                this.pPromotions.Controls.Add(this.tlpPromotions);
                this.pPromotions.Location = new System.Drawing.Point(4, 5);
                this.pPromotions.Name = "pPromotions";
                this.pPromotions.Size = new System.Drawing.Size(585, 499);
                this.pPromotions.TabIndex = 4;
                // 
                // tlpPromotions
                // 
                this.tlpPromotions.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.tlpPromotions.ColumnCount = 5;
                this.tlpPromotions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                this.tlpPromotions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.tlpPromotions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.tlpPromotions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
                this.tlpPromotions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                this.tlpPromotions.Controls.Add(this.label19, 1, 2);
                this.tlpPromotions.Controls.Add(this.label20, 1, 1);
                this.tlpPromotions.Controls.Add(this.label22, 1, 5);
                this.tlpPromotions.Controls.Add(this.lblPromotionPrice, 1, 6);
                this.tlpPromotions.Controls.Add(this.label24, 1, 7);
                this.tlpPromotions.Controls.Add(this.dtpPromFromDate, 2, 1);
                this.tlpPromotions.Controls.Add(this.dtpPromToDate, 2, 2);
                this.tlpPromotions.Controls.Add(this.lblPromCostPrice, 2, 5);
                this.tlpPromotions.Controls.Add(this.txtPromPriceIncl, 2, 6);
                this.tlpPromotions.Controls.Add(this.lblPromGP, 2, 7);
                this.tlpPromotions.Controls.Add(this.label23, 2, 3);
                this.tlpPromotions.Controls.Add(this.label25, 3, 7);
                this.tlpPromotions.Controls.Add(this.chkFreezePromotionDates, 2, 4);
                this.tlpPromotions.Location = new System.Drawing.Point(0, 0);
                this.tlpPromotions.Name = "tlpPromotions";
                this.tlpPromotions.RowCount = 9;
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.tlpPromotions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
                this.tlpPromotions.Size = new System.Drawing.Size(582, 496);
                this.tlpPromotions.TabIndex = 0;
                // 
                // label19
                // 
                this.label19.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label19.AutoSize = true;
                this.label19.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label19.ForeColor = System.Drawing.Color.Gainsboro;
                this.label19.Location = new System.Drawing.Point(15, 98);
                this.label19.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                this.label19.Name = "label19";
                this.label19.Size = new System.Drawing.Size(115, 29);
                this.label19.TabIndex = 12;
                this.label19.Text = "To Date";
                this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label20
                // 
                this.label20.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label20.AutoSize = true;
                this.label20.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label20.ForeColor = System.Drawing.Color.Gainsboro;
                this.label20.Location = new System.Drawing.Point(15, 63);
                this.label20.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                this.label20.Name = "label20";
                this.label20.Size = new System.Drawing.Size(115, 29);
                this.label20.TabIndex = 13;
                this.label20.Text = "From Date";
                this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label22
                // 
                this.label22.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label22.AutoSize = true;
                this.label22.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label22.ForeColor = System.Drawing.Color.Gainsboro;
                this.label22.Location = new System.Drawing.Point(15, 227);
                this.label22.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                this.label22.Name = "label22";
                this.label22.Size = new System.Drawing.Size(115, 20);
                this.label22.TabIndex = 16;
                this.label22.Text = "Cost Price";
                this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPromotionPrice
                // 
                this.lblPromotionPrice.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.lblPromotionPrice.AutoSize = true;
                this.lblPromotionPrice.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.lblPromotionPrice.ForeColor = System.Drawing.Color.Gainsboro;
                this.lblPromotionPrice.Location = new System.Drawing.Point(15, 253);
                this.lblPromotionPrice.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                this.lblPromotionPrice.Name = "lblPromotionPrice";
                this.lblPromotionPrice.Size = new System.Drawing.Size(115, 31);
                this.lblPromotionPrice.TabIndex = 17;
                this.lblPromotionPrice.Text = "Promotion Price";
                this.lblPromotionPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label24
                // 
                this.label24.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.label24.AutoSize = true;
                this.label24.Font = new System.Drawing.Font("Segoe UI", 11F);
                this.label24.ForeColor = System.Drawing.Color.Gainsboro;
                this.label24.Location = new System.Drawing.Point(15, 290);
                this.label24.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                this.label24.Name = "label24";
                this.label24.Size = new System.Drawing.Size(115, 20);
                this.label24.TabIndex = 18;
                this.label24.Text = "Promotion GP";
                this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // dtpPromFromDate
                // 
                this.dtpPromFromDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left);
            }
        }
}
