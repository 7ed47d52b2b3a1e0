namespace Program
{
    public partial class frmMain
    {


        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnTools.Text = "Tools";
            this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTools.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTools.Click += new System.EventHandler(this.BtnTools_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.AutoSize = true;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Image = ((System.Drawing.Image)(Items.Properties.Resources.OK));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNext.Location = new System.Drawing.Point(843, 7);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 85);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "OK";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonToolTips.SetToolTip(this.btnNext, " F9 ");
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // lblDivider2
            // 
            this.lblDivider2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDivider2.Location = new System.Drawing.Point(836, 7);
            this.lblDivider2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider2.Name = "lblDivider2";
            this.lblDivider2.Size = new System.Drawing.Size(2, 85);
            this.lblDivider2.TabIndex = 2;
            this.lblDivider2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDivider1
            // 
            this.lblDivider1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDivider1.Location = new System.Drawing.Point(740, 7);
            this.lblDivider1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider1.Name = "lblDivider1";
            this.lblDivider1.Size = new System.Drawing.Size(2, 85);
            this.lblDivider1.TabIndex = 1;
            this.lblDivider1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrev.AutoSize = true;
            this.btnPrev.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Image = ((System.Drawing.Image)(Items.Properties.Resources.Close));
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrev.Location = new System.Drawing.Point(107, 7);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 85);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "Close";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonToolTips.SetToolTip(this.btnPrev, " Esc ");
            this.btnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMinimize.ForeColor = System.Drawing.Color.White;
            this.btnMinimize.Image = ((System.Drawing.Image)(Items.Properties.Resources.Minimize));
            this.btnMinimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMinimize.Location = new System.Drawing.Point(43, 7);
            this.btnMinimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(54, 85);
            this.btnMinimize.TabIndex = 0;
            this.btnMinimize.Text = "Min";
            this.btnMinimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMinimize.Click += new System.EventHandler(this.BtnMinimize_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Image = ((System.Drawing.Image)(Items.Properties.Resources.Edit));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.Location = new System.Drawing.Point(563, 8);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 85);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Image = ((System.Drawing.Image)(Items.Properties.Resources.Delete));
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemove.Location = new System.Drawing.Point(623, 8);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(54, 85);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Del";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gray;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = ((System.Drawing.Image)(Items.Properties.Resources.Add));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.Location = new System.Drawing.Point(683, 8);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 85);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMenuTitle.AutoEllipsis = true;
            this.lblMenuTitle.AutoSize = true;
            this.lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblMenuTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblMenuTitle.Location = new System.Drawing.Point(174, 13);
            this.lblMenuTitle.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.Size = new System.Drawing.Size(383, 74);
            this.lblMenuTitle.TabIndex = 8;
            this.lblMenuTitle.Text = programName;
            // 
            // LblPriceOverride_CurrentExcl
            // 
            this.LblPriceOverride_CurrentExcl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPriceOverride_CurrentExcl.AutoSize = true;
            this.LblPriceOverride_CurrentExcl.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblPriceOverride_CurrentExcl.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblPriceOverride_CurrentExcl.Location = new System.Drawing.Point(124, 212);
            this.LblPriceOverride_CurrentExcl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblPriceOverride_CurrentExcl.Name = "LblPriceOverride_CurrentExcl";
            this.LblPriceOverride_CurrentExcl.Size = new System.Drawing.Size(120, 40);
            this.LblPriceOverride_CurrentExcl.TabIndex = 61;
            this.LblPriceOverride_CurrentExcl.Text = "0.00";
            this.LblPriceOverride_CurrentExcl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblPriceOverride_CurrentIncl
            // 
            this.LblPriceOverride_CurrentIncl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPriceOverride_CurrentIncl.AutoSize = true;
            this.LblPriceOverride_CurrentIncl.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblPriceOverride_CurrentIncl.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblPriceOverride_CurrentIncl.Location = new System.Drawing.Point(250, 212);
            this.LblPriceOverride_CurrentIncl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblPriceOverride_CurrentIncl.Name = "LblPriceOverride_CurrentIncl";
            this.LblPriceOverride_CurrentIncl.Size = new System.Drawing.Size(120, 40);
            this.LblPriceOverride_CurrentIncl.TabIndex = 62;
            this.LblPriceOverride_CurrentIncl.Text = "0.00";
            this.LblPriceOverride_CurrentIncl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblPriceOverride_CurrentMup
            // 
            this.LblPriceOverride_CurrentMup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPriceOverride_CurrentMup.AutoSize = true;
            this.LblPriceOverride_CurrentMup.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblPriceOverride_CurrentMup.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblPriceOverride_CurrentMup.Location = new System.Drawing.Point(376, 212);
            this.LblPriceOverride_CurrentMup.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblPriceOverride_CurrentMup.Name = "LblPriceOverride_CurrentMup";
            this.LblPriceOverride_CurrentMup.Size = new System.Drawing.Size(95, 40);
            this.LblPriceOverride_CurrentMup.TabIndex = 63;
            this.LblPriceOverride_CurrentMup.Text = "0.00";
            this.LblPriceOverride_CurrentMup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblPriceOverride_CurrentGp
            // 
            this.LblPriceOverride_CurrentGp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPriceOverride_CurrentGp.AutoSize = true;
            this.LblPriceOverride_CurrentGp.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblPriceOverride_CurrentGp.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblPriceOverride_CurrentGp.Location = new System.Drawing.Point(477, 212);
            this.LblPriceOverride_CurrentGp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.LblPriceOverride_CurrentGp.Name = "LblPriceOverride_CurrentGp";
            this.LblPriceOverride_CurrentGp.Size = new System.Drawing.Size(95, 40);
            this.LblPriceOverride_CurrentGp.TabIndex = 64;
            this.LblPriceOverride_CurrentGp.Text = "0.00";
            this.LblPriceOverride_CurrentGp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label50
            // 
            this.label50.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label50.ForeColor = System.Drawing.Color.Gainsboro;
            this.label50.Location = new System.Drawing.Point(23, 212);
            this.label50.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(95, 40);
            this.label50.TabIndex = 65;
            this.label50.Text = "Current Values:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(1020, 725);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = programName;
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
            this.tlpItemSearch.ResumeLayout(false);
            this.tlpItemSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemSearch)).EndInit();
            this.tabItemDetails.ResumeLayout(false);
            this.pItemRequired.ResumeLayout(false);
            this.tlpItemRequired.ResumeLayout(false);
            this.tlpItemRequired.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pItemDetails.ResumeLayout(false);
            this.tlpItemDetails.ResumeLayout(false);
            this.tlpItemDetails.PerformLayout();
            this.pLinkedItems.ResumeLayout(false);
            this.tlpLinkedItems.ResumeLayout(false);
            this.tlpLinkedItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkedItems)).EndInit();
            this.pAltItems.ResumeLayout(false);
            this.tlpAltItems.ResumeLayout(false);
            this.tlpAltItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAltSupplierCodes)).EndInit();
            this.pPromotions.ResumeLayout(false);
            this.tlpPromotions.ResumeLayout(false);
            this.tlpPromotions.PerformLayout();
            this.pMaintenance.ResumeLayout(false);
            this.tlpMaintenance.ResumeLayout(false);
            this.tlpMaintenance.PerformLayout();
            this.pBulkChanges.ResumeLayout(false);
            this.tlpBulkChanges.ResumeLayout(false);
            this.tlpBulkChanges.PerformLayout();
            this.pLabels.ResumeLayout(false);
            this.tlpLabels.ResumeLayout(false);
            this.tlpLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLabels)).EndInit();
            this.pPicture.ResumeLayout(false);
            this.tlpPicture.ResumeLayout(false);
            this.tlpPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItem)).EndInit();
            this.pItemQtyConverter.ResumeLayout(false);
            this.tlpItemQtyConverter.ResumeLayout(false);
            this.tlpItemQtyConverter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQtyConverter)).EndInit();
            this.pCategories.ResumeLayout(false);
            this.tlpCategories.ResumeLayout(false);
            this.tlpCategories.PerformLayout();
            this.pUserOverride.ResumeLayout(false);
            this.tlpUserOverride.ResumeLayout(false);
            this.tlpUserOverride.PerformLayout();
            this.pConfManufacturing.ResumeLayout(false);
            this.tlpManufacturing.ResumeLayout(false);
            this.tlpManufacturing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdManufactureItem)).EndInit();
            this.pPriceOverrides.ResumeLayout(false);
            this.TlpPriceOverrides.ResumeLayout(false);
            this.TlpPriceOverrides.PerformLayout();
            this.pTransChoose.ResumeLayout(false);
            this.tlpTransChoose.ResumeLayout(false);
            this.tlpTransChoose.PerformLayout();
            this.pStockTake.ResumeLayout(false);
            this.tlpStockTake.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStockTake)).EndInit();
            this.pItemSearch.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProductSearch)).EndInit();
            this.pLocation.ResumeLayout(false);
            this.flpStockTake_Location.ResumeLayout(false);
            this.flpStockTake_Location.PerformLayout();
            this.pStockTakeMenu.ResumeLayout(false);
            this.tlpStockTakeMenu.ResumeLayout(false);
            this.tlpStockTakeMenu.PerformLayout();
            this.pManufactureItems.ResumeLayout(false);
            this.tlpManufactureItems.ResumeLayout(false);
            this.tlpManufactureItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBOM)).EndInit();
            this.tlpMenu.ResumeLayout(false);
            this.tlpMenu.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
