using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using Items.Properties;
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Tab order runs across each price row: excl, incl, markup, GP.
        /// </summary>
        void InitializeComponentPart5()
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
TxtPriceExcl1.BackColor = System.Drawing.Color.WhiteSmoke;
TxtPriceExcl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
TxtPriceExcl1.Font = new System.Drawing.Font("Segoe UI", 11F);
TxtPriceExcl1.Location = new System.Drawing.Point(124, 93);
TxtPriceExcl1.Name = "TxtPriceExcl1";
TxtPriceExcl1.Size = new System.Drawing.Size(120, 27);
TxtPriceExcl1.TabIndex = 0;
TxtPriceExcl1.Text = "0.00";
TxtPriceExcl1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
TxtPriceExcl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
TxtPriceExcl1.Leave += new System.EventHandler(this.TxtPriceExcl1_Leave);
// 
// TxtPriceExcl2
// 
this.TxtPriceExcl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtPriceExcl2.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtPriceExcl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtPriceExcl2.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtPriceExcl2.Location = new System.Drawing.Point(124, 126);
this.TxtPriceExcl2.Name = "TxtPriceExcl2";
this.TxtPriceExcl2.Size = new System.Drawing.Size(120, 27);
this.TxtPriceExcl2.TabIndex = 4;
this.TxtPriceExcl2.Text = "0.00";
this.TxtPriceExcl2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtPriceExcl2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtPriceExcl2.Leave += new System.EventHandler(this.TxtPriceExcl2_Leave);
// 
// TxtPriceExcl3
// 
this.TxtPriceExcl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtPriceExcl3.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtPriceExcl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtPriceExcl3.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtPriceExcl3.Location = new System.Drawing.Point(124, 159);
this.TxtPriceExcl3.Name = "TxtPriceExcl3";
this.TxtPriceExcl3.Size = new System.Drawing.Size(120, 27);
this.TxtPriceExcl3.TabIndex = 8;
this.TxtPriceExcl3.Text = "0.00";
this.TxtPriceExcl3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtPriceExcl3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtPriceExcl3.Leave += new System.EventHandler(this.TxtPriceExcl3_Leave);
// 
// TxtPriceIncl1
// 
this.TxtPriceIncl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtPriceIncl1.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtPriceIncl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtPriceIncl1.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtPriceIncl1.Location = new System.Drawing.Point(250, 93);
this.TxtPriceIncl1.Name = "TxtPriceIncl1";
this.TxtPriceIncl1.Size = new System.Drawing.Size(120, 27);
this.TxtPriceIncl1.TabIndex = 1;
this.TxtPriceIncl1.Text = "0.00";
this.TxtPriceIncl1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtPriceIncl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtPriceIncl1.Leave += new System.EventHandler(this.TxtPriceIncl1_Leave);
// 
// TxtPriceIncl2
// 
this.TxtPriceIncl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtPriceIncl2.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtPriceIncl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtPriceIncl2.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtPriceIncl2.Location = new System.Drawing.Point(250, 126);
this.TxtPriceIncl2.Name = "TxtPriceIncl2";
this.TxtPriceIncl2.Size = new System.Drawing.Size(120, 27);
this.TxtPriceIncl2.TabIndex = 5;
this.TxtPriceIncl2.Text = "0.00";
this.TxtPriceIncl2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtPriceIncl2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtPriceIncl2.Leave += new System.EventHandler(this.TxtPriceIncl2_Leave);
// 
// TxtPriceIncl3
// 
this.TxtPriceIncl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtPriceIncl3.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtPriceIncl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtPriceIncl3.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtPriceIncl3.Location = new System.Drawing.Point(250, 159);
this.TxtPriceIncl3.Name = "TxtPriceIncl3";
this.TxtPriceIncl3.Size = new System.Drawing.Size(120, 27);
this.TxtPriceIncl3.TabIndex = 9;
this.TxtPriceIncl3.Text = "0.00";
this.TxtPriceIncl3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtPriceIncl3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtPriceIncl3.Leave += new System.EventHandler(this.TxtPriceIncl3_Leave);
// 
// TxtMup1
// 
this.TxtMup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtMup1.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtMup1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtMup1.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtMup1.Location = new System.Drawing.Point(376, 93);
this.TxtMup1.Name = "TxtMup1";
this.TxtMup1.Size = new System.Drawing.Size(95, 27);
this.TxtMup1.TabIndex = 2;
this.TxtMup1.Text = "0.00";
this.TxtMup1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtMup1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtMup1.Leave += new System.EventHandler(this.TxtMup1_Leave);
// 
// TxtMup2
// 
this.TxtMup2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtMup2.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtMup2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtMup2.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtMup2.Location = new System.Drawing.Point(376, 126);
this.TxtMup2.Name = "TxtMup2";
this.TxtMup2.Size = new System.Drawing.Size(95, 27);
this.TxtMup2.TabIndex = 6;
this.TxtMup2.Text = "0.00";
this.TxtMup2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtMup2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtMup2.Leave += new System.EventHandler(this.TxtMup2_Leave);
// 
// TxtMup3
// 
this.TxtMup3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtMup3.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtMup3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtMup3.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtMup3.Location = new System.Drawing.Point(376, 159);
this.TxtMup3.Name = "TxtMup3";
this.TxtMup3.Size = new System.Drawing.Size(95, 27);
this.TxtMup3.TabIndex = 10;
this.TxtMup3.Text = "0.00";
this.TxtMup3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtMup3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtMup3.Leave += new System.EventHandler(this.TxtMup3_Leave);
// 
// TxtGp1
// 
this.TxtGp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtGp1.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtGp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtGp1.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtGp1.Location = new System.Drawing.Point(477, 93);
this.TxtGp1.Name = "TxtGp1";
this.TxtGp1.Size = new System.Drawing.Size(95, 27);
this.TxtGp1.TabIndex = 3;
this.TxtGp1.Text = "0.00";
this.TxtGp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtGp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtGp1.Leave += new System.EventHandler(this.TxtGp1_Leave);
// 
// TxtGp2
// 
this.TxtGp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtGp2.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtGp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtGp2.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtGp2.Location = new System.Drawing.Point(477, 126);
this.TxtGp2.Name = "TxtGp2";
this.TxtGp2.Size = new System.Drawing.Size(95, 27);
this.TxtGp2.TabIndex = 7;
this.TxtGp2.Text = "0.00";
this.TxtGp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtGp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtGp2.Leave += new System.EventHandler(this.TxtGp2_Leave);
// 
// TxtGp3
// 
this.TxtGp3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.TxtGp3.BackColor = System.Drawing.Color.WhiteSmoke;
this.TxtGp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.TxtGp3.Font = new System.Drawing.Font("Segoe UI", 11F);
this.TxtGp3.Location = new System.Drawing.Point(477, 159);
this.TxtGp3.Name = "TxtGp3";
this.TxtGp3.Size = new System.Drawing.Size(95, 27);
this.TxtGp3.TabIndex = 11;
this.TxtGp3.Text = "0.00";
this.TxtGp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.TxtGp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceOverride_KeyPress);
this.TxtGp3.Leave += new System.EventHandler(this.TxtGp3_Leave);
// 
// label41
// 
this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label41.AutoSize = true;
this.label41.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label41.ForeColor = System.Drawing.Color.Gainsboro;
this.label41.Location = new System.Drawing.Point(124, 60);
this.label41.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.label41.Name = "label41";
this.label41.Size = new System.Drawing.Size(120, 20);
this.label41.TabIndex = 43;
this.label41.Text = "Price Excl.";
this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// label42
// 
this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label42.AutoSize = true;
this.label42.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label42.ForeColor = System.Drawing.Color.Gainsboro;
this.label42.Location = new System.Drawing.Point(250, 60);
this.label42.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.label42.Name = "label42";
this.label42.Size = new System.Drawing.Size(120, 20);
this.label42.TabIndex = 44;
this.label42.Text = "Price Incl.";
this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// label43
// 
this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label43.AutoSize = true;
this.label43.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label43.ForeColor = System.Drawing.Color.Gainsboro;
this.label43.Location = new System.Drawing.Point(376, 60);
this.label43.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.label43.Name = "label43";
this.label43.Size = new System.Drawing.Size(95, 20);
this.label43.TabIndex = 45;
this.label43.Text = "Mark Up%";
this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// label44
// 
this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label44.AutoSize = true;
this.label44.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label44.ForeColor = System.Drawing.Color.Gainsboro;
this.label44.Location = new System.Drawing.Point(477, 60);
this.label44.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.label44.Name = "label44";
this.label44.Size = new System.Drawing.Size(95, 20);
this.label44.TabIndex = 46;
this.label44.Text = "GP%";
this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// LblPriceOverride_CurrentCost
// 
this.LblPriceOverride_CurrentCost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.LblPriceOverride_CurrentCost.AutoSize = true;
this.LblPriceOverride_CurrentCost.Font = new System.Drawing.Font("Segoe UI", 11F);
this.LblPriceOverride_CurrentCost.ForeColor = System.Drawing.Color.Gainsboro;
this.LblPriceOverride_CurrentCost.Location = new System.Drawing.Point(124, 265);
this.LblPriceOverride_CurrentCost.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.LblPriceOverride_CurrentCost.Name = "LblPriceOverride_CurrentCost";
this.LblPriceOverride_CurrentCost.Size = new System.Drawing.Size(120, 20);
this.LblPriceOverride_CurrentCost.TabIndex = 59;
this.LblPriceOverride_CurrentCost.Text = "0.00";
this.LblPriceOverride_CurrentCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// label45
// 
this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label45.AutoSize = true;
this.label45.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label45.ForeColor = System.Drawing.Color.Gainsboro;
this.label45.Location = new System.Drawing.Point(23, 265);
this.label45.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
this.label45.Name = "label45";
this.label45.Size = new System.Drawing.Size(95, 20);
this.label45.TabIndex = 60;
this.label45.Text = "Cost Price:";
this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// btnTabOptions
// 
this.btnTabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.btnTabOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.btnTabOptions.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
this.btnTabOptions.FlatAppearance.BorderSize = 2;
this.btnTabOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
this.btnTabOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
this.btnTabOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.btnTabOptions.Font = new System.Drawing.Font("Segoe UI Semilight", 14.25F);
this.btnTabOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
this.btnTabOptions.Image = global::Items.Properties.Resources.Down;
this.btnTabOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnTabOptions.Location = new System.Drawing.Point(4, 3);
this.btnTabOptions.Name = "btnTabOptions";
this.btnTabOptions.Size = new System.Drawing.Size(611, 45);
this.btnTabOptions.TabIndex = 2;
this.btnTabOptions.Text = "Required";
this.btnTabOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnTabOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
this.btnTabOptions.UseVisualStyleBackColor = false;
this.btnTabOptions.Click += new System.EventHandler(this.BtnTabOptions_Click);
// 
// pTransChoose
// 
this.pTransChoose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pTransChoose.Controls.Add(this.tlpTransChoose);
this.pTransChoose.Location = new System.Drawing.Point(4, 5);
this.pTransChoose.Name = "pTransChoose";
this.pTransChoose.Size = new System.Drawing.Size(1022, 623);
this.pTransChoose.TabIndex = 3;
this.pTransChoose.Text = "tabPage1";
// 
// tlpTransChoose
// 
this.tlpTransChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlpTransChoose.BackColor = System.Drawing.Color.Transparent;
this.tlpTransChoose.ColumnCount = 3;
this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpTransChoose.Controls.Add(this.flpMain, 1, 0);
this.tlpTransChoose.Location = new System.Drawing.Point(0, -7);
this.tlpTransChoose.Name = "tlpTransChoose";
this.tlpTransChoose.RowCount = 1;
this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 615F));
this.tlpTransChoose.Size = new System.Drawing.Size(1008, 615);
this.tlpTransChoose.TabIndex = 3;
// 
// flpMain
// 
this.flpMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
this.flpMain.AutoSize = true;
this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
this.flpMain.Location = new System.Drawing.Point(520, 40);
this.flpMain.Margin = new System.Windows.Forms.Padding(3, 40, 3, 3);
this.flpMain.Name = "flpMain";
this.flpMain.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
this.flpMain.Size = new System.Drawing.Size(15, 0);
this.flpMain.TabIndex = 0;
// 
// pStockTake
// 
this.pStockTake.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pStockTake.Controls.Add(this.tlpStockTake);
this.pStockTake.Location = new System.Drawing.Point(4, 5);
this.pStockTake.Name = "pStockTake";
this.pStockTake.Size = new System.Drawing.Size(1022, 623);
this.pStockTake.TabIndex = 4;
this.pStockTake.Text = "tabPage1";
// 
// tlpStockTake
// 
this.tlpStockTake.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlpStockTake.ColumnCount = 4;
this.tlpStockTake.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpStockTake.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
this.tlpStockTake.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
this.tlpStockTake.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpStockTake.Controls.Add(this.grdStockTake, 1, 1);
this.tlpStockTake.Location = new System.Drawing.Point(0, 0);
this.tlpStockTake.Name = "tlpStockTake";
this.tlpStockTake.RowCount = 3;
this.tlpStockTake.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tlpStockTake.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpStockTake.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tlpStockTake.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tlpStockTake.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tlpStockTake.Size = new System.Drawing.Size(1019, 580);
this.tlpStockTake.TabIndex = 0;
// 
// grdStockTake
// 
dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
this.grdStockTake.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
this.grdStockTake.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.grdStockTake.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.grdStockTake.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
this.grdStockTake.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.grdStockTake.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
this.grdStockTake.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.grdStockTake.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
this.grdStockTake.ColumnHeadersHeight = 40;
this.grdStockTake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cStockTake_ItemCode,
            this.cStockTake_Description,
            this.cStockTake_QtyCounted,
            this.cStockTake_ItemID,
            this.cStockTake_QtyAvailable});
