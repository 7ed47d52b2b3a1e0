using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FastReport;

using MySql.Data;
using MySql.Data.MySqlClient;
using Microsoft.Win32;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Designer layout; tabMain ItemSize 1x1 hides tab headers, so code switches pages by
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pWelcome = new System.Windows.Forms.TabPage();
            this.tlpWelcome = new System.Windows.Forms.TableLayoutPanel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblWelcomeMsg = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.TabPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pTransChoose = new System.Windows.Forms.TabPage();
            this.tlpTransChoose = new System.Windows.Forms.TableLayoutPanel();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.pCashUp = new System.Windows.Forms.TabPage();
            this.tlpCashUp = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCashUpSummary = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCashUp_User = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpCashUpDate = new System.Windows.Forms.DateTimePicker();
            this.btnGetCashUpData = new System.Windows.Forms.Button();
            this.grdCashUpSummary = new System.Windows.Forms.DataGridView();
            this.cCashUpSummary_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCashUpSummary_GroupValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCashUpTotCalculated = new System.Windows.Forms.Label();
            this.lblCashUpTotCounted = new System.Windows.Forms.Label();
            this.lblCashUpTotDifference = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCashUp_Note = new System.Windows.Forms.TextBox();
            this.tlpCashUpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCashUpDeductions = new System.Windows.Forms.TableLayoutPanel();
            this.txtCashUp_DeductionsVal1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsVal2 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsReason1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsReason2 = new System.Windows.Forms.TextBox();
            this.lblCashUp_TotDeductions = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCashUp_DeductionsReason3 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsReason4 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsReason5 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsVal3 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsVal4 = new System.Windows.Forms.TextBox();
            this.txtCashUp_DeductionsVal5 = new System.Windows.Forms.TextBox();
            this.tlpCashUpCash = new System.Windows.Forms.TableLayoutPanel();
            this.lblCashUp_CashVal1 = new System.Windows.Forms.Label();
            this.lblCashUp_CashVal2 = new System.Windows.Forms.Label();
            this.lblCashUp_CashVal3 = new System.Windows.Forms.Label();
            this.lblCashUp_CashVal4 = new System.Windows.Forms.Label();
            this.lblCashUp_CashVal5 = new System.Windows.Forms.Label();
            this.lblCashUp_CashCoins = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCashUp_CashVal1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashVal2 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashVal3 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashVal4 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashVal5 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashCoins = new System.Windows.Forms.TextBox();
            this.lblCashUp_TotCash = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCashUp_CashOther1 = new System.Windows.Forms.Label();
            this.lblCashUp_CashOther2 = new System.Windows.Forms.Label();
            this.txtCashUp_CashOther1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashOther2 = new System.Windows.Forms.TextBox();
            this.tlpCashUpCard = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.lblCashUp_CardSales = new System.Windows.Forms.Label();
            this.lblCashUp_CardPayments = new System.Windows.Forms.Label();
            this.lblCashUp_CardRefunds = new System.Windows.Forms.Label();
            this.lblCashUp_CardOther = new System.Windows.Forms.Label();
            this.txtCashUp_CardSales = new System.Windows.Forms.TextBox();
            this.lblCashUp_TotCards = new System.Windows.Forms.Label();
            this.txtCashUp_CardPayments = new System.Windows.Forms.TextBox();
            this.txtCashUp_CardRefunds = new System.Windows.Forms.TextBox();
            this.txtCashUp_CardOther = new System.Windows.Forms.TextBox();
            this.btnCashUp_CardsSales = new System.Windows.Forms.Button();
            this.btnCashUp_CardsPayments = new System.Windows.Forms.Button();
            this.btnCashUp_CardsRefunds = new System.Windows.Forms.Button();
            this.btnCashUp_CardsOther = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tlpCashUpAdditions = new System.Windows.Forms.TableLayoutPanel();
            this.txtCashUp_AdditionsVal1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsVal2 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsReason1 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsReason2 = new System.Windows.Forms.TextBox();
            this.lblCashUp_TotAdditions = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCashUp_AdditionsReason4 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsReason5 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsVal4 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsVal5 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsVal3 = new System.Windows.Forms.TextBox();
            this.txtCashUp_AdditionsReason3 = new System.Windows.Forms.TextBox();
            this.txtCashUp_CashConf = new System.Windows.Forms.TextBox();
            this.pDeposit = new System.Windows.Forms.TabPage();
            this.tlpDeposit = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDeposit2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDepositVal1 = new System.Windows.Forms.Label();
            this.lblDepositVal2 = new System.Windows.Forms.Label();
            this.lblDepositVal3 = new System.Windows.Forms.Label();
            this.lblDepositVal4 = new System.Windows.Forms.Label();
            this.lblDepositVal5 = new System.Windows.Forms.Label();
            this.lblDepositVal6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDepositVal1 = new System.Windows.Forms.TextBox();
            this.txtDepositVal2 = new System.Windows.Forms.TextBox();
            this.txtDepositVal3 = new System.Windows.Forms.TextBox();
            this.txtDepositVal4 = new System.Windows.Forms.TextBox();
            this.txtDepositVal5 = new System.Windows.Forms.TextBox();
            this.txtDepositVal6 = new System.Windows.Forms.TextBox();
            this.lblTotalDeposit = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblDepositVal7 = new System.Windows.Forms.Label();
            this.lblDepositVal8 = new System.Windows.Forms.Label();
            this.txtDepositVal7 = new System.Windows.Forms.TextBox();
            this.txtDepositVal8 = new System.Windows.Forms.TextBox();
            this.txtDepositVal9 = new System.Windows.Forms.TextBox();
            this.lblDepositVal9 = new System.Windows.Forms.Label();
            this.tlpDeposit1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDepositNote = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpDeposit_CashupDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDeposit_DepositDate = new System.Windows.Forms.DateTimePicker();
            this.pSearch = new System.Windows.Forms.TabPage();
            this.tlpTransSearch = new System.Windows.Forms.TableLayoutPanel();
            this.grdTransSearch = new System.Windows.Forms.DataGridView();
            this.cTransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotCalculated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotCounted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTotDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchCompanyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTransSearchTransID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTransSearch = new System.Windows.Forms.Label();
            this.txtTransSearch = new MyControls.DelayTextBox();
            this.pCheques = new System.Windows.Forms.TabPage();
            this.tlpCheques = new System.Windows.Forms.TableLayoutPanel();
            this.grdCheques = new System.Windows.Forms.DataGridView();
            this.cCheques_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_ChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_To = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_VAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCheques_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpCheques_CashUpDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnTools = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDivider2 = new System.Windows.Forms.Label();
            this.lblDivider1 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.lblMenuTitle = new System.Windows.Forms.Label();
            this.tt1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.pWelcome.SuspendLayout();
            this.tlpWelcome.SuspendLayout();
            this.pMain.SuspendLayout();
            this.pTransChoose.SuspendLayout();
            this.tlpTransChoose.SuspendLayout();
            this.pCashUp.SuspendLayout();
            this.tlpCashUp.SuspendLayout();
            this.tlpCashUpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCashUpSummary)).BeginInit();
            this.tlpCashUpDetails.SuspendLayout();
            this.tlpCashUpDeductions.SuspendLayout();
            this.tlpCashUpCash.SuspendLayout();
            this.tlpCashUpCard.SuspendLayout();
            this.tlpCashUpAdditions.SuspendLayout();
            this.pDeposit.SuspendLayout();
            this.tlpDeposit.SuspendLayout();
            this.tlpDeposit2.SuspendLayout();
            this.tlpDeposit1.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.tlpTransSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransSearch)).BeginInit();
            this.pCheques.SuspendLayout();
            this.tlpCheques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheques)).BeginInit();
            this.tlpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.pWelcome);
            this.tabMain.Controls.Add(this.pMain);
            this.tabMain.Controls.Add(this.pTransChoose);
            this.tabMain.Controls.Add(this.pCashUp);
            this.tabMain.Controls.Add(this.pDeposit);
            this.tabMain.Controls.Add(this.pSearch);
            this.tabMain.Controls.Add(this.pCheques);
            this.tabMain.ItemSize = new System.Drawing.Size(1, 1);
            this.tabMain.Location = new System.Drawing.Point(-5, 100);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1030, 632);
            this.tabMain.TabIndex = 1;
            this.tabMain.TabStop = false;
            // 
            // pWelcome
            // 
            this.pWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pWelcome.Controls.Add(this.tlpWelcome);
            this.pWelcome.Location = new System.Drawing.Point(4, 5);
            this.pWelcome.Name = "pWelcome";
            this.pWelcome.Size = new System.Drawing.Size(1022, 623);
            this.pWelcome.TabIndex = 2;
            // 
            // tlpWelcome
            // 
            this.tlpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWelcome.ColumnCount = 1;
            this.tlpWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWelcome.Controls.Add(this.lblWelcome, 0, 1);
            this.tlpWelcome.Controls.Add(this.lblWelcomeMsg, 0, 2);
            this.tlpWelcome.Location = new System.Drawing.Point(0, 0);
            this.tlpWelcome.Name = "tlpWelcome";
            this.tlpWelcome.RowCount = 4;
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpWelcome.Size = new System.Drawing.Size(1024, 576);
            this.tlpWelcome.TabIndex = 0;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblWelcome.Location = new System.Drawing.Point(10, 151);
            this.lblWelcome.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(1004, 74);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome to CashUp";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWelcomeMsg
            // 
            this.lblWelcomeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcomeMsg.AutoSize = true;
            this.lblWelcomeMsg.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblWelcomeMsg.ForeColor = System.Drawing.Color.White;
            this.lblWelcomeMsg.Location = new System.Drawing.Point(10, 245);
            this.lblWelcomeMsg.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcomeMsg.Name = "lblWelcomeMsg";
            this.lblWelcomeMsg.Size = new System.Drawing.Size(1004, 37);
            this.lblWelcomeMsg.TabIndex = 1;
            this.lblWelcomeMsg.Text = "Busy loading, please wait...";
            this.lblWelcomeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMain
            // 
            this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pMain.Controls.Add(this.tlpMain);
            this.pMain.Location = new System.Drawing.Point(4, 5);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(3);
            this.pMain.Size = new System.Drawing.Size(1022, 623);
            this.pMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(1024, 576);
            this.tlpMain.TabIndex = 0;
            // 
            // pTransChoose
            // 
            this.pTransChoose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pTransChoose.Controls.Add(this.tlpTransChoose);
            this.pTransChoose.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.pTransChoose.Location = new System.Drawing.Point(4, 5);
            this.pTransChoose.Name = "pTransChoose";
            this.pTransChoose.Size = new System.Drawing.Size(1022, 623);
            this.pTransChoose.TabIndex = 3;
            this.pTransChoose.Text = "TransChoose";
            // 
            // tlpTransChoose
            // 
            this.tlpTransChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransChoose.BackColor = System.Drawing.Color.Transparent;
            this.tlpTransChoose.ColumnCount = 3;
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransChoose.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransChoose.Controls.Add(this.flpMain, 1, 0);
            this.tlpTransChoose.Location = new System.Drawing.Point(0, 0);
            this.tlpTransChoose.Name = "tlpTransChoose";
            this.tlpTransChoose.RowCount = 2;
            this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransChoose.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpTransChoose.Size = new System.Drawing.Size(1008, 608);
            this.tlpTransChoose.TabIndex = 3;
            // 
            // flpMain
            // 
            this.flpMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(496, 40);
            this.flpMain.Margin = new System.Windows.Forms.Padding(3, 40, 3, 3);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.flpMain.Size = new System.Drawing.Size(15, 0);
            this.flpMain.TabIndex = 0;
            // 
            // pCashUp
            // 
            this.pCashUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pCashUp.Controls.Add(this.tlpCashUp);
            this.pCashUp.Controls.Add(this.txtCashUp_CashConf);
            this.pCashUp.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.pCashUp.Location = new System.Drawing.Point(4, 5);
            this.pCashUp.Name = "pCashUp";
            this.pCashUp.Size = new System.Drawing.Size(1022, 623);
            this.pCashUp.TabIndex = 4;
            this.pCashUp.Text = programName;
            // 
            // tlpCashUp
            // 
            this.tlpCashUp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUp.ColumnCount = 4;
            this.tlpCashUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tlpCashUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.tlpCashUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpCashUp.Controls.Add(this.tlpCashUpSummary, 1, 0);
            this.tlpCashUp.Controls.Add(this.tlpCashUpDetails, 2, 0);
            this.tlpCashUp.Location = new System.Drawing.Point(0, 1);
            this.tlpCashUp.Name = "tlpCashUp";
            this.tlpCashUp.RowCount = 2;
            this.tlpCashUp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCashUp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUp.Size = new System.Drawing.Size(1019, 585);
            this.tlpCashUp.TabIndex = 0;
            // 
            // tlpCashUpSummary
            // 
            this.tlpCashUpSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpSummary.AutoScroll = true;
            this.tlpCashUpSummary.ColumnCount = 5;
            this.tlpCashUpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCashUpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCashUpSummary.Controls.Add(this.label2, 1, 1);
            this.tlpCashUpSummary.Controls.Add(this.btnCashUp_User, 2, 1);
            this.tlpCashUpSummary.Controls.Add(this.label3, 1, 2);
            this.tlpCashUpSummary.Controls.Add(this.dtpCashUpDate, 2, 2);
            this.tlpCashUpSummary.Controls.Add(this.btnGetCashUpData, 2, 3);
            this.tlpCashUpSummary.Controls.Add(this.grdCashUpSummary, 1, 5);
            this.tlpCashUpSummary.Controls.Add(this.lblCashUpTotCalculated, 3, 6);
            this.tlpCashUpSummary.Controls.Add(this.lblCashUpTotCounted, 3, 7);
            this.tlpCashUpSummary.Controls.Add(this.lblCashUpTotDifference, 3, 8);
            this.tlpCashUpSummary.Controls.Add(this.label4, 1, 6);
            this.tlpCashUpSummary.Controls.Add(this.label5, 1, 7);
            this.tlpCashUpSummary.Controls.Add(this.label6, 1, 8);
            this.tlpCashUpSummary.Controls.Add(this.label7, 1, 10);
            this.tlpCashUpSummary.Controls.Add(this.txtCashUp_Note, 1, 11);
            this.tlpCashUpSummary.Location = new System.Drawing.Point(23, 3);
            this.tlpCashUpSummary.Name = "tlpCashUpSummary";
            this.tlpCashUpSummary.RowCount = 13;
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpSummary.Size = new System.Drawing.Size(438, 559);
            this.tlpCashUpSummary.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(16, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "User";
            // 
            // btnCashUp_User
            // 
            this.btnCashUp_User.AutoSize = true;
            this.btnCashUp_User.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.tlpCashUpSummary.SetColumnSpan(this.btnCashUp_User, 2);
            this.btnCashUp_User.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCashUp_User.FlatAppearance.BorderSize = 2;
            this.btnCashUp_User.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_User.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_User.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashUp_User.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnCashUp_User.ForeColor = System.Drawing.Color.White;
            this.btnCashUp_User.Image = ((System.Drawing.Image)(resources.GetObject("btnCashUp_User.Image")));
            this.btnCashUp_User.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashUp_User.Location = new System.Drawing.Point(148, 43);
            this.btnCashUp_User.Name = "btnCashUp_User";
            this.btnCashUp_User.Size = new System.Drawing.Size(255, 41);
            this.btnCashUp_User.TabIndex = 3;
            this.btnCashUp_User.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCashUp_User.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCashUp_User.UseVisualStyleBackColor = false;
            this.btnCashUp_User.Click += new System.EventHandler(this.btnCashUp_User_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(16, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Transactions Date";
            // 
            // dtpCashUpDate
            // 
            this.tlpCashUpSummary.SetColumnSpan(this.dtpCashUpDate, 2);
            this.dtpCashUpDate.Location = new System.Drawing.Point(148, 97);
            this.dtpCashUpDate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dtpCashUpDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtpCashUpDate.Name = "dtpCashUpDate";
            this.dtpCashUpDate.Size = new System.Drawing.Size(255, 27);
            this.dtpCashUpDate.TabIndex = 5;
            // 
            // btnGetCashUpData
            // 
            this.btnGetCashUpData.AutoSize = true;
            this.btnGetCashUpData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnGetCashUpData.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnGetCashUpData.FlatAppearance.BorderSize = 0;
            this.btnGetCashUpData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnGetCashUpData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnGetCashUpData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCashUpData.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnGetCashUpData.ForeColor = System.Drawing.Color.White;
            this.btnGetCashUpData.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGetCashUpData.Location = new System.Drawing.Point(148, 144);
            this.btnGetCashUpData.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnGetCashUpData.Name = "btnGetCashUpData";
            this.btnGetCashUpData.Size = new System.Drawing.Size(158, 45);
            this.btnGetCashUpData.TabIndex = 6;
            this.btnGetCashUpData.Text = "Get data";
            this.btnGetCashUpData.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGetCashUpData.UseVisualStyleBackColor = false;
            this.btnGetCashUpData.Click += new System.EventHandler(this.btnGetCashUpData_Click);
            // 
            // grdCashUpSummary
            // 
            this.grdCashUpSummary.AllowUserToAddRows = false;
            this.grdCashUpSummary.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCashUpSummary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.grdCashUpSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCashUpSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdCashUpSummary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdCashUpSummary.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdCashUpSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdCashUpSummary.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdCashUpSummary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdCashUpSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.grdCashUpSummary.ColumnHeadersHeight = 40;
            this.grdCashUpSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCashUpSummary_GroupName,
            this.cCashUpSummary_GroupValue});
            this.tlpCashUpSummary.SetColumnSpan(this.grdCashUpSummary, 3);
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdCashUpSummary.DefaultCellStyle = dataGridViewCellStyle9;
            this.grdCashUpSummary.EnableHeadersVisualStyles = false;
            this.grdCashUpSummary.GridColor = System.Drawing.Color.Gray;
            this.grdCashUpSummary.Location = new System.Drawing.Point(16, 207);
            this.grdCashUpSummary.MultiSelect = false;
            this.grdCashUpSummary.Name = "grdCashUpSummary";
            this.grdCashUpSummary.ReadOnly = true;
            this.grdCashUpSummary.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCashUpSummary.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.grdCashUpSummary.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.grdCashUpSummary.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCashUpSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCashUpSummary.ShowEditingIcon = false;
            this.grdCashUpSummary.Size = new System.Drawing.Size(388, 197);
            this.grdCashUpSummary.StandardTab = true;
            this.grdCashUpSummary.TabIndex = 7;
            // 
            // cCashUpSummary_GroupName
            // 
            this.cCashUpSummary_GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cCashUpSummary_GroupName.DefaultCellStyle = dataGridViewCellStyle11;
            this.cCashUpSummary_GroupName.FillWeight = 600F;
            this.cCashUpSummary_GroupName.HeaderText = "Trans. Type";
            this.cCashUpSummary_GroupName.Name = "cCashUpSummary_GroupName";
            this.cCashUpSummary_GroupName.ReadOnly = true;
            // 
            // cCashUpSummary_GroupValue
            // 
            this.cCashUpSummary_GroupValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCashUpSummary_GroupValue.DefaultCellStyle = dataGridViewCellStyle12;
            this.cCashUpSummary_GroupValue.FillWeight = 400F;
            this.cCashUpSummary_GroupValue.HeaderText = "Value";
            this.cCashUpSummary_GroupValue.Name = "cCashUpSummary_GroupValue";
            this.cCashUpSummary_GroupValue.ReadOnly = true;
            // 
            // lblCashUpTotCalculated
            // 
            this.lblCashUpTotCalculated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUpTotCalculated.AutoSize = true;
            this.lblCashUpTotCalculated.ForeColor = System.Drawing.Color.White;
            this.lblCashUpTotCalculated.Location = new System.Drawing.Point(312, 407);
            this.lblCashUpTotCalculated.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lblCashUpTotCalculated.Name = "lblCashUpTotCalculated";
            this.lblCashUpTotCalculated.Size = new System.Drawing.Size(92, 20);
            this.lblCashUpTotCalculated.TabIndex = 11;
            this.lblCashUpTotCalculated.Text = "0.00";
            this.lblCashUpTotCalculated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCashUpTotCounted
            // 
            this.lblCashUpTotCounted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUpTotCounted.AutoSize = true;
            this.lblCashUpTotCounted.ForeColor = System.Drawing.Color.White;
            this.lblCashUpTotCounted.Location = new System.Drawing.Point(312, 432);
            this.lblCashUpTotCounted.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lblCashUpTotCounted.Name = "lblCashUpTotCounted";
            this.lblCashUpTotCounted.Size = new System.Drawing.Size(92, 20);
            this.lblCashUpTotCounted.TabIndex = 12;
            this.lblCashUpTotCounted.Text = "0.00";
            this.lblCashUpTotCounted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCashUpTotDifference
            // 
            this.lblCashUpTotDifference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUpTotDifference.AutoSize = true;
            this.lblCashUpTotDifference.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblCashUpTotDifference.ForeColor = System.Drawing.Color.White;
            this.lblCashUpTotDifference.Location = new System.Drawing.Point(312, 457);
            this.lblCashUpTotDifference.Name = "lblCashUpTotDifference";
            this.lblCashUpTotDifference.Size = new System.Drawing.Size(92, 30);
            this.lblCashUpTotDifference.TabIndex = 13;
            this.lblCashUpTotDifference.Text = "0.00";
            this.lblCashUpTotDifference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gainsboro;
            this.label4.Location = new System.Drawing.Point(16, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Total Calculated";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gainsboro;
            this.label5.Location = new System.Drawing.Point(16, 432);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Total Counted";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label6.ForeColor = System.Drawing.Color.Gainsboro;
            this.label6.Location = new System.Drawing.Point(16, 457);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 30);
            this.label6.TabIndex = 10;
            this.label6.Text = "Difference";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Gainsboro;
            this.label7.Location = new System.Drawing.Point(16, 513);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Note";
            // 
            // txtCashUp_Note
            // 
            this.txtCashUp_Note.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCashUp_Note.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashUpSummary.SetColumnSpan(this.txtCashUp_Note, 3);
            this.txtCashUp_Note.Location = new System.Drawing.Point(16, 536);
            this.txtCashUp_Note.Multiline = true;
            this.txtCashUp_Note.Name = "txtCashUp_Note";
            this.txtCashUp_Note.Size = new System.Drawing.Size(388, 138);
            this.txtCashUp_Note.TabIndex = 15;
            // 
            // tlpCashUpDetails
            // 
            this.tlpCashUpDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpDetails.AutoScroll = true;
            this.tlpCashUpDetails.ColumnCount = 3;
            this.tlpCashUpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCashUpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCashUpDetails.Controls.Add(this.tlpCashUpDeductions, 1, 4);
            this.tlpCashUpDetails.Controls.Add(this.tlpCashUpCash, 1, 1);
            this.tlpCashUpDetails.Controls.Add(this.tlpCashUpCard, 1, 2);
            this.tlpCashUpDetails.Controls.Add(this.tlpCashUpAdditions, 1, 3);
            this.tlpCashUpDetails.Location = new System.Drawing.Point(467, 3);
            this.tlpCashUpDetails.Name = "tlpCashUpDetails";
            this.tlpCashUpDetails.RowCount = 6;
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpCashUpDetails.Size = new System.Drawing.Size(494, 559);
            this.tlpCashUpDetails.TabIndex = 1;
            // 
            // tlpCashUpDeductions
            // 
            this.tlpCashUpDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpDeductions.AutoSize = true;
            this.tlpCashUpDeductions.ColumnCount = 4;
            this.tlpCashUpDeductions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpDeductions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpDeductions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpDeductions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsVal1, 2, 1);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsVal2, 2, 2);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsReason1, 1, 1);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsReason2, 1, 2);
            this.tlpCashUpDeductions.Controls.Add(this.lblCashUp_TotDeductions, 2, 6);
            this.tlpCashUpDeductions.Controls.Add(this.label31, 1, 6);
            this.tlpCashUpDeductions.Controls.Add(this.label27, 0, 0);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsReason3, 1, 3);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsReason4, 1, 4);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsReason5, 1, 5);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsVal3, 2, 3);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsVal4, 2, 4);
            this.tlpCashUpDeductions.Controls.Add(this.txtCashUp_DeductionsVal5, 2, 5);
            this.tlpCashUpDeductions.Location = new System.Drawing.Point(-19, 955);
            this.tlpCashUpDeductions.Margin = new System.Windows.Forms.Padding(3, 25, 3, 3);
            this.tlpCashUpDeductions.Name = "tlpCashUpDeductions";
            this.tlpCashUpDeductions.RowCount = 7;
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpDeductions.Size = new System.Drawing.Size(533, 230);
            this.tlpCashUpDeductions.TabIndex = 3;
            // 
            // txtCashUp_DeductionsVal1
            // 
            this.txtCashUp_DeductionsVal1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsVal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsVal1.Location = new System.Drawing.Point(340, 38);
            this.txtCashUp_DeductionsVal1.Name = "txtCashUp_DeductionsVal1";
            this.txtCashUp_DeductionsVal1.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_DeductionsVal1.TabIndex = 1;
            this.txtCashUp_DeductionsVal1.Text = "0.00";
            this.txtCashUp_DeductionsVal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_DeductionsVal1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_DeductionsVal1.Leave += new System.EventHandler(this.txtCashUp_Deductions_Leave);
            // 
            // txtCashUp_DeductionsVal2
            // 
            this.txtCashUp_DeductionsVal2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsVal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsVal2.Location = new System.Drawing.Point(340, 71);
            this.txtCashUp_DeductionsVal2.Name = "txtCashUp_DeductionsVal2";
            this.txtCashUp_DeductionsVal2.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_DeductionsVal2.TabIndex = 3;
            this.txtCashUp_DeductionsVal2.Text = "0.00";
            this.txtCashUp_DeductionsVal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_DeductionsVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_DeductionsVal2.Leave += new System.EventHandler(this.txtCashUp_Deductions_Leave);
            // 
            // txtCashUp_DeductionsReason1
            // 
            this.txtCashUp_DeductionsReason1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsReason1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsReason1.Location = new System.Drawing.Point(23, 38);
            this.txtCashUp_DeductionsReason1.Name = "txtCashUp_DeductionsReason1";
            this.txtCashUp_DeductionsReason1.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_DeductionsReason1.TabIndex = 0;
            // 
            // txtCashUp_DeductionsReason2
            // 
            this.txtCashUp_DeductionsReason2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsReason2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsReason2.Location = new System.Drawing.Point(23, 71);
            this.txtCashUp_DeductionsReason2.Name = "txtCashUp_DeductionsReason2";
            this.txtCashUp_DeductionsReason2.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_DeductionsReason2.TabIndex = 2;
            // 
            // lblCashUp_TotDeductions
            // 
            this.lblCashUp_TotDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUp_TotDeductions.AutoSize = true;
            this.lblCashUp_TotDeductions.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblCashUp_TotDeductions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCashUp_TotDeductions.Location = new System.Drawing.Point(340, 200);
            this.lblCashUp_TotDeductions.Name = "lblCashUp_TotDeductions";
            this.lblCashUp_TotDeductions.Size = new System.Drawing.Size(170, 30);
            this.lblCashUp_TotDeductions.TabIndex = 26;
            this.lblCashUp_TotDeductions.Text = "0.00";
            this.lblCashUp_TotDeductions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label31.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label31.Location = new System.Drawing.Point(148, 200);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(186, 30);
            this.label31.TabIndex = 25;
            this.label31.Text = "- Total Deductions";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.tlpCashUpDeductions.SetColumnSpan(this.label27, 2);
            this.label27.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label27.Location = new System.Drawing.Point(3, 0);
            this.label27.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(135, 30);
            this.label27.TabIndex = 3;
            this.label27.Text = "- Deductions";
            // 
            // txtCashUp_DeductionsReason3
            // 
            this.txtCashUp_DeductionsReason3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsReason3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsReason3.Location = new System.Drawing.Point(23, 104);
            this.txtCashUp_DeductionsReason3.Name = "txtCashUp_DeductionsReason3";
            this.txtCashUp_DeductionsReason3.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_DeductionsReason3.TabIndex = 4;
            // 
            // txtCashUp_DeductionsReason4
            // 
            this.txtCashUp_DeductionsReason4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsReason4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsReason4.Location = new System.Drawing.Point(23, 137);
            this.txtCashUp_DeductionsReason4.Name = "txtCashUp_DeductionsReason4";
            this.txtCashUp_DeductionsReason4.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_DeductionsReason4.TabIndex = 6;
            // 
            // txtCashUp_DeductionsReason5
            // 
            this.txtCashUp_DeductionsReason5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsReason5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsReason5.Location = new System.Drawing.Point(23, 170);
            this.txtCashUp_DeductionsReason5.Name = "txtCashUp_DeductionsReason5";
            this.txtCashUp_DeductionsReason5.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_DeductionsReason5.TabIndex = 8;
            // 
            // txtCashUp_DeductionsVal3
            // 
            this.txtCashUp_DeductionsVal3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsVal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsVal3.Location = new System.Drawing.Point(340, 104);
            this.txtCashUp_DeductionsVal3.Name = "txtCashUp_DeductionsVal3";
            this.txtCashUp_DeductionsVal3.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_DeductionsVal3.TabIndex = 5;
            this.txtCashUp_DeductionsVal3.Text = "0.00";
            this.txtCashUp_DeductionsVal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_DeductionsVal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_DeductionsVal3.Leave += new System.EventHandler(this.txtCashUp_Deductions_Leave);
            // 
            // txtCashUp_DeductionsVal4
            // 
            this.txtCashUp_DeductionsVal4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsVal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsVal4.Location = new System.Drawing.Point(340, 137);
            this.txtCashUp_DeductionsVal4.Name = "txtCashUp_DeductionsVal4";
            this.txtCashUp_DeductionsVal4.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_DeductionsVal4.TabIndex = 7;
            this.txtCashUp_DeductionsVal4.Text = "0.00";
            this.txtCashUp_DeductionsVal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_DeductionsVal4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_DeductionsVal4.Leave += new System.EventHandler(this.txtCashUp_Deductions_Leave);
            // 
            // txtCashUp_DeductionsVal5
            // 
            this.txtCashUp_DeductionsVal5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_DeductionsVal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_DeductionsVal5.Location = new System.Drawing.Point(340, 170);
            this.txtCashUp_DeductionsVal5.Name = "txtCashUp_DeductionsVal5";
            this.txtCashUp_DeductionsVal5.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_DeductionsVal5.TabIndex = 9;
            this.txtCashUp_DeductionsVal5.Text = "0.00";
            this.txtCashUp_DeductionsVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_DeductionsVal5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_DeductionsVal5.Leave += new System.EventHandler(this.txtCashUp_Deductions_Leave);
            // 
            // tlpCashUpCash
            // 
            this.tlpCashUpCash.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpCash.AutoSize = true;
            this.tlpCashUpCash.ColumnCount = 4;
            this.tlpCashUpCash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpCash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashVal1, 1, 1);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashVal2, 1, 2);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashVal3, 1, 3);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashVal4, 1, 4);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashVal5, 1, 5);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashCoins, 1, 6);
            this.tlpCashUpCash.Controls.Add(this.label17, 1, 9);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashVal1, 2, 1);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashVal2, 2, 2);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashVal3, 2, 3);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashVal4, 2, 4);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashVal5, 2, 5);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashCoins, 2, 6);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_TotCash, 2, 9);
            this.tlpCashUpCash.Controls.Add(this.label10, 0, 0);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashOther1, 1, 7);
            this.tlpCashUpCash.Controls.Add(this.lblCashUp_CashOther2, 1, 8);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashOther1, 2, 7);
            this.tlpCashUpCash.Controls.Add(this.txtCashUp_CashOther2, 2, 8);
            this.tlpCashUpCash.Location = new System.Drawing.Point(-19, 43);
            this.tlpCashUpCash.Name = "tlpCashUpCash";
            this.tlpCashUpCash.RowCount = 10;
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCash.Size = new System.Drawing.Size(533, 329);
            this.tlpCashUpCash.TabIndex = 0;
            // 
            // lblCashUp_CashVal1
            // 
            this.lblCashUp_CashVal1.AutoSize = true;
            this.lblCashUp_CashVal1.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashVal1.Location = new System.Drawing.Point(23, 35);
            this.lblCashUp_CashVal1.Name = "lblCashUp_CashVal1";
            this.lblCashUp_CashVal1.Size = new System.Drawing.Size(42, 20);
            this.lblCashUp_CashVal1.TabIndex = 2;
            this.lblCashUp_CashVal1.Text = "R200";
            this.lblCashUp_CashVal1.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashVal2
            // 
            this.lblCashUp_CashVal2.AutoSize = true;
            this.lblCashUp_CashVal2.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashVal2.Location = new System.Drawing.Point(23, 68);
            this.lblCashUp_CashVal2.Name = "lblCashUp_CashVal2";
            this.lblCashUp_CashVal2.Size = new System.Drawing.Size(42, 20);
            this.lblCashUp_CashVal2.TabIndex = 3;
            this.lblCashUp_CashVal2.Text = "R100";
            this.lblCashUp_CashVal2.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashVal3
            // 
            this.lblCashUp_CashVal3.AutoSize = true;
            this.lblCashUp_CashVal3.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashVal3.Location = new System.Drawing.Point(23, 101);
            this.lblCashUp_CashVal3.Name = "lblCashUp_CashVal3";
            this.lblCashUp_CashVal3.Size = new System.Drawing.Size(34, 20);
            this.lblCashUp_CashVal3.TabIndex = 4;
            this.lblCashUp_CashVal3.Text = "R50";
            this.lblCashUp_CashVal3.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashVal4
            // 
            this.lblCashUp_CashVal4.AutoSize = true;
            this.lblCashUp_CashVal4.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashVal4.Location = new System.Drawing.Point(23, 134);
            this.lblCashUp_CashVal4.Name = "lblCashUp_CashVal4";
            this.lblCashUp_CashVal4.Size = new System.Drawing.Size(34, 20);
            this.lblCashUp_CashVal4.TabIndex = 5;
            this.lblCashUp_CashVal4.Text = "R20";
            this.lblCashUp_CashVal4.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashVal5
            // 
            this.lblCashUp_CashVal5.AutoSize = true;
            this.lblCashUp_CashVal5.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashVal5.Location = new System.Drawing.Point(23, 167);
            this.lblCashUp_CashVal5.Name = "lblCashUp_CashVal5";
            this.lblCashUp_CashVal5.Size = new System.Drawing.Size(34, 20);
            this.lblCashUp_CashVal5.TabIndex = 6;
            this.lblCashUp_CashVal5.Text = "R10";
            this.lblCashUp_CashVal5.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashCoins
            // 
            this.lblCashUp_CashCoins.AutoSize = true;
            this.lblCashUp_CashCoins.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashCoins.Location = new System.Drawing.Point(23, 200);
            this.lblCashUp_CashCoins.Name = "lblCashUp_CashCoins";
            this.lblCashUp_CashCoins.Size = new System.Drawing.Size(45, 20);
            this.lblCashUp_CashCoins.TabIndex = 7;
            this.lblCashUp_CashCoins.Text = "Coins";
            this.lblCashUp_CashCoins.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label17.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label17.Location = new System.Drawing.Point(23, 299);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 30);
            this.label17.TabIndex = 8;
            this.label17.Text = "Total Cash";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCashUp_CashVal1
            // 
            this.txtCashUp_CashVal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashVal1.Location = new System.Drawing.Point(139, 38);
            this.txtCashUp_CashVal1.Name = "txtCashUp_CashVal1";
            this.txtCashUp_CashVal1.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashVal1.TabIndex = 9;
            this.txtCashUp_CashVal1.Text = "0";
            this.txtCashUp_CashVal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashVal1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashVal1.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashVal2
            // 
            this.txtCashUp_CashVal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashVal2.Location = new System.Drawing.Point(139, 71);
            this.txtCashUp_CashVal2.Name = "txtCashUp_CashVal2";
            this.txtCashUp_CashVal2.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashVal2.TabIndex = 10;
            this.txtCashUp_CashVal2.Text = "0";
            this.txtCashUp_CashVal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashVal2.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashVal3
            // 
            this.txtCashUp_CashVal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashVal3.Location = new System.Drawing.Point(139, 104);
            this.txtCashUp_CashVal3.Name = "txtCashUp_CashVal3";
            this.txtCashUp_CashVal3.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashVal3.TabIndex = 11;
            this.txtCashUp_CashVal3.Text = "0";
            this.txtCashUp_CashVal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashVal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashVal3.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashVal4
            // 
            this.txtCashUp_CashVal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashVal4.Location = new System.Drawing.Point(139, 137);
            this.txtCashUp_CashVal4.Name = "txtCashUp_CashVal4";
            this.txtCashUp_CashVal4.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashVal4.TabIndex = 12;
            this.txtCashUp_CashVal4.Text = "0";
            this.txtCashUp_CashVal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashVal4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashVal4.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashVal5
            // 
            this.txtCashUp_CashVal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashVal5.Location = new System.Drawing.Point(139, 170);
            this.txtCashUp_CashVal5.Name = "txtCashUp_CashVal5";
            this.txtCashUp_CashVal5.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashVal5.TabIndex = 13;
            this.txtCashUp_CashVal5.Text = "0";
            this.txtCashUp_CashVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashVal5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashVal5.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashCoins
            // 
            this.txtCashUp_CashCoins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashCoins.Location = new System.Drawing.Point(139, 203);
            this.txtCashUp_CashCoins.Name = "txtCashUp_CashCoins";
            this.txtCashUp_CashCoins.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashCoins.TabIndex = 14;
            this.txtCashUp_CashCoins.Text = "0.00";
            this.txtCashUp_CashCoins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashCoins.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashCoins.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // lblCashUp_TotCash
            // 
            this.lblCashUp_TotCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUp_TotCash.AutoSize = true;
            this.lblCashUp_TotCash.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblCashUp_TotCash.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCashUp_TotCash.Location = new System.Drawing.Point(139, 299);
            this.lblCashUp_TotCash.Name = "lblCashUp_TotCash";
            this.lblCashUp_TotCash.Size = new System.Drawing.Size(170, 30);
            this.lblCashUp_TotCash.TabIndex = 15;
            this.lblCashUp_TotCash.Text = "0.00";
            this.lblCashUp_TotCash.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.tlpCashUpCash.SetColumnSpan(this.label10, 3);
            this.label10.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 30);
            this.label10.TabIndex = 1;
            this.label10.Text = "Cash";
            // 
            // lblCashUp_CashOther1
            // 
            this.lblCashUp_CashOther1.AutoSize = true;
            this.lblCashUp_CashOther1.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashOther1.Location = new System.Drawing.Point(23, 233);
            this.lblCashUp_CashOther1.Name = "lblCashUp_CashOther1";
            this.lblCashUp_CashOther1.Size = new System.Drawing.Size(58, 20);
            this.lblCashUp_CashOther1.TabIndex = 16;
            this.lblCashUp_CashOther1.Text = "Other 1";
            this.lblCashUp_CashOther1.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // lblCashUp_CashOther2
            // 
            this.lblCashUp_CashOther2.AutoSize = true;
            this.lblCashUp_CashOther2.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CashOther2.Location = new System.Drawing.Point(23, 266);
            this.lblCashUp_CashOther2.Name = "lblCashUp_CashOther2";
            this.lblCashUp_CashOther2.Size = new System.Drawing.Size(58, 20);
            this.lblCashUp_CashOther2.TabIndex = 17;
            this.lblCashUp_CashOther2.Text = "Other 2";
            this.lblCashUp_CashOther2.Click += new System.EventHandler(this.lblCashUp_CashLabel_Click);
            // 
            // txtCashUp_CashOther1
            // 
            this.txtCashUp_CashOther1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashOther1.Location = new System.Drawing.Point(139, 236);
            this.txtCashUp_CashOther1.Name = "txtCashUp_CashOther1";
            this.txtCashUp_CashOther1.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashOther1.TabIndex = 18;
            this.txtCashUp_CashOther1.Text = "0.00";
            this.txtCashUp_CashOther1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashOther1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashOther1.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // txtCashUp_CashOther2
            // 
            this.txtCashUp_CashOther2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashOther2.Location = new System.Drawing.Point(139, 269);
            this.txtCashUp_CashOther2.Name = "txtCashUp_CashOther2";
            this.txtCashUp_CashOther2.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CashOther2.TabIndex = 19;
            this.txtCashUp_CashOther2.Text = "0.00";
            this.txtCashUp_CashOther2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CashOther2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CashOther2.Leave += new System.EventHandler(this.txtCashUp_Cash_Leave);
            // 
            // tlpCashUpCard
            // 
            this.tlpCashUpCard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpCard.AutoSize = true;
            this.tlpCashUpCard.ColumnCount = 5;
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpCard.Controls.Add(this.label28, 1, 5);
            this.tlpCashUpCard.Controls.Add(this.lblCashUp_CardSales, 2, 1);
            this.tlpCashUpCard.Controls.Add(this.lblCashUp_CardPayments, 2, 2);
            this.tlpCashUpCard.Controls.Add(this.lblCashUp_CardRefunds, 2, 3);
            this.tlpCashUpCard.Controls.Add(this.lblCashUp_CardOther, 2, 4);
            this.tlpCashUpCard.Controls.Add(this.txtCashUp_CardSales, 3, 1);
            this.tlpCashUpCard.Controls.Add(this.lblCashUp_TotCards, 3, 5);
            this.tlpCashUpCard.Controls.Add(this.txtCashUp_CardPayments, 3, 2);
            this.tlpCashUpCard.Controls.Add(this.txtCashUp_CardRefunds, 3, 3);
            this.tlpCashUpCard.Controls.Add(this.txtCashUp_CardOther, 3, 4);
            this.tlpCashUpCard.Controls.Add(this.btnCashUp_CardsSales, 1, 1);
            this.tlpCashUpCard.Controls.Add(this.btnCashUp_CardsPayments, 1, 2);
            this.tlpCashUpCard.Controls.Add(this.btnCashUp_CardsRefunds, 1, 3);
            this.tlpCashUpCard.Controls.Add(this.btnCashUp_CardsOther, 1, 4);
            this.tlpCashUpCard.Controls.Add(this.label19, 0, 0);
            this.tlpCashUpCard.Location = new System.Drawing.Point(-19, 400);
            this.tlpCashUpCard.Margin = new System.Windows.Forms.Padding(3, 25, 3, 3);
            this.tlpCashUpCard.Name = "tlpCashUpCard";
            this.tlpCashUpCard.RowCount = 7;
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpCard.Size = new System.Drawing.Size(533, 269);
            this.tlpCashUpCard.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.tlpCashUpCard.SetColumnSpan(this.label28, 2);
            this.label28.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label28.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label28.Location = new System.Drawing.Point(23, 219);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(118, 30);
            this.label28.TabIndex = 16;
            this.label28.Text = "Total Cards";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCashUp_CardSales
            // 
            this.lblCashUp_CardSales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashUp_CardSales.AutoSize = true;
            this.lblCashUp_CardSales.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CardSales.Location = new System.Drawing.Point(69, 48);
            this.lblCashUp_CardSales.Name = "lblCashUp_CardSales";
            this.lblCashUp_CardSales.Size = new System.Drawing.Size(43, 20);
            this.lblCashUp_CardSales.TabIndex = 3;
            this.lblCashUp_CardSales.Text = "Sales";
            // 
            // lblCashUp_CardPayments
            // 
            this.lblCashUp_CardPayments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashUp_CardPayments.AutoSize = true;
            this.lblCashUp_CardPayments.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CardPayments.Location = new System.Drawing.Point(69, 94);
            this.lblCashUp_CardPayments.Name = "lblCashUp_CardPayments";
            this.lblCashUp_CardPayments.Size = new System.Drawing.Size(71, 20);
            this.lblCashUp_CardPayments.TabIndex = 4;
            this.lblCashUp_CardPayments.Text = "Payments";
            // 
            // lblCashUp_CardRefunds
            // 
            this.lblCashUp_CardRefunds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashUp_CardRefunds.AutoSize = true;
            this.lblCashUp_CardRefunds.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CardRefunds.Location = new System.Drawing.Point(69, 140);
            this.lblCashUp_CardRefunds.Name = "lblCashUp_CardRefunds";
            this.lblCashUp_CardRefunds.Size = new System.Drawing.Size(62, 20);
            this.lblCashUp_CardRefunds.TabIndex = 5;
            this.lblCashUp_CardRefunds.Text = "Refunds";
            // 
            // lblCashUp_CardOther
            // 
            this.lblCashUp_CardOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashUp_CardOther.AutoSize = true;
            this.lblCashUp_CardOther.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCashUp_CardOther.Location = new System.Drawing.Point(69, 186);
            this.lblCashUp_CardOther.Name = "lblCashUp_CardOther";
            this.lblCashUp_CardOther.Size = new System.Drawing.Size(46, 20);
            this.lblCashUp_CardOther.TabIndex = 6;
            this.lblCashUp_CardOther.Text = "Other";
            // 
            // txtCashUp_CardSales
            // 
            this.txtCashUp_CardSales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_CardSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CardSales.Location = new System.Drawing.Point(147, 44);
            this.txtCashUp_CardSales.Name = "txtCashUp_CardSales";
            this.txtCashUp_CardSales.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CardSales.TabIndex = 0;
            this.txtCashUp_CardSales.Text = "0.00";
            this.txtCashUp_CardSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CardSales.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CardSales.Leave += new System.EventHandler(this.txtCashUp_Card_Leave);
            // 
            // lblCashUp_TotCards
            // 
            this.lblCashUp_TotCards.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUp_TotCards.AutoSize = true;
            this.lblCashUp_TotCards.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblCashUp_TotCards.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCashUp_TotCards.Location = new System.Drawing.Point(147, 219);
            this.lblCashUp_TotCards.Name = "lblCashUp_TotCards";
            this.lblCashUp_TotCards.Size = new System.Drawing.Size(170, 30);
            this.lblCashUp_TotCards.TabIndex = 17;
            this.lblCashUp_TotCards.Text = "0.00";
            this.lblCashUp_TotCards.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCashUp_CardPayments
            // 
            this.txtCashUp_CardPayments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_CardPayments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CardPayments.Location = new System.Drawing.Point(147, 90);
            this.txtCashUp_CardPayments.Name = "txtCashUp_CardPayments";
            this.txtCashUp_CardPayments.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CardPayments.TabIndex = 1;
            this.txtCashUp_CardPayments.Text = "0.00";
            this.txtCashUp_CardPayments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CardPayments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CardPayments.Leave += new System.EventHandler(this.txtCashUp_Card_Leave);
            // 
            // txtCashUp_CardRefunds
            // 
            this.txtCashUp_CardRefunds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_CardRefunds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CardRefunds.Location = new System.Drawing.Point(147, 136);
            this.txtCashUp_CardRefunds.Name = "txtCashUp_CardRefunds";
            this.txtCashUp_CardRefunds.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CardRefunds.TabIndex = 2;
            this.txtCashUp_CardRefunds.Text = "0.00";
            this.txtCashUp_CardRefunds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CardRefunds.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CardRefunds.Leave += new System.EventHandler(this.txtCashUp_Card_Leave);
            // 
            // txtCashUp_CardOther
            // 
            this.txtCashUp_CardOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_CardOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CardOther.Location = new System.Drawing.Point(147, 182);
            this.txtCashUp_CardOther.Name = "txtCashUp_CardOther";
            this.txtCashUp_CardOther.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_CardOther.TabIndex = 3;
            this.txtCashUp_CardOther.Text = "0.00";
            this.txtCashUp_CardOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_CardOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_CardOther.Leave += new System.EventHandler(this.txtCashUp_Card_Leave);
            // 
            // btnCashUp_CardsSales
            // 
            this.btnCashUp_CardsSales.AutoSize = true;
            this.btnCashUp_CardsSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnCashUp_CardsSales.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCashUp_CardsSales.FlatAppearance.BorderSize = 0;
            this.btnCashUp_CardsSales.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsSales.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashUp_CardsSales.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnCashUp_CardsSales.ForeColor = System.Drawing.Color.White;
            this.btnCashUp_CardsSales.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashUp_CardsSales.Location = new System.Drawing.Point(23, 38);
            this.btnCashUp_CardsSales.Name = "btnCashUp_CardsSales";
            this.btnCashUp_CardsSales.Size = new System.Drawing.Size(40, 40);
            this.btnCashUp_CardsSales.TabIndex = 22;
            this.btnCashUp_CardsSales.TabStop = false;
            this.btnCashUp_CardsSales.Text = "-";
            this.btnCashUp_CardsSales.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCashUp_CardsSales.UseVisualStyleBackColor = false;
            this.btnCashUp_CardsSales.Click += new System.EventHandler(this.btnCashUp_Card_Click);
            // 
            // btnCashUp_CardsPayments
            // 
            this.btnCashUp_CardsPayments.AutoSize = true;
            this.btnCashUp_CardsPayments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnCashUp_CardsPayments.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCashUp_CardsPayments.FlatAppearance.BorderSize = 0;
            this.btnCashUp_CardsPayments.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsPayments.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsPayments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashUp_CardsPayments.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnCashUp_CardsPayments.ForeColor = System.Drawing.Color.White;
            this.btnCashUp_CardsPayments.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashUp_CardsPayments.Location = new System.Drawing.Point(23, 84);
            this.btnCashUp_CardsPayments.Name = "btnCashUp_CardsPayments";
            this.btnCashUp_CardsPayments.Size = new System.Drawing.Size(40, 40);
            this.btnCashUp_CardsPayments.TabIndex = 23;
            this.btnCashUp_CardsPayments.TabStop = false;
            this.btnCashUp_CardsPayments.Text = "+";
            this.btnCashUp_CardsPayments.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCashUp_CardsPayments.UseVisualStyleBackColor = false;
            this.btnCashUp_CardsPayments.Click += new System.EventHandler(this.btnCashUp_Card_Click);
            // 
            // btnCashUp_CardsRefunds
            // 
            this.btnCashUp_CardsRefunds.AutoSize = true;
            this.btnCashUp_CardsRefunds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnCashUp_CardsRefunds.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCashUp_CardsRefunds.FlatAppearance.BorderSize = 0;
            this.btnCashUp_CardsRefunds.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsRefunds.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsRefunds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashUp_CardsRefunds.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnCashUp_CardsRefunds.ForeColor = System.Drawing.Color.White;
            this.btnCashUp_CardsRefunds.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashUp_CardsRefunds.Location = new System.Drawing.Point(23, 130);
            this.btnCashUp_CardsRefunds.Name = "btnCashUp_CardsRefunds";
            this.btnCashUp_CardsRefunds.Size = new System.Drawing.Size(40, 40);
            this.btnCashUp_CardsRefunds.TabIndex = 24;
            this.btnCashUp_CardsRefunds.TabStop = false;
            this.btnCashUp_CardsRefunds.Text = "+";
            this.btnCashUp_CardsRefunds.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCashUp_CardsRefunds.UseVisualStyleBackColor = false;
            this.btnCashUp_CardsRefunds.Click += new System.EventHandler(this.btnCashUp_Card_Click);
            // 
            // btnCashUp_CardsOther
            // 
            this.btnCashUp_CardsOther.AutoSize = true;
            this.btnCashUp_CardsOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnCashUp_CardsOther.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCashUp_CardsOther.FlatAppearance.BorderSize = 0;
            this.btnCashUp_CardsOther.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsOther.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnCashUp_CardsOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashUp_CardsOther.Font = new System.Drawing.Font("Segoe UI Semibold", 11F);
            this.btnCashUp_CardsOther.ForeColor = System.Drawing.Color.White;
            this.btnCashUp_CardsOther.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCashUp_CardsOther.Location = new System.Drawing.Point(23, 176);
            this.btnCashUp_CardsOther.Name = "btnCashUp_CardsOther";
            this.btnCashUp_CardsOther.Size = new System.Drawing.Size(40, 40);
            this.btnCashUp_CardsOther.TabIndex = 25;
            this.btnCashUp_CardsOther.TabStop = false;
            this.btnCashUp_CardsOther.Text = "+";
            this.btnCashUp_CardsOther.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCashUp_CardsOther.UseVisualStyleBackColor = false;
            this.btnCashUp_CardsOther.Click += new System.EventHandler(this.btnCashUp_Card_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.tlpCashUpCard.SetColumnSpan(this.label19, 3);
            this.label19.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label19.Location = new System.Drawing.Point(3, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 30);
            this.label19.TabIndex = 2;
            this.label19.Text = "Cards";
            // 
            // tlpCashUpAdditions
            // 
            this.tlpCashUpAdditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCashUpAdditions.AutoSize = true;
            this.tlpCashUpAdditions.ColumnCount = 4;
            this.tlpCashUpAdditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpAdditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpAdditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCashUpAdditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsVal1, 2, 1);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsVal2, 2, 2);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsReason1, 1, 1);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsReason2, 1, 2);
            this.tlpCashUpAdditions.Controls.Add(this.lblCashUp_TotAdditions, 2, 6);
            this.tlpCashUpAdditions.Controls.Add(this.label25, 1, 6);
            this.tlpCashUpAdditions.Controls.Add(this.label24, 0, 0);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsReason4, 1, 4);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsReason5, 1, 5);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsVal4, 2, 4);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsVal5, 2, 5);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsVal3, 2, 3);
            this.tlpCashUpAdditions.Controls.Add(this.txtCashUp_AdditionsReason3, 1, 3);
            this.tlpCashUpAdditions.Location = new System.Drawing.Point(-19, 697);
            this.tlpCashUpAdditions.Margin = new System.Windows.Forms.Padding(3, 25, 3, 3);
            this.tlpCashUpAdditions.Name = "tlpCashUpAdditions";
            this.tlpCashUpAdditions.RowCount = 7;
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCashUpAdditions.Size = new System.Drawing.Size(533, 230);
            this.tlpCashUpAdditions.TabIndex = 2;
            // 
            // txtCashUp_AdditionsVal1
            // 
            this.txtCashUp_AdditionsVal1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsVal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsVal1.Location = new System.Drawing.Point(340, 38);
            this.txtCashUp_AdditionsVal1.Name = "txtCashUp_AdditionsVal1";
            this.txtCashUp_AdditionsVal1.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_AdditionsVal1.TabIndex = 1;
            this.txtCashUp_AdditionsVal1.Text = "0.00";
            this.txtCashUp_AdditionsVal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_AdditionsVal1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_AdditionsVal1.Leave += new System.EventHandler(this.txtCashUp_Additions_Leave);
            // 
            // txtCashUp_AdditionsVal2
            // 
            this.txtCashUp_AdditionsVal2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsVal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsVal2.Location = new System.Drawing.Point(340, 71);
            this.txtCashUp_AdditionsVal2.Name = "txtCashUp_AdditionsVal2";
            this.txtCashUp_AdditionsVal2.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_AdditionsVal2.TabIndex = 3;
            this.txtCashUp_AdditionsVal2.Text = "0.00";
            this.txtCashUp_AdditionsVal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_AdditionsVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_AdditionsVal2.Leave += new System.EventHandler(this.txtCashUp_Additions_Leave);
            // 
            // txtCashUp_AdditionsReason1
            // 
            this.txtCashUp_AdditionsReason1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsReason1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsReason1.Location = new System.Drawing.Point(23, 38);
            this.txtCashUp_AdditionsReason1.Name = "txtCashUp_AdditionsReason1";
            this.txtCashUp_AdditionsReason1.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_AdditionsReason1.TabIndex = 0;
            // 
            // txtCashUp_AdditionsReason2
            // 
            this.txtCashUp_AdditionsReason2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsReason2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsReason2.Location = new System.Drawing.Point(23, 71);
            this.txtCashUp_AdditionsReason2.Name = "txtCashUp_AdditionsReason2";
            this.txtCashUp_AdditionsReason2.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_AdditionsReason2.TabIndex = 2;
            // 
            // lblCashUp_TotAdditions
            // 
            this.lblCashUp_TotAdditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCashUp_TotAdditions.AutoSize = true;
            this.lblCashUp_TotAdditions.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblCashUp_TotAdditions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCashUp_TotAdditions.Location = new System.Drawing.Point(340, 200);
            this.lblCashUp_TotAdditions.Name = "lblCashUp_TotAdditions";
            this.lblCashUp_TotAdditions.Size = new System.Drawing.Size(170, 30);
            this.lblCashUp_TotAdditions.TabIndex = 26;
            this.lblCashUp_TotAdditions.Text = "0.00";
            this.lblCashUp_TotAdditions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label25.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label25.Location = new System.Drawing.Point(158, 200);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(176, 30);
            this.label25.TabIndex = 25;
            this.label25.Text = "+ Total Additions";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.tlpCashUpAdditions.SetColumnSpan(this.label24, 2);
            this.label24.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label24.Location = new System.Drawing.Point(3, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(125, 30);
            this.label24.TabIndex = 3;
            this.label24.Text = "+ Additions";
            // 
            // txtCashUp_AdditionsReason4
            // 
            this.txtCashUp_AdditionsReason4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsReason4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsReason4.Location = new System.Drawing.Point(23, 137);
            this.txtCashUp_AdditionsReason4.Name = "txtCashUp_AdditionsReason4";
            this.txtCashUp_AdditionsReason4.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_AdditionsReason4.TabIndex = 6;
            // 
            // txtCashUp_AdditionsReason5
            // 
            this.txtCashUp_AdditionsReason5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsReason5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsReason5.Location = new System.Drawing.Point(23, 170);
            this.txtCashUp_AdditionsReason5.Name = "txtCashUp_AdditionsReason5";
            this.txtCashUp_AdditionsReason5.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_AdditionsReason5.TabIndex = 8;
            // 
            // txtCashUp_AdditionsVal4
            // 
            this.txtCashUp_AdditionsVal4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsVal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsVal4.Location = new System.Drawing.Point(340, 137);
            this.txtCashUp_AdditionsVal4.Name = "txtCashUp_AdditionsVal4";
            this.txtCashUp_AdditionsVal4.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_AdditionsVal4.TabIndex = 7;
            this.txtCashUp_AdditionsVal4.Text = "0.00";
            this.txtCashUp_AdditionsVal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_AdditionsVal4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_AdditionsVal4.Leave += new System.EventHandler(this.txtCashUp_Additions_Leave);
            // 
            // txtCashUp_AdditionsVal5
            // 
            this.txtCashUp_AdditionsVal5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsVal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsVal5.Location = new System.Drawing.Point(340, 170);
            this.txtCashUp_AdditionsVal5.Name = "txtCashUp_AdditionsVal5";
            this.txtCashUp_AdditionsVal5.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_AdditionsVal5.TabIndex = 9;
            this.txtCashUp_AdditionsVal5.Text = "0.00";
            this.txtCashUp_AdditionsVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_AdditionsVal5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_AdditionsVal5.Leave += new System.EventHandler(this.txtCashUp_Additions_Leave);
            // 
            // txtCashUp_AdditionsVal3
            // 
            this.txtCashUp_AdditionsVal3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsVal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsVal3.Location = new System.Drawing.Point(340, 104);
            this.txtCashUp_AdditionsVal3.Name = "txtCashUp_AdditionsVal3";
            this.txtCashUp_AdditionsVal3.Size = new System.Drawing.Size(170, 27);
            this.txtCashUp_AdditionsVal3.TabIndex = 5;
            this.txtCashUp_AdditionsVal3.Text = "0.00";
            this.txtCashUp_AdditionsVal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCashUp_AdditionsVal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtCashUp_AdditionsVal3.Leave += new System.EventHandler(this.txtCashUp_Additions_Leave);
            // 
            // txtCashUp_AdditionsReason3
            // 
            this.txtCashUp_AdditionsReason3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCashUp_AdditionsReason3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_AdditionsReason3.Location = new System.Drawing.Point(23, 104);
            this.txtCashUp_AdditionsReason3.Name = "txtCashUp_AdditionsReason3";
            this.txtCashUp_AdditionsReason3.Size = new System.Drawing.Size(311, 27);
            this.txtCashUp_AdditionsReason3.TabIndex = 4;
            // 
            // txtCashUp_CashConf
            // 
            this.txtCashUp_CashConf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashUp_CashConf.Location = new System.Drawing.Point(802, -5);
            this.txtCashUp_CashConf.Name = "txtCashUp_CashConf";
            this.txtCashUp_CashConf.Size = new System.Drawing.Size(105, 27);
            this.txtCashUp_CashConf.TabIndex = 20;
            this.txtCashUp_CashConf.Visible = false;
            this.txtCashUp_CashConf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCashUp_CashConf_KeyDown);
            this.txtCashUp_CashConf.Leave += new System.EventHandler(this.txtCashUp_CashConf_Leave);
            // 
            // pDeposit
            // 
            this.pDeposit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pDeposit.Controls.Add(this.tlpDeposit);
            this.pDeposit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.pDeposit.Location = new System.Drawing.Point(4, 5);
            this.pDeposit.Name = "pDeposit";
            this.pDeposit.Size = new System.Drawing.Size(1022, 623);
            this.pDeposit.TabIndex = 5;
            this.pDeposit.Text = "Deposit";
            // 
            // tlpDeposit
            // 
            this.tlpDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeposit.AutoScroll = true;
            this.tlpDeposit.ColumnCount = 4;
            this.tlpDeposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpDeposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpDeposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpDeposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpDeposit.Controls.Add(this.tlpDeposit2, 2, 0);
            this.tlpDeposit.Controls.Add(this.tlpDeposit1, 1, 0);
            this.tlpDeposit.Location = new System.Drawing.Point(0, 0);
            this.tlpDeposit.Name = "tlpDeposit";
            this.tlpDeposit.RowCount = 3;
            this.tlpDeposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.18519F));
            this.tlpDeposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.81481F));
            this.tlpDeposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeposit.Size = new System.Drawing.Size(1021, 588);
            this.tlpDeposit.TabIndex = 0;
            // 
            // tlpDeposit2
            // 
            this.tlpDeposit2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeposit2.AutoSize = true;
            this.tlpDeposit2.ColumnCount = 4;
            this.tlpDeposit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeposit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeposit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeposit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeposit2.Controls.Add(this.lblDepositVal1, 1, 1);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal2, 1, 2);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal3, 1, 3);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal4, 1, 4);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal5, 1, 5);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal6, 1, 6);
            this.tlpDeposit2.Controls.Add(this.label15, 1, 10);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal1, 2, 1);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal2, 2, 2);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal3, 2, 3);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal4, 2, 4);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal5, 2, 5);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal6, 2, 6);
            this.tlpDeposit2.Controls.Add(this.lblTotalDeposit, 2, 10);
            this.tlpDeposit2.Controls.Add(this.label18, 0, 0);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal7, 1, 7);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal8, 1, 8);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal7, 2, 7);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal8, 2, 8);
            this.tlpDeposit2.Controls.Add(this.txtDepositVal9, 2, 9);
            this.tlpDeposit2.Controls.Add(this.lblDepositVal9, 1, 9);
            this.tlpDeposit2.Location = new System.Drawing.Point(513, 3);
            this.tlpDeposit2.Name = "tlpDeposit2";
            this.tlpDeposit2.RowCount = 11;
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit2.Size = new System.Drawing.Size(402, 477);
            this.tlpDeposit2.TabIndex = 1;
            // 
            // lblDepositVal1
            // 
            this.lblDepositVal1.AutoSize = true;
            this.lblDepositVal1.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal1.Location = new System.Drawing.Point(23, 35);
            this.lblDepositVal1.Name = "lblDepositVal1";
            this.lblDepositVal1.Size = new System.Drawing.Size(42, 20);
            this.lblDepositVal1.TabIndex = 2;
            this.lblDepositVal1.Text = "R200";
            // 
            // lblDepositVal2
            // 
            this.lblDepositVal2.AutoSize = true;
            this.lblDepositVal2.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal2.Location = new System.Drawing.Point(23, 68);
            this.lblDepositVal2.Name = "lblDepositVal2";
            this.lblDepositVal2.Size = new System.Drawing.Size(42, 20);
            this.lblDepositVal2.TabIndex = 3;
            this.lblDepositVal2.Text = "R100";
            // 
            // lblDepositVal3
            // 
            this.lblDepositVal3.AutoSize = true;
            this.lblDepositVal3.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal3.Location = new System.Drawing.Point(23, 101);
            this.lblDepositVal3.Name = "lblDepositVal3";
            this.lblDepositVal3.Size = new System.Drawing.Size(34, 20);
            this.lblDepositVal3.TabIndex = 4;
            this.lblDepositVal3.Text = "R50";
            // 
            // lblDepositVal4
            // 
            this.lblDepositVal4.AutoSize = true;
            this.lblDepositVal4.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal4.Location = new System.Drawing.Point(23, 134);
            this.lblDepositVal4.Name = "lblDepositVal4";
            this.lblDepositVal4.Size = new System.Drawing.Size(34, 20);
            this.lblDepositVal4.TabIndex = 5;
            this.lblDepositVal4.Text = "R20";
            // 
            // lblDepositVal5
            // 
            this.lblDepositVal5.AutoSize = true;
            this.lblDepositVal5.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal5.Location = new System.Drawing.Point(23, 167);
            this.lblDepositVal5.Name = "lblDepositVal5";
            this.lblDepositVal5.Size = new System.Drawing.Size(34, 20);
            this.lblDepositVal5.TabIndex = 6;
            this.lblDepositVal5.Text = "R10";
            // 
            // lblDepositVal6
            // 
            this.lblDepositVal6.AutoSize = true;
            this.lblDepositVal6.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal6.Location = new System.Drawing.Point(23, 200);
            this.lblDepositVal6.Name = "lblDepositVal6";
            this.lblDepositVal6.Size = new System.Drawing.Size(45, 20);
            this.lblDepositVal6.TabIndex = 7;
            this.lblDepositVal6.Text = "Coins";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label15.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label15.Location = new System.Drawing.Point(23, 332);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(137, 30);
            this.label15.TabIndex = 8;
            this.label15.Text = "Total Deposit";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDepositVal1
            // 
            this.txtDepositVal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal1.Location = new System.Drawing.Point(166, 38);
            this.txtDepositVal1.Name = "txtDepositVal1";
            this.txtDepositVal1.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal1.TabIndex = 0;
            this.txtDepositVal1.Text = "0";
            this.txtDepositVal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal1.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal2
            // 
            this.txtDepositVal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal2.Location = new System.Drawing.Point(166, 71);
            this.txtDepositVal2.Name = "txtDepositVal2";
            this.txtDepositVal2.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal2.TabIndex = 1;
            this.txtDepositVal2.Text = "0";
            this.txtDepositVal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal2.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal3
            // 
            this.txtDepositVal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal3.Location = new System.Drawing.Point(166, 104);
            this.txtDepositVal3.Name = "txtDepositVal3";
            this.txtDepositVal3.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal3.TabIndex = 2;
            this.txtDepositVal3.Text = "0";
            this.txtDepositVal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal3.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal4
            // 
            this.txtDepositVal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal4.Location = new System.Drawing.Point(166, 137);
            this.txtDepositVal4.Name = "txtDepositVal4";
            this.txtDepositVal4.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal4.TabIndex = 3;
            this.txtDepositVal4.Text = "0";
            this.txtDepositVal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal4.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal5
            // 
            this.txtDepositVal5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal5.Location = new System.Drawing.Point(166, 170);
            this.txtDepositVal5.Name = "txtDepositVal5";
            this.txtDepositVal5.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal5.TabIndex = 4;
            this.txtDepositVal5.Text = "0";
            this.txtDepositVal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal5.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal6
            // 
            this.txtDepositVal6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal6.Location = new System.Drawing.Point(166, 203);
            this.txtDepositVal6.Name = "txtDepositVal6";
            this.txtDepositVal6.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal6.TabIndex = 5;
            this.txtDepositVal6.Text = "0.00";
            this.txtDepositVal6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal6.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // lblTotalDeposit
            // 
            this.lblTotalDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDeposit.AutoSize = true;
            this.lblTotalDeposit.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblTotalDeposit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTotalDeposit.Location = new System.Drawing.Point(166, 332);
            this.lblTotalDeposit.Name = "lblTotalDeposit";
            this.lblTotalDeposit.Size = new System.Drawing.Size(170, 30);
            this.lblTotalDeposit.TabIndex = 15;
            this.lblTotalDeposit.Text = "0.00";
            this.lblTotalDeposit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.tlpDeposit2.SetColumnSpan(this.label18, 3);
            this.label18.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 30);
            this.label18.TabIndex = 1;
            this.label18.Text = "Deposit";
            // 
            // lblDepositVal7
            // 
            this.lblDepositVal7.AutoSize = true;
            this.lblDepositVal7.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal7.Location = new System.Drawing.Point(23, 233);
            this.lblDepositVal7.Name = "lblDepositVal7";
            this.lblDepositVal7.Size = new System.Drawing.Size(58, 20);
            this.lblDepositVal7.TabIndex = 16;
            this.lblDepositVal7.Text = "Other 1";
            // 
            // lblDepositVal8
            // 
            this.lblDepositVal8.AutoSize = true;
            this.lblDepositVal8.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal8.Location = new System.Drawing.Point(23, 266);
            this.lblDepositVal8.Name = "lblDepositVal8";
            this.lblDepositVal8.Size = new System.Drawing.Size(58, 20);
            this.lblDepositVal8.TabIndex = 17;
            this.lblDepositVal8.Text = "Other 2";
            // 
            // txtDepositVal7
            // 
            this.txtDepositVal7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal7.Location = new System.Drawing.Point(166, 236);
            this.txtDepositVal7.Name = "txtDepositVal7";
            this.txtDepositVal7.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal7.TabIndex = 6;
            this.txtDepositVal7.Text = "0.00";
            this.txtDepositVal7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal7.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal8
            // 
            this.txtDepositVal8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal8.Location = new System.Drawing.Point(166, 269);
            this.txtDepositVal8.Name = "txtDepositVal8";
            this.txtDepositVal8.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal8.TabIndex = 7;
            this.txtDepositVal8.Text = "0.00";
            this.txtDepositVal8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal8.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // txtDepositVal9
            // 
            this.txtDepositVal9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositVal9.Location = new System.Drawing.Point(166, 302);
            this.txtDepositVal9.Name = "txtDepositVal9";
            this.txtDepositVal9.Size = new System.Drawing.Size(170, 27);
            this.txtDepositVal9.TabIndex = 8;
            this.txtDepositVal9.Text = "0.00";
            this.txtDepositVal9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepositVal9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDepositVal9.Leave += new System.EventHandler(this.txtDepositVal_Leave);
            // 
            // lblDepositVal9
            // 
            this.lblDepositVal9.AutoSize = true;
            this.lblDepositVal9.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblDepositVal9.Location = new System.Drawing.Point(23, 299);
            this.lblDepositVal9.Name = "lblDepositVal9";
            this.lblDepositVal9.Size = new System.Drawing.Size(58, 20);
            this.lblDepositVal9.TabIndex = 21;
            this.lblDepositVal9.Text = "Other 3";
            // 
            // tlpDeposit1
            // 
            this.tlpDeposit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeposit1.ColumnCount = 2;
            this.tlpDeposit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeposit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeposit1.Controls.Add(this.txtDepositNote, 1, 3);
            this.tlpDeposit1.Controls.Add(this.label11, 0, 3);
            this.tlpDeposit1.Controls.Add(this.label9, 0, 2);
            this.tlpDeposit1.Controls.Add(this.label8, 0, 1);
            this.tlpDeposit1.Controls.Add(this.dtpDeposit_CashupDate, 1, 1);
            this.tlpDeposit1.Controls.Add(this.dtpDeposit_DepositDate, 1, 2);
            this.tlpDeposit1.Location = new System.Drawing.Point(105, 3);
            this.tlpDeposit1.Name = "tlpDeposit1";
            this.tlpDeposit1.RowCount = 4;
            this.tlpDeposit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDeposit1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeposit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeposit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeposit1.Size = new System.Drawing.Size(402, 477);
            this.tlpDeposit1.TabIndex = 2;
            // 
            // txtDepositNote
            // 
            this.txtDepositNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepositNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositNote.Location = new System.Drawing.Point(136, 144);
            this.txtDepositNote.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtDepositNote.Multiline = true;
            this.txtDepositNote.Name = "txtDepositNote";
            this.txtDepositNote.Size = new System.Drawing.Size(263, 149);
            this.txtDepositNote.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Gainsboro;
            this.label11.Location = new System.Drawing.Point(3, 144);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 20);
            this.label11.TabIndex = 5;
            this.label11.Text = "Bank Report Note";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Gainsboro;
            this.label9.Location = new System.Drawing.Point(3, 97);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "Deposit Date";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Gainsboro;
            this.label8.Location = new System.Drawing.Point(3, 50);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 20);
            this.label8.TabIndex = 3;
            this.label8.Text = "CashUp Date";
            // 
            // dtpDeposit_CashupDate
            // 
            this.dtpDeposit_CashupDate.Location = new System.Drawing.Point(136, 50);
            this.dtpDeposit_CashupDate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dtpDeposit_CashupDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtpDeposit_CashupDate.Name = "dtpDeposit_CashupDate";
            this.dtpDeposit_CashupDate.Size = new System.Drawing.Size(255, 27);
            this.dtpDeposit_CashupDate.TabIndex = 0;
            // 
            // dtpDeposit_DepositDate
            // 
            this.dtpDeposit_DepositDate.Location = new System.Drawing.Point(136, 97);
            this.dtpDeposit_DepositDate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dtpDeposit_DepositDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtpDeposit_DepositDate.Name = "dtpDeposit_DepositDate";
            this.dtpDeposit_DepositDate.Size = new System.Drawing.Size(255, 27);
            this.dtpDeposit_DepositDate.TabIndex = 1;
            // 
            // pSearch
            // 
            this.pSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pSearch.Controls.Add(this.tlpTransSearch);
            this.pSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.pSearch.Location = new System.Drawing.Point(4, 5);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(1022, 623);
            this.pSearch.TabIndex = 6;
            this.pSearch.Text = "Search";
            // 
            // tlpTransSearch
            // 
            this.tlpTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransSearch.ColumnCount = 6;
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTransSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpTransSearch.Controls.Add(this.grdTransSearch, 1, 3);
            this.tlpTransSearch.Controls.Add(this.lblTransSearch, 1, 1);
            this.tlpTransSearch.Controls.Add(this.txtTransSearch, 2, 1);
            this.tlpTransSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpTransSearch.Name = "tlpTransSearch";
            this.tlpTransSearch.RowCount = 5;
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransSearch.Size = new System.Drawing.Size(1026, 576);
            this.tlpTransSearch.TabIndex = 2;
            // 
            // grdTransSearch
            // 
            this.grdTransSearch.AllowUserToAddRows = false;
            this.grdTransSearch.AllowUserToDeleteRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTransSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.grdTransSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTransSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTransSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTransSearch.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdTransSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTransSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.grdTransSearch.ColumnHeadersHeight = 40;
            this.grdTransSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTransDate,
            this.cTransSearchDate,
            this.cTransSearchUser,
            this.cTransSearchTotCalculated,
            this.cTransSearchTotCounted,
            this.cTransSearchTotDiff,
            this.cTransSearchCompanyID,
            this.cTransSearchTransID});
            this.tlpTransSearch.SetColumnSpan(this.grdTransSearch, 4);
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTransSearch.DefaultCellStyle = dataGridViewCellStyle21;
            this.grdTransSearch.EnableHeadersVisualStyles = false;
            this.grdTransSearch.GridColor = System.Drawing.Color.Gray;
            this.grdTransSearch.Location = new System.Drawing.Point(36, 76);
            this.grdTransSearch.MultiSelect = false;
            this.grdTransSearch.Name = "grdTransSearch";
            this.grdTransSearch.RowHeadersVisible = false;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTransSearch.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.grdTransSearch.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.grdTransSearch.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTransSearch.RowTemplate.Height = 30;
            this.grdTransSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTransSearch.ShowEditingIcon = false;
            this.grdTransSearch.Size = new System.Drawing.Size(953, 477);
            this.grdTransSearch.StandardTab = true;
            this.grdTransSearch.TabIndex = 3;
            this.grdTransSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTransSearch_CellClick);
            // 
            // cTransDate
            // 
            this.cTransDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cTransDate.FillWeight = 700F;
            this.cTransDate.HeaderText = "TransDate";
            this.cTransDate.Name = "cTransDate";
            // 
            // cTransSearchDate
            // 
            this.cTransSearchDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchDate.DefaultCellStyle = dataGridViewCellStyle23;
            this.cTransSearchDate.FillWeight = 700F;
            this.cTransSearchDate.HeaderText = "Cashup Date";
            this.cTransSearchDate.Name = "cTransSearchDate";
            // 
            // cTransSearchUser
            // 
            this.cTransSearchUser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cTransSearchUser.DefaultCellStyle = dataGridViewCellStyle24;
            this.cTransSearchUser.FillWeight = 600F;
            this.cTransSearchUser.HeaderText = "User";
            this.cTransSearchUser.Name = "cTransSearchUser";
            // 
            // cTransSearchTotCalculated
            // 
            this.cTransSearchTotCalculated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotCalculated.DefaultCellStyle = dataGridViewCellStyle25;
            this.cTransSearchTotCalculated.FillWeight = 500F;
            this.cTransSearchTotCalculated.HeaderText = "Total Calculated";
            this.cTransSearchTotCalculated.Name = "cTransSearchTotCalculated";
            // 
            // cTransSearchTotCounted
            // 
            this.cTransSearchTotCounted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotCounted.DefaultCellStyle = dataGridViewCellStyle26;
            this.cTransSearchTotCounted.FillWeight = 500F;
            this.cTransSearchTotCounted.HeaderText = "Total Counted";
            this.cTransSearchTotCounted.Name = "cTransSearchTotCounted";
            // 
            // cTransSearchTotDiff
            // 
            this.cTransSearchTotDiff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchTotDiff.DefaultCellStyle = dataGridViewCellStyle27;
            this.cTransSearchTotDiff.FillWeight = 500F;
            this.cTransSearchTotDiff.HeaderText = "Difference";
            this.cTransSearchTotDiff.Name = "cTransSearchTotDiff";
            // 
            // cTransSearchCompanyID
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cTransSearchCompanyID.DefaultCellStyle = dataGridViewCellStyle3;
            this.cTransSearchCompanyID.HeaderText = "Company ID";
            this.cTransSearchCompanyID.Name = "cTransSearchCompanyID";
            this.cTransSearchCompanyID.Visible = false;
            // 
            // cTransSearchTransID
            // 
            this.cTransSearchTransID.HeaderText = "TransID";
            this.cTransSearchTransID.Name = "cTransSearchTransID";
            this.cTransSearchTransID.Visible = false;
            // 
            // lblTransSearch
            // 
            this.lblTransSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransSearch.AutoSize = true;
            this.lblTransSearch.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
            this.lblTransSearch.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTransSearch.Location = new System.Drawing.Point(36, 20);
            this.lblTransSearch.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblTransSearch.Name = "lblTransSearch";
            this.lblTransSearch.Size = new System.Drawing.Size(178, 30);
            this.lblTransSearch.TabIndex = 40;
            this.lblTransSearch.Text = "Previous Cashups";
            this.lblTransSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTransSearch
            // 
            this.txtTransSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTransSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransSearch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtTransSearch.Location = new System.Drawing.Point(220, 23);
            this.txtTransSearch.Name = "txtTransSearch";
            this.txtTransSearch.Size = new System.Drawing.Size(258, 27);
            this.txtTransSearch.TabIndex = 41;
            this.txtTransSearch.TextChanged += new System.EventHandler(this.txtTransSearch_TextChanged);
            this.txtTransSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransSearch_KeyDown);
            // 
            // pCheques
            // 
            this.pCheques.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pCheques.Controls.Add(this.tlpCheques);
            this.pCheques.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.pCheques.Location = new System.Drawing.Point(4, 5);
            this.pCheques.Name = "pCheques";
            this.pCheques.Size = new System.Drawing.Size(1022, 623);
            this.pCheques.TabIndex = 7;
            this.pCheques.Text = "tabPage1";
            // 
            // tlpCheques
            // 
            this.tlpCheques.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCheques.ColumnCount = 4;
            this.tlpCheques.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpCheques.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCheques.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlpCheques.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tlpCheques.Controls.Add(this.grdCheques, 1, 3);
            this.tlpCheques.Controls.Add(this.label12, 1, 1);
            this.tlpCheques.Controls.Add(this.dtpCheques_CashUpDate, 2, 1);
            this.tlpCheques.Location = new System.Drawing.Point(0, 0);
            this.tlpCheques.Name = "tlpCheques";
            this.tlpCheques.RowCount = 5;
            this.tlpCheques.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCheques.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCheques.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCheques.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCheques.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCheques.Size = new System.Drawing.Size(1019, 581);
            this.tlpCheques.TabIndex = 0;
            // 
            // grdCheques
            // 
            this.grdCheques.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCheques.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdCheques.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCheques.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdCheques.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdCheques.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdCheques.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdCheques.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdCheques.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdCheques.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdCheques.ColumnHeadersHeight = 40;
            this.grdCheques.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCheques_Date,
            this.cCheques_ChequeNo,
            this.cCheques_To,
            this.cCheques_Amount,
            this.cCheques_VAT,
            this.cCheques_Total,
            this.cCheques_Description});
            this.tlpCheques.SetColumnSpan(this.grdCheques, 2);
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdCheques.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdCheques.EnableHeadersVisualStyles = false;
            this.grdCheques.GridColor = System.Drawing.Color.Gray;
            this.grdCheques.Location = new System.Drawing.Point(49, 93);
            this.grdCheques.MultiSelect = false;
            this.grdCheques.Name = "grdCheques";
            this.grdCheques.RowHeadersVisible = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCheques.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.grdCheques.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.grdCheques.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grdCheques.RowTemplate.Height = 30;
            this.grdCheques.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdCheques.ShowEditingIcon = false;
            this.grdCheques.Size = new System.Drawing.Size(921, 465);
            this.grdCheques.StandardTab = true;
            this.grdCheques.TabIndex = 8;
            this.grdCheques.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdCheques_CellBeginEdit);
            this.grdCheques.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCheques_CellEndEdit);
            // 
            // cCheques_Date
            // 
            this.cCheques_Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cCheques_Date.DefaultCellStyle = dataGridViewCellStyle14;
            this.cCheques_Date.FillWeight = 50F;
            this.cCheques_Date.HeaderText = "Date";
            this.cCheques_Date.Name = "cCheques_Date";
            // 
            // cCheques_ChequeNo
            // 
            this.cCheques_ChequeNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCheques_ChequeNo.DefaultCellStyle = dataGridViewCellStyle15;
            this.cCheques_ChequeNo.FillWeight = 50F;
            this.cCheques_ChequeNo.HeaderText = "Cheque #";
            this.cCheques_ChequeNo.Name = "cCheques_ChequeNo";
            // 
            // cCheques_To
            // 
            this.cCheques_To.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCheques_To.HeaderText = "To";
            this.cCheques_To.Name = "cCheques_To";
            // 
            // cCheques_Amount
            // 
            this.cCheques_Amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCheques_Amount.DefaultCellStyle = dataGridViewCellStyle16;
            this.cCheques_Amount.FillWeight = 50F;
            this.cCheques_Amount.HeaderText = "Amount";
            this.cCheques_Amount.Name = "cCheques_Amount";
            // 
            // cCheques_VAT
            // 
            this.cCheques_VAT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCheques_VAT.DefaultCellStyle = dataGridViewCellStyle17;
            this.cCheques_VAT.FillWeight = 50F;
            this.cCheques_VAT.HeaderText = "VAT Amount";
            this.cCheques_VAT.Name = "cCheques_VAT";
            // 
            // cCheques_Total
            // 
            this.cCheques_Total.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cCheques_Total.DefaultCellStyle = dataGridViewCellStyle18;
            this.cCheques_Total.FillWeight = 50F;
            this.cCheques_Total.HeaderText = "Total Incl.";
            this.cCheques_Total.Name = "cCheques_Total";
            // 
            // cCheques_Description
            // 
            this.cCheques_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cCheques_Description.HeaderText = "Description";
            this.cCheques_Description.Name = "cCheques_Description";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Gainsboro;
            this.label12.Location = new System.Drawing.Point(49, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "Cashup Date";
            // 
            // dtpCheques_CashUpDate
            // 
            this.tlpCheques.SetColumnSpan(this.dtpCheques_CashUpDate, 2);
            this.dtpCheques_CashUpDate.Location = new System.Drawing.Point(148, 30);
            this.dtpCheques_CashUpDate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dtpCheques_CashUpDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtpCheques_CashUpDate.Name = "dtpCheques_CashUpDate";
            this.dtpCheques_CashUpDate.Size = new System.Drawing.Size(255, 27);
            this.dtpCheques_CashUpDate.TabIndex = 10;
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
            this.tlpMenu.Controls.Add(this.btnEdit, 4, 0);
            this.tlpMenu.Controls.Add(this.btnRemove, 5, 0);
            this.tlpMenu.Controls.Add(this.btnAdd, 6, 0);
            this.tlpMenu.Controls.Add(this.btnMinimize, 1, 0);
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
            this.btnTools.Image = global::CashUp.Properties.Resources.Down;
            this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTools.Location = new System.Drawing.Point(747, 26);
            this.btnTools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(84, 48);
            this.btnTools.TabIndex = 5;
            this.btnTools.Text = "Tools";
            this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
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
            this.btnNext.Image = global::CashUp.Properties.Resources.OK;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNext.Location = new System.Drawing.Point(843, 7);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 85);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "OK";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tt1.SetToolTip(this.btnNext, " F9 ");
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
            this.btnPrev.Image = global::CashUp.Properties.Resources.Close;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrev.Location = new System.Drawing.Point(107, 7);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 85);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "Close";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tt1.SetToolTip(this.btnPrev, " Esc ");
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Image = global::CashUp.Properties.Resources.Edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.Location = new System.Drawing.Point(553, 7);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 85);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.Visible = false;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Image = global::CashUp.Properties.Resources.Delete;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemove.Location = new System.Drawing.Point(617, 7);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(54, 85);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Del";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRemove.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::CashUp.Properties.Resources.Add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.Location = new System.Drawing.Point(681, 7);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 85);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.Visible = false;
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
            this.btnMinimize.Image = global::CashUp.Properties.Resources.Minimize;
            this.btnMinimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMinimize.Location = new System.Drawing.Point(43, 7);
            this.btnMinimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(54, 85);
            this.btnMinimize.TabIndex = 0;
            this.btnMinimize.Text = "Min";
            this.btnMinimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.AutoEllipsis = true;
            this.lblMenuTitle.AutoSize = true;
            this.lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblMenuTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblMenuTitle.Location = new System.Drawing.Point(174, 10);
            this.lblMenuTitle.Margin = new System.Windows.Forms.Padding(10);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.Size = new System.Drawing.Size(214, 74);
            this.lblMenuTitle.TabIndex = 11;
            this.lblMenuTitle.Text = programName;
            this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.Text = "   CashUp";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.tabMain.ResumeLayout(false);
            this.pWelcome.ResumeLayout(false);
            this.tlpWelcome.ResumeLayout(false);
            this.tlpWelcome.PerformLayout();
            this.pMain.ResumeLayout(false);
            this.pTransChoose.ResumeLayout(false);
            this.tlpTransChoose.ResumeLayout(false);
            this.tlpTransChoose.PerformLayout();
            this.pCashUp.ResumeLayout(false);
            this.pCashUp.PerformLayout();
            this.tlpCashUp.ResumeLayout(false);
            this.tlpCashUpSummary.ResumeLayout(false);
            this.tlpCashUpSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCashUpSummary)).EndInit();
            this.tlpCashUpDetails.ResumeLayout(false);
            this.tlpCashUpDetails.PerformLayout();
            this.tlpCashUpDeductions.ResumeLayout(false);
            this.tlpCashUpDeductions.PerformLayout();
            this.tlpCashUpCash.ResumeLayout(false);
            this.tlpCashUpCash.PerformLayout();
            this.tlpCashUpCard.ResumeLayout(false);
            this.tlpCashUpCard.PerformLayout();
            this.tlpCashUpAdditions.ResumeLayout(false);
            this.tlpCashUpAdditions.PerformLayout();
            this.pDeposit.ResumeLayout(false);
            this.tlpDeposit.ResumeLayout(false);
            this.tlpDeposit.PerformLayout();
            this.tlpDeposit2.ResumeLayout(false);
            this.tlpDeposit2.PerformLayout();
            this.tlpDeposit1.ResumeLayout(false);
            this.tlpDeposit1.PerformLayout();
            this.pSearch.ResumeLayout(false);
            this.tlpTransSearch.ResumeLayout(false);
            this.tlpTransSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransSearch)).EndInit();
            this.pCheques.ResumeLayout(false);
            this.tlpCheques.ResumeLayout(false);
            this.tlpCheques.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheques)).EndInit();
            this.tlpMenu.ResumeLayout(false);
            this.tlpMenu.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
