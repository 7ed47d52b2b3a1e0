using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using PPOS.NavigatorObjects;
using MySql.Data.MySqlClient;

namespace Navigator {
   public partial class MainForm : Form {
      #region default
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponentPart3() {
         this.lblDashB_Items_Value.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_Value.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_Value.Location = new System.Drawing.Point(474, 210);
         this.lblDashB_Items_Value.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_Value.Name = "lblDashB_Items_Value";
         this.lblDashB_Items_Value.Size = new System.Drawing.Size(36, 20);
         this.lblDashB_Items_Value.TabIndex = 47;
         this.lblDashB_Items_Value.Text = "0.00";
         // 
         // btnDashB_Items_Maintenance
         // 
         this.btnDashB_Items_Maintenance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Items_Maintenance.AutoSize = true;
         this.tlpDashboard.SetColumnSpan(this.btnDashB_Items_Maintenance, 3);
         this.btnDashB_Items_Maintenance.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_Maintenance.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_Maintenance.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_Maintenance.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_Maintenance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_Maintenance.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_Maintenance.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Items_Maintenance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_Maintenance.Location = new System.Drawing.Point(23, 349);
         this.btnDashB_Items_Maintenance.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Items_Maintenance.Name = "btnDashB_Items_Maintenance";
         this.btnDashB_Items_Maintenance.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Items_Maintenance.Size = new System.Drawing.Size(337, 30);
         this.btnDashB_Items_Maintenance.TabIndex = 55;
         this.btnDashB_Items_Maintenance.Text = "Qty maintenance for Month";
         this.btnDashB_Items_Maintenance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_Maintenance.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_Maintenance.Click += new System.EventHandler(this.BtnDashB_Items_Maintenance_Click);
         // 
         // lblDashB_Items_Maintenance
         // 
         this.lblDashB_Items_Maintenance.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Items_Maintenance.AutoSize = true;
         this.lblDashB_Items_Maintenance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_Maintenance.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_Maintenance.Location = new System.Drawing.Point(474, 354);
         this.lblDashB_Items_Maintenance.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_Maintenance.Name = "lblDashB_Items_Maintenance";
         this.lblDashB_Items_Maintenance.Size = new System.Drawing.Size(36, 20);
         this.lblDashB_Items_Maintenance.TabIndex = 56;
         this.lblDashB_Items_Maintenance.Text = "0.00";
         // 
         // btnDashB_Items_NegativeQty
         // 
         this.btnDashB_Items_NegativeQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Items_NegativeQty.AutoSize = true;
         this.tlpDashboard.SetColumnSpan(this.btnDashB_Items_NegativeQty, 3);
         this.btnDashB_Items_NegativeQty.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_NegativeQty.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_NegativeQty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_NegativeQty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_NegativeQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_NegativeQty.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_NegativeQty.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Items_NegativeQty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_NegativeQty.Location = new System.Drawing.Point(23, 313);
         this.btnDashB_Items_NegativeQty.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Items_NegativeQty.Name = "btnDashB_Items_NegativeQty";
         this.btnDashB_Items_NegativeQty.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Items_NegativeQty.Size = new System.Drawing.Size(337, 30);
         this.btnDashB_Items_NegativeQty.TabIndex = 52;
         this.btnDashB_Items_NegativeQty.Text = "Items with negative qty";
         this.btnDashB_Items_NegativeQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_NegativeQty.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_NegativeQty.Click += new System.EventHandler(this.BtnDashB_Items_NegativeQty_Click);
         // 
         // lblDashB_Items_NegativeQty
         // 
         this.lblDashB_Items_NegativeQty.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Items_NegativeQty.AutoSize = true;
         this.lblDashB_Items_NegativeQty.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_NegativeQty.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_NegativeQty.Location = new System.Drawing.Point(493, 318);
         this.lblDashB_Items_NegativeQty.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_NegativeQty.Name = "lblDashB_Items_NegativeQty";
         this.lblDashB_Items_NegativeQty.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Items_NegativeQty.TabIndex = 53;
         this.lblDashB_Items_NegativeQty.Text = "0";
         // 
         // lblDashB_Items_BelowXgp
         // 
         this.lblDashB_Items_BelowXgp.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Items_BelowXgp.AutoSize = true;
         this.lblDashB_Items_BelowXgp.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_BelowXgp.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_BelowXgp.Location = new System.Drawing.Point(493, 282);
         this.lblDashB_Items_BelowXgp.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_BelowXgp.Name = "lblDashB_Items_BelowXgp";
         this.lblDashB_Items_BelowXgp.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Items_BelowXgp.TabIndex = 51;
         this.lblDashB_Items_BelowXgp.Text = "0";
         // 
         // btnDashB_Items_SoldBelowXgp
         // 
         this.btnDashB_Items_SoldBelowXgp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Items_SoldBelowXgp.AutoSize = true;
         this.btnDashB_Items_SoldBelowXgp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_SoldBelowXgp.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_SoldBelowXgp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_SoldBelowXgp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_SoldBelowXgp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_SoldBelowXgp.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_SoldBelowXgp.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Items_SoldBelowXgp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_SoldBelowXgp.Location = new System.Drawing.Point(21, 277);
         this.btnDashB_Items_SoldBelowXgp.Name = "btnDashB_Items_SoldBelowXgp";
         this.btnDashB_Items_SoldBelowXgp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
         this.btnDashB_Items_SoldBelowXgp.Size = new System.Drawing.Size(138, 30);
         this.btnDashB_Items_SoldBelowXgp.TabIndex = 50;
         this.btnDashB_Items_SoldBelowXgp.Text = "Items sold below";
         this.btnDashB_Items_SoldBelowXgp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_SoldBelowXgp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_SoldBelowXgp.Click += new System.EventHandler(this.BtnDashB_Items_SoldBelowXgp_Click);
         // 
         // btnDashB_Items_ItemsSoldUnderCost
         // 
         this.btnDashB_Items_ItemsSoldUnderCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Items_ItemsSoldUnderCost.AutoSize = true;
         this.tlpDashboard.SetColumnSpan(this.btnDashB_Items_ItemsSoldUnderCost, 3);
         this.btnDashB_Items_ItemsSoldUnderCost.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_ItemsSoldUnderCost.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_ItemsSoldUnderCost.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_ItemsSoldUnderCost.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_ItemsSoldUnderCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_ItemsSoldUnderCost.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_ItemsSoldUnderCost.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Items_ItemsSoldUnderCost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_ItemsSoldUnderCost.Location = new System.Drawing.Point(23, 241);
         this.btnDashB_Items_ItemsSoldUnderCost.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Items_ItemsSoldUnderCost.Name = "btnDashB_Items_ItemsSoldUnderCost";
         this.btnDashB_Items_ItemsSoldUnderCost.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Items_ItemsSoldUnderCost.Size = new System.Drawing.Size(337, 30);
         this.btnDashB_Items_ItemsSoldUnderCost.TabIndex = 57;
         this.btnDashB_Items_ItemsSoldUnderCost.Text = "Items sold under cost for Month";
         this.btnDashB_Items_ItemsSoldUnderCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_ItemsSoldUnderCost.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_ItemsSoldUnderCost.Click += new System.EventHandler(this.BtnDashB_Items_ItemsSoldUnderCost_Click);
         // 
         // lblDashB_Items_ItemsSoldUnderCost
         // 
         this.lblDashB_Items_ItemsSoldUnderCost.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Items_ItemsSoldUnderCost.AutoSize = true;
         this.lblDashB_Items_ItemsSoldUnderCost.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_ItemsSoldUnderCost.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_ItemsSoldUnderCost.Location = new System.Drawing.Point(493, 246);
         this.lblDashB_Items_ItemsSoldUnderCost.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_ItemsSoldUnderCost.Name = "lblDashB_Items_ItemsSoldUnderCost";
         this.lblDashB_Items_ItemsSoldUnderCost.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Items_ItemsSoldUnderCost.TabIndex = 58;
         this.lblDashB_Items_ItemsSoldUnderCost.Text = "0";
         // 
         // lblDashB_Other_SuppliersOwing
         // 
         this.lblDashB_Other_SuppliersOwing.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_SuppliersOwing.AutoSize = true;
         this.lblDashB_Other_SuppliersOwing.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_SuppliersOwing.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_SuppliersOwing.Location = new System.Drawing.Point(961, 246);
         this.lblDashB_Other_SuppliersOwing.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_SuppliersOwing.Name = "lblDashB_Other_SuppliersOwing";
         this.lblDashB_Other_SuppliersOwing.Size = new System.Drawing.Size(36, 20);
         this.lblDashB_Other_SuppliersOwing.TabIndex = 49;
         this.lblDashB_Other_SuppliersOwing.Text = "0.00";
         // 
         // lblDashB_Other_ClientsOwing
         // 
         this.lblDashB_Other_ClientsOwing.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_ClientsOwing.AutoSize = true;
         this.lblDashB_Other_ClientsOwing.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_ClientsOwing.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_ClientsOwing.Location = new System.Drawing.Point(961, 210);
         this.lblDashB_Other_ClientsOwing.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_ClientsOwing.Name = "lblDashB_Other_ClientsOwing";
         this.lblDashB_Other_ClientsOwing.Size = new System.Drawing.Size(36, 20);
         this.lblDashB_Other_ClientsOwing.TabIndex = 43;
         this.lblDashB_Other_ClientsOwing.Text = "0.00";
         // 
         // btnDashB_Other_SuppliersOwing
         // 
         this.btnDashB_Other_SuppliersOwing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_SuppliersOwing.AutoSize = true;
         this.btnDashB_Other_SuppliersOwing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_SuppliersOwing.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_SuppliersOwing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_SuppliersOwing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_SuppliersOwing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_SuppliersOwing.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_SuppliersOwing.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_SuppliersOwing.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_SuppliersOwing.Location = new System.Drawing.Point(632, 241);
         this.btnDashB_Other_SuppliersOwing.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_SuppliersOwing.Name = "btnDashB_Other_SuppliersOwing";
         this.btnDashB_Other_SuppliersOwing.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_SuppliersOwing.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_SuppliersOwing.TabIndex = 48;
         this.btnDashB_Other_SuppliersOwing.Text = "Suppliers owing";
         this.btnDashB_Other_SuppliersOwing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_SuppliersOwing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_SuppliersOwing.Click += new System.EventHandler(this.BtnDashB_Other_SuppliersOwing_Click);
         // 
         // btnDashB_Other_ClientsOwing
         // 
         this.btnDashB_Other_ClientsOwing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_ClientsOwing.AutoSize = true;
         this.btnDashB_Other_ClientsOwing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_ClientsOwing.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_ClientsOwing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_ClientsOwing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_ClientsOwing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_ClientsOwing.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_ClientsOwing.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_ClientsOwing.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_ClientsOwing.Location = new System.Drawing.Point(632, 205);
         this.btnDashB_Other_ClientsOwing.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_ClientsOwing.Name = "btnDashB_Other_ClientsOwing";
         this.btnDashB_Other_ClientsOwing.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_ClientsOwing.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_ClientsOwing.TabIndex = 38;
         this.btnDashB_Other_ClientsOwing.Text = "Clients owing";
         this.btnDashB_Other_ClientsOwing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_ClientsOwing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_ClientsOwing.Click += new System.EventHandler(this.BtnDashB_Other_ClientsOwing_Click);
         // 
         // label141
         // 
         this.label141.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label141.AutoSize = true;
         this.label141.Font = new System.Drawing.Font("Segoe UI Semilight", 20F);
         this.label141.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
         this.label141.Location = new System.Drawing.Point(632, 160);
         this.label141.Margin = new System.Windows.Forms.Padding(5);
         this.label141.Name = "label141";
         this.label141.Size = new System.Drawing.Size(84, 37);
         this.label141.TabIndex = 34;
         this.label141.Text = "Other";
         // 
         // btnDashB_Other_OutstandingPurchaseOrders
         // 
         this.btnDashB_Other_OutstandingPurchaseOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_OutstandingPurchaseOrders.AutoSize = true;
         this.btnDashB_Other_OutstandingPurchaseOrders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_OutstandingPurchaseOrders.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_OutstandingPurchaseOrders.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingPurchaseOrders.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingPurchaseOrders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_OutstandingPurchaseOrders.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_OutstandingPurchaseOrders.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_OutstandingPurchaseOrders.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingPurchaseOrders.Location = new System.Drawing.Point(632, 277);
         this.btnDashB_Other_OutstandingPurchaseOrders.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_OutstandingPurchaseOrders.Name = "btnDashB_Other_OutstandingPurchaseOrders";
         this.btnDashB_Other_OutstandingPurchaseOrders.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_OutstandingPurchaseOrders.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_OutstandingPurchaseOrders.TabIndex = 59;
         this.btnDashB_Other_OutstandingPurchaseOrders.Text = "Outstanding purchase orders";
         this.btnDashB_Other_OutstandingPurchaseOrders.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingPurchaseOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_OutstandingPurchaseOrders.Click += new System.EventHandler(this.BtnDashB_Other_OutstandingPurchaseOrders_Click);
         // 
         // lblDashB_Other_OutstandingPurchaseOrders
         // 
         this.lblDashB_Other_OutstandingPurchaseOrders.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_OutstandingPurchaseOrders.AutoSize = true;
         this.lblDashB_Other_OutstandingPurchaseOrders.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_OutstandingPurchaseOrders.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_OutstandingPurchaseOrders.Location = new System.Drawing.Point(980, 282);
         this.lblDashB_Other_OutstandingPurchaseOrders.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_OutstandingPurchaseOrders.Name = "lblDashB_Other_OutstandingPurchaseOrders";
         this.lblDashB_Other_OutstandingPurchaseOrders.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Other_OutstandingPurchaseOrders.TabIndex = 61;
         this.lblDashB_Other_OutstandingPurchaseOrders.Text = "0";
         // 
         // btnDashB_Items_GPperc
         // 
         this.btnDashB_Items_GPperc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
         this.btnDashB_Items_GPperc.AutoSize = true;
         this.btnDashB_Items_GPperc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_GPperc.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_GPperc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_GPperc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_GPperc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_GPperc.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_GPperc.ForeColor = System.Drawing.Color.White;
         this.btnDashB_Items_GPperc.Image = global::Navigator.Properties.Resources.Down;
         this.btnDashB_Items_GPperc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_GPperc.Location = new System.Drawing.Point(167, 277);
         this.btnDashB_Items_GPperc.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Items_GPperc.Name = "btnDashB_Items_GPperc";
         this.btnDashB_Items_GPperc.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Items_GPperc.Size = new System.Drawing.Size(69, 30);
         this.btnDashB_Items_GPperc.TabIndex = 63;
         this.btnDashB_Items_GPperc.Text = "10";
         this.btnDashB_Items_GPperc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnDashB_Items_GPperc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_GPperc.Click += new System.EventHandler(this.BtnDashB_Items_GPperc_Click);
         // 
         // label119
         // 
         this.label119.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.label119.AutoSize = true;
         this.label119.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label119.ForeColor = System.Drawing.Color.Gainsboro;
         this.label119.Location = new System.Drawing.Point(246, 282);
         this.label119.Margin = new System.Windows.Forms.Padding(5);
         this.label119.Name = "label119";
         this.label119.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
         this.label119.Size = new System.Drawing.Size(114, 20);
         this.label119.TabIndex = 64;
         this.label119.Text = "GP% for Month";
         // 
         // btnDashB_Items_Below_MinQty
         // 
         this.btnDashB_Items_Below_MinQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Items_Below_MinQty.AutoSize = true;
         this.tlpDashboard.SetColumnSpan(this.btnDashB_Items_Below_MinQty, 3);
         this.btnDashB_Items_Below_MinQty.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Items_Below_MinQty.FlatAppearance.BorderSize = 0;
         this.btnDashB_Items_Below_MinQty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_Below_MinQty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Items_Below_MinQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Items_Below_MinQty.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Items_Below_MinQty.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Items_Below_MinQty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_Below_MinQty.Location = new System.Drawing.Point(23, 387);
         this.btnDashB_Items_Below_MinQty.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Items_Below_MinQty.Name = "btnDashB_Items_Below_MinQty";
         this.btnDashB_Items_Below_MinQty.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Items_Below_MinQty.Size = new System.Drawing.Size(337, 30);
         this.btnDashB_Items_Below_MinQty.TabIndex = 67;
         this.btnDashB_Items_Below_MinQty.Text = "Items below Min. Qty";
         this.btnDashB_Items_Below_MinQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Items_Below_MinQty.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Items_Below_MinQty.Click += new System.EventHandler(this.BtnDashB_Items_Below_MinQty_Click);
         // 
         // lblDashB_Items_Below_MinQty
         // 
         this.lblDashB_Items_Below_MinQty.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Items_Below_MinQty.AutoSize = true;
         this.lblDashB_Items_Below_MinQty.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Items_Below_MinQty.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Items_Below_MinQty.Location = new System.Drawing.Point(493, 392);
         this.lblDashB_Items_Below_MinQty.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Items_Below_MinQty.Name = "lblDashB_Items_Below_MinQty";
         this.lblDashB_Items_Below_MinQty.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Items_Below_MinQty.TabIndex = 68;
         this.lblDashB_Items_Below_MinQty.Text = "0";
         // 
         // btnDashB_Other_Purchases_ForMonth
         // 
         this.btnDashB_Other_Purchases_ForMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_Purchases_ForMonth.AutoSize = true;
         this.btnDashB_Other_Purchases_ForMonth.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_Purchases_ForMonth.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_Purchases_ForMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_Purchases_ForMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_Purchases_ForMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_Purchases_ForMonth.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_Purchases_ForMonth.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_Purchases_ForMonth.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_Purchases_ForMonth.Location = new System.Drawing.Point(632, 387);
         this.btnDashB_Other_Purchases_ForMonth.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_Purchases_ForMonth.Name = "btnDashB_Other_Purchases_ForMonth";
         this.btnDashB_Other_Purchases_ForMonth.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_Purchases_ForMonth.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_Purchases_ForMonth.TabIndex = 60;
         this.btnDashB_Other_Purchases_ForMonth.Text = "Purchases for Month";
         this.btnDashB_Other_Purchases_ForMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_Purchases_ForMonth.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_Purchases_ForMonth.Click += new System.EventHandler(this.BtnDashB_Other_Purchases_ForMonth_Click);
         // 
         // lblDashB_Other_Purchases_ForMonth
         // 
         this.lblDashB_Other_Purchases_ForMonth.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_Purchases_ForMonth.AutoSize = true;
         this.lblDashB_Other_Purchases_ForMonth.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_Purchases_ForMonth.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_Purchases_ForMonth.Location = new System.Drawing.Point(961, 392);
         this.lblDashB_Other_Purchases_ForMonth.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_Purchases_ForMonth.Name = "lblDashB_Other_Purchases_ForMonth";
         this.lblDashB_Other_Purchases_ForMonth.Size = new System.Drawing.Size(36, 20);
         this.lblDashB_Other_Purchases_ForMonth.TabIndex = 62;
         this.lblDashB_Other_Purchases_ForMonth.Text = "0.00";
         // 
         // btnDashB_Other_OutstandingQuotations
         // 
         this.btnDashB_Other_OutstandingQuotations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_OutstandingQuotations.AutoSize = true;
         this.btnDashB_Other_OutstandingQuotations.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_OutstandingQuotations.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_OutstandingQuotations.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingQuotations.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingQuotations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_OutstandingQuotations.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_OutstandingQuotations.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_OutstandingQuotations.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingQuotations.Location = new System.Drawing.Point(632, 349);
         this.btnDashB_Other_OutstandingQuotations.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_OutstandingQuotations.Name = "btnDashB_Other_OutstandingQuotations";
         this.btnDashB_Other_OutstandingQuotations.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_OutstandingQuotations.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_OutstandingQuotations.TabIndex = 65;
         this.btnDashB_Other_OutstandingQuotations.Text = "Outstanding quotations";
         this.btnDashB_Other_OutstandingQuotations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingQuotations.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_OutstandingQuotations.Click += new System.EventHandler(this.BtnDashB_Other_OutstandingQuotations_Click);
         // 
         // lblDashB_Other_OutstandingQuotations
         // 
         this.lblDashB_Other_OutstandingQuotations.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_OutstandingQuotations.AutoSize = true;
         this.lblDashB_Other_OutstandingQuotations.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_OutstandingQuotations.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_OutstandingQuotations.Location = new System.Drawing.Point(980, 354);
         this.lblDashB_Other_OutstandingQuotations.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_OutstandingQuotations.Name = "lblDashB_Other_OutstandingQuotations";
         this.lblDashB_Other_OutstandingQuotations.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Other_OutstandingQuotations.TabIndex = 66;
         this.lblDashB_Other_OutstandingQuotations.Text = "0";
         // 
         // btnDashB_Other_OutstandingSalesOrders
         // 
         this.btnDashB_Other_OutstandingSalesOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDashB_Other_OutstandingSalesOrders.AutoSize = true;
         this.btnDashB_Other_OutstandingSalesOrders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.btnDashB_Other_OutstandingSalesOrders.FlatAppearance.BorderSize = 0;
         this.btnDashB_Other_OutstandingSalesOrders.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingSalesOrders.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
         this.btnDashB_Other_OutstandingSalesOrders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDashB_Other_OutstandingSalesOrders.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.btnDashB_Other_OutstandingSalesOrders.ForeColor = System.Drawing.Color.Gainsboro;
         this.btnDashB_Other_OutstandingSalesOrders.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingSalesOrders.Location = new System.Drawing.Point(632, 313);
         this.btnDashB_Other_OutstandingSalesOrders.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
         this.btnDashB_Other_OutstandingSalesOrders.Name = "btnDashB_Other_OutstandingSalesOrders";
         this.btnDashB_Other_OutstandingSalesOrders.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.btnDashB_Other_OutstandingSalesOrders.Size = new System.Drawing.Size(215, 30);
         this.btnDashB_Other_OutstandingSalesOrders.TabIndex = 69;
         this.btnDashB_Other_OutstandingSalesOrders.Text = "Outstanding sales orders";
         this.btnDashB_Other_OutstandingSalesOrders.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnDashB_Other_OutstandingSalesOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.btnDashB_Other_OutstandingSalesOrders.Click += new System.EventHandler(this.BtnDashB_Other_OutstandingSalesOrders_Click);
         // 
         // lblDashB_Other_OutstandingSalesOrders
         // 
         this.lblDashB_Other_OutstandingSalesOrders.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.lblDashB_Other_OutstandingSalesOrders.AutoSize = true;
         this.lblDashB_Other_OutstandingSalesOrders.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDashB_Other_OutstandingSalesOrders.ForeColor = System.Drawing.Color.White;
         this.lblDashB_Other_OutstandingSalesOrders.Location = new System.Drawing.Point(980, 318);
         this.lblDashB_Other_OutstandingSalesOrders.Margin = new System.Windows.Forms.Padding(5);
         this.lblDashB_Other_OutstandingSalesOrders.Name = "lblDashB_Other_OutstandingSalesOrders";
         this.lblDashB_Other_OutstandingSalesOrders.Size = new System.Drawing.Size(17, 20);
         this.lblDashB_Other_OutstandingSalesOrders.TabIndex = 70;
         this.lblDashB_Other_OutstandingSalesOrders.Text = "0";
         // 
         // pConnections
         // 
         this.pConnections.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
         this.pConnections.Controls.Add(this.tableLayoutPanel4);
         this.pConnections.Location = new System.Drawing.Point(4, 5);
         this.pConnections.Name = "pConnections";
         this.pConnections.Size = new System.Drawing.Size(1028, 613);
         this.pConnections.TabIndex = 19;
         this.pConnections.Text = "Connections";
         // 
         // tableLayoutPanel4
         // 
         this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tableLayoutPanel4.ColumnCount = 3;
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.Controls.Add(this.lvConnections, 1, 2);
         this.tableLayoutPanel4.Controls.Add(this.label155, 1, 1);
         this.tableLayoutPanel4.Location = new System.Drawing.Point(7, 3);
         this.tableLayoutPanel4.Name = "tableLayoutPanel4";
         this.tableLayoutPanel4.RowCount = 4;
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tableLayoutPanel4.Size = new System.Drawing.Size(1017, 576);
         this.tableLayoutPanel4.TabIndex = 24;
         // 
         // lvConnections
         // 
         this.lvConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lvConnections.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
         this.lvConnections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.lvConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cConnName,
            this.cConnServerIP,
            this.cConnUserName,
            this.cConnPassword,
            this.cConnDatabaseName,
            this.cConnPort,
            this.cConnCompanyNumber});
         this.lvConnections.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lvConnections.ForeColor = System.Drawing.Color.WhiteSmoke;
         this.lvConnections.FullRowSelect = true;
         this.lvConnections.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.lvConnections.HideSelection = false;
         this.lvConnections.Location = new System.Drawing.Point(261, 63);
         this.lvConnections.MultiSelect = false;
         this.lvConnections.Name = "lvConnections";
         this.lvConnections.Size = new System.Drawing.Size(494, 470);
         this.lvConnections.TabIndex = 5;
         this.lvConnections.UseCompatibleStateImageBehavior = false;
         this.lvConnections.View = System.Windows.Forms.View.Details;
         this.lvConnections.SelectedIndexChanged += new System.EventHandler(this.LvConnections_SelectedIndexChanged);
         this.lvConnections.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvConnections_MouseDoubleClick);
         // 
         // cConnName
         // 
         this.cConnName.Text = _Name;
         this.cConnName.Width = 400;
         // 
         // cConnServerIP
         // 
         this.cConnServerIP.Text = "IP";
         this.cConnServerIP.Width = 0;
         // 
         // cConnUserName
         // 
         this.cConnUserName.Text = _UserName;
         this.cConnUserName.Width = 0;
         // 
         // cConnPassword
         // 
         this.cConnPassword.Text = _Password;
         this.cConnPassword.Width = 0;
         // 
         // cConnDatabaseName
         // 
         this.cConnDatabaseName.Text = "DatabaseName";
         this.cConnDatabaseName.Width = 0;
         // 
         // cConnPort
         // 
         this.cConnPort.Text = "Port";
         this.cConnPort.Width = 0;
         // 
         // cConnCompanyNumber
         // 
         this.cConnCompanyNumber.Text = "Company #";
         this.cConnCompanyNumber.Width = 0;
         // 
         // label155
         // 
         this.label155.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.label155.AutoSize = true;
         this.label155.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label155.ForeColor = System.Drawing.Color.WhiteSmoke;
         this.label155.Location = new System.Drawing.Point(261, 30);
         this.label155.Name = "label155";
         this.label155.Size = new System.Drawing.Size(139, 20);
         this.label155.TabIndex = 9;
         this.label155.Text = "Current Connection:";
         this.label155.Visible = false;
         // 
         // pLicense
         // 
         this.pLicense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
         this.pLicense.Controls.Add(this.TlpLicence);
         this.pLicense.Location = new System.Drawing.Point(4, 5);
         this.pLicense.Name = "pLicense";
         this.pLicense.Size = new System.Drawing.Size(1028, 613);
         this.pLicense.TabIndex = 21;
         this.pLicense.Text = "License";
         // 
         // TlpLicence
         // 
         this.TlpLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.TlpLicence.AutoSize = true;
         this.TlpLicence.ColumnCount = 8;
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.TlpLicence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.TlpLicence.Controls.Add(this.TxtLicenseKey1, 2, 4);
         this.TlpLicence.Controls.Add(this.TxtLicenseKey2, 4, 4);
         this.TlpLicence.Controls.Add(this.TxtLicenseKey3, 6, 4);
         this.TlpLicence.Controls.Add(this.label157, 3, 4);
         this.TlpLicence.Controls.Add(this.label158, 5, 4);
         this.TlpLicence.Controls.Add(this.label159, 1, 4);
         this.TlpLicence.Controls.Add(this.BtnLicense_Print, 1, 6);
         this.TlpLicence.Controls.Add(this.label160, 2, 5);
         this.TlpLicence.Controls.Add(this.label161, 1, 1);
         this.TlpLicence.Controls.Add(this.LblLicenseRegCode, 2, 1);
         this.TlpLicence.Controls.Add(this.label166, 1, 2);
         this.TlpLicence.Controls.Add(this.LblDevicesLicensed, 2, 2);
         this.TlpLicence.Location = new System.Drawing.Point(7, 8);
         this.TlpLicence.Name = "TlpLicence";
         this.TlpLicence.RowCount = 10;
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.TlpLicence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.TlpLicence.Size = new System.Drawing.Size(1017, 597);
         this.TlpLicence.TabIndex = 2;
         // 
         // TxtLicenseKey1
         // 
         this.TxtLicenseKey1.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.TxtLicenseKey1.BackColor = System.Drawing.Color.WhiteSmoke;
         this.TxtLicenseKey1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.TxtLicenseKey1.Font = new System.Drawing.Font("Segoe UI", 11.25F);
         this.TxtLicenseKey1.ForeColor = System.Drawing.Color.Black;
         this.TxtLicenseKey1.Location = new System.Drawing.Point(460, 117);
         this.TxtLicenseKey1.MaxLength = 4;
         this.TxtLicenseKey1.Name = "TxtLicenseKey1";
         this.TxtLicenseKey1.Size = new System.Drawing.Size(55, 27);
         this.TxtLicenseKey1.TabIndex = 0;
         this.TxtLicenseKey1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLicenseKey1_KeyPress);
         // 
         // TxtLicenseKey2
         // 
         this.TxtLicenseKey2.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.TxtLicenseKey2.BackColor = System.Drawing.Color.WhiteSmoke;
         this.TxtLicenseKey2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.TxtLicenseKey2.Font = new System.Drawing.Font("Segoe UI", 11.25F);
         this.TxtLicenseKey2.ForeColor = System.Drawing.Color.Black;
         this.TxtLicenseKey2.Location = new System.Drawing.Point(542, 117);
         this.TxtLicenseKey2.MaxLength = 4;
         this.TxtLicenseKey2.Name = "TxtLicenseKey2";
         this.TxtLicenseKey2.Size = new System.Drawing.Size(55, 27);
         this.TxtLicenseKey2.TabIndex = 1;
         this.TxtLicenseKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLicenseKey2_KeyPress);
         // 
         // TxtLicenseKey3
         // 
         this.TxtLicenseKey3.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.TxtLicenseKey3.BackColor = System.Drawing.Color.WhiteSmoke;
         this.TxtLicenseKey3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.TxtLicenseKey3.Font = new System.Drawing.Font("Segoe UI", 11.25F);
         this.TxtLicenseKey3.ForeColor = System.Drawing.Color.Black;
         this.TxtLicenseKey3.Location = new System.Drawing.Point(624, 117);
         this.TxtLicenseKey3.MaxLength = 4;
         this.TxtLicenseKey3.Name = "TxtLicenseKey3";
         this.TxtLicenseKey3.Size = new System.Drawing.Size(55, 27);
         this.TxtLicenseKey3.TabIndex = 2;
         this.TxtLicenseKey3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLicenseKey3_KeyPress);
         // 
         // label157
         // 
         this.label157.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.label157.AutoSize = true;
         this.label157.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.label157.ForeColor = System.Drawing.Color.White;
         this.label157.Location = new System.Drawing.Point(521, 113);
         this.label157.Name = "label157";
         this.label157.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
         this.label157.Size = new System.Drawing.Size(15, 35);
         this.label157.TabIndex = 19;
         this.label157.Text = "_";
         // 
         // label158
         // 
         this.label158.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.label158.AutoSize = true;
         this.label158.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.label158.ForeColor = System.Drawing.Color.White;
         this.label158.Location = new System.Drawing.Point(603, 113);
         this.label158.Name = "label158";
         this.label158.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
         this.label158.Size = new System.Drawing.Size(15, 35);
         this.label158.TabIndex = 20;
         this.label158.Text = "_";
         // 
         // label159
         // 
         this.label159.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.label159.AutoSize = true;
         this.label159.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.label159.ForeColor = System.Drawing.Color.White;
         this.label159.Location = new System.Drawing.Point(336, 120);
         this.label159.Name = "label159";
         this.label159.Size = new System.Drawing.Size(118, 20);
         this.label159.TabIndex = 13;
         this.label159.Text = "Activation Code:";
         // 
         // BtnLicense_Print
         // 
         this.BtnLicense_Print.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.BtnLicense_Print.AutoSize = true;
         this.BtnLicense_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
         this.TlpLicence.SetColumnSpan(this.BtnLicense_Print, 6);
         this.BtnLicense_Print.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
         this.BtnLicense_Print.FlatAppearance.BorderSize = 0;
         this.BtnLicense_Print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
         this.BtnLicense_Print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
         this.BtnLicense_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.BtnLicense_Print.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.BtnLicense_Print.ForeColor = System.Drawing.Color.WhiteSmoke;
         this.BtnLicense_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.BtnLicense_Print.Location = new System.Drawing.Point(322, 226);
         this.BtnLicense_Print.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
         this.BtnLicense_Print.Name = "BtnLicense_Print";
         this.BtnLicense_Print.Size = new System.Drawing.Size(238, 45);
         this.BtnLicense_Print.TabIndex = 21;
         this.BtnLicense_Print.Text = "Print / Preview Registration form";
         this.BtnLicense_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
         this.BtnLicense_Print.UseVisualStyleBackColor = false;
         this.BtnLicense_Print.Click += new System.EventHandler(this.BtnLicence_Print_Click);
         // 
         // label160
         // 
         this.label160.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.label160.AutoSize = true;
         this.TlpLicence.SetColumnSpan(this.label160, 5);
         this.label160.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.label160.ForeColor = System.Drawing.Color.Silver;
         this.label160.Location = new System.Drawing.Point(460, 153);
         this.label160.Margin = new System.Windows.Forms.Padding(3, 5, 3, 10);
         this.label160.Name = "label160";
         this.label160.Size = new System.Drawing.Size(235, 60);
         this.label160.TabIndex = 22;
         this.label160.Text = "To request an activation code, \r\nsend an e-mail to register@vendor.example \r\nor visit www.v" +
    "endor.example";
         // 
         // label161
         // 
         this.label161.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.label161.AutoSize = true;
         this.label161.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label161.ForeColor = System.Drawing.Color.White;
         this.label161.Location = new System.Drawing.Point(322, 45);
         this.label161.Name = "label161";
         this.label161.Size = new System.Drawing.Size(132, 20);
         this.label161.TabIndex = 24;
         this.label161.Text = "Registration Code:";
         this.label161.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // LblLicenseRegCode
         // 
         this.LblLicenseRegCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.LblLicenseRegCode.AutoSize = true;
         this.TlpLicence.SetColumnSpan(this.LblLicenseRegCode, 5);
         this.LblLicenseRegCode.Font = new System.Drawing.Font("Segoe UI", 14F);
         this.LblLicenseRegCode.ForeColor = System.Drawing.Color.White;
         this.LblLicenseRegCode.Location = new System.Drawing.Point(460, 43);
         this.LblLicenseRegCode.Name = "LblLicenseRegCode";
         this.LblLicenseRegCode.Size = new System.Drawing.Size(40, 25);
         this.LblLicenseRegCode.TabIndex = 15;
         this.LblLicenseRegCode.Text = "n/a";
         this.LblLicenseRegCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LblLicenseRegCode_MouseDoubleClick);
         // 
         // label166
         // 
         this.label166.Anchor = System.Windows.Forms.AnchorStyles.Right;
         this.label166.AutoSize = true;
         this.label166.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.label166.ForeColor = System.Drawing.Color.White;
         this.label166.Location = new System.Drawing.Point(322, 70);
         this.label166.Name = "label166";
         this.label166.Size = new System.Drawing.Size(132, 20);
         this.label166.TabIndex = 25;
         this.label166.Text = "Devices Lincensed:";
         // 
         // LblDevicesLicensed
         // 
         this.LblDevicesLicensed.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.LblDevicesLicensed.AutoSize = true;
         this.LblDevicesLicensed.Font = new System.Drawing.Font("Segoe UI", 14F);
         this.LblDevicesLicensed.ForeColor = System.Drawing.Color.White;
         this.LblDevicesLicensed.Location = new System.Drawing.Point(460, 68);
         this.LblDevicesLicensed.Name = "LblDevicesLicensed";
         this.LblDevicesLicensed.Size = new System.Drawing.Size(22, 25);
         this.LblDevicesLicensed.TabIndex = 26;
         this.LblDevicesLicensed.Text = "0";
         // 
         // pProgress
         // 
         this.pProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
         this.pProgress.Controls.Add(this.tlpFlyOutProgress);
         this.pProgress.Location = new System.Drawing.Point(4, 5);
         this.pProgress.Name = "pProgress";
         this.pProgress.Size = new System.Drawing.Size(1028, 613);
         this.pProgress.TabIndex = 23;
         this.pProgress.Text = "Progress";
         // 
         // tlpFlyOutProgress
         // 
         this.tlpFlyOutProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tlpFlyOutProgress.ColumnCount = 4;
         this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
         this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
         this.tlpFlyOutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tlpFlyOutProgress.Controls.Add(this.lblCurrProcedureLabel, 1, 4);
         this.tlpFlyOutProgress.Controls.Add(this.lblCurrProcedure, 1, 5);
         this.tlpFlyOutProgress.Controls.Add(this.lblProgress, 1, 1);
         this.tlpFlyOutProgress.Controls.Add(this.label162, 1, 2);
         this.tlpFlyOutProgress.Location = new System.Drawing.Point(91, 8);
         this.tlpFlyOutProgress.Name = "tlpFlyOutProgress";
         this.tlpFlyOutProgress.RowCount = 7;
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpFlyOutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tlpFlyOutProgress.Size = new System.Drawing.Size(933, 605);
         this.tlpFlyOutProgress.TabIndex = 1;
         // 
         // lblCurrProcedureLabel
         // 
         this.lblCurrProcedureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblCurrProcedureLabel.AutoSize = true;
         this.lblCurrProcedureLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.lblCurrProcedureLabel.ForeColor = System.Drawing.Color.Gainsboro;
         this.lblCurrProcedureLabel.Location = new System.Drawing.Point(294, 156);
         this.lblCurrProcedureLabel.Name = "lblCurrProcedureLabel";
         this.lblCurrProcedureLabel.Size = new System.Drawing.Size(172, 20);
         this.lblCurrProcedureLabel.TabIndex = 53;
         this.lblCurrProcedureLabel.Text = "Current procedure:";
         // 
         // lblCurrProcedure
         // 
         this.lblCurrProcedure.AutoSize = true;
         this.tlpFlyOutProgress.SetColumnSpan(this.lblCurrProcedure, 2);
         this.lblCurrProcedure.Font = new System.Drawing.Font("Segoe UI", 11F);
         this.lblCurrProcedure.ForeColor = System.Drawing.Color.White;
         this.lblCurrProcedure.Location = new System.Drawing.Point(294, 179);
         this.lblCurrProcedure.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.lblCurrProcedure.Name = "lblCurrProcedure";
         this.lblCurrProcedure.Padding = new System.Windows.Forms.Padding(15, 5, 0, 0);
         this.lblCurrProcedure.Size = new System.Drawing.Size(46, 25);
         this.lblCurrProcedure.TabIndex = 54;
         this.lblCurrProcedure.Text = "n/a";
         // 
         // lblProgress
         // 
         this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lblProgress.AutoSize = true;
         this.tlpFlyOutProgress.SetColumnSpan(this.lblProgress, 2);
         this.lblProgress.Font = new System.Drawing.Font("Segoe UI", 22F);
         this.lblProgress.ForeColor = System.Drawing.Color.White;
         this.lblProgress.Location = new System.Drawing.Point(294, 20);
         this.lblProgress.Name = "lblProgress";
         this.lblProgress.Padding = new System.Windows.Forms.Padding(15, 10, 0, 5);
         this.lblProgress.Size = new System.Drawing.Size(344, 56);
         this.lblProgress.TabIndex = 52;
         this.lblProgress.Text = "0%";
         this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // label162
         // 
         this.label162.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.label162.AutoSize = true;
         this.tlpFlyOutProgress.SetColumnSpan(this.label162, 2);
         this.label162.Font = new System.Drawing.Font("Segoe UI", 14F);
         this.label162.ForeColor = System.Drawing.Color.White;
         this.label162.Location = new System.Drawing.Point(294, 76);
         this.label162.Name = "label162";
         this.label162.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
         this.label162.Size = new System.Drawing.Size(344, 35);
         this.label162.TabIndex = 55;
         this.label162.Text = "complete";
         this.label162.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pConfWelcome
         // 
         this.pConfWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
         this.pConfWelcome.Controls.Add(this.tlpWelcome);
         this.pConfWelcome.Location = new System.Drawing.Point(4, 5);
         this.pConfWelcome.Name = "pConfWelcome";
         this.pConfWelcome.Padding = new System.Windows.Forms.Padding(3);
         this.pConfWelcome.Size = new System.Drawing.Size(1028, 613);
         this.pConfWelcome.TabIndex = 4;
         this.pConfWelcome.Text = "Welcome";
         // 
         // tlpWelcome
         // 
         this.tlpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.tlpWelcome.ColumnCount = 1;
         this.tlpWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpWelcome.Controls.Add(this.label17, 0, 2);
         this.tlpWelcome.Controls.Add(this.label14, 0, 1);
         this.tlpWelcome.Location = new System.Drawing.Point(0, 0);
         this.tlpWelcome.Name = "tlpWelcome";
         this.tlpWelcome.RowCount = 4;
         this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
         this.tlpWelcome.Size = new System.Drawing.Size(1022, 536);
         this.tlpWelcome.TabIndex = 5;
         // 
         // label17
         // 
         this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.label17.AutoSize = true;
         this.label17.Font = new System.Drawing.Font("Segoe UI Light", 20F);
         this.label17.ForeColor = System.Drawing.Color.LightGray;
         this.label17.Location = new System.Drawing.Point(10, 232);
         this.label17.Margin = new System.Windows.Forms.Padding(10);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(1002, 37);
         this.label17.TabIndex = 4;
         this.label17.Text = "Click on the Next button to set up PPOS...";
         this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      }

      #endregion

   }
}