this.tlpStockTake.SetColumnSpan(this.grdStockTake, 2);
this.grdStockTake.EnableHeadersVisualStyles = false;
this.grdStockTake.GridColor = System.Drawing.Color.Gray;
this.grdStockTake.Location = new System.Drawing.Point(53, 23);
this.grdStockTake.MultiSelect = false;
this.grdStockTake.Name = "grdStockTake";
this.grdStockTake.RowHeadersVisible = false;
dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F);
this.grdStockTake.RowsDefaultCellStyle = dataGridViewCellStyle3;
this.grdStockTake.RowTemplate.Height = 30;
this.grdStockTake.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
this.grdStockTake.ShowEditingIcon = false;
this.grdStockTake.Size = new System.Drawing.Size(910, 534);
this.grdStockTake.StandardTab = true;
this.grdStockTake.TabIndex = 2;
this.grdStockTake.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdStockTake_CellBeginEdit);
this.grdStockTake.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdStockTake_CellEndEdit);
this.grdStockTake.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdStockTake_CellValueChanged);
this.grdStockTake.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdStockTake_EditingControlShowing);
this.grdStockTake.Click += new System.EventHandler(this.GrdStockTake_Click);
this.grdStockTake.Enter += new System.EventHandler(this.GrdStockTake_Enter);
this.grdStockTake.Leave += new System.EventHandler(this.GrdStockTake_Leave);
// 
// cStockTake_ItemCode
// 
this.cStockTake_ItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
this.cStockTake_ItemCode.DefaultCellStyle = dataGridViewCellStyle4;
this.cStockTake_ItemCode.FillWeight = 400F;
this.cStockTake_ItemCode.HeaderText = "Item Code";
this.cStockTake_ItemCode.Name = "cStockTake_ItemCode";
// 
// cStockTake_Description
// 
this.cStockTake_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.cStockTake_Description.DefaultCellStyle = dataGridViewCellStyle5;
this.cStockTake_Description.FillWeight = 800F;
this.cStockTake_Description.HeaderText = "Description";
this.cStockTake_Description.Name = "cStockTake_Description";
this.cStockTake_Description.ReadOnly = true;
// 
// cStockTake_QtyCounted
// 
this.cStockTake_QtyCounted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cStockTake_QtyCounted.DefaultCellStyle = dataGridViewCellStyle6;
this.cStockTake_QtyCounted.FillWeight = 200F;
this.cStockTake_QtyCounted.HeaderText = "Qty Counted";
this.cStockTake_QtyCounted.Name = "cStockTake_QtyCounted";
// 
// cStockTake_ItemID
// 
this.cStockTake_ItemID.HeaderText = "ItemID";
this.cStockTake_ItemID.Name = "cStockTake_ItemID";
this.cStockTake_ItemID.ReadOnly = true;
this.cStockTake_ItemID.Visible = false;
// 
// cStockTake_QtyAvailable
// 
this.cStockTake_QtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cStockTake_QtyAvailable.DefaultCellStyle = dataGridViewCellStyle7;
this.cStockTake_QtyAvailable.FillWeight = 200F;
this.cStockTake_QtyAvailable.HeaderText = "Qty Available";
this.cStockTake_QtyAvailable.Name = "cStockTake_QtyAvailable";
this.cStockTake_QtyAvailable.ReadOnly = true;
this.cStockTake_QtyAvailable.Visible = false;
// 
// pItemSearch
// 
this.pItemSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pItemSearch.Controls.Add(this.tableLayoutPanel2);
this.pItemSearch.Location = new System.Drawing.Point(4, 5);
this.pItemSearch.Name = "pItemSearch";
this.pItemSearch.Size = new System.Drawing.Size(1022, 623);
this.pItemSearch.TabIndex = 5;
this.pItemSearch.Text = "tabPage1";
// 
// tableLayoutPanel2
// 
this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tableLayoutPanel2.ColumnCount = 5;
this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
this.tableLayoutPanel2.Controls.Add(this.grdProductSearch, 1, 3);
this.tableLayoutPanel2.Controls.Add(this.label28, 2, 1);
this.tableLayoutPanel2.Controls.Add(this.txtItemSearch, 3, 1);
this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
this.tableLayoutPanel2.Name = "tableLayoutPanel2";
this.tableLayoutPanel2.RowCount = 5;
this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tableLayoutPanel2.Size = new System.Drawing.Size(1024, 576);
this.tableLayoutPanel2.TabIndex = 1;
// 
// grdProductSearch
// 
dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.GrayText;
dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
this.grdProductSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
this.grdProductSearch.AllowUserToAddRows = false;
this.grdProductSearch.AllowUserToDeleteRows = false;
this.grdProductSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.grdProductSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.grdProductSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.grdProductSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.grdProductSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
this.grdProductSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9F);
dataGridViewCellStyle9.ForeColor = System.Drawing.Color.WhiteSmoke;
dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.grdProductSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
this.grdProductSearch.ColumnHeadersHeight = 40;
this.grdProductSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSearchItemCode,
            this.cSearchDescription,
            this.cSearchQtyAvailable,
            this.cSearchItemID});
