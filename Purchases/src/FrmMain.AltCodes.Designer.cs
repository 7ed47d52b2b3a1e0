using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControls;
using MySql.Data.MySqlClient;
using static AccSys.dbSubs;

namespace Program
{
    public partial class FrmMain
    {
        private void InitializeComponentPart7()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            //
            // lblDeliveryAddress
            //
            lblDeliveryAddress.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left;
            lblDeliveryAddress.AutoSize = true;
            lblDeliveryAddress.Font = new Font("Segoe UI", 11F);
            lblDeliveryAddress.ForeColor = Color.Gainsboro;
            lblDeliveryAddress.Location = new Point(286, 534);
            lblDeliveryAddress.Margin = new Padding(3);
            lblDeliveryAddress.Name = "lblDeliveryAddress";
            lblDeliveryAddress.Padding = new Padding(0, 5, 0, 0);
            lblDeliveryAddress.Size = new Size(67, 85);
            lblDeliveryAddress.TabIndex = 47;
            lblDeliveryAddress.Text = "Delivery \r\nAddress";
            //
            // txtDeliveryAddress
            //
            txtDeliveryAddress.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left;
            txtDeliveryAddress.BackColor = Color.WhiteSmoke;
            txtDeliveryAddress.BorderStyle = BorderStyle.FixedSingle;
            txtDeliveryAddress.Font = new Font("Segoe UI", 11F);
            txtDeliveryAddress.Location = new Point(406, 534);
            txtDeliveryAddress.Margin = new Padding(3, 3, 3, 10);
            txtDeliveryAddress.Multiline = true;
            txtDeliveryAddress.Name = "txtDeliveryAddress";
            txtDeliveryAddress.Size = new Size(261, 78);
            txtDeliveryAddress.TabIndex = 0;
            //
            // TabPage_AltCodes
            //
            TabPage_AltCodes.BackColor = Color.FromArgb(75, 75, 75);
            TabPage_AltCodes.Controls.Add(tableLayoutPanel2);
            TabPage_AltCodes.Location = new Point(4, 5);
            TabPage_AltCodes.Name = "TabPage_AltCodes";
            TabPage_AltCodes.Size = new Size(1022, 623);
            TabPage_AltCodes.TabIndex = 25;
            TabPage_AltCodes.Text = "Alt Codes";
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 414F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(GrdAltSupplierCodes, 2, 1);
            tableLayoutPanel2.Location = new Point(4, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 414F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 91F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(1015, 617);
            tableLayoutPanel2.TabIndex = 0;
            //
            // GrdAltSupplierCodes
            //
            GrdAltSupplierCodes.AllowUserToAddRows = false;
            GrdAltSupplierCodes.AllowUserToDeleteRows = false;
            GrdAltSupplierCodes.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = SystemColors.GrayText;
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = Color.White;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            GrdAltSupplierCodes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            GrdAltSupplierCodes.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            GrdAltSupplierCodes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            GrdAltSupplierCodes.BackgroundColor = Color.FromArgb(75, 75, 75);
            GrdAltSupplierCodes.BorderStyle = BorderStyle.None;
            GrdAltSupplierCodes.CellBorderStyle = DataGridViewCellBorderStyle.None;
            GrdAltSupplierCodes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(87, 87, 87);
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = Color.WhiteSmoke;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle7.SelectionForeColor = Color.Black;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            GrdAltSupplierCodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            GrdAltSupplierCodes.ColumnHeadersHeight = 40;
            GrdAltSupplierCodes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GrdAltSupplierCodes.Columns.AddRange(new DataGridViewColumn[] { cAltSupplierCode });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.DimGray;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = Color.White;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            GrdAltSupplierCodes.DefaultCellStyle = dataGridViewCellStyle8;
            GrdAltSupplierCodes.EnableHeadersVisualStyles = false;
            GrdAltSupplierCodes.GridColor = Color.Gray;
            GrdAltSupplierCodes.Location = new Point(326, 59);
            GrdAltSupplierCodes.MultiSelect = false;
            GrdAltSupplierCodes.Name = "GrdAltSupplierCodes";
            GrdAltSupplierCodes.RowHeadersVisible = false;
            dataGridViewCellStyle9.BackColor = Color.DimGray;
            dataGridViewCellStyle9.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(235, 135, 65);
            dataGridViewCellStyle9.SelectionForeColor = Color.Black;
            GrdAltSupplierCodes.RowsDefaultCellStyle = dataGridViewCellStyle9;
            GrdAltSupplierCodes.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdAltSupplierCodes.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            GrdAltSupplierCodes.RowTemplate.Height = 40;
            GrdAltSupplierCodes.ShowEditingIcon = false;
            GrdAltSupplierCodes.Size = new Size(408, 408);
            GrdAltSupplierCodes.StandardTab = true;
            GrdAltSupplierCodes.TabIndex = 42;
            //
            // cAltSupplierCode
            //
            cAltSupplierCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopLeft;
            cAltSupplierCode.DefaultCellStyle = dataGridViewCellStyle10;
            cAltSupplierCode.FillWeight = 300F;
            cAltSupplierCode.HeaderText = "Alternative Codes";
            cAltSupplierCode.Name = "cAltSupplierCode";
            //
            // ImageList
            //
            ImageList.ColorDepth = ColorDepth.Depth8Bit;
            ImageList.ImageSize = new Size(1, 35);
            ImageList.TransparentColor = Color.Transparent;
            //
            // FrmMain
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(75, 75, 75);
            ClientSize = new Size(1020, 725);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(TabControl);
            Controls.Add(TlpNavBar);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            Name = "FrmMain";
            Text = programName;
            WindowState = FormWindowState.Maximized;
            Activated += new EventHandler(FrmMain_Activated);
            FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
            Load += new EventHandler(FrmMain_Load);
            KeyDown += new KeyEventHandler(FrmMain_KeyDown);
            KeyPress += new KeyPressEventHandler(FrmMain_KeyPress);
            TlpNavBar.ResumeLayout(false);
            TlpNavBar.PerformLayout();
            TabControl.ResumeLayout(false);
            TabPage_Welcome.ResumeLayout(false);
            tlpWelcome.ResumeLayout(false);
            tlpWelcome.PerformLayout();
            TabPage_TransMain.ResumeLayout(false);
            splitMain.Panel1.ResumeLayout(false);
            splitMain.Panel2.ResumeLayout(false);
            splitMain.Panel2.PerformLayout();
            ((ISupportInitialize)splitMain).EndInit();
            splitMain.ResumeLayout(false);
            tlpSidePanel.ResumeLayout(false);
            tlpSidePanel.PerformLayout();
            ((ISupportInitialize)picItem).EndInit();
            ((ISupportInitialize)grdAltItems).EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((ISupportInitialize)GrdTrans).EndInit();
            TabPage_SupplierSearch.ResumeLayout(false);
            TabPage_SupplierSearch.PerformLayout();
            TlpSupplierSearch.ResumeLayout(false);
            TlpSupplierSearch.PerformLayout();
            ((ISupportInitialize)GrdSuppliers).EndInit();
            TabPage_SupplierDetails.ResumeLayout(false);
            TlpSupplierDetails.ResumeLayout(false);
            TlpSupplierDetails.PerformLayout();
            groupBox1.ResumeLayout(false);
            TabPage_ItemSearch.ResumeLayout(false);
            tlpItemSearch.ResumeLayout(false);
            tlpItemSearch.PerformLayout();
            ((ISupportInitialize)GrdItemSearch).EndInit();
            TabPage_ItemDetails.ResumeLayout(false);
            TlpItemDetails.ResumeLayout(false);
            TlpItemDetails.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            TabPage_TransSearch.ResumeLayout(false);
            tlpTransSearch.ResumeLayout(false);
            tlpTransSearch.PerformLayout();
            ((ISupportInitialize)GrdTransSearch).EndInit();
            TabPage_TransReturn.ResumeLayout(false);
            tlpTransRefundItemSelect.ResumeLayout(false);
            ((ISupportInitialize)grdTransReturn).EndInit();
            tlpTransReturnDetails.ResumeLayout(false);
            tlpTransReturnDetails.PerformLayout();
            TabPage_MainMenu.ResumeLayout(false);
            tlpTransChoose.ResumeLayout(false);
            tlpTransChoose.PerformLayout();
            TabPage_Claims.ResumeLayout(false);
            TabPage_Claims.PerformLayout();
            tlpDeposits.ResumeLayout(false);
            tlpDeposits.PerformLayout();
            TabPage_EmailTo.ResumeLayout(false);
            tlpEmailOptions.ResumeLayout(false);
            tlpEmailOptions.PerformLayout();
            TabPage_TransExport.ResumeLayout(false);
            tlpExportTo.ResumeLayout(false);
            tlpExportTo.PerformLayout();
            TabPage_TransJournal.ResumeLayout(false);
            tlpFlyOutJournal.ResumeLayout(false);
            tlpFlyOutJournal.PerformLayout();
            TabPage_PrinterOverride.ResumeLayout(false);
            TabPage_PrinterOverride.PerformLayout();
            tlpFlyOutPrinterOverride.ResumeLayout(false);
            tlpFlyOutPrinterOverride.PerformLayout();
            TabPage_SelectedTransOptions.ResumeLayout(false);
            TlpSelectedTransOptions.ResumeLayout(false);
            TlpSelectedTransOptions.PerformLayout();
            TabPage_TransConfirm.ResumeLayout(false);
            tlpTransConfirm.ResumeLayout(false);
            tlpTransConfirm.PerformLayout();
            TabPage_Discount.ResumeLayout(false);
            tlpDiscount.ResumeLayout(false);
            tlpDiscount.PerformLayout();
            TabPage_AddPayment.ResumeLayout(false);
            tlpAddPayment.ResumeLayout(false);
            tlpAddPayment.PerformLayout();
            ((ISupportInitialize)GrdPayments).EndInit();
            TabPage_TransDetails.ResumeLayout(false);
            TlpTransDetails.ResumeLayout(false);
            TlpTransDetails.PerformLayout();
            TabPage_AltCodes.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)GrdAltSupplierCodes).EndInit();
            ResumeLayout(false);
        }
    }
}
