#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Navigator.Properties;

using Label = System.Windows.Forms.Label;
using ListBox = System.Windows.Forms.ListBox;
using Screen = System.Windows.Forms.Screen;
using TextBox = System.Windows.Forms.TextBox;

#endregion

namespace Navigator
{
    /// <summary>
    ///     Defines the <see cref="MainForm" />
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The InitializeComponentPart7
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnConfPrintTo_IBTreturn.ForeColor = Color.White;
            this.btnConfPrintTo_IBTreturn.Image = (Image)resources.GetObject("btnConfPrintTo_IBTreturn.Image");
            this.btnConfPrintTo_IBTreturn.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfPrintTo_IBTreturn.Location = new Point(223, 584);
            this.btnConfPrintTo_IBTreturn.Name = "btnConfPrintTo_IBTreturn";
            this.btnConfPrintTo_IBTreturn.Size = new Size(351, 45);
            this.btnConfPrintTo_IBTreturn.TabIndex = 114;
            this.btnConfPrintTo_IBTreturn.Text = "Use Default Printer";
            this.btnConfPrintTo_IBTreturn.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfPrintTo_IBTreturn.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfPrintTo_IBTreturn.UseVisualStyleBackColor = false;
            this.btnConfPrintTo_IBTreturn.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
            // 
            // btnConfSize_IBTreturn
            // 
            this.btnConfSize_IBTreturn.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfSize_IBTreturn.AutoSize = true;
            this.btnConfSize_IBTreturn.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSize_IBTreturn.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSize_IBTreturn.FlatAppearance.BorderSize = 2;
            this.btnConfSize_IBTreturn.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSize_IBTreturn.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSize_IBTreturn.FlatStyle = FlatStyle.Flat;
            this.btnConfSize_IBTreturn.Font = new Font("Segoe UI", 11F);
            this.btnConfSize_IBTreturn.ForeColor = Color.White;
            this.btnConfSize_IBTreturn.Image = (Image)resources.GetObject("btnConfSize_IBTreturn.Image");
            this.btnConfSize_IBTreturn.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSize_IBTreturn.Location = new Point(580, 584);
            this.btnConfSize_IBTreturn.Name = "btnConfSize_IBTreturn";
            this.btnConfSize_IBTreturn.Size = new Size(151, 45);
            this.btnConfSize_IBTreturn.TabIndex = 115;
            this.btnConfSize_IBTreturn.Text = "A4";
            this.btnConfSize_IBTreturn.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSize_IBTreturn.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSize_IBTreturn.UseVisualStyleBackColor = false;
            this.btnConfSize_IBTreturn.Click += new System.EventHandler(this.BtnSlipSize_Click);
            // 
            // btnConfAfterTransDo_IBTreturn
            // 
            this.btnConfAfterTransDo_IBTreturn.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfAfterTransDo_IBTreturn.AutoSize = true;
            this.btnConfAfterTransDo_IBTreturn.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfAfterTransDo_IBTreturn.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfAfterTransDo_IBTreturn.FlatAppearance.BorderSize = 2;
            this.btnConfAfterTransDo_IBTreturn.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfAfterTransDo_IBTreturn.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfAfterTransDo_IBTreturn.FlatStyle = FlatStyle.Flat;
            this.btnConfAfterTransDo_IBTreturn.Font = new Font("Segoe UI", 11F);
            this.btnConfAfterTransDo_IBTreturn.ForeColor = Color.White;
            this.btnConfAfterTransDo_IBTreturn.Image = (Image)resources.GetObject("btnConfAfterTransDo_IBTreturn.Image");
            this.btnConfAfterTransDo_IBTreturn.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfAfterTransDo_IBTreturn.Location = new Point(737, 584);
            this.btnConfAfterTransDo_IBTreturn.Name = "btnConfAfterTransDo_IBTreturn";
            this.btnConfAfterTransDo_IBTreturn.Size = new Size(154, 45);
            this.btnConfAfterTransDo_IBTreturn.TabIndex = 116;
            this.btnConfAfterTransDo_IBTreturn.Tag = "ibt_return";
            this.btnConfAfterTransDo_IBTreturn.Text = "Click for options";
            this.btnConfAfterTransDo_IBTreturn.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfAfterTransDo_IBTreturn.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfAfterTransDo_IBTreturn.UseVisualStyleBackColor = false;
            this.btnConfAfterTransDo_IBTreturn.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
            // 
            // label123
            // 
            this.label123.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label123.AutoSize = true;
            this.label123.Font = new Font("Segoe UI", 11F);
            this.label123.ForeColor = Color.WhiteSmoke;
            this.label123.Location = new Point(3, 647);
            this.label123.Name = "label123";
            this.label123.Size = new Size(85, 20);
            this.label123.TabIndex = 118;
            this.label123.Text = customRequiredForSalesOrder;
            // 
            // txtConfCopies_SalesOrder
            // 
            this.txtConfCopies_SalesOrder.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.txtConfCopies_SalesOrder.BackColor = Color.WhiteSmoke;
            this.txtConfCopies_SalesOrder.Font = new Font("Segoe UI", 11F);
            this.txtConfCopies_SalesOrder.Location = new Point(160, 643);
            this.txtConfCopies_SalesOrder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.txtConfCopies_SalesOrder.Name = "txtConfCopies_SalesOrder";
            this.txtConfCopies_SalesOrder.Size = new Size(45, 27);
            this.txtConfCopies_SalesOrder.TabIndex = 119;
            this.txtConfCopies_SalesOrder.Text = "1";
            this.txtConfCopies_SalesOrder.TextAlign = HorizontalAlignment.Right;
            this.txtConfCopies_SalesOrder.KeyPress += new KeyPressEventHandler(this.TxtCopies_KeyPress);
            this.txtConfCopies_SalesOrder.Leave += new System.EventHandler(this.TxtCopies_Leave);
            // 
            // btnConfPrintTo_SalesOrder
            // 
            this.btnConfPrintTo_SalesOrder.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfPrintTo_SalesOrder.AutoSize = true;
            this.btnConfPrintTo_SalesOrder.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfPrintTo_SalesOrder.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfPrintTo_SalesOrder.FlatAppearance.BorderSize = 2;
            this.btnConfPrintTo_SalesOrder.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfPrintTo_SalesOrder.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfPrintTo_SalesOrder.FlatStyle = FlatStyle.Flat;
            this.btnConfPrintTo_SalesOrder.Font = new Font("Segoe UI", 11F);
            this.btnConfPrintTo_SalesOrder.ForeColor = Color.White;
            this.btnConfPrintTo_SalesOrder.Image = (Image)resources.GetObject("btnConfPrintTo_SalesOrder.Image");
            this.btnConfPrintTo_SalesOrder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfPrintTo_SalesOrder.Location = new Point(223, 635);
            this.btnConfPrintTo_SalesOrder.Name = "btnConfPrintTo_SalesOrder";
            this.btnConfPrintTo_SalesOrder.Size = new Size(351, 45);
            this.btnConfPrintTo_SalesOrder.TabIndex = 120;
            this.btnConfPrintTo_SalesOrder.Text = "Use Default Printer";
            this.btnConfPrintTo_SalesOrder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfPrintTo_SalesOrder.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfPrintTo_SalesOrder.UseVisualStyleBackColor = false;
            this.btnConfPrintTo_SalesOrder.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
            // 
            // btnConfSize_SalesOrder
            // 
            this.btnConfSize_SalesOrder.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfSize_SalesOrder.AutoSize = true;
            this.btnConfSize_SalesOrder.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSize_SalesOrder.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSize_SalesOrder.FlatAppearance.BorderSize = 2;
            this.btnConfSize_SalesOrder.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSize_SalesOrder.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSize_SalesOrder.FlatStyle = FlatStyle.Flat;
            this.btnConfSize_SalesOrder.Font = new Font("Segoe UI", 11F);
            this.btnConfSize_SalesOrder.ForeColor = Color.White;
            this.btnConfSize_SalesOrder.Image = (Image)resources.GetObject("btnConfSize_SalesOrder.Image");
            this.btnConfSize_SalesOrder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSize_SalesOrder.Location = new Point(580, 635);
            this.btnConfSize_SalesOrder.Name = "btnConfSize_SalesOrder";
            this.btnConfSize_SalesOrder.Size = new Size(151, 45);
            this.btnConfSize_SalesOrder.TabIndex = 121;
            this.btnConfSize_SalesOrder.Text = "A4";
            this.btnConfSize_SalesOrder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSize_SalesOrder.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSize_SalesOrder.UseVisualStyleBackColor = false;
            this.btnConfSize_SalesOrder.Click += new System.EventHandler(this.BtnSlipSize_Click);
            // 
            // btnConfAfterTransDo_SalesOrder
            // 
            this.btnConfAfterTransDo_SalesOrder.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfAfterTransDo_SalesOrder.AutoSize = true;
            this.btnConfAfterTransDo_SalesOrder.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfAfterTransDo_SalesOrder.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfAfterTransDo_SalesOrder.FlatAppearance.BorderSize = 2;
            this.btnConfAfterTransDo_SalesOrder.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfAfterTransDo_SalesOrder.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfAfterTransDo_SalesOrder.FlatStyle = FlatStyle.Flat;
            this.btnConfAfterTransDo_SalesOrder.Font = new Font("Segoe UI", 11F);
            this.btnConfAfterTransDo_SalesOrder.ForeColor = Color.White;
            this.btnConfAfterTransDo_SalesOrder.Image = (Image)resources.GetObject("btnConfAfterTransDo_SalesOrder.Image");
            this.btnConfAfterTransDo_SalesOrder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfAfterTransDo_SalesOrder.Location = new Point(737, 635);
            this.btnConfAfterTransDo_SalesOrder.Name = "btnConfAfterTransDo_SalesOrder";
            this.btnConfAfterTransDo_SalesOrder.Size = new Size(154, 44);
            this.btnConfAfterTransDo_SalesOrder.TabIndex = 122;
            this.btnConfAfterTransDo_SalesOrder.Tag = "sales_order";
            this.btnConfAfterTransDo_SalesOrder.Text = "Click for options";
            this.btnConfAfterTransDo_SalesOrder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfAfterTransDo_SalesOrder.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfAfterTransDo_SalesOrder.UseVisualStyleBackColor = false;
            this.btnConfAfterTransDo_SalesOrder.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
            // 
            // btnConfSize_Journal
            // 
            this.btnConfSize_Journal.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfSize_Journal.AutoSize = true;
            this.btnConfSize_Journal.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSize_Journal.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSize_Journal.FlatAppearance.BorderSize = 2;
            this.btnConfSize_Journal.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSize_Journal.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSize_Journal.FlatStyle = FlatStyle.Flat;
            this.btnConfSize_Journal.Font = new Font("Segoe UI", 11F);
            this.btnConfSize_Journal.ForeColor = Color.White;
            this.btnConfSize_Journal.Image = (Image)resources.GetObject("btnConfSize_Journal.Image");
            this.btnConfSize_Journal.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSize_Journal.Location = new Point(580, 359);
            this.btnConfSize_Journal.Name = "btnConfSize_Journal";
            this.btnConfSize_Journal.Size = new Size(151, 45);
            this.btnConfSize_Journal.TabIndex = 32;
            this.btnConfSize_Journal.Text = "A4";
            this.btnConfSize_Journal.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSize_Journal.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSize_Journal.UseVisualStyleBackColor = false;
            this.btnConfSize_Journal.Click += new System.EventHandler(this.BtnSlipSize_Click);
            // 
            // btnConfPrintTo_Journal
            // 
            this.btnConfPrintTo_Journal.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfPrintTo_Journal.AutoSize = true;
            this.btnConfPrintTo_Journal.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfPrintTo_Journal.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfPrintTo_Journal.FlatAppearance.BorderSize = 2;
            this.btnConfPrintTo_Journal.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfPrintTo_Journal.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfPrintTo_Journal.FlatStyle = FlatStyle.Flat;
            this.btnConfPrintTo_Journal.Font = new Font("Segoe UI", 11F);
            this.btnConfPrintTo_Journal.ForeColor = Color.White;
            this.btnConfPrintTo_Journal.Image = (Image)resources.GetObject("btnConfPrintTo_Journal.Image");
            this.btnConfPrintTo_Journal.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfPrintTo_Journal.Location = new Point(223, 359);
            this.btnConfPrintTo_Journal.Name = "btnConfPrintTo_Journal";
            this.btnConfPrintTo_Journal.Size = new Size(351, 45);
            this.btnConfPrintTo_Journal.TabIndex = 31;
            this.btnConfPrintTo_Journal.Text = "Use Default Printer";
            this.btnConfPrintTo_Journal.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfPrintTo_Journal.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfPrintTo_Journal.UseVisualStyleBackColor = false;
            this.btnConfPrintTo_Journal.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
            // 
            // label68
            // 
            this.label68.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label68.AutoSize = true;
            this.label68.Font = new Font("Segoe UI", 9F);
            this.label68.ForeColor = Color.Silver;
            this.label68.Location = new Point(737, 35);
            this.label68.Name = "label68";
            this.label68.Size = new Size(154, 15);
            this.label68.TabIndex = 59;
            this.label68.Text = "After transaction";
            // 
            // label67
            // 
            this.label67.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label67.AutoSize = true;
            this.label67.Font = new Font("Segoe UI", 9F);
            this.label67.ForeColor = Color.Silver;
            this.label67.Location = new Point(160, 35);
            this.label67.Name = "label67";
            this.label67.Size = new Size(57, 15);
            this.label67.TabIndex = 49;
            this.label67.Text = "Copies";
            // 
            // btnConfAfterTransDo_Journal
            // 
            this.btnConfAfterTransDo_Journal.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfAfterTransDo_Journal.AutoSize = true;
            this.btnConfAfterTransDo_Journal.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfAfterTransDo_Journal.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfAfterTransDo_Journal.FlatAppearance.BorderSize = 2;
            this.btnConfAfterTransDo_Journal.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfAfterTransDo_Journal.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfAfterTransDo_Journal.FlatStyle = FlatStyle.Flat;
            this.btnConfAfterTransDo_Journal.Font = new Font("Segoe UI", 11F);
            this.btnConfAfterTransDo_Journal.ForeColor = Color.White;
            this.btnConfAfterTransDo_Journal.Image = (Image)resources.GetObject("btnConfAfterTransDo_Journal.Image");
            this.btnConfAfterTransDo_Journal.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfAfterTransDo_Journal.Location = new Point(737, 359);
            this.btnConfAfterTransDo_Journal.Name = "btnConfAfterTransDo_Journal";
            this.btnConfAfterTransDo_Journal.Size = new Size(154, 45);
            this.btnConfAfterTransDo_Journal.TabIndex = 33;
            this.btnConfAfterTransDo_Journal.Tag = "debtor_journal";
            this.btnConfAfterTransDo_Journal.Text = "Click for options";
            this.btnConfAfterTransDo_Journal.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfAfterTransDo_Journal.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfAfterTransDo_Journal.UseVisualStyleBackColor = false;
            this.btnConfAfterTransDo_Journal.Click += new System.EventHandler(this.BtnAfterTransDo_Click);
            // 
            // txtConfCopies_Journal
            // 
            this.txtConfCopies_Journal.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.txtConfCopies_Journal.BackColor = Color.WhiteSmoke;
            this.txtConfCopies_Journal.Font = new Font("Segoe UI", 11F);
            this.txtConfCopies_Journal.Location = new Point(160, 367);
            this.txtConfCopies_Journal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.txtConfCopies_Journal.Name = "txtConfCopies_Journal";
            this.txtConfCopies_Journal.Size = new Size(45, 27);
            this.txtConfCopies_Journal.TabIndex = 30;
            this.txtConfCopies_Journal.Text = "1";
            this.txtConfCopies_Journal.TextAlign = HorizontalAlignment.Right;
            this.txtConfCopies_Journal.KeyPress += new KeyPressEventHandler(this.TxtCopies_KeyPress);
            this.txtConfCopies_Journal.Leave += new System.EventHandler(this.TxtCopies_Leave);
            // 
            // label149
            // 
            this.label149.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label149.AutoSize = true;
            this.label149.Font = new Font("Segoe UI", 11F);
            this.label149.ForeColor = Color.WhiteSmoke;
            this.label149.Location = new Point(3, 698);
            this.label149.Name = "label149";
            this.label149.Size = new Size(85, 20);
            this.label149.TabIndex = 124;
            this.label149.Text = "Picking Slip";
            // 
            // txtConfCopies_PickingSlip
            // 
            this.txtConfCopies_PickingSlip.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.txtConfCopies_PickingSlip.BackColor = Color.WhiteSmoke;
            this.txtConfCopies_PickingSlip.Font = new Font("Segoe UI", 11F);
            this.txtConfCopies_PickingSlip.Location = new Point(160, 693);
            this.txtConfCopies_PickingSlip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.txtConfCopies_PickingSlip.Name = "txtConfCopies_PickingSlip";
            this.txtConfCopies_PickingSlip.Size = new Size(45, 27);
            this.txtConfCopies_PickingSlip.TabIndex = 125;
            this.txtConfCopies_PickingSlip.Text = "1";
            this.txtConfCopies_PickingSlip.TextAlign = HorizontalAlignment.Right;
            this.txtConfCopies_PickingSlip.KeyPress += new KeyPressEventHandler(this.TxtCopies_KeyPress);
            this.txtConfCopies_PickingSlip.Leave += new System.EventHandler(this.TxtCopies_Leave);
            // 
            // btnConfPrintTo_PickingSlip
            // 
            this.btnConfPrintTo_PickingSlip.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfPrintTo_PickingSlip.AutoSize = true;
            this.btnConfPrintTo_PickingSlip.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfPrintTo_PickingSlip.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfPrintTo_PickingSlip.FlatAppearance.BorderSize = 2;
            this.btnConfPrintTo_PickingSlip.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfPrintTo_PickingSlip.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfPrintTo_PickingSlip.FlatStyle = FlatStyle.Flat;
            this.btnConfPrintTo_PickingSlip.Font = new Font("Segoe UI", 11F);
            this.btnConfPrintTo_PickingSlip.ForeColor = Color.White;
            this.btnConfPrintTo_PickingSlip.Image = (Image)resources.GetObject("btnConfPrintTo_PickingSlip.Image");
            this.btnConfPrintTo_PickingSlip.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfPrintTo_PickingSlip.Location = new Point(223, 686);
            this.btnConfPrintTo_PickingSlip.Name = "btnConfPrintTo_PickingSlip";
            this.btnConfPrintTo_PickingSlip.Size = new Size(351, 44);
            this.btnConfPrintTo_PickingSlip.TabIndex = 126;
            this.btnConfPrintTo_PickingSlip.Text = "Use Default Printer";
            this.btnConfPrintTo_PickingSlip.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfPrintTo_PickingSlip.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfPrintTo_PickingSlip.UseVisualStyleBackColor = false;
            this.btnConfPrintTo_PickingSlip.Click += new System.EventHandler(this.BtnDefaultPrinter_Click);
            // 
            // btnConfSize_PickingSlip
            // 
            this.btnConfSize_PickingSlip.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.btnConfSize_PickingSlip.AutoSize = true;
            this.btnConfSize_PickingSlip.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSize_PickingSlip.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSize_PickingSlip.FlatAppearance.BorderSize = 2;
            this.btnConfSize_PickingSlip.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSize_PickingSlip.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSize_PickingSlip.FlatStyle = FlatStyle.Flat;
            this.btnConfSize_PickingSlip.Font = new Font("Segoe UI", 11F);
            this.btnConfSize_PickingSlip.ForeColor = Color.White;
            this.btnConfSize_PickingSlip.Image = (Image)resources.GetObject("btnConfSize_PickingSlip.Image");
            this.btnConfSize_PickingSlip.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSize_PickingSlip.Location = new Point(580, 686);
            this.btnConfSize_PickingSlip.Name = "btnConfSize_PickingSlip";
            this.btnConfSize_PickingSlip.Size = new Size(151, 44);
            this.btnConfSize_PickingSlip.TabIndex = 127;
            this.btnConfSize_PickingSlip.Text = "A4";
            this.btnConfSize_PickingSlip.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSize_PickingSlip.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSize_PickingSlip.UseVisualStyleBackColor = false;
            this.btnConfSize_PickingSlip.Click += new System.EventHandler(this.BtnSlipSize_Click);
            // 
            // txtConfStatementNote
            // 
            this.txtConfStatementNote.BackColor = Color.WhiteSmoke;
            this.txtConfStatementNote.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfStatementNote.Font = new Font("Segoe UI", 11F);
            this.txtConfStatementNote.Location = new Point(53, 973);
            this.txtConfStatementNote.Multiline = true;
            this.txtConfStatementNote.Name = "txtConfStatementNote";
            this.txtConfStatementNote.ScrollBars = ScrollBars.Vertical;
            this.txtConfStatementNote.Size = new Size(391, 124);
            this.txtConfStatementNote.TabIndex = 48;
            // 
            // label22
            // 
            this.label22.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Segoe UI Semilight", 16F);
            this.label22.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label22.Location = new Point(53, 935);
            this.label22.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label22.Name = "label22";
            this.label22.Size = new Size(894, 30);
            this.label22.TabIndex = 47;
            this.label22.Text = "Statement Note";
            // 
            // txtConfSlipNote_Quotations
            // 
            this.txtConfSlipNote_Quotations.BackColor = Color.WhiteSmoke;
            this.txtConfSlipNote_Quotations.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfSlipNote_Quotations.Font = new Font("Segoe UI", 11F);
            this.txtConfSlipNote_Quotations.Location = new Point(53, 783);
            this.txtConfSlipNote_Quotations.Multiline = true;
            this.txtConfSlipNote_Quotations.Name = "txtConfSlipNote_Quotations";
            this.txtConfSlipNote_Quotations.ScrollBars = ScrollBars.Vertical;
            this.txtConfSlipNote_Quotations.Size = new Size(391, 124);
            this.txtConfSlipNote_Quotations.TabIndex = 2;
            // 
            // btnConfAfterAddingNewItemToGridDo
            // 
            this.btnConfAfterAddingNewItemToGridDo.AutoSize = true;
            this.btnConfAfterAddingNewItemToGridDo.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfAfterAddingNewItemToGridDo.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfAfterAddingNewItemToGridDo.FlatAppearance.BorderSize = 2;
            this.btnConfAfterAddingNewItemToGridDo.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfAfterAddingNewItemToGridDo.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfAfterAddingNewItemToGridDo.FlatStyle = FlatStyle.Flat;
            this.btnConfAfterAddingNewItemToGridDo.Font = new Font("Segoe UI", 11F);
            this.btnConfAfterAddingNewItemToGridDo.ForeColor = Color.White;
            this.btnConfAfterAddingNewItemToGridDo.Image = Resources.Down;
            this.btnConfAfterAddingNewItemToGridDo.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfAfterAddingNewItemToGridDo.Location = new Point(53, 482);
            this.btnConfAfterAddingNewItemToGridDo.Name = "btnConfAfterAddingNewItemToGridDo";
            this.btnConfAfterAddingNewItemToGridDo.Size = new Size(285, 45);
            this.btnConfAfterAddingNewItemToGridDo.TabIndex = 0;
            this.btnConfAfterAddingNewItemToGridDo.Text = afterAddingItemToGrid_NewLine;
            this.btnConfAfterAddingNewItemToGridDo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfAfterAddingNewItemToGridDo.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfAfterAddingNewItemToGridDo.UseVisualStyleBackColor = false;
            this.btnConfAfterAddingNewItemToGridDo.Click += new System.EventHandler(this.BtnConfAfterAddingNewItemToGridDo_Click);
            // 
            // label77
            // 
            this.label77.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label77.AutoSize = true;
            this.label77.Font = new Font("Segoe UI Semilight", 16F);
            this.label77.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label77.Location = new Point(53, 745);
            this.label77.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label77.Name = "label77";
            this.label77.Size = new Size(894, 30);
            this.label77.TabIndex = 46;
            this.label77.Text = "Slip Note - Quotations";
            // 
            // txtConfSlipNote_Invoices
            // 
            this.txtConfSlipNote_Invoices.BackColor = Color.WhiteSmoke;
            this.txtConfSlipNote_Invoices.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfSlipNote_Invoices.Font = new Font("Segoe UI", 11F);
            this.txtConfSlipNote_Invoices.Location = new Point(53, 593);
            this.txtConfSlipNote_Invoices.Multiline = true;
            this.txtConfSlipNote_Invoices.Name = "txtConfSlipNote_Invoices";
            this.txtConfSlipNote_Invoices.ScrollBars = ScrollBars.Vertical;
            this.txtConfSlipNote_Invoices.Size = new Size(391, 124);
            this.txtConfSlipNote_Invoices.TabIndex = 2;
            // 
            // label62
            // 
            this.label62.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label62.AutoSize = true;
            this.label62.Font = new Font("Segoe UI Semilight", 16F);
            this.label62.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label62.Location = new Point(53, 444);
            this.label62.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label62.Name = "label62";
            this.label62.Size = new Size(894, 30);
            this.label62.TabIndex = 45;
            this.label62.Text = "After adding an item to the sales grid";
            // 
            // btnConfSales_DefaultTrans
            // 
            this.btnConfSales_DefaultTrans.AutoSize = true;
            this.btnConfSales_DefaultTrans.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSales_DefaultTrans.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSales_DefaultTrans.FlatAppearance.BorderSize = 2;
            this.btnConfSales_DefaultTrans.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSales_DefaultTrans.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSales_DefaultTrans.FlatStyle = FlatStyle.Flat;
            this.btnConfSales_DefaultTrans.Font = new Font("Segoe UI", 11F);
            this.btnConfSales_DefaultTrans.ForeColor = Color.White;
            this.btnConfSales_DefaultTrans.Image = (Image)resources.GetObject("btnConfSales_DefaultTrans.Image");
            this.btnConfSales_DefaultTrans.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSales_DefaultTrans.Location = new Point(53, 371);
            this.btnConfSales_DefaultTrans.Name = "btnConfSales_DefaultTrans";
            this.btnConfSales_DefaultTrans.Size = new Size(285, 45);
            this.btnConfSales_DefaultTrans.TabIndex = 52;
            this.btnConfSales_DefaultTrans.Text = conf_TypeChoose;
            this.btnConfSales_DefaultTrans.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSales_DefaultTrans.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSales_DefaultTrans.UseVisualStyleBackColor = false;
            this.btnConfSales_DefaultTrans.Click += new System.EventHandler(this.BtnConfSales_DefaultTrans_Click);
            // 
            // label56
            // 
            this.label56.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label56.AutoSize = true;
            this.label56.Font = new Font("Segoe UI Semilight", 16F);
            this.label56.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label56.Location = new Point(53, 555);
            this.label56.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label56.Name = "label56";
            this.label56.Size = new Size(894, 30);
            this.label56.TabIndex = 46;
            this.label56.Text = "Slip Note - Invoices";
            // 
            // label61
            // 
            this.label61.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label61.AutoSize = true;
            this.label61.Font = new Font("Segoe UI Semilight", 16F);
            this.label61.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label61.Location = new Point(53, 333);
            this.label61.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label61.Name = "label61";
            this.label61.Size = new Size(894, 30);
            this.label61.TabIndex = 51;
            this.label61.Text = "Default Screen";
            // 
            // btnConfSales_ShowVAT
            // 
            this.btnConfSales_ShowVAT.AutoSize = true;
            this.btnConfSales_ShowVAT.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSales_ShowVAT.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSales_ShowVAT.FlatAppearance.BorderSize = 2;
            this.btnConfSales_ShowVAT.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSales_ShowVAT.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSales_ShowVAT.FlatStyle = FlatStyle.Flat;
            this.btnConfSales_ShowVAT.Font = new Font("Segoe UI", 11F);
            this.btnConfSales_ShowVAT.ForeColor = Color.White;
            this.btnConfSales_ShowVAT.Image = (Image)resources.GetObject("btnConfSales_ShowVAT.Image");
            this.btnConfSales_ShowVAT.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSales_ShowVAT.Location = new Point(53, 260);
            this.btnConfSales_ShowVAT.Name = "btnConfSales_ShowVAT";
            this.btnConfSales_ShowVAT.Size = new Size(285, 45);
            this.btnConfSales_ShowVAT.TabIndex = 49;
            this.btnConfSales_ShowVAT.Text = "Including VAT";
            this.btnConfSales_ShowVAT.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSales_ShowVAT.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSales_ShowVAT.UseVisualStyleBackColor = false;
            this.btnConfSales_ShowVAT.Click += new System.EventHandler(this.BtnConfSales_ShowVAT_Click);
            // 
            // label54
            // 
            this.label54.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label54.AutoSize = true;
            this.label54.Font = new Font("Segoe UI Semilight", 16F);
            this.label54.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label54.Location = new Point(53, 222);
            this.label54.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label54.Name = "label54";
            this.label54.Size = new Size(894, 30);
            this.label54.TabIndex = 48;
            this.label54.Text = "Show selling prices";
            // 
            // btnConfSales_SellingOverQty
            // 
            this.btnConfSales_SellingOverQty.AutoSize = true;
            this.btnConfSales_SellingOverQty.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSales_SellingOverQty.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSales_SellingOverQty.FlatAppearance.BorderSize = 2;
            this.btnConfSales_SellingOverQty.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSales_SellingOverQty.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSales_SellingOverQty.FlatStyle = FlatStyle.Flat;
            this.btnConfSales_SellingOverQty.Font = new Font("Segoe UI", 11F);
            this.btnConfSales_SellingOverQty.ForeColor = Color.White;
            this.btnConfSales_SellingOverQty.Image = (Image)resources.GetObject("btnConfSales_SellingOverQty.Image");
            this.btnConfSales_SellingOverQty.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSales_SellingOverQty.Location = new Point(53, 149);
            this.btnConfSales_SellingOverQty.Name = "btnConfSales_SellingOverQty";
            this.btnConfSales_SellingOverQty.Size = new Size(285, 45);
            this.btnConfSales_SellingOverQty.TabIndex = 49;
            this.btnConfSales_SellingOverQty.Text = conf_DoNothing;
            this.btnConfSales_SellingOverQty.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSales_SellingOverQty.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSales_SellingOverQty.UseVisualStyleBackColor = false;
            this.btnConfSales_SellingOverQty.Click += new System.EventHandler(this.BtnConfSales_SellingOverQty_Click);
            // 
            // label47
            // 
            this.label47.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label47.AutoSize = true;
            this.label47.Font = new Font("Segoe UI Semilight", 16F);
            this.label47.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label47.Location = new Point(53, 111);
            this.label47.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label47.Name = "label47";
            this.label47.Size = new Size(894, 30);
            this.label47.TabIndex = 47;
            this.label47.Text = "When selling more qty than are available";
            // 
            // btnConfSales_UnderCost
            // 
            this.btnConfSales_UnderCost.AutoSize = true;
            this.btnConfSales_UnderCost.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.btnConfSales_UnderCost.FlatAppearance.BorderColor = Color.Silver;
            this.btnConfSales_UnderCost.FlatAppearance.BorderSize = 2;
            this.btnConfSales_UnderCost.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnConfSales_UnderCost.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.btnConfSales_UnderCost.FlatStyle = FlatStyle.Flat;
            this.btnConfSales_UnderCost.Font = new Font("Segoe UI", 11F);
            this.btnConfSales_UnderCost.ForeColor = Color.White;
            this.btnConfSales_UnderCost.Image = (Image)resources.GetObject("btnConfSales_UnderCost.Image");
            this.btnConfSales_UnderCost.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConfSales_UnderCost.Location = new Point(53, 38);
            this.btnConfSales_UnderCost.Name = "btnConfSales_UnderCost";
            this.btnConfSales_UnderCost.Size = new Size(285, 45);
            this.btnConfSales_UnderCost.TabIndex = 48;
            this.btnConfSales_UnderCost.Text = conf_DoNothing;
            this.btnConfSales_UnderCost.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConfSales_UnderCost.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnConfSales_UnderCost.UseVisualStyleBackColor = false;
            this.btnConfSales_UnderCost.Click += new System.EventHandler(this.BtnConfSales_UnderCost_Click);
            // 
            // label24
            // 
            this.label24.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Segoe UI Semilight", 16F);
            this.label24.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label24.Location = new Point(53, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label24.Name = "label24";
            this.label24.Size = new Size(894, 30);
            this.label24.TabIndex = 47;
            this.label24.Text = "When selling an item under cost";
            // 
            // tlpConfCustomFields
            // 
            this.tlpConfCustomFields.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tlpConfCustomFields.AutoSize = true;
            this.tlpConfCustomFields.ColumnCount = 3;
            this.tlpConfCustomFields.ColumnStyles.Add(new ColumnStyle());
            this.tlpConfCustomFields.ColumnStyles.Add(new ColumnStyle());
            this.tlpConfCustomFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 619F));
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom4Required, 2, 6);
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom5Required, 2, 7);
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom6Required, 2, 8);
            this.tlpConfCustomFields.Controls.Add(this.label33, 0, 2);
            this.tlpConfCustomFields.Controls.Add(this.label26, 0, 2);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel6, 0, 8);
            this.tlpConfCustomFields.Controls.Add(this.label98, 0, 0);
            this.tlpConfCustomFields.Controls.Add(this.label36, 0, 1);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel1, 0, 3);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel2, 0, 4);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel3, 0, 5);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel5, 0, 7);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue1, 1, 3);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue2, 1, 4);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue3, 1, 5);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue5, 1, 7);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue6, 1, 8);
            this.tlpConfCustomFields.Controls.Add(this.label152, 2, 2);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomValue4, 1, 6);
            this.tlpConfCustomFields.Controls.Add(this.txtConfCustomLabel4, 0, 6);
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom1Required, 2, 3);
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom2Required, 2, 4);
            this.tlpConfCustomFields.Controls.Add(this.BtnCustom3Required, 2, 5);
            this.tlpConfCustomFields.Location = new Point(53, 2416);
            this.tlpConfCustomFields.Name = "tlpConfCustomFields";
            this.tlpConfCustomFields.RowCount = 9;
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle());
            this.tlpConfCustomFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpConfCustomFields.Size = new Size(894, 786);
            this.tlpConfCustomFields.TabIndex = 55;
            // 
            // BtnCustom4Required
            // 
            this.BtnCustom4Required.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.BtnCustom4Required.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.BtnCustom4Required.FlatAppearance.BorderColor = Color.Silver;
            this.BtnCustom4Required.FlatAppearance.BorderSize = 2;
            this.BtnCustom4Required.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.BtnCustom4Required.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.BtnCustom4Required.FlatStyle = FlatStyle.Flat;
            this.BtnCustom4Required.Font = new Font("Segoe UI", 11F);
            this.BtnCustom4Required.ForeColor = Color.White;
            this.BtnCustom4Required.Image = (Image)resources.GetObject("BtnCustom4Required.Image");
            this.BtnCustom4Required.ImageAlign = ContentAlignment.MiddleRight;
            this.BtnCustom4Required.Location = new Point(515, 498);
            this.BtnCustom4Required.Name = "BtnCustom4Required";
            this.BtnCustom4Required.Size = new Size(285, 45);
            this.BtnCustom4Required.TabIndex = 131;
            this.BtnCustom4Required.Tag = "custom4";
            this.BtnCustom4Required.Text = "Click for options";
            this.BtnCustom4Required.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnCustom4Required.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.BtnCustom4Required.UseVisualStyleBackColor = false;
            this.BtnCustom4Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
            // 
            // BtnCustom5Required
            // 
            this.BtnCustom5Required.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.BtnCustom5Required.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.BtnCustom5Required.FlatAppearance.BorderColor = Color.Silver;
            this.BtnCustom5Required.FlatAppearance.BorderSize = 2;
            this.BtnCustom5Required.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.BtnCustom5Required.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.BtnCustom5Required.FlatStyle = FlatStyle.Flat;
            this.BtnCustom5Required.Font = new Font("Segoe UI", 11F);
            this.BtnCustom5Required.ForeColor = Color.White;
            this.BtnCustom5Required.Image = (Image)resources.GetObject("BtnCustom5Required.Image");
            this.BtnCustom5Required.ImageAlign = ContentAlignment.MiddleRight;
            this.BtnCustom5Required.Location = new Point(515, 604);
            this.BtnCustom5Required.Name = "BtnCustom5Required";
            this.BtnCustom5Required.Size = new Size(285, 45);
            this.BtnCustom5Required.TabIndex = 130;
            this.BtnCustom5Required.Tag = "custom5";
            this.BtnCustom5Required.Text = "Click for options";
            this.BtnCustom5Required.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnCustom5Required.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.BtnCustom5Required.UseVisualStyleBackColor = false;
            this.BtnCustom5Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
            // 
            // BtnCustom6Required
            // 
            this.BtnCustom6Required.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.BtnCustom6Required.BackColor = Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.BtnCustom6Required.FlatAppearance.BorderColor = Color.Silver;
            this.BtnCustom6Required.FlatAppearance.BorderSize = 2;
            this.BtnCustom6Required.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.BtnCustom6Required.FlatAppearance.MouseOverBackColor = Color.Gray;
            this.BtnCustom6Required.FlatStyle = FlatStyle.Flat;
            this.BtnCustom6Required.Font = new Font("Segoe UI", 11F);
            this.BtnCustom6Required.ForeColor = Color.White;
            this.BtnCustom6Required.Image = (Image)resources.GetObject("BtnCustom6Required.Image");
            this.BtnCustom6Required.ImageAlign = ContentAlignment.MiddleRight;
            this.BtnCustom6Required.Location = new Point(515, 710);
            this.BtnCustom6Required.Name = "BtnCustom6Required";
            this.BtnCustom6Required.Size = new Size(285, 45);
            this.BtnCustom6Required.TabIndex = 129;
            this.BtnCustom6Required.Tag = "custom6";
            this.BtnCustom6Required.Text = "Click for options";
            this.BtnCustom6Required.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnCustom6Required.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.BtnCustom6Required.UseVisualStyleBackColor = false;
            this.BtnCustom6Required.Click += new System.EventHandler(this.BtnCustomRequired_Click);
            // 
            // label33
            // 
            this.label33.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label33.AutoSize = true;
            this.label33.Font = new Font("Segoe UI", 11F);
            this.label33.ForeColor = Color.Gainsboro;
            this.label33.Location = new Point(209, 120);
            this.label33.Name = "label33";
            this.label33.Size = new Size(49, 20);
            this.label33.TabIndex = 84;
            this.label33.Text = _Name;
            // 
            // label26
            // 
            this.label26.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Segoe UI", 11F);
            this.label26.ForeColor = Color.Gainsboro;
            this.label26.Location = new Point(3, 120);
            this.label26.Name = "label26";
            this.label26.Size = new Size(98, 20);
            this.label26.TabIndex = 83;
            this.label26.Text = "Default Value";
            // 
            // txtConfCustomLabel6
            // 
            this.txtConfCustomLabel6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomLabel6.BackColor = Color.WhiteSmoke;
            this.txtConfCustomLabel6.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomLabel6.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomLabel6.Location = new Point(3, 683);
            this.txtConfCustomLabel6.Name = "txtConfCustomLabel6";
            this.txtConfCustomLabel6.Size = new Size(200, 27);
            this.txtConfCustomLabel6.TabIndex = 77;
            // 
            // label98
            // 
            this.label98.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label98.AutoSize = true;
            this.tlpConfCustomFields.SetColumnSpan(this.label98, 2);
            this.label98.Font = new Font("Segoe UI Semilight", 16F);
            this.label98.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label98.Location = new Point(3, 0);
            this.label98.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label98.Name = "label98";
            this.label98.Size = new Size(201, 30);
            this.label98.TabIndex = 76;
            this.label98.Text = "Custom field names";
            // 
            // label36
            // 
            this.label36.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label36.AutoSize = true;
            this.tlpConfCustomFields.SetColumnSpan(this.label36, 3);
            this.label36.Font = new Font("Segoe UI", 9F);
            this.label36.ForeColor = Color.Silver;
            this.label36.Location = new Point(3, 35);
            this.label36.Name = "label36";
            this.label36.Size = new Size(1125, 75);
            this.label36.TabIndex = 43;
            this.label36.Text = resources.GetString("label36.Text");
            // 
            // txtConfCustomLabel1
            // 
            this.txtConfCustomLabel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomLabel1.BackColor = Color.WhiteSmoke;
            this.txtConfCustomLabel1.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomLabel1.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomLabel1.Location = new Point(3, 153);
            this.txtConfCustomLabel1.Name = "txtConfCustomLabel1";
            this.txtConfCustomLabel1.Size = new Size(200, 27);
            this.txtConfCustomLabel1.TabIndex = 3;
            // 
            // txtConfCustomLabel2
            // 
            this.txtConfCustomLabel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomLabel2.BackColor = Color.WhiteSmoke;
            this.txtConfCustomLabel2.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomLabel2.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomLabel2.Location = new Point(3, 259);
            this.txtConfCustomLabel2.Name = "txtConfCustomLabel2";
            this.txtConfCustomLabel2.Size = new Size(200, 27);
            this.txtConfCustomLabel2.TabIndex = 4;
            // 
            // txtConfCustomLabel3
            // 
            this.txtConfCustomLabel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomLabel3.BackColor = Color.WhiteSmoke;
            this.txtConfCustomLabel3.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomLabel3.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomLabel3.Location = new Point(3, 365);
            this.txtConfCustomLabel3.Name = "txtConfCustomLabel3";
            this.txtConfCustomLabel3.Size = new Size(200, 27);
            this.txtConfCustomLabel3.TabIndex = 5;
            // 
            // txtConfCustomLabel5
            // 
            this.txtConfCustomLabel5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomLabel5.BackColor = Color.WhiteSmoke;
            this.txtConfCustomLabel5.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomLabel5.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomLabel5.Location = new Point(3, 577);
            this.txtConfCustomLabel5.Name = "txtConfCustomLabel5";
            this.txtConfCustomLabel5.Size = new Size(200, 27);
            this.txtConfCustomLabel5.TabIndex = 7;
            // 
            // txtConfCustomValue1
            // 
            this.txtConfCustomValue1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomValue1.BackColor = Color.WhiteSmoke;
            this.txtConfCustomValue1.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomValue1.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomValue1.Location = new Point(209, 153);
            this.txtConfCustomValue1.Multiline = true;
            this.txtConfCustomValue1.Name = "txtConfCustomValue1";
            this.txtConfCustomValue1.ScrollBars = ScrollBars.Vertical;
            this.txtConfCustomValue1.Size = new Size(300, 100);
            this.txtConfCustomValue1.TabIndex = 80;
            // 
            // txtConfCustomValue2
            // 
            this.txtConfCustomValue2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomValue2.BackColor = Color.WhiteSmoke;
            this.txtConfCustomValue2.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomValue2.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomValue2.Location = new Point(209, 259);
            this.txtConfCustomValue2.Multiline = true;
            this.txtConfCustomValue2.Name = "txtConfCustomValue2";
            this.txtConfCustomValue2.ScrollBars = ScrollBars.Vertical;
            this.txtConfCustomValue2.Size = new Size(300, 100);
            this.txtConfCustomValue2.TabIndex = 81;
            // 
            // txtConfCustomValue3
            // 
            this.txtConfCustomValue3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomValue3.BackColor = Color.WhiteSmoke;
            this.txtConfCustomValue3.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomValue3.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomValue3.Location = new Point(209, 365);
            this.txtConfCustomValue3.Multiline = true;
            this.txtConfCustomValue3.Name = "txtConfCustomValue3";
            this.txtConfCustomValue3.ScrollBars = ScrollBars.Vertical;
            this.txtConfCustomValue3.Size = new Size(300, 100);
            this.txtConfCustomValue3.TabIndex = 79;
            // 
            // txtConfCustomValue5
            // 
            this.txtConfCustomValue5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomValue5.BackColor = Color.WhiteSmoke;
            this.txtConfCustomValue5.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomValue5.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomValue5.Location = new Point(209, 577);
            this.txtConfCustomValue5.Multiline = true;
            this.txtConfCustomValue5.Name = "txtConfCustomValue5";
            this.txtConfCustomValue5.ScrollBars = ScrollBars.Vertical;
            this.txtConfCustomValue5.Size = new Size(300, 100);
            this.txtConfCustomValue5.TabIndex = 82;
            // 
            // txtConfCustomValue6
            // 
            this.txtConfCustomValue6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.txtConfCustomValue6.BackColor = Color.WhiteSmoke;
            this.txtConfCustomValue6.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfCustomValue6.Font = new Font("Segoe UI", 11F);
            this.txtConfCustomValue6.Location = new Point(209, 683);
            this.txtConfCustomValue6.Multiline = true;
            this.txtConfCustomValue6.Name = "txtConfCustomValue6";
            this.txtConfCustomValue6.ScrollBars = ScrollBars.Vertical;
            this.txtConfCustomValue6.Size = new Size(300, 100);
            this.txtConfCustomValue6.TabIndex = 78;
            // 
            // label152
            // 
            this.label152.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.label152.AutoSize = true;
            this.label152.Font = new Font("Segoe UI", 11F);
            this.label152.ForeColor = Color.Gainsboro;
            this.label152.Location = new Point(515, 120);
            this.label152.Name = "label152";
            this.label152.Size = new Size(69, 20);
            this.label152.TabIndex = 85;
            this.label152.Text = "Required";
            // 
            // txtConfCustomValue4
            // 
            this.txtConfCustomValue4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
        }
    }
}