this.tableLayoutPanel2.SetColumnSpan(this.grdProductSearch, 3);
dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 9F);
dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
this.grdProductSearch.DefaultCellStyle = dataGridViewCellStyle10;
this.grdProductSearch.EnableHeadersVisualStyles = false;
this.grdProductSearch.GridColor = System.Drawing.Color.Gray;
this.grdProductSearch.Location = new System.Drawing.Point(61, 76);
this.grdProductSearch.MultiSelect = false;
this.grdProductSearch.Name = "grdProductSearch";
this.grdProductSearch.ReadOnly = true;
this.grdProductSearch.RowHeadersVisible = false;
dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 11.25F);
dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
this.grdProductSearch.RowsDefaultCellStyle = dataGridViewCellStyle11;
this.grdProductSearch.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
this.grdProductSearch.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
this.grdProductSearch.RowTemplate.Height = 30;
this.grdProductSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.grdProductSearch.ShowEditingIcon = false;
this.grdProductSearch.Size = new System.Drawing.Size(899, 477);
this.grdProductSearch.StandardTab = true;
this.grdProductSearch.TabIndex = 1;
this.grdProductSearch.SelectionChanged += new System.EventHandler(this.GrdProductSearch_SelectionChanged);
this.grdProductSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GrdProductSearch_MouseDoubleClick);
// 
// cSearchItemCode
// 
this.cSearchItemCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
this.cSearchItemCode.DefaultCellStyle = dataGridViewCellStyle12;
this.cSearchItemCode.FillWeight = 500F;
this.cSearchItemCode.HeaderText = "Item Code";
this.cSearchItemCode.Name = "cSearchItemCode";
this.cSearchItemCode.ReadOnly = true;
// 
// cSearchDescription
// 
this.cSearchDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.cSearchDescription.DefaultCellStyle = dataGridViewCellStyle13;
this.cSearchDescription.FillWeight = 1000F;
this.cSearchDescription.HeaderText = "Description";
this.cSearchDescription.Name = "cSearchDescription";
this.cSearchDescription.ReadOnly = true;
// 
// cSearchQtyAvailable
// 
this.cSearchQtyAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cSearchQtyAvailable.DefaultCellStyle = dataGridViewCellStyle14;
this.cSearchQtyAvailable.FillWeight = 200F;
this.cSearchQtyAvailable.HeaderText = "Qty Available";
this.cSearchQtyAvailable.Name = "cSearchQtyAvailable";
this.cSearchQtyAvailable.ReadOnly = true;
this.cSearchQtyAvailable.Visible = false;
// 
// cSearchItemID
// 
this.cSearchItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cSearchItemID.DefaultCellStyle = dataGridViewCellStyle15;
this.cSearchItemID.HeaderText = "ID";
this.cSearchItemID.Name = "cSearchItemID";
this.cSearchItemID.ReadOnly = true;
this.cSearchItemID.Visible = false;
// 
// label28
// 
this.label28.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.label28.AutoSize = true;
this.label28.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
this.label28.ForeColor = System.Drawing.Color.Gainsboro;
this.label28.Location = new System.Drawing.Point(650, 20);
this.label28.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
this.label28.Name = "label28";
this.label28.Size = new System.Drawing.Size(75, 30);
this.label28.TabIndex = 39;
this.label28.Text = "Search";
this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// txtItemSearch
// 
this.txtItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.txtItemSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.txtItemSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
this.txtItemSearch.Location = new System.Drawing.Point(731, 23);
this.txtItemSearch.Name = "txtItemSearch";
this.txtItemSearch.Size = new System.Drawing.Size(229, 27);
this.txtItemSearch.TabIndex = 0;
this.txtItemSearch.TextChanged += new System.EventHandler(this.TxtItemSearch_TextChanged);
// 
// pLocation
// 
this.pLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pLocation.Controls.Add(this.flpStockTake_Location);
this.pLocation.Location = new System.Drawing.Point(4, 5);
this.pLocation.Name = "pLocation";
this.pLocation.Size = new System.Drawing.Size(1022, 623);
this.pLocation.TabIndex = 6;
this.pLocation.Text = "tabPage1";
// 
// flpStockTake_Location
// 
this.flpStockTake_Location.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.flpStockTake_Location.ColumnCount = 4;
this.flpStockTake_Location.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
this.flpStockTake_Location.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
this.flpStockTake_Location.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.flpStockTake_Location.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
this.flpStockTake_Location.Controls.Add(this.txtStockTakeMethodValue, 2, 1);
this.flpStockTake_Location.Controls.Add(this.lblStockTake_Location, 2, 2);
this.flpStockTake_Location.Controls.Add(this.lblStockTakeMethod, 1, 1);
this.flpStockTake_Location.Controls.Add(this.lstStockTake_ProcessedItems, 2, 3);
this.flpStockTake_Location.Location = new System.Drawing.Point(0, 0);
this.flpStockTake_Location.Name = "flpStockTake_Location";
this.flpStockTake_Location.RowCount = 4;
this.flpStockTake_Location.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
this.flpStockTake_Location.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.flpStockTake_Location.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.flpStockTake_Location.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.flpStockTake_Location.Size = new System.Drawing.Size(1019, 590);
this.flpStockTake_Location.TabIndex = 0;
// 
// txtStockTakeMethodValue
// 
this.txtStockTakeMethodValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
this.txtStockTakeMethodValue.BackColor = System.Drawing.Color.WhiteSmoke;
this.txtStockTakeMethodValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.txtStockTakeMethodValue.Font = new System.Drawing.Font("Segoe UI", 11F);
this.txtStockTakeMethodValue.HideSelection = false;
this.txtStockTakeMethodValue.Location = new System.Drawing.Point(277, 76);
this.txtStockTakeMethodValue.Name = "txtStockTakeMethodValue";
this.txtStockTakeMethodValue.Size = new System.Drawing.Size(276, 27);
this.txtStockTakeMethodValue.TabIndex = 2;
this.txtStockTakeMethodValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStockTakeMethodValue_KeyDown);
// 
// lblStockTake_Location
// 
this.lblStockTake_Location.AutoSize = true;
this.flpStockTake_Location.SetColumnSpan(this.lblStockTake_Location, 2);
this.lblStockTake_Location.Font = new System.Drawing.Font("Segoe UI", 9F);
this.lblStockTake_Location.ForeColor = System.Drawing.Color.Gainsboro;
this.lblStockTake_Location.Location = new System.Drawing.Point(277, 116);
this.lblStockTake_Location.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
this.lblStockTake_Location.Name = "lblStockTake_Location";
this.lblStockTake_Location.Size = new System.Drawing.Size(56, 15);
this.lblStockTake_Location.TabIndex = 3;
this.lblStockTake_Location.Text = "Provide...\r\n";
// 
// lblStockTakeMethod
// 
this.lblStockTakeMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.lblStockTakeMethod.AutoSize = true;
this.lblStockTakeMethod.Font = new System.Drawing.Font("Segoe UI", 11F);
this.lblStockTakeMethod.ForeColor = System.Drawing.Color.White;
this.lblStockTakeMethod.Location = new System.Drawing.Point(157, 79);
this.lblStockTakeMethod.Name = "lblStockTakeMethod";
this.lblStockTakeMethod.Size = new System.Drawing.Size(114, 20);
this.lblStockTakeMethod.TabIndex = 4;
this.lblStockTakeMethod.Text = "Location";
// 
// lstStockTake_ProcessedItems
// 
this.lstStockTake_ProcessedItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.lstStockTake_ProcessedItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lstStockTake_ProcessedItems.ForeColor = System.Drawing.Color.White;
this.lstStockTake_ProcessedItems.FormattingEnabled = true;
this.lstStockTake_ProcessedItems.ItemHeight = 15;
this.lstStockTake_ProcessedItems.Location = new System.Drawing.Point(277, 146);
this.lstStockTake_ProcessedItems.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
this.lstStockTake_ProcessedItems.Name = "lstStockTake_ProcessedItems";
this.lstStockTake_ProcessedItems.Size = new System.Drawing.Size(276, 137);
this.lstStockTake_ProcessedItems.TabIndex = 5;
this.lstStockTake_ProcessedItems.Visible = false;
// 
// pStockTakeMenu
// 
this.pStockTakeMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pStockTakeMenu.Controls.Add(this.tlpStockTakeMenu);
this.pStockTakeMenu.Location = new System.Drawing.Point(4, 5);
this.pStockTakeMenu.Name = "pStockTakeMenu";
this.pStockTakeMenu.Size = new System.Drawing.Size(1022, 623);
this.pStockTakeMenu.TabIndex = 7;
this.pStockTakeMenu.Text = "tabPage1";
// 
// tlpStockTakeMenu
// 
this.tlpStockTakeMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlpStockTakeMenu.BackColor = System.Drawing.Color.Transparent;
this.tlpStockTakeMenu.ColumnCount = 3;
this.tlpStockTakeMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
this.tlpStockTakeMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
this.tlpStockTakeMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpStockTakeMenu.Controls.Add(this.flpStockTakeMenu, 1, 0);
this.tlpStockTakeMenu.Location = new System.Drawing.Point(0, -15);
this.tlpStockTakeMenu.Name = "tlpStockTakeMenu";
this.tlpStockTakeMenu.RowCount = 1;
this.tlpStockTakeMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpStockTakeMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 623F));
this.tlpStockTakeMenu.Size = new System.Drawing.Size(1008, 623);
this.tlpStockTakeMenu.TabIndex = 4;
// 
// flpStockTakeMenu
// 
this.flpStockTakeMenu.Anchor = System.Windows.Forms.AnchorStyles.Top;
this.flpStockTakeMenu.AutoSize = true;
this.flpStockTakeMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.flpStockTakeMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
this.flpStockTakeMenu.Location = new System.Drawing.Point(528, 3);
this.flpStockTakeMenu.Name = "flpStockTakeMenu";
this.flpStockTakeMenu.Size = new System.Drawing.Size(0, 0);
this.flpStockTakeMenu.TabIndex = 0;
// 
// pManufactureItems
// 
this.pManufactureItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.pManufactureItems.Controls.Add(this.tlpManufactureItems);
this.pManufactureItems.Location = new System.Drawing.Point(4, 5);
this.pManufactureItems.Name = "pManufactureItems";
this.pManufactureItems.Size = new System.Drawing.Size(1022, 623);
this.pManufactureItems.TabIndex = 8;
this.pManufactureItems.Text = "Manufacture Items";
// 
// tlpManufactureItems
// 
this.tlpManufactureItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlpManufactureItems.AutoScroll = true;
this.tlpManufactureItems.ColumnCount = 4;
this.tlpManufactureItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpManufactureItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
this.tlpManufactureItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
this.tlpManufactureItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
this.tlpManufactureItems.Controls.Add(this.grdBOM, 1, 3);
this.tlpManufactureItems.Controls.Add(this.label31, 1, 5);
this.tlpManufactureItems.Controls.Add(this.label34, 1, 4);
this.tlpManufactureItems.Controls.Add(this.label35, 1, 1);
this.tlpManufactureItems.Controls.Add(this.label36, 1, 2);
this.tlpManufactureItems.Controls.Add(this.txtManufactureQty, 2, 5);
this.tlpManufactureItems.Location = new System.Drawing.Point(3, 6);
this.tlpManufactureItems.Name = "tlpManufactureItems";
this.tlpManufactureItems.RowCount = 7;
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tlpManufactureItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
this.tlpManufactureItems.Size = new System.Drawing.Size(1016, 602);
this.tlpManufactureItems.TabIndex = 3;
// 
// grdBOM
// 
this.grdBOM.AllowUserToAddRows = false;
this.grdBOM.AllowUserToDeleteRows = false;
this.grdBOM.AllowUserToResizeRows = false;
dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 11.25F);
this.grdBOM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
this.grdBOM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.grdBOM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.grdBOM.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
this.grdBOM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.grdBOM.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
this.grdBOM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI", 9F);
dataGridViewCellStyle17.ForeColor = System.Drawing.Color.WhiteSmoke;
dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.grdBOM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
this.grdBOM.ColumnHeadersHeight = 50;
this.grdBOM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
this.grdBOM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBOM_MainItemID,
            this.cBOM_Description,
            this.cBOM_LastDate,
            this.cBOM_LastQty});
