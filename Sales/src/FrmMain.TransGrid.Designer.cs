using MyControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Program
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out these controls; each AddRange order sets that grid's column indexes.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // GrdAltItems
            // 
            this.GrdAltItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSidePanelItemCode,
            this.cSidePanelQtyAvailable});
            this.GrdAltItems.EnableHeadersVisualStyles = false;
            this.GrdAltItems.GridColor = System.Drawing.Color.Gray;
            this.GrdAltItems.Location = new System.Drawing.Point(23, 356);
            this.GrdAltItems.MultiSelect = false;
            this.GrdAltItems.Name = "GrdAltItems";
            this.GrdAltItems.ReadOnly = true;
            this.GrdAltItems.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.GrdAltItems.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdAltItems.RowTemplate.Height = 30;
            this.GrdAltItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GrdAltItems.ShowEditingIcon = false;
            this.GrdAltItems.Size = new System.Drawing.Size(151, 217);
            this.GrdAltItems.StandardTab = true;
            this.GrdAltItems.TabIndex = 33;
            this.GrdAltItems.Visible = false;
            // 
            // cSidePanelItemCode
            // 
            this.cSidePanelItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cSidePanelItemCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.cSidePanelItemCode.FillWeight = 400F;
            this.cSidePanelItemCode.HeaderText = "Item Code";
            this.cSidePanelItemCode.Name = "cSidePanelItemCode";
            this.cSidePanelItemCode.ReadOnly = true;
            // 
            // cSidePanelQtyAvailable
            // 
            this.cSidePanelQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cSidePanelQtyAvailable.FillWeight = 150F;
            this.cSidePanelQtyAvailable.HeaderText = "Qty Available";
            this.cSidePanelQtyAvailable.Name = "cSidePanelQtyAvailable";
            this.cSidePanelQtyAvailable.ReadOnly = true;
            // 
            // LblSidePanelItemDetails
            // 
            this.LblSidePanelItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblSidePanelItemDetails.AutoSize = true;
            this.LblSidePanelItemDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSidePanelItemDetails.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblSidePanelItemDetails.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblSidePanelItemDetails.Location = new System.Drawing.Point(23, 209);
            this.LblSidePanelItemDetails.Name = "LblSidePanelItemDetails";
            this.LblSidePanelItemDetails.Size = new System.Drawing.Size(151, 22);
            this.LblSidePanelItemDetails.TabIndex = 2;
            this.LblSidePanelItemDetails.Visible = false;
            // 
            // LblSidePanelNote
            // 
            this.LblSidePanelNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblSidePanelNote.AutoSize = true;
            this.LblSidePanelNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSidePanelNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblSidePanelNote.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblSidePanelNote.Location = new System.Drawing.Point(23, 266);
            this.LblSidePanelNote.Name = "LblSidePanelNote";
            this.LblSidePanelNote.Size = new System.Drawing.Size(151, 22);
            this.LblSidePanelNote.TabIndex = 3;
            this.LblSidePanelNote.Visible = false;
            // 
            // lblSidePanelItemDetailsLabel
            // 
            this.lblSidePanelItemDetailsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSidePanelItemDetailsLabel.AutoSize = true;
            this.lblSidePanelItemDetailsLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblSidePanelItemDetailsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblSidePanelItemDetailsLabel.Location = new System.Drawing.Point(23, 179);
            this.lblSidePanelItemDetailsLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblSidePanelItemDetailsLabel.Name = "lblSidePanelItemDetailsLabel";
            this.lblSidePanelItemDetailsLabel.Size = new System.Drawing.Size(151, 30);
            this.lblSidePanelItemDetailsLabel.TabIndex = 31;
            this.lblSidePanelItemDetailsLabel.Text = "Item Details";
            this.lblSidePanelItemDetailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSidePanelItemDetailsLabel.Visible = false;
            // 
            // lblSidePanelNoteLabel
            // 
            this.lblSidePanelNoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSidePanelNoteLabel.AutoSize = true;
            this.lblSidePanelNoteLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblSidePanelNoteLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblSidePanelNoteLabel.Location = new System.Drawing.Point(23, 236);
            this.lblSidePanelNoteLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblSidePanelNoteLabel.Name = "lblSidePanelNoteLabel";
            this.lblSidePanelNoteLabel.Size = new System.Drawing.Size(151, 30);
            this.lblSidePanelNoteLabel.TabIndex = 30;
            this.lblSidePanelNoteLabel.Text = "Note";
            this.lblSidePanelNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSidePanelNoteLabel.Visible = false;
            // 
            // TlpMain
            //
            this.TlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpMain.AutoScroll = true;
            this.TlpMain.AutoSize = false;
            this.TlpMain.ColumnCount = 9;
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.527621F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.42282F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.39387F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.51295F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.97269F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.05171F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.07778F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.51295F));
            this.TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.527622F));
            this.TlpMain.Controls.Add(this.BtnTrans_ClientSearch, 1, 1);
            this.TlpMain.Controls.Add(this.GrdTrans, 1, 3);
            this.TlpMain.Controls.Add(this.LblTotalOwing, 1, 2);
            this.TlpMain.Controls.Add(this.BtnTrans_ItemAdd, 7, 1);
            this.TlpMain.Controls.Add(this.BtnTrans_Details, 1, 4);
            this.TlpMain.Controls.Add(this.LblTrans_SubTotal, 7, 4);
            this.TlpMain.Controls.Add(this.LblSubTotal_Label, 6, 4);
            this.TlpMain.Controls.Add(this.LblTrans_TotalVat, 5, 4);
            this.TlpMain.Controls.Add(this.LblTotVAT_Label, 4, 4);
            this.TlpMain.Controls.Add(this.LblTrans_Total, 5, 5);
            this.TlpMain.Controls.Add(this.LblTotal_Label, 3, 5);
            this.TlpMain.Controls.Add(this.BtnTrans_ItemSearch, 5, 1);
            this.TlpMain.Controls.Add(this.BtnTrans_ClientAdd, 4, 1);
            this.TlpMain.Location = new System.Drawing.Point(3, -18);
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 6;
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpMain.Size = new System.Drawing.Size(748, 572);
            this.TlpMain.TabIndex = 0;
            // 
            // BtnTrans_ClientSearch
            // 
            this.BtnTrans_ClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTrans_ClientSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.TlpMain.SetColumnSpan(this.BtnTrans_ClientSearch, 3);
            this.BtnTrans_ClientSearch.FlatAppearance.BorderSize = 0;
            this.BtnTrans_ClientSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ClientSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ClientSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrans_ClientSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnTrans_ClientSearch.ForeColor = System.Drawing.Color.White;
            this.BtnTrans_ClientSearch.Image = global::Sales.Properties.Resources.Client_Search1;
            this.BtnTrans_ClientSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTrans_ClientSearch.Location = new System.Drawing.Point(29, 23);
            this.BtnTrans_ClientSearch.Name = "BtnTrans_ClientSearch";
            this.BtnTrans_ClientSearch.Size = new System.Drawing.Size(316, 48);
            this.BtnTrans_ClientSearch.TabIndex = 0;
            this.BtnTrans_ClientSearch.Text = btnTrans_ClientSearch_Label;
            this.BtnTrans_ClientSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.BtnTrans_ClientSearch, "Search for a client");
            this.BtnTrans_ClientSearch.UseVisualStyleBackColor = false;
            this.BtnTrans_ClientSearch.Click += new System.EventHandler(this.BtnTrans_ClientSearch_Click);
            // 
            // GrdTrans
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.GrdTrans.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.GrdTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTrans.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GrdTrans.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.GrdTrans.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdTrans.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GrdTrans.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTrans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GrdTrans.ColumnHeadersHeight = 40;
            this.GrdTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GrdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cItemCode,
            this.cDescription,
            this.cSubDescription,
            this.cQty,
            this.cQtySold,
            this.cQtyBO,
            this.cGP,
            this.cDiscount,
            this.cUnitPrice,
            this.cTotal,
            this.cProductID,
            this.cCostPrice,
            this.cQtyAvailable,
            this.cTotTax,
            this.cUnitTax,
            this.cIsProduct,
            this.cTaxRate,
            this.cMaxDiscount,
            this.cOrigUnitPrice,
            this.cIsOnPromotion,
            this.cNote,
            this.cPicName,
            this.cItemDetails,
            this.cRelNo,
            this.cChangePrice,
            this.cChangeDescription,
            this.cAddToDescription,
            this.cWeight,
            this.cUOM,
            this.cMinGP});
            this.TlpMain.SetColumnSpan(this.GrdTrans, 7);
            this.GrdTrans.EnableHeadersVisualStyles = false;
            this.GrdTrans.GridColor = System.Drawing.Color.Gray;
            this.GrdTrans.Location = new System.Drawing.Point(29, 107);
            this.GrdTrans.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.GrdTrans.MultiSelect = false;
            this.GrdTrans.Name = "GrdTrans";
            this.GrdTrans.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.GrdTrans.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.GrdTrans.RowTemplate.Height = 30;
            this.GrdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GrdTrans.ShowEditingIcon = false;
            this.GrdTrans.Size = new System.Drawing.Size(685, 345);
            this.GrdTrans.StandardTab = true;
            this.GrdTrans.TabIndex = 5;
            this.GrdTrans.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTrans_CellBeginEdit);
            this.GrdTrans.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_CellEndEdit);
            this.GrdTrans.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_CellValueChanged);
            this.GrdTrans.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTrans_EditingControlShowing);
            this.GrdTrans.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTrans_RowEnter);
            this.GrdTrans.Click += new System.EventHandler(this.GrdTrans_Click);
            this.GrdTrans.Enter += new System.EventHandler(this.GrdTrans_Enter);
            this.GrdTrans.Leave += new System.EventHandler(this.GrdTrans_Leave);
            // 
            // cItemCode
            // 
            this.cItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cItemCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.cItemCode.FillWeight = 400F;
            this.cItemCode.HeaderText = "Item Code";
            this.cItemCode.Name = "cItemCode";
            // 
            // cDescription
            // 
            this.cDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cDescription.DefaultCellStyle = dataGridViewCellStyle7;
            this.cDescription.FillWeight = 800F;
            this.cDescription.HeaderText = "Description";
            this.cDescription.Name = "cDescription";
            // 
            // cSubDescription
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cSubDescription.DefaultCellStyle = dataGridViewCellStyle8;
            this.cSubDescription.HeaderText = "SubDescription";
            this.cSubDescription.Name = "cSubDescription";
            this.cSubDescription.Visible = false;
            // 
            // cQty
            // 
            this.cQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cQty.DefaultCellStyle = dataGridViewCellStyle9;
            this.cQty.FillWeight = 200F;
            this.cQty.HeaderText = "Qty";
            this.cQty.Name = "cQty";
            // 
            // cQtySold
            // 
            this.cQtySold.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cQtySold.DefaultCellStyle = dataGridViewCellStyle10;
            this.cQtySold.FillWeight = 200F;
            this.cQtySold.HeaderText = "Qty Sold";
            this.cQtySold.Name = "cQtySold";
            this.cQtySold.ReadOnly = true;
            this.cQtySold.Visible = false;
            // 
            // cQtyBO
            // 
            this.cQtyBO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cQtyBO.DefaultCellStyle = dataGridViewCellStyle11;
            this.cQtyBO.FillWeight = 200F;
            this.cQtyBO.HeaderText = "Qty on BO";
            this.cQtyBO.Name = "cQtyBO";
            this.cQtyBO.ReadOnly = true;
            this.cQtyBO.Visible = false;
            // 
            // cGP
            // 
            this.cGP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cGP.DefaultCellStyle = dataGridViewCellStyle12;
            this.cGP.FillWeight = 200F;
            this.cGP.HeaderText = "GP %";
            this.cGP.Name = "cGP";
            this.cGP.Visible = false;
            // 
            // cDiscount
            // 
            this.cDiscount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cDiscount.DefaultCellStyle = dataGridViewCellStyle13;
            this.cDiscount.FillWeight = 200F;
            this.cDiscount.HeaderText = "Discount %";
            this.cDiscount.Name = "cDiscount";
            this.cDiscount.Visible = false;
            // 
            // cUnitPrice
            // 
            this.cUnitPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cUnitPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.cUnitPrice.FillWeight = 300F;
            this.cUnitPrice.HeaderText = "Price";
            this.cUnitPrice.Name = "cUnitPrice";
            // 
            // cTotal
            // 
            this.cTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTotal.DefaultCellStyle = dataGridViewCellStyle15;
            this.cTotal.FillWeight = 300F;
            this.cTotal.HeaderText = "Total";
            this.cTotal.Name = "cTotal";
            // 
            // cProductID
            // 
            this.cProductID.HeaderText = "ProductID";
            this.cProductID.Name = "cProductID";
            this.cProductID.Visible = false;
            // 
            // cCostPrice
            // 
            this.cCostPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCostPrice.FillWeight = 300F;
            this.cCostPrice.HeaderText = "Cost Price";
            this.cCostPrice.Name = "cCostPrice";
            this.cCostPrice.Visible = false;
            // 
            // cQtyAvailable
            // 
            this.cQtyAvailable.HeaderText = "Qty Available";
            this.cQtyAvailable.Name = "cQtyAvailable";
            this.cQtyAvailable.Visible = false;
            // 
            // cTotTax
            // 
            this.cTotTax.HeaderText = "Tax";
            this.cTotTax.Name = "cTotTax";
            this.cTotTax.Visible = false;
            // 
            // cUnitTax
            // 
            this.cUnitTax.HeaderText = "UnitTax";
            this.cUnitTax.Name = "cUnitTax";
            this.cUnitTax.Visible = false;
            // 
            // cIsProduct
            // 
            this.cIsProduct.HeaderText = "IsProduct";
            this.cIsProduct.Name = "cIsProduct";
            this.cIsProduct.Visible = false;
            // 
            // cTaxRate
            // 
            this.cTaxRate.HeaderText = "TaxRate";
            this.cTaxRate.Name = "cTaxRate";
            this.cTaxRate.Visible = false;
            // 
            // cMaxDiscount
            // 
            this.cMaxDiscount.HeaderText = "MaxDiscount";
            this.cMaxDiscount.Name = "cMaxDiscount";
            this.cMaxDiscount.Visible = false;
            // 
            // cOrigUnitPrice
            // 
            this.cOrigUnitPrice.HeaderText = "OrigUnitPrice";
            this.cOrigUnitPrice.Name = "cOrigUnitPrice";
            this.cOrigUnitPrice.Visible = false;
            // 
            // cIsOnPromotion
            // 
            this.cIsOnPromotion.HeaderText = "IsOnPromotion";
            this.cIsOnPromotion.Name = "cIsOnPromotion";
            this.cIsOnPromotion.Visible = false;
            // 
            // cNote
            // 
            this.cNote.HeaderText = "Note";
            this.cNote.Name = "cNote";
            this.cNote.Visible = false;
            // 
            // cPicName
            // 
            this.cPicName.HeaderText = "PicName";
            this.cPicName.Name = "cPicName";
            this.cPicName.Visible = false;
            // 
            // cItemDetails
            // 
            this.cItemDetails.HeaderText = "ItemDetails";
            this.cItemDetails.Name = "cItemDetails";
            this.cItemDetails.Visible = false;
            // 
            // cRelNo
            // 
            this.cRelNo.HeaderText = "Related #";
            this.cRelNo.Name = "cRelNo";
            this.cRelNo.Visible = false;
            // 
            // cChangePrice
            // 
            this.cChangePrice.HeaderText = "ChangePrice";
            this.cChangePrice.Name = "cChangePrice";
            this.cChangePrice.Visible = false;
            // 
            // cChangeDescription
            // 
            this.cChangeDescription.HeaderText = "Change Description";
            this.cChangeDescription.Name = "cChangeDescription";
            this.cChangeDescription.Visible = false;
            // 
            // cAddToDescription
            // 
            this.cAddToDescription.HeaderText = "Add To Description";
            this.cAddToDescription.Name = "cAddToDescription";
            this.cAddToDescription.Visible = false;
            // 
            // cWeight
            // 
            this.cWeight.HeaderText = "Weight";
            this.cWeight.Name = "cWeight";
            this.cWeight.Visible = false;
            // 
            // cUOM
            // 
            this.cUOM.HeaderText = "UOM";
            this.cUOM.Name = "cUOM";
            this.cUOM.Visible = false;
            // 
            // cMinGP
            // 
            this.cMinGP.HeaderText = "MinGP";
            this.cMinGP.Name = "cMinGP";
            this.cMinGP.Visible = false;
            // 
            // LblTotalOwing
            // 
            this.LblTotalOwing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTotalOwing.AutoSize = true;
            this.TlpMain.SetColumnSpan(this.LblTotalOwing, 2);
            this.LblTotalOwing.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblTotalOwing.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblTotalOwing.Location = new System.Drawing.Point(29, 77);
            this.LblTotalOwing.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.LblTotalOwing.Name = "LblTotalOwing";
            this.LblTotalOwing.Size = new System.Drawing.Size(223, 20);
            this.LblTotalOwing.TabIndex = 29;
            this.LblTotalOwing.Text = " Total Owing";
            this.LblTotalOwing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTotalOwing.Visible = false;
            // 
            // BtnTrans_ItemAdd
            // 
            this.BtnTrans_ItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTrans_ItemAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.BtnTrans_ItemAdd.FlatAppearance.BorderSize = 0;
            this.BtnTrans_ItemAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ItemAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ItemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrans_ItemAdd.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnTrans_ItemAdd.ForeColor = System.Drawing.Color.White;
            this.BtnTrans_ItemAdd.Image = global::Sales.Properties.Resources.Items_add2;
            this.BtnTrans_ItemAdd.Location = new System.Drawing.Point(624, 23);
            this.BtnTrans_ItemAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.BtnTrans_ItemAdd.Name = "BtnTrans_ItemAdd";
            this.BtnTrans_ItemAdd.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.BtnTrans_ItemAdd.Size = new System.Drawing.Size(90, 48);
            this.BtnTrans_ItemAdd.TabIndex = 3;
            this.BtnTrans_ItemAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.BtnTrans_ItemAdd, "Create a new item");
            this.BtnTrans_ItemAdd.UseVisualStyleBackColor = false;
            this.BtnTrans_ItemAdd.Click += new System.EventHandler(this.BtnTrans_ItemAdd_Click);
            // 
            // BtnTrans_Details
            // 
            this.BtnTrans_Details.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTrans_Details.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.TlpMain.SetColumnSpan(this.BtnTrans_Details, 2);
            this.BtnTrans_Details.FlatAppearance.BorderSize = 0;
            this.BtnTrans_Details.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_Details.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_Details.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrans_Details.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnTrans_Details.ForeColor = System.Drawing.Color.White;
            this.BtnTrans_Details.Image = global::Sales.Properties.Resources.Edit;
            this.BtnTrans_Details.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTrans_Details.Location = new System.Drawing.Point(29, 465);
            this.BtnTrans_Details.Name = "BtnTrans_Details";
            this.TlpMain.SetRowSpan(this.BtnTrans_Details, 2);
            this.BtnTrans_Details.Size = new System.Drawing.Size(223, 104);
            this.BtnTrans_Details.TabIndex = 7;
            this.BtnTrans_Details.Text = "Details";
            this.BtnTrans_Details.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTrans_Details.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ToolTip.SetToolTip(this.BtnTrans_Details, "Add or Edit details for this transaction");
            this.BtnTrans_Details.UseVisualStyleBackColor = false;
            this.BtnTrans_Details.Click += new System.EventHandler(this.BtnTrans_Details_Click);
            // 
            // LblTrans_SubTotal
            // 
            this.LblTrans_SubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTrans_SubTotal.AutoSize = true;
            this.LblTrans_SubTotal.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblTrans_SubTotal.ForeColor = System.Drawing.Color.White;
            this.LblTrans_SubTotal.Location = new System.Drawing.Point(627, 465);
            this.LblTrans_SubTotal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.LblTrans_SubTotal.Name = "LblTrans_SubTotal";
            this.LblTrans_SubTotal.Size = new System.Drawing.Size(87, 20);
            this.LblTrans_SubTotal.TabIndex = 12;
            this.LblTrans_SubTotal.Text = "0.00";
            this.LblTrans_SubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSubTotal_Label
            // 
            this.LblSubTotal_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblSubTotal_Label.AutoSize = true;
            this.LblSubTotal_Label.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblSubTotal_Label.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblSubTotal_Label.Location = new System.Drawing.Point(522, 465);
            this.LblSubTotal_Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.LblSubTotal_Label.Name = "LblSubTotal_Label";
            this.LblSubTotal_Label.Size = new System.Drawing.Size(99, 20);
            this.LblSubTotal_Label.TabIndex = 9;
            this.LblSubTotal_Label.Text = "Sub Total";
            this.LblSubTotal_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTrans_TotalVat
            // 
            this.LblTrans_TotalVat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTrans_TotalVat.AutoSize = true;
            this.LblTrans_TotalVat.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblTrans_TotalVat.ForeColor = System.Drawing.Color.White;
            this.LblTrans_TotalVat.Location = new System.Drawing.Point(440, 465);
            this.LblTrans_TotalVat.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.LblTrans_TotalVat.Name = "LblTrans_TotalVat";
            this.LblTrans_TotalVat.Size = new System.Drawing.Size(76, 20);
            this.LblTrans_TotalVat.TabIndex = 13;
            this.LblTrans_TotalVat.Text = "0.00";
            this.LblTrans_TotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTotVAT_Label
            // 
            this.LblTotVAT_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTotVAT_Label.AutoSize = true;
            this.LblTotVAT_Label.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.LblTotVAT_Label.ForeColor = System.Drawing.Color.Gainsboro;
            this.LblTotVAT_Label.Location = new System.Drawing.Point(351, 465);
            this.LblTotVAT_Label.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.LblTotVAT_Label.Name = "LblTotVAT_Label";
            this.LblTotVAT_Label.Size = new System.Drawing.Size(83, 20);
            this.LblTotVAT_Label.TabIndex = 10;
            this.LblTotVAT_Label.Text = "VAT / GST";
            this.LblTotVAT_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblTrans_Total
            // 
            this.LblTrans_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTrans_Total.AutoSize = true;
            this.TlpMain.SetColumnSpan(this.LblTrans_Total, 3);
            this.LblTrans_Total.Font = new System.Drawing.Font("Segoe UI Semilight", 32F);
            this.LblTrans_Total.ForeColor = System.Drawing.Color.White;
            this.LblTrans_Total.Location = new System.Drawing.Point(440, 493);
            this.LblTrans_Total.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.LblTrans_Total.Name = "LblTrans_Total";
            this.LblTrans_Total.Size = new System.Drawing.Size(274, 79);
            this.LblTrans_Total.TabIndex = 14;
            this.LblTrans_Total.Text = "0.00";
            this.LblTrans_Total.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LblTotal_Label
            // 
            this.LblTotal_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTotal_Label.AutoSize = true;
            this.TlpMain.SetColumnSpan(this.LblTotal_Label, 2);
            this.LblTotal_Label.Font = new System.Drawing.Font("Segoe UI Semilight", 28F);
            this.LblTotal_Label.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.LblTotal_Label.Location = new System.Drawing.Point(258, 493);
            this.LblTotal_Label.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.LblTotal_Label.Name = "LblTotal_Label";
            this.LblTotal_Label.Size = new System.Drawing.Size(176, 79);
            this.LblTotal_Label.TabIndex = 11;
            this.LblTotal_Label.Text = "Total";
            this.LblTotal_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnTrans_ItemSearch
            // 
            this.BtnTrans_ItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTrans_ItemSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.TlpMain.SetColumnSpan(this.BtnTrans_ItemSearch, 2);
            this.BtnTrans_ItemSearch.FlatAppearance.BorderSize = 0;
            this.BtnTrans_ItemSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ItemSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ItemSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrans_ItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnTrans_ItemSearch.ForeColor = System.Drawing.Color.White;
            this.BtnTrans_ItemSearch.Image = global::Sales.Properties.Resources.Items_Search1;
            this.BtnTrans_ItemSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTrans_ItemSearch.Location = new System.Drawing.Point(467, 23);
            this.BtnTrans_ItemSearch.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.BtnTrans_ItemSearch.Name = "BtnTrans_ItemSearch";
            this.BtnTrans_ItemSearch.Size = new System.Drawing.Size(154, 48);
            this.BtnTrans_ItemSearch.TabIndex = 2;
            this.BtnTrans_ItemSearch.Text = "Items";
            this.BtnTrans_ItemSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTrans_ItemSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ToolTip.SetToolTip(this.BtnTrans_ItemSearch, "Search for an item");
            this.BtnTrans_ItemSearch.UseVisualStyleBackColor = false;
            this.BtnTrans_ItemSearch.Click += new System.EventHandler(this.BtnTrans_ItemSearch_Click);
            // 
            // BtnTrans_ClientAdd
            // 
            this.BtnTrans_ClientAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnTrans_ClientAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.BtnTrans_ClientAdd.FlatAppearance.BorderSize = 0;
            this.BtnTrans_ClientAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ClientAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.BtnTrans_ClientAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTrans_ClientAdd.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.BtnTrans_ClientAdd.ForeColor = System.Drawing.Color.White;
            this.BtnTrans_ClientAdd.Image = global::Sales.Properties.Resources.Client_Add;
            this.BtnTrans_ClientAdd.Location = new System.Drawing.Point(348, 23);
            this.BtnTrans_ClientAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.BtnTrans_ClientAdd.Name = "BtnTrans_ClientAdd";
            this.BtnTrans_ClientAdd.Size = new System.Drawing.Size(86, 48);
            this.BtnTrans_ClientAdd.TabIndex = 1;
            this.BtnTrans_ClientAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolTip.SetToolTip(this.BtnTrans_ClientAdd, "Create a new client");
            this.BtnTrans_ClientAdd.UseVisualStyleBackColor = false;
            this.BtnTrans_ClientAdd.Click += new System.EventHandler(this.BtnTrans_ClientAdd_Click);
            // 
            // TabPage_ClientSearch
            // 
            this.TabPage_ClientSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.TabPage_ClientSearch.Controls.Add(this.tlpClientSearch);
            this.TabPage_ClientSearch.Location = new System.Drawing.Point(4, 5);
            this.TabPage_ClientSearch.Name = "TabPage_ClientSearch";
            this.TabPage_ClientSearch.Size = new System.Drawing.Size(1010, 599);
            this.TabPage_ClientSearch.TabIndex = 5;
            // 
            // tlpClientSearch
            //
            this.tlpClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpClientSearch.AutoSize = true;
            this.tlpClientSearch.ColumnCount = 6;
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpClientSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpClientSearch.Controls.Add(this.label2, 3, 1);
            this.tlpClientSearch.Controls.Add(this.txtClientSearch, 4, 1);
            this.tlpClientSearch.Controls.Add(this.grdClients, 1, 3);
            this.tlpClientSearch.Controls.Add(this.OptClientSearch_ClientsOwing_OrWalkins, 1, 1);
            this.tlpClientSearch.Controls.Add(this.OptClientSearch_AllClients_OrRegulars, 2, 1);
            this.tlpClientSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpClientSearch.Name = "tlpClientSearch";
            this.tlpClientSearch.RowCount = 5;
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClientSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpClientSearch.Size = new System.Drawing.Size(1024, 576);
            this.tlpClientSearch.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(596, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 30);
            this.label2.TabIndex = 38;
            this.label2.Text = "Search";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtClientSearch
            // 
            this.txtClientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtClientSearch.Location = new System.Drawing.Point(677, 23);
            this.txtClientSearch.Name = "txtClientSearch";
            this.txtClientSearch.Size = new System.Drawing.Size(304, 27);
            this.txtClientSearch.TabIndex = 0;
            this.txtClientSearch.TextChanged += new System.EventHandler(this.TxtClientSearch_TextChanged);
            this.txtClientSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtClientSearch_KeyDown);
            // 
            // grdClients
            //
            this.grdClients.AllowUserToAddRows = false;
            this.grdClients.AllowUserToDeleteRows = false;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdClients.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            this.grdClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdClients.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdClients.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdClients.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdClients.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdClients.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdClients.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.grdClients.ColumnHeadersHeight = 40;
            this.grdClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cClientNumber,
            this.cClientName,
            this.cClientBillingInfo,
            this.cClientEmail,
            this.cClientID,
            this.cClientContactNo,
            this.cClientPriceOverrideRule,
            this.cClientPriceOverrideValue,
            this.cClientNote,
            this.cClientArea,
            this.cClientCity,
            this.cClientIndustry,
            this.cClientCreditLimit,
            this.cClientTotalDue,
            this.cClientDeliveryAddress,
            this.cMainClientID});
            this.tlpClientSearch.SetColumnSpan(this.grdClients, 4);
            this.grdClients.EnableHeadersVisualStyles = false;
            this.grdClients.GridColor = System.Drawing.Color.Gray;
            this.grdClients.Location = new System.Drawing.Point(41, 76);
            this.grdClients.MultiSelect = false;
            this.grdClients.Name = "grdClients";
            this.grdClients.ReadOnly = true;
            this.grdClients.RowHeadersVisible = false;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdClients.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.grdClients.RowTemplate.Height = 30;
            this.grdClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdClients.ShowEditingIcon = false;
            this.grdClients.Size = new System.Drawing.Size(940, 457);
            this.grdClients.StandardTab = true;
            this.grdClients.TabIndex = 1;
            this.grdClients.Enter += new System.EventHandler(this.GrdClients_Enter);
            this.grdClients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdClients_KeyDown);
            this.grdClients.Leave += new System.EventHandler(this.GrdClients_Leave);
            this.grdClients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GrdClients_MouseDoubleClick);
            // 
            // cClientNumber
            //
            this.cClientNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientNumber.DefaultCellStyle = dataGridViewCellStyle19;
            this.cClientNumber.FillWeight = 300F;
            this.cClientNumber.HeaderText = "Client #";
            this.cClientNumber.Name = "cClientNumber";
            this.cClientNumber.ReadOnly = true;
            // 
            // cClientName
            //
            this.cClientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientName.DefaultCellStyle = dataGridViewCellStyle20;
            this.cClientName.FillWeight = 600F;
            this.cClientName.HeaderText = "Name";
            this.cClientName.Name = "cClientName";
            this.cClientName.ReadOnly = true;
            // 
            // cClientBillingInfo
            //
            this.cClientBillingInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientBillingInfo.DefaultCellStyle = dataGridViewCellStyle21;
            this.cClientBillingInfo.FillWeight = 600F;
            this.cClientBillingInfo.HeaderText = "Billing Info";
            this.cClientBillingInfo.Name = "cClientBillingInfo";
            this.cClientBillingInfo.ReadOnly = true;
            // 
            // cClientEmail
            //
            this.cClientEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientEmail.DefaultCellStyle = dataGridViewCellStyle22;
            this.cClientEmail.FillWeight = 700F;
            this.cClientEmail.HeaderText = "Email Address";
            this.cClientEmail.Name = "cClientEmail";
            this.cClientEmail.ReadOnly = true;
            // 
            // cClientID
            //
            this.cClientID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cClientID.DefaultCellStyle = dataGridViewCellStyle23;
            this.cClientID.FillWeight = 300F;
            this.cClientID.HeaderText = "ID";
            this.cClientID.Name = "cClientID";
            this.cClientID.ReadOnly = true;
            this.cClientID.Visible = false;
            // 
            // cClientContactNo
            //
            this.cClientContactNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientContactNo.DefaultCellStyle = dataGridViewCellStyle24;
            this.cClientContactNo.FillWeight = 300F;
            this.cClientContactNo.HeaderText = "Contact #";
            this.cClientContactNo.Name = "cClientContactNo";
            this.cClientContactNo.ReadOnly = true;
            // 
            // cClientPriceOverrideRule
            //
            this.cClientPriceOverrideRule.HeaderText = "Price Override Rule";
            this.cClientPriceOverrideRule.Name = "cClientPriceOverrideRule";
            this.cClientPriceOverrideRule.ReadOnly = true;
            this.cClientPriceOverrideRule.Visible = false;
            // 
            // cClientPriceOverrideValue
            //
            this.cClientPriceOverrideValue.HeaderText = "Price Override Value";
            this.cClientPriceOverrideValue.Name = "cClientPriceOverrideValue";
            this.cClientPriceOverrideValue.ReadOnly = true;
            this.cClientPriceOverrideValue.Visible = false;
            // 
            // cClientNote
            //
            this.cClientNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientNote.DefaultCellStyle = dataGridViewCellStyle25;
            this.cClientNote.FillWeight = 600F;
            this.cClientNote.HeaderText = "Note";
            this.cClientNote.Name = "cClientNote";
            this.cClientNote.ReadOnly = true;
            // 
            // cClientArea
            //
            this.cClientArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientArea.DefaultCellStyle = dataGridViewCellStyle26;
            this.cClientArea.FillWeight = 500F;
            this.cClientArea.HeaderText = "Area";
            this.cClientArea.Name = "cClientArea";
            this.cClientArea.ReadOnly = true;
            this.cClientArea.Visible = false;
            // 
            // cClientCity
            //
            this.cClientCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientCity.DefaultCellStyle = dataGridViewCellStyle27;
            this.cClientCity.FillWeight = 500F;
            this.cClientCity.HeaderText = "City";
            this.cClientCity.Name = "cClientCity";
            this.cClientCity.ReadOnly = true;
            this.cClientCity.Visible = false;
            // 
            // cClientIndustry
            //
            this.cClientIndustry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientIndustry.DefaultCellStyle = dataGridViewCellStyle28;
            this.cClientIndustry.FillWeight = 500F;
            this.cClientIndustry.HeaderText = "Industry";
            this.cClientIndustry.Name = "cClientIndustry";
            this.cClientIndustry.ReadOnly = true;
            this.cClientIndustry.Visible = false;
            // 
            // cClientCreditLimit
            //
            this.cClientCreditLimit.HeaderText = "Credit Limit";
            this.cClientCreditLimit.Name = "cClientCreditLimit";
            this.cClientCreditLimit.ReadOnly = true;
            this.cClientCreditLimit.Visible = false;
            // 
            // cClientTotalDue
            //
            this.cClientTotalDue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cClientTotalDue.DefaultCellStyle = dataGridViewCellStyle29;
            this.cClientTotalDue.FillWeight = 300F;
            this.cClientTotalDue.HeaderText = "Total Due";
            this.cClientTotalDue.Name = "cClientTotalDue";
            this.cClientTotalDue.ReadOnly = true;
            // 
            // cClientDeliveryAddress
            //
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientDeliveryAddress.DefaultCellStyle = dataGridViewCellStyle30;
            this.cClientDeliveryAddress.HeaderText = "Delivery Address";
            this.cClientDeliveryAddress.Name = "cClientDeliveryAddress";
            this.cClientDeliveryAddress.ReadOnly = true;
            this.cClientDeliveryAddress.Visible = false;
            // 
            // cMainClientID
            //
            this.cMainClientID.HeaderText = "Main Client ID";
            this.cMainClientID.Name = "cMainClientID";
            this.cMainClientID.ReadOnly = true;
            this.cMainClientID.Visible = false;
            // 
            // OptClientSearch_ClientsOwing_OrWalkins
            //
            this.OptClientSearch_ClientsOwing_OrWalkins.AutoSize = true;
            this.OptClientSearch_ClientsOwing_OrWalkins.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptClientSearch_ClientsOwing_OrWalkins.ForeColor = System.Drawing.Color.Gainsboro;
            this.OptClientSearch_ClientsOwing_OrWalkins.Location = new System.Drawing.Point(41, 23);
            this.OptClientSearch_ClientsOwing_OrWalkins.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.OptClientSearch_ClientsOwing_OrWalkins.Name = "OptClientSearch_ClientsOwing_OrWalkins";
            this.OptClientSearch_ClientsOwing_OrWalkins.Size = new System.Drawing.Size(118, 24);
            this.OptClientSearch_ClientsOwing_OrWalkins.TabIndex = 39;
            this.OptClientSearch_ClientsOwing_OrWalkins.Text = strClientOwing;
            this.OptClientSearch_ClientsOwing_OrWalkins.UseVisualStyleBackColor = true;
            this.OptClientSearch_ClientsOwing_OrWalkins.Click += new System.EventHandler(this.OptClientSearch_ClientsOwing_WalkIns_Click);
            // 
            // OptClientSearch_AllClients_OrRegulars
            //
            this.OptClientSearch_AllClients_OrRegulars.AutoSize = true;
            this.OptClientSearch_AllClients_OrRegulars.Checked = true;
            this.OptClientSearch_AllClients_OrRegulars.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.OptClientSearch_AllClients_OrRegulars.ForeColor = System.Drawing.Color.Gainsboro;
            this.OptClientSearch_AllClients_OrRegulars.Location = new System.Drawing.Point(184, 23);
            this.OptClientSearch_AllClients_OrRegulars.Margin = new System.Windows.Forms.Padding(15, 3, 10, 3);
            this.OptClientSearch_AllClients_OrRegulars.Name = "OptClientSearch_AllClients_OrRegulars";
            this.OptClientSearch_AllClients_OrRegulars.Size = new System.Drawing.Size(93, 24);
            this.OptClientSearch_AllClients_OrRegulars.TabIndex = 40;
            this.OptClientSearch_AllClients_OrRegulars.TabStop = true;
            this.OptClientSearch_AllClients_OrRegulars.Text = strAllClients;
            this.OptClientSearch_AllClients_OrRegulars.UseVisualStyleBackColor = true;
            this.OptClientSearch_AllClients_OrRegulars.Click += new System.EventHandler(this.OptClientSearch_AllClients_Regulars_Click);
            // 
            // TabPage_ItemSearch
            // 
            this.TabPage_ItemSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.TabPage_ItemSearch.Controls.Add(this.TlpItemSearch);
            this.TabPage_ItemSearch.Location = new System.Drawing.Point(4, 5);
            this.TabPage_ItemSearch.Name = "TabPage_ItemSearch";
            this.TabPage_ItemSearch.Size = new System.Drawing.Size(1010, 599);
            this.TabPage_ItemSearch.TabIndex = 8;
            //
            // TlpItemSearch
            //
            this.TlpItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpItemSearch.ColumnCount = 5;
            this.TlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.TlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.TlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpItemSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.TlpItemSearch.Controls.Add(this.GrdItemSearch, 1, 3);
            this.TlpItemSearch.Controls.Add(this.label3, 2, 1);
            this.TlpItemSearch.Controls.Add(this.TxtItemSearch, 3, 1);
            this.TlpItemSearch.Location = new System.Drawing.Point(0, 0);
            this.TlpItemSearch.Name = "TlpItemSearch";
            this.TlpItemSearch.RowCount = 5;
            this.TlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpItemSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpItemSearch.Size = new System.Drawing.Size(1024, 576);
            this.TlpItemSearch.TabIndex = 0;
            //
            // GrdItemSearch
            //
            this.GrdItemSearch.AllowUserToAddRows = false;
            this.GrdItemSearch.AllowUserToDeleteRows = false;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.GrdItemSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            this.GrdItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdItemSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GrdItemSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.GrdItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GrdItemSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GrdItemSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdItemSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.GrdItemSearch.ColumnHeadersHeight = 40;
            this.GrdItemSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSearchItemCode,
            this.cSearchDescription,
            this.cSearchSubDescription,
            this.cSearchQtyAvailable,
            this.cSearchOrderNo,
            this.cSearchItemID,
            this.cSearchSellingPrice,
            this.cSearchSellingPriceIncl,
            this.cSearchCostPrice,
            this.cSearchUnitTax,
            this.cSearchTaxRate,
            this.cSearchIsProduct,
            this.cSearchMaxDiscount,
            this.cSearchIsNegativeItem,
            this.cSearchIsOnPromotion,
            this.cSearchPicName,
            this.cSearchNote,
            this.cSearchItemDetails,
            this.cSearchChangePrice,
            this.cSearchChangeDescription,
            this.cSearchAddToDescription,
            this.cSearchWeight,
            this.cSearchUOM,
            this.cSearchMinGP});
            this.TlpItemSearch.SetColumnSpan(this.GrdItemSearch, 3);
            this.GrdItemSearch.EnableHeadersVisualStyles = false;
            this.GrdItemSearch.GridColor = System.Drawing.Color.Gray;
            this.GrdItemSearch.Location = new System.Drawing.Point(61, 76);
            this.GrdItemSearch.Name = "GrdItemSearch";
            this.GrdItemSearch.ReadOnly = true;
            this.GrdItemSearch.RowHeadersVisible = false;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.GrdItemSearch.RowsDefaultCellStyle = dataGridViewCellStyle33;
            this.GrdItemSearch.RowTemplate.Height = 30;
            this.GrdItemSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdItemSearch.ShowEditingIcon = false;
            this.GrdItemSearch.Size = new System.Drawing.Size(899, 477);
            this.GrdItemSearch.StandardTab = true;
            this.GrdItemSearch.TabIndex = 1;
            this.GrdItemSearch.SelectionChanged += new System.EventHandler(this.GrdProductSearch_SelectionChanged);
            this.GrdItemSearch.Enter += new System.EventHandler(this.GrdItemSearch_Enter);
            this.GrdItemSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdProductSearch_KeyDown);
            this.GrdItemSearch.Leave += new System.EventHandler(this.GrdItemSearch_Leave);
            this.GrdItemSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GrdProductSearch_MouseDoubleClick);
            // 
            // cSearchItemCode
            //
            this.cSearchItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cSearchItemCode.DefaultCellStyle = dataGridViewCellStyle34;
            this.cSearchItemCode.FillWeight = 500F;
            this.cSearchItemCode.HeaderText = "Item Code";
            this.cSearchItemCode.Name = "cSearchItemCode";
            this.cSearchItemCode.ReadOnly = true;
            // 
            // cSearchDescription
            //
            this.cSearchDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