this.tlpManufactureItems.SetColumnSpan(this.grdBOM, 2);
this.grdBOM.EnableHeadersVisualStyles = false;
this.grdBOM.GridColor = System.Drawing.Color.Gray;
this.grdBOM.Location = new System.Drawing.Point(65, 113);
this.grdBOM.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
this.grdBOM.MultiSelect = false;
this.grdBOM.Name = "grdBOM";
this.grdBOM.RowHeadersVisible = false;
dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 11.25F);
this.grdBOM.RowsDefaultCellStyle = dataGridViewCellStyle18;
this.grdBOM.RowTemplate.Height = 30;
this.grdBOM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.grdBOM.ShowEditingIcon = false;
this.grdBOM.Size = new System.Drawing.Size(895, 373);
this.grdBOM.StandardTab = true;
this.grdBOM.TabIndex = 41;
this.grdBOM.Enter += new System.EventHandler(this.GrdBOM_Enter);
this.grdBOM.Leave += new System.EventHandler(this.GrdBOM_Leave);
// 
// cBOM_MainItemID
// 
this.cBOM_MainItemID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cBOM_MainItemID.DefaultCellStyle = dataGridViewCellStyle19;
this.cBOM_MainItemID.FillWeight = 300F;
this.cBOM_MainItemID.HeaderText = "MainItemID";
this.cBOM_MainItemID.Name = "cBOM_MainItemID";
this.cBOM_MainItemID.Visible = false;
// 
// cBOM_Description
// 
this.cBOM_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.cBOM_Description.DefaultCellStyle = dataGridViewCellStyle20;
this.cBOM_Description.FillWeight = 600F;
this.cBOM_Description.HeaderText = "B.O.M.";
this.cBOM_Description.Name = "cBOM_Description";
this.cBOM_Description.ReadOnly = true;
// 
// cBOM_LastDate
// 
this.cBOM_LastDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
this.cBOM_LastDate.FillWeight = 400F;
this.cBOM_LastDate.HeaderText = "Last Manufacture Date";
this.cBOM_LastDate.Name = "cBOM_LastDate";
this.cBOM_LastDate.ReadOnly = true;
// 
// cBOM_LastQty
// 
this.cBOM_LastQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
this.cBOM_LastQty.DefaultCellStyle = dataGridViewCellStyle21;
this.cBOM_LastQty.FillWeight = 300F;
this.cBOM_LastQty.HeaderText = "Last Manufacture Qty";
this.cBOM_LastQty.Name = "cBOM_LastQty";
this.cBOM_LastQty.ReadOnly = true;
// 
// label31
// 
this.label31.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.label31.AutoSize = true;
this.label31.Font = new System.Drawing.Font("Segoe UI", 11F);
this.label31.ForeColor = System.Drawing.Color.Gainsboro;
this.label31.Location = new System.Drawing.Point(519, 525);
this.label31.Name = "label31";
this.label31.Size = new System.Drawing.Size(137, 20);
this.label31.TabIndex = 50;
this.label31.Text = "Qty to Manufacture";
// 
// label34
// 
this.label34.AutoSize = true;
this.label34.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
this.label34.Location = new System.Drawing.Point(53, 489);
this.label34.Name = "label34";
this.label34.Size = new System.Drawing.Size(131, 30);
this.label34.TabIndex = 54;
this.label34.Text = "Manufacture";
// 
// label35
// 
this.label35.AutoSize = true;
this.tlpManufactureItems.SetColumnSpan(this.label35, 2);
this.label35.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
this.label35.Location = new System.Drawing.Point(53, 20);
this.label35.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
this.label35.Name = "label35";
this.label35.Size = new System.Drawing.Size(326, 30);
this.label35.TabIndex = 53;
this.label35.Text = "Choose a Bill Of Material (B.O.M.)";
// 
// label36
// 
this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label36.AutoSize = true;
this.tlpManufactureItems.SetColumnSpan(this.label36, 2);
this.label36.Font = new System.Drawing.Font("Segoe UI", 9F);
this.label36.ForeColor = System.Drawing.Color.Silver;
this.label36.Location = new System.Drawing.Point(65, 55);
this.label36.Margin = new System.Windows.Forms.Padding(15, 0, 3, 10);
this.label36.Name = "label36";
this.label36.Size = new System.Drawing.Size(895, 45);
this.label36.TabIndex = 55;
this.label36.Text = "STEP 1: Choose a B.O.M. from the list.\r\nSTEP 2: Specify the qty to manufacture.\r" +
    "\nSTEP 3: Click on the OK button to manufacture your items. ";
// 
// txtManufactureQty
// 
this.txtManufactureQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.txtManufactureQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.txtManufactureQty.Font = new System.Drawing.Font("Segoe UI", 11F);
this.txtManufactureQty.Location = new System.Drawing.Point(662, 522);
this.txtManufactureQty.Name = "txtManufactureQty";
this.txtManufactureQty.Size = new System.Drawing.Size(298, 27);
this.txtManufactureQty.TabIndex = 56;
this.txtManufactureQty.Text = "0";
this.txtManufactureQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.txtManufactureQty.Enter += new System.EventHandler(this.TxtManufactureQty_Enter);
this.txtManufactureQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtManufactureQty_KeyPress);
this.txtManufactureQty.Leave += new System.EventHandler(this.TxtManufactureQty_Leave);
// 
// label1
// 
this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.label1.Location = new System.Drawing.Point(0, 100);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(1024, 8);
this.label1.TabIndex = 0;
// 
// tlpMenu
// 
this.tlpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.tlpMenu.ColumnCount = 12;
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
this.tlpMenu.Controls.Add(this.btnTools, 8, 0);
this.tlpMenu.Controls.Add(this.btnNext, 10, 0);
this.tlpMenu.Controls.Add(this.lblDivider2, 9, 0);
this.tlpMenu.Controls.Add(this.lblDivider1, 7, 0);
this.tlpMenu.Controls.Add(this.btnPrev, 2, 0);
this.tlpMenu.Controls.Add(this.btnMinimize, 1, 0);
this.tlpMenu.Controls.Add(this.btnEdit, 4, 0);
this.tlpMenu.Controls.Add(this.btnRemove, 5, 0);
this.tlpMenu.Controls.Add(this.btnAdd, 6, 0);
this.tlpMenu.Controls.Add(this.lblMenuTitle, 3, 0);
this.tlpMenu.Location = new System.Drawing.Point(0, 0);
this.tlpMenu.Name = "tlpMenu";
this.tlpMenu.RowCount = 1;
this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tlpMenu.Size = new System.Drawing.Size(1020, 100);
this.tlpMenu.TabIndex = 2;
// 
// btnTools
// 
this.btnTools.Anchor = System.Windows.Forms.AnchorStyles.None;
this.btnTools.AutoSize = true;
this.btnTools.FlatAppearance.BorderSize = 0;
this.btnTools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
this.btnTools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.btnTools.Font = new System.Drawing.Font("Segoe UI", 9F);
this.btnTools.ForeColor = System.Drawing.Color.White;
this.btnTools.Image = global::Items.Properties.Resources.Down;
this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnTools.Location = new System.Drawing.Point(747, 26);
this.btnTools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
this.btnTools.Name = "btnTools";
this.btnTools.Size = new System.Drawing.Size(84, 48);
this.btnTools.TabIndex = 6;
        }

    }
}
