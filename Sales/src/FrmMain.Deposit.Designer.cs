using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FastReport;
using MyControls;
namespace Program
{ 
public partial class FrmMain  : Form
{
	private void InitializeComponentPart4()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
		this.btnPayOutPaymentMethod.FlatAppearance.BorderColor = Color.Silver;
		this.btnPayOutPaymentMethod.FlatAppearance.BorderSize = 2;
		this.btnPayOutPaymentMethod.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
		this.btnPayOutPaymentMethod.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
		this.btnPayOutPaymentMethod.FlatStyle = FlatStyle.Flat;
		this.btnPayOutPaymentMethod.Font = new Font("Segoe UI", 11F);
		this.btnPayOutPaymentMethod.ForeColor = Color.White;
		this.btnPayOutPaymentMethod.Image = (Image) resources.GetObject("btnPayOutPaymentMethod.Image");
		this.btnPayOutPaymentMethod.ImageAlign = ContentAlignment.MiddleRight;
		this.btnPayOutPaymentMethod.Location = new Point(352, 128);
		this.btnPayOutPaymentMethod.Name = "btnPayOutPaymentMethod";
		this.btnPayOutPaymentMethod.Size = new Size(282, 45);
		this.btnPayOutPaymentMethod.TabIndex = 2;
		this.btnPayOutPaymentMethod.TextAlign = ContentAlignment.MiddleLeft;
		this.btnPayOutPaymentMethod.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnPayOutPaymentMethod.UseVisualStyleBackColor = false;
		this.btnPayOutPaymentMethod.Click += new EventHandler(this.BtnPayOutPaymentMethod_Click);
		// 
		// btnPayOutReason
		// 
		this.btnPayOutReason.AutoSize = true;
		this.btnPayOutReason.BackColor = Color.FromArgb(75, 75, 75);
		this.tlpFlyOutPayOut.SetColumnSpan(this.btnPayOutReason, 2);
		this.btnPayOutReason.FlatAppearance.BorderColor = Color.Silver;
		this.btnPayOutReason.FlatAppearance.BorderSize = 2;
		this.btnPayOutReason.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
		this.btnPayOutReason.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
		this.btnPayOutReason.FlatStyle = FlatStyle.Flat;
		this.btnPayOutReason.Font = new Font("Segoe UI", 11F);
		this.btnPayOutReason.ForeColor = Color.White;
		this.btnPayOutReason.Image = (Image) resources.GetObject("btnPayOutReason.Image");
		this.btnPayOutReason.ImageAlign = ContentAlignment.MiddleRight;
		this.btnPayOutReason.Location = new Point(352, 179);
		this.btnPayOutReason.Name = "btnPayOutReason";
		this.btnPayOutReason.Size = new Size(282, 45);
		this.btnPayOutReason.TabIndex = 3;
		this.btnPayOutReason.TextAlign = ContentAlignment.MiddleLeft;
		this.btnPayOutReason.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnPayOutReason.UseVisualStyleBackColor = false;
		this.btnPayOutReason.Click += new EventHandler(this.BtnPayOutReason_Click);
		// 
		// txtPayOutRelNo
		// 
		this.txtPayOutRelNo.Anchor = AnchorStyles.Left;
		this.txtPayOutRelNo.BackColor = Color.WhiteSmoke;
		this.txtPayOutRelNo.BorderStyle = BorderStyle.FixedSingle;
		this.txtPayOutRelNo.Font = new Font("Segoe UI", 11F);
		this.txtPayOutRelNo.Location = new Point(352, 230);
		this.txtPayOutRelNo.Margin = new Padding(3, 3, 3, 5);
		this.txtPayOutRelNo.MaxLength = 19;
		this.txtPayOutRelNo.Name = "txtPayOutRelNo";
		this.txtPayOutRelNo.Size = new Size(448, 27);
		this.txtPayOutRelNo.TabIndex = 4;
        // 
        // label5
        // 
        this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label5.AutoSize = true;
		this.label5.Font = new Font("Segoe UI", 11F);
        this.label5.ForeColor = Color.Gainsboro;
		this.label5.Location = new Point(208, 179);
		this.label5.Margin = new Padding(3, 3, 20, 3);
		this.label5.Name = "label5";
		this.label5.Size = new Size(121, 45);
		this.label5.TabIndex = 15;
		this.label5.Text = "Reason";
		this.label5.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label9
        // 
        this.label9.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label9.AutoSize = true;
		this.label9.Font = new Font("Segoe UI", 11F);
        this.label9.ForeColor = Color.Gainsboro;
		this.label9.Location = new Point(208, 230);
		this.label9.Margin = new Padding(3, 3, 20, 3);
		this.label9.Name = "label9";
		this.label9.Size = new Size(121, 29);
		this.label9.TabIndex = 14;
		this.label9.Text = "Related #";
		this.label9.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label4
        // 
        this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label4.AutoSize = true;
		this.label4.Font = new Font("Segoe UI", 11F);
        this.label4.ForeColor = Color.Gainsboro;
		this.label4.Location = new Point(208, 88);
		this.label4.Margin = new Padding(3, 3, 20, 3);
		this.label4.Name = "label4";
		this.label4.Size = new Size(121, 34);
		this.label4.TabIndex = 16;
		this.label4.Text = "VAT / GST";
		this.label4.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // txtVatAmount
        // 
        this.txtVatAmount.Anchor = AnchorStyles.Left;
		this.txtVatAmount.BackColor = Color.WhiteSmoke;
		this.txtVatAmount.BorderStyle = BorderStyle.FixedSingle;
		this.txtVatAmount.Font = new Font("Segoe UI", 11F);
		this.txtVatAmount.Location = new Point(352, 91);
		this.txtVatAmount.MaxLength = 19;
		this.txtVatAmount.Name = "txtVatAmount";
		this.txtVatAmount.Size = new Size(153, 27);
		this.txtVatAmount.TabIndex = 1;
		this.txtVatAmount.Text = "0.00";
		this.txtVatAmount.TextAlign = HorizontalAlignment.Right;
		this.txtVatAmount.KeyPress += new KeyPressEventHandler(this.TxtVatAmount_KeyPress);
		this.txtVatAmount.Leave += new EventHandler(this.TxtVatAmount_Leave);
        // 
        // TabPage_MainMenu
        // 
        this.TabPage_MainMenu.BackColor = Color.FromArgb(75, 75, 75);
		this.TabPage_MainMenu.Controls.Add(this.tlpTransChoose);
		this.TabPage_MainMenu.Location = new Point(4, 5);
		this.TabPage_MainMenu.Name = "TabPage_MainMenu";
		this.TabPage_MainMenu.Size = new Size(1010, 599);
		this.TabPage_MainMenu.TabIndex = 12;
		this.TabPage_MainMenu.Text = "tabPage1";
		// 
		// tlpTransChoose
		// 
		this.tlpTransChoose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tlpTransChoose.BackColor = Color.Transparent;
		this.tlpTransChoose.ColumnCount = 3;
		this.tlpTransChoose.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
		this.tlpTransChoose.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tlpTransChoose.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
		this.tlpTransChoose.Controls.Add(this.FlpMainMenu, 1, 0);
		this.tlpTransChoose.Location = new Point(0, -8);
		this.tlpTransChoose.Name = "tlpTransChoose";
		this.tlpTransChoose.RowCount = 1;
		this.tlpTransChoose.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.tlpTransChoose.RowStyles.Add(new RowStyle(SizeType.Absolute, 604F));
		this.tlpTransChoose.Size = new Size(996, 604);
		this.tlpTransChoose.TabIndex = 2;
		// 
		// FlpMainMenu
		// 
		this.FlpMainMenu.Anchor = AnchorStyles.Top;
		this.FlpMainMenu.AutoSize = true;
		this.FlpMainMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.FlpMainMenu.FlowDirection = FlowDirection.TopDown;
		this.FlpMainMenu.Location = new Point(498, 3);
		this.FlpMainMenu.Name = "FlpMainMenu";
		this.FlpMainMenu.Size = new Size(0, 0);
		this.FlpMainMenu.TabIndex = 0;
        // 
        // TabPage_Deposit
        // 
		this.TabPage_Deposit.BackColor = Color.FromArgb(75, 75, 75);
		this.TabPage_Deposit.Controls.Add(this.tlpDeposits);
		this.TabPage_Deposit.Location = new Point(4, 5);
		this.TabPage_Deposit.Name = "TabPage_Deposit";
		this.TabPage_Deposit.Size = new Size(1010, 599);
		this.TabPage_Deposit.TabIndex = 13;
		this.TabPage_Deposit.Text = "Deposits";
		// 
		// tlpDeposits
		// 
		this.tlpDeposits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tlpDeposits.AutoSize = true;
		this.tlpDeposits.ColumnCount = 4;
		this.tlpDeposits.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tlpDeposits.ColumnStyles.Add(new ColumnStyle());
		this.tlpDeposits.ColumnStyles.Add(new ColumnStyle());
		this.tlpDeposits.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tlpDeposits.Controls.Add(this.txtDeposit_Note, 2, 7);
		this.tlpDeposits.Controls.Add(this.label12, 1, 7);
		this.tlpDeposits.Controls.Add(this.label6, 1, 0);
		this.tlpDeposits.Controls.Add(this.txtDeposit_Amount, 2, 0);
		this.tlpDeposits.Controls.Add(this.label10, 1, 1);
		this.tlpDeposits.Controls.Add(this.btnDeposit_PaymentMethod, 2, 1);
		this.tlpDeposits.Controls.Add(this.BtnDeposit_ChooseClient, 2, 2);
		this.tlpDeposits.Controls.Add(this.txtDeposit_ContactNo, 2, 4);
		this.tlpDeposits.Controls.Add(this.txtDeposit_IDNo, 2, 5);
		this.tlpDeposits.Controls.Add(this.txtDeposit_Email, 2, 6);
		this.tlpDeposits.Controls.Add(this.txtDeposit_Address, 2, 3);
		this.tlpDeposits.Controls.Add(this.label15, 1, 3);
		this.tlpDeposits.Controls.Add(this.label16, 1, 4);
		this.tlpDeposits.Controls.Add(this.label18, 1, 5);
		this.tlpDeposits.Controls.Add(this.label14, 1, 6);
		this.tlpDeposits.Controls.Add(this.label13, 1, 2);
		this.tlpDeposits.Location = new Point(0, 0);
		this.tlpDeposits.Name = "tlpDeposits";
		this.tlpDeposits.Padding = new Padding(0,15,0,0);
		this.tlpDeposits.RowCount = 9;
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle());
		this.tlpDeposits.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
		this.tlpDeposits.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tlpDeposits.Size = new Size(1009, 516);
		this.tlpDeposits.TabIndex = 2;
		// 
        // txtDeposit_Note
        // 
        this.txtDeposit_Note.Anchor = AnchorStyles.Left;
		this.txtDeposit_Note.BackColor = Color.WhiteSmoke;
		this.txtDeposit_Note.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_Note.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_Note.Location = new Point(358, 362);
		this.txtDeposit_Note.Margin = new Padding(3, 3, 3, 5);
		this.txtDeposit_Note.MaxLength = 19;
		this.txtDeposit_Note.Multiline = true;
		this.txtDeposit_Note.Name = "txtDeposit_Note";
		this.txtDeposit_Note.Size = new Size(448, 76);
		this.txtDeposit_Note.TabIndex = 8;
        // 
        // label12
        // 
        this.label12.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label12.AutoSize = true;
		this.label12.Font = new Font("Segoe UI", 11F);
        this.label12.ForeColor = Color.Gainsboro;
		this.label12.Location = new Point(203, 362);
		this.label12.Margin = new Padding(3, 3, 20, 3);
		this.label12.Name = "label12";
		this.label12.Size = new Size(132, 78);
		this.label12.TabIndex = 14;
		this.label12.Text = "Note";
		this.label12.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label6
        // 
        this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label6.AutoSize = true;
		this.label6.Font = new Font("Segoe UI", 11F);
        this.label6.ForeColor = Color.Gainsboro;
		this.label6.Location = new Point(203, 18);
		this.label6.Margin = new Padding(3, 3, 20, 3);
		this.label6.Name = "label6";
		this.label6.Size = new Size(132, 29);
		this.label6.TabIndex = 12;
		this.label6.Text = "Amount";
		this.label6.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // txtDeposit_Amount
        // 
        this.txtDeposit_Amount.Anchor = AnchorStyles.Left;
		this.txtDeposit_Amount.BackColor = Color.WhiteSmoke;
		this.txtDeposit_Amount.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_Amount.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_Amount.Location = new Point(358, 18);
		this.txtDeposit_Amount.Margin = new Padding(3, 3, 3, 5);
		this.txtDeposit_Amount.MaxLength = 19;
		this.txtDeposit_Amount.Name = "txtDeposit_Amount";
		this.txtDeposit_Amount.Size = new Size(153, 27);
		this.txtDeposit_Amount.TabIndex = 0;
		this.txtDeposit_Amount.TextAlign = HorizontalAlignment.Right;
		this.txtDeposit_Amount.KeyPress += new KeyPressEventHandler(this.TxtDeposit_Amount_KeyPress);
		this.txtDeposit_Amount.Leave += new EventHandler(this.TxtDeposit_Amount_Leave);
        // 
        // label10
        // 
        this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label10.AutoSize = true;
		this.label10.Font = new Font("Segoe UI", 11F);
        this.label10.ForeColor = Color.Gainsboro;
		this.label10.Location = new Point(203, 53);
		this.label10.Margin = new Padding(3, 3, 20, 3);
		this.label10.Name = "label10";
		this.label10.Size = new Size(132, 45);
		this.label10.TabIndex = 13;
		this.label10.Text = "Payment Method";
		this.label10.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnDeposit_PaymentMethod
        // 
		this.btnDeposit_PaymentMethod.AutoSize = true;
		this.btnDeposit_PaymentMethod.BackColor = Color.FromArgb(75, 75, 75);
		this.tlpDeposits.SetColumnSpan(this.btnDeposit_PaymentMethod, 2);
		this.btnDeposit_PaymentMethod.FlatAppearance.BorderColor = Color.Silver;
		this.btnDeposit_PaymentMethod.FlatAppearance.BorderSize = 2;
		this.btnDeposit_PaymentMethod.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
		this.btnDeposit_PaymentMethod.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
		this.btnDeposit_PaymentMethod.FlatStyle = FlatStyle.Flat;
		this.btnDeposit_PaymentMethod.Font = new Font("Segoe UI", 11F);
		this.btnDeposit_PaymentMethod.ForeColor = Color.White;
		this.btnDeposit_PaymentMethod.Image = (Image) resources.GetObject("btnDeposit_PaymentMethod.Image");
		this.btnDeposit_PaymentMethod.ImageAlign = ContentAlignment.MiddleRight;
		this.btnDeposit_PaymentMethod.Location = new Point(358, 53);
		this.btnDeposit_PaymentMethod.Name = "btnDeposit_PaymentMethod";
		this.btnDeposit_PaymentMethod.Size = new Size(282, 45);
		this.btnDeposit_PaymentMethod.TabIndex = 1;
		this.btnDeposit_PaymentMethod.TextAlign = ContentAlignment.MiddleLeft;
		this.btnDeposit_PaymentMethod.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnDeposit_PaymentMethod.UseVisualStyleBackColor = false;
		this.btnDeposit_PaymentMethod.Click += new EventHandler(this.BtnDeposit_PaymentMethod_Click);
        // 
        // BtnDeposit_ChooseClient
        // 
        this.BtnDeposit_ChooseClient.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.BtnDeposit_ChooseClient.AutoEllipsis = true;
		this.BtnDeposit_ChooseClient.BackColor = Color.FromArgb(87, 87, 87);
		this.BtnDeposit_ChooseClient.FlatAppearance.BorderSize = 0;
		this.BtnDeposit_ChooseClient.FlatAppearance.MouseDownBackColor = Color.DimGray;
		this.BtnDeposit_ChooseClient.FlatAppearance.MouseOverBackColor = Color.DimGray;
		this.BtnDeposit_ChooseClient.FlatStyle = FlatStyle.Flat;
		this.BtnDeposit_ChooseClient.Font = new Font("Segoe UI", 11F);
		this.BtnDeposit_ChooseClient.ForeColor = Color.White;
		this.BtnDeposit_ChooseClient.ImageAlign = ContentAlignment.MiddleRight;
		this.BtnDeposit_ChooseClient.Location = new Point(358, 116);
		this.BtnDeposit_ChooseClient.Margin = new Padding(3, 15, 3, 5);
		this.BtnDeposit_ChooseClient.Name = "BtnDeposit_ChooseClient";
		this.BtnDeposit_ChooseClient.Size = new Size(448, 45);
		this.BtnDeposit_ChooseClient.TabIndex = 2;
		this.BtnDeposit_ChooseClient.Text = "Choose a Client";
		this.BtnDeposit_ChooseClient.TextAlign = ContentAlignment.MiddleLeft;
		this.BtnDeposit_ChooseClient.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.BtnDeposit_ChooseClient.UseVisualStyleBackColor = false;
		this.BtnDeposit_ChooseClient.Click += new EventHandler(this.BtnDeposit_ChooseClient_Click);
        // 
        // txtDeposit_ContactNo
        // 
        this.txtDeposit_ContactNo.Anchor = AnchorStyles.Left;
		this.txtDeposit_ContactNo.BackColor = Color.WhiteSmoke;
		this.txtDeposit_ContactNo.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_ContactNo.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_ContactNo.Location = new Point(358, 263);
		this.txtDeposit_ContactNo.MaxLength = 19;
		this.txtDeposit_ContactNo.Name = "txtDeposit_ContactNo";
		this.txtDeposit_ContactNo.Size = new Size(300, 27);
		this.txtDeposit_ContactNo.TabIndex = 5;
        // 
        // txtDeposit_IDNo
        // 
        this.txtDeposit_IDNo.Anchor = AnchorStyles.Left;
		this.txtDeposit_IDNo.BackColor = Color.WhiteSmoke;
		this.txtDeposit_IDNo.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_IDNo.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_IDNo.Location = new Point(358, 296);
		this.txtDeposit_IDNo.MaxLength = 19;
		this.txtDeposit_IDNo.Name = "txtDeposit_IDNo";
		this.txtDeposit_IDNo.Size = new Size(300, 27);
		this.txtDeposit_IDNo.TabIndex = 6;
        // 
        // txtDeposit_Email
        // 
        this.txtDeposit_Email.Anchor = AnchorStyles.Left;
		this.txtDeposit_Email.BackColor = Color.WhiteSmoke;
		this.txtDeposit_Email.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_Email.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_Email.Location = new Point(358, 329);
		this.txtDeposit_Email.MaxLength = 32767;
		this.txtDeposit_Email.Name = "txtDeposit_Email";
		this.txtDeposit_Email.Size = new Size(448, 27);
		this.txtDeposit_Email.TabIndex = 7;
        // 
        // txtDeposit_Address
        // 
        this.txtDeposit_Address.Anchor = AnchorStyles.Left;
		this.txtDeposit_Address.BackColor = Color.WhiteSmoke;
		this.txtDeposit_Address.BorderStyle = BorderStyle.FixedSingle;
		this.txtDeposit_Address.Font = new Font("Segoe UI", 11F);
		this.txtDeposit_Address.Location = new Point(358, 169);
		this.txtDeposit_Address.Multiline = true;
		this.txtDeposit_Address.Name = "txtDeposit_Address";
		this.txtDeposit_Address.Size = new Size(300, 88);
		this.txtDeposit_Address.TabIndex = 4;
        // 
        // label15
        // 
        this.label15.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label15.AutoSize = true;
		this.label15.Font = new Font("Segoe UI", 11F);
        this.label15.ForeColor = Color.Gainsboro;
		this.label15.Location = new Point(203, 169);
		this.label15.Margin = new Padding(3, 3, 20, 3);
		this.label15.Name = "label15";
		this.label15.Size = new Size(132, 88);
		this.label15.TabIndex = 18;
		this.label15.Text = "Address \r\n(Physical or Postal)";
		this.label15.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label16
        // 
        this.label16.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label16.AutoSize = true;
		this.label16.Font = new Font("Segoe UI", 11F);
        this.label16.ForeColor = Color.Gainsboro;
		this.label16.Location = new Point(203, 263);
		this.label16.Margin = new Padding(3, 3, 20, 3);
		this.label16.Name = "label16";
		this.label16.Size = new Size(132, 27);
		this.label16.TabIndex = 19;
		this.label16.Text = "Contact #";
		this.label16.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label18
        // 
        this.label18.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label18.AutoSize = true;
		this.label18.Font = new Font("Segoe UI", 11F);
        this.label18.ForeColor = Color.Gainsboro;
		this.label18.Location = new Point(203, 296);
		this.label18.Margin = new Padding(3, 3, 20, 3);
		this.label18.Name = "label18";
		this.label18.Size = new Size(132, 27);
		this.label18.TabIndex = 20;
		this.label18.Text = "ID / Ref #";
		this.label18.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label14
        // 
        this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label14.AutoSize = true;
		this.label14.Font = new Font("Segoe UI", 11F);
        this.label14.ForeColor = Color.Gainsboro;
		this.label14.Location = new Point(203, 329);
		this.label14.Margin = new Padding(3, 3, 20, 3);
		this.label14.Name = "label14";
		this.label14.Size = new Size(132, 27);
		this.label14.TabIndex = 17;
		this.label14.Text = "Email";
		this.label14.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // label13
        // 
        this.label13.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label13.AutoSize = true;
		this.label13.Font = new Font("Segoe UI", 11F);
        this.label13.ForeColor = Color.Gainsboro;
		this.label13.Location = new Point(203, 104);
		this.label13.Margin = new Padding(3, 3, 20, 3);
		this.label13.Name = "label13";
		this.label13.Size = new Size(132, 59);
		this.label13.TabIndex = 16;
		this.label13.Text = "Name";
		this.label13.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// TabPage_RecurringTransTypeChoose
		// 
		this.TabPage_RecurringTransTypeChoose.BackColor = Color.FromArgb(75, 75, 75);
		this.TabPage_RecurringTransTypeChoose.Controls.Add(this.tlpRecurringTransChoose);
		this.TabPage_RecurringTransTypeChoose.Location = new Point(4, 5);
		this.TabPage_RecurringTransTypeChoose.Name = "TabPage_RecurringTransTypeChoose";
		this.TabPage_RecurringTransTypeChoose.Size = new Size(1010, 599);
		this.TabPage_RecurringTransTypeChoose.TabIndex = 14;
		this.TabPage_RecurringTransTypeChoose.Text = "Recurring";
		// 
		// tlpRecurringTransChoose
		// 
		this.tlpRecurringTransChoose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tlpRecurringTransChoose.ColumnCount = 3;
		this.tlpRecurringTransChoose.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tlpRecurringTransChoose.ColumnStyles.Add(new ColumnStyle());
		this.tlpRecurringTransChoose.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tlpRecurringTransChoose.Controls.Add(this.btnRecurringTransChoose_CashInvoice, 1, 2);
		this.tlpRecurringTransChoose.Controls.Add(this.btnRecurringTransChoose_Account, 1, 3);
		this.tlpRecurringTransChoose.Controls.Add(this.label11, 0, 1);
		this.tlpRecurringTransChoose.Location = new Point(3, 3);
		this.tlpRecurringTransChoose.Name = "tlpRecurringTransChoose";
		this.tlpRecurringTransChoose.RowCount = 5;
		this.tlpRecurringTransChoose.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
		this.tlpRecurringTransChoose.RowStyles.Add(new RowStyle());
		this.tlpRecurringTransChoose.RowStyles.Add(new RowStyle());
		this.tlpRecurringTransChoose.RowStyles.Add(new RowStyle());
		this.tlpRecurringTransChoose.RowStyles.Add(new RowStyle(SizeType.Percent, 75F));
		this.tlpRecurringTransChoose.Size = new Size(1004, 593);
		this.tlpRecurringTransChoose.TabIndex = 0;
		// 
		// btnRecurringTransChoose_CashInvoice
		// 
		this.btnRecurringTransChoose_CashInvoice.BackColor = Color.FromArgb(87, 87, 87);
		this.btnRecurringTransChoose_CashInvoice.FlatAppearance.BorderSize = 0;
		this.btnRecurringTransChoose_CashInvoice.FlatAppearance.MouseDownBackColor = Color.DimGray;
		this.btnRecurringTransChoose_CashInvoice.FlatAppearance.MouseOverBackColor = Color.DimGray;
		this.btnRecurringTransChoose_CashInvoice.FlatStyle = FlatStyle.Flat;
		this.btnRecurringTransChoose_CashInvoice.Font = new Font("Segoe UI", 11F);
		this.btnRecurringTransChoose_CashInvoice.ForeColor = Color.White;
		this.btnRecurringTransChoose_CashInvoice.ImageAlign = ContentAlignment.MiddleRight;
		this.btnRecurringTransChoose_CashInvoice.Location = new Point(402, 155);
		this.btnRecurringTransChoose_CashInvoice.Margin = new Padding(3, 15, 3, 5);
		this.btnRecurringTransChoose_CashInvoice.Name = "btnRecurringTransChoose_CashInvoice";
		this.btnRecurringTransChoose_CashInvoice.Size = new Size(200, 45);
		this.btnRecurringTransChoose_CashInvoice.TabIndex = 3;
		this.btnRecurringTransChoose_CashInvoice.Text = "Cash Invoice";
		this.btnRecurringTransChoose_CashInvoice.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnRecurringTransChoose_CashInvoice.UseVisualStyleBackColor = false;
		this.btnRecurringTransChoose_CashInvoice.Visible = false;
		this.btnRecurringTransChoose_CashInvoice.Click += new EventHandler(this.BtnRecurringTransChoose_CashInvoice_Click);
		// 
		// btnRecurringTransChoose_Account
		// 
		this.btnRecurringTransChoose_Account.BackColor = Color.FromArgb(87, 87, 87);
		this.btnRecurringTransChoose_Account.FlatAppearance.BorderSize = 0;
		this.btnRecurringTransChoose_Account.FlatAppearance.MouseDownBackColor = Color.DimGray;
		this.btnRecurringTransChoose_Account.FlatAppearance.MouseOverBackColor = Color.DimGray;
		this.btnRecurringTransChoose_Account.FlatStyle = FlatStyle.Flat;
		this.btnRecurringTransChoose_Account.Font = new Font("Segoe UI", 11F);
		this.btnRecurringTransChoose_Account.ForeColor = Color.White;
		this.btnRecurringTransChoose_Account.ImageAlign = ContentAlignment.MiddleRight;
		this.btnRecurringTransChoose_Account.Location = new Point(402, 220);
		this.btnRecurringTransChoose_Account.Margin = new Padding(3, 15, 3, 5);
		this.btnRecurringTransChoose_Account.Name = "btnRecurringTransChoose_Account";
		this.btnRecurringTransChoose_Account.Size = new Size(200, 45);
		this.btnRecurringTransChoose_Account.TabIndex = 4;
		this.btnRecurringTransChoose_Account.Text = "Account Invoice";
		this.btnRecurringTransChoose_Account.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.btnRecurringTransChoose_Account.UseVisualStyleBackColor = false;
		this.btnRecurringTransChoose_Account.Click += new EventHandler(this.BtnRecurringTransChoose_Account_Click);
		// 
		// label11
		// 
		this.label11.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
		this.label11.AutoSize = true;
		this.tlpRecurringTransChoose.SetColumnSpan(this.label11, 3);
		this.label11.Font = new Font("Segoe UI Semilight", 16F);
		this.label11.ForeColor = Color.Gainsboro;
		this.label11.Location = new Point(3, 107);
		this.label11.Margin = new Padding(3, 0, 3, 3);
		this.label11.Name = "label11";
		this.label11.Size = new Size(998, 30);
		this.label11.TabIndex = 39;
		this.label11.Text = "What type of transaction do you want a recurring transaction for?";
		this.label11.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // TabPage_UserLogin
        // 
        this.TabPage_UserLogin.BackColor = Color.FromArgb(75, 75, 75);
		this.TabPage_UserLogin.Controls.Add(this.TlpUserLogin);
		this.TabPage_UserLogin.Location = new Point(4, 5);
		this.TabPage_UserLogin.Name = "TabPage_UserLogin";
		this.TabPage_UserLogin.Size = new Size(1010, 599);
		this.TabPage_UserLogin.TabIndex = 15;
		this.TabPage_UserLogin.Text = "tabPage1";
		// 
		// TlpUserLogin
		// 
		this.TlpUserLogin.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.TlpUserLogin.AutoSize = true;
		this.TlpUserLogin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.TlpUserLogin.ColumnCount = 3;
		this.TlpUserLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
		this.TlpUserLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
		this.TlpUserLogin.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
		this.TlpUserLogin.Controls.Add(this.lblUserLoginError, 1, 4);
		this.TlpUserLogin.Controls.Add(this.flpUsers, 1, 1);
		this.TlpUserLogin.Controls.Add(this.lblSelUserPassword, 0, 1);
		this.TlpUserLogin.Controls.Add(this.lblSelUserMsg, 1, 2);
		this.TlpUserLogin.Controls.Add(this.lblSelUserName, 2, 1);
		this.TlpUserLogin.Controls.Add(this.txtUserLogin_Password, 1, 3);
		this.TlpUserLogin.Location = new Point(0, 0);
		this.TlpUserLogin.Name = "TlpUserLogin";
		this.TlpUserLogin.RowCount = 6;
		this.TlpUserLogin.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
		this.TlpUserLogin.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
		this.TlpUserLogin.RowStyles.Add(new RowStyle());
		this.TlpUserLogin.RowStyles.Add(new RowStyle());
		this.TlpUserLogin.RowStyles.Add(new RowStyle());
		this.TlpUserLogin.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
		this.TlpUserLogin.Size = new Size(1000, 421);
		this.TlpUserLogin.TabIndex = 24;
		// 
		// lblUserLoginError
		// 
		this.lblUserLoginError.Anchor = AnchorStyles.None;
		this.lblUserLoginError.AutoSize = true;
		this.lblUserLoginError.Font = new Font("Segoe UI", 11.25F);
		this.lblUserLoginError.ForeColor = Color.FromArgb(255, 119, 40);
		this.lblUserLoginError.Location = new Point(444, 353);
		this.lblUserLoginError.Name = "lblUserLoginError";
		this.lblUserLoginError.Size = new Size(112, 20);
		this.lblUserLoginError.TabIndex = 27;
		this.lblUserLoginError.Text = "Error Message...";
		this.lblUserLoginError.Visible = false;
		// 
		// flpUsers
		// 
		this.flpUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.flpUsers.AutoScroll = true;
		this.flpUsers.AutoSize = true;
		this.flpUsers.Location = new Point(103, 51);
		this.flpUsers.Margin = new Padding(3, 3, 3, 15);
		this.flpUsers.Name = "flpUsers";
		this.flpUsers.Size = new Size(794, 206);
		this.flpUsers.TabIndex = 24;
		// 
		// lblSelUserPassword
		// 
		this.lblSelUserPassword.Anchor = AnchorStyles.Left;
		this.lblSelUserPassword.AutoSize = true;
		this.lblSelUserPassword.Font = new Font("Segoe UI", 11.25F);
		this.lblSelUserPassword.ForeColor = Color.White;
		this.lblSelUserPassword.Location = new Point(3, 150);
		this.lblSelUserPassword.Margin = new Padding(3, 0, 20, 0);
		this.lblSelUserPassword.Name = "lblSelUserPassword";
		this.lblSelUserPassword.Size = new Size(0, 20);
		this.lblSelUserPassword.TabIndex = 25;
		this.lblSelUserPassword.TextAlign = ContentAlignment.MiddleLeft;
		this.lblSelUserPassword.Visible = false;
		// 
		// lblSelUserMsg
		// 
		this.lblSelUserMsg.Anchor = AnchorStyles.None;
		this.lblSelUserMsg.AutoSize = true;
		this.lblSelUserMsg.Font = new Font("Segoe UI Semilight", 16F);
		this.lblSelUserMsg.ForeColor = Color.WhiteSmoke;
		this.lblSelUserMsg.Location = new Point(327, 282);
		this.lblSelUserMsg.Margin = new Padding(3, 10, 3, 8);
		this.lblSelUserMsg.Name = "lblSelUserMsg";
		this.lblSelUserMsg.Size = new Size(346, 30);
		this.lblSelUserMsg.TabIndex = 29;
		this.lblSelUserMsg.Text = "Hi ... Please provide your password.";
		this.lblSelUserMsg.Visible = false;
		// 
		// lblSelUserName
		// 
		this.lblSelUserName.Anchor = AnchorStyles.Left;
		this.lblSelUserName.AutoSize = true;
		this.lblSelUserName.Font = new Font("Segoe UI", 11.25F);
		this.lblSelUserName.ForeColor = Color.White;
		this.lblSelUserName.Location = new Point(903, 150);
		this.lblSelUserName.Margin = new Padding(3, 0, 20, 0);
		this.lblSelUserName.Name = "lblSelUserName";
		this.lblSelUserName.Size = new Size(0, 20);
		this.lblSelUserName.TabIndex = 28;
		this.lblSelUserName.TextAlign = ContentAlignment.MiddleLeft;
		this.lblSelUserName.Visible = false;
		// 
		// txtUserLogin_Password
		// 
		this.txtUserLogin_Password.Anchor = AnchorStyles.None;
		this.txtUserLogin_Password.BackColor = Color.WhiteSmoke;
		this.txtUserLogin_Password.BorderStyle = BorderStyle.FixedSingle;
		this.txtUserLogin_Password.Font = new Font("Segoe UI", 11F);
		this.txtUserLogin_Password.ForeColor = Color.Black;
		this.txtUserLogin_Password.Location = new Point(378, 323);
		this.txtUserLogin_Password.Name = "txtUserLogin_Password";
		this.txtUserLogin_Password.Size = new Size(244, 27);
		this.txtUserLogin_Password.TabIndex = 1;
		this.txtUserLogin_Password.UseSystemPasswordChar = true;
		this.txtUserLogin_Password.Visible = false;
		// 
		// TabPage_ClientDetails
		// 
		this.TabPage_ClientDetails.BackColor = Color.FromArgb(75, 75, 75);
		this.TabPage_ClientDetails.Controls.Add(this.TlpClientDetails);
		this.TabPage_ClientDetails.Location = new Point(4, 5);
		this.TabPage_ClientDetails.Name = "TabPage_ClientDetails";
		this.TabPage_ClientDetails.Size = new Size(1010, 599);
		this.TabPage_ClientDetails.TabIndex = 16;
		this.TabPage_ClientDetails.Text = "ClientDetails";
		// 
		// TlpClientDetails
		// 
		this.TlpClientDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.TlpClientDetails.AutoScroll = true;
		this.TlpClientDetails.ColumnCount = 4;
		this.TlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.TlpClientDetails.ColumnStyles.Add(new ColumnStyle());
		this.TlpClientDetails.ColumnStyles.Add(new ColumnStyle());
		this.TlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.TlpClientDetails.Controls.Add(this.TxtClientName, 2, 3);
		this.TlpClientDetails.Controls.Add(this.label23, 1, 3);
		this.TlpClientDetails.Controls.Add(this.TxtClientBillingAddress, 2, 4);
		this.TlpClientDetails.Controls.Add(this.label24, 1, 4);
		this.TlpClientDetails.Controls.Add(this.TlpClientDetailsExt, 1, 5);
		this.TlpClientDetails.Controls.Add(this.TlpClientType, 1, 1);
		this.TlpClientDetails.Location = new Point(4, 4);
		this.TlpClientDetails.Name = "TlpClientDetails";
		this.TlpClientDetails.RowCount = 8;
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
		this.TlpClientDetails.RowStyles.Add(new RowStyle());
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.TlpClientDetails.RowStyles.Add(new RowStyle());
		this.TlpClientDetails.RowStyles.Add(new RowStyle());
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 484F));
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.TlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.TlpClientDetails.Size = new Size(1004, 540);
		this.TlpClientDetails.TabIndex = 0;
		// 
		// TxtClientName
		// 
		this.TxtClientName.Anchor = AnchorStyles.Left;
		this.TxtClientName.BackColor = Color.WhiteSmoke;
		this.TxtClientName.BorderStyle = BorderStyle.FixedSingle;
		this.TxtClientName.Font = new Font("Segoe UI", 11F);
		this.TxtClientName.Location = new Point(345, 91);
		this.TxtClientName.Name = "TxtClientName";
		this.TxtClientName.Size = new Size(510, 27);
		this.TxtClientName.TabIndex = 0;
		this.TxtClientName.Leave += new EventHandler(this.TxtClientName_Leave);
		// 
		// label23
		// 
		this.label23.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.label23.AutoSize = true;
		this.label23.Font = new Font("Segoe UI", 11F);
		this.label23.ForeColor = Color.Gainsboro;
		this.label23.Location = new Point(147, 91);
		this.label23.Margin = new Padding(3, 3, 3, 3);
		this.label23.Name = "label23";
		this.label23.Size = new Size(49, 27);
		this.label23.TabIndex = 22;
		this.label23.Text = "Name";
		this.label23.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// TxtClientBillingAddress
		// 
		this.TxtClientBillingAddress.Anchor = AnchorStyles.Left;
		this.TxtClientBillingAddress.BackColor = Color.WhiteSmoke;
		this.TxtClientBillingAddress.BorderStyle = BorderStyle.FixedSingle;
		this.TxtClientBillingAddress.Font = new Font("Segoe UI", 11F);
		this.TxtClientBillingAddress.Location = new Point(345, 124);
		this.TxtClientBillingAddress.Multiline = true;
		this.TxtClientBillingAddress.Name = "TxtClientBillingAddress";
		this.TxtClientBillingAddress.Size = new Size(300, 90);
		this.TxtClientBillingAddress.TabIndex = 1;
		this.TxtClientBillingAddress.Leave += new EventHandler(this.TxtClientBillingAddress_Leave);
		// 
		// label24
		// 
		this.label24.AutoSize = true;
		this.label24.Font = new Font("Segoe UI", 11F);
		this.label24.ForeColor = Color.Gainsboro;
		this.label24.Location = new Point(147, 126);
		this.label24.Margin = new Padding(3, 5, 3, 3);
		this.label24.Name = "label24";
		this.label24.Size = new Size(192, 20);
		this.label24.TabIndex = 25;
		this.label24.Text = "Billing Address                     ";
		this.label24.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// TlpClientDetailsExt
		// 
		this.TlpClientDetailsExt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.TlpClientDetailsExt.ColumnCount = 2;
		this.TlpClientDetails.SetColumnSpan(this.TlpClientDetailsExt, 2);
		this.TlpClientDetailsExt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.46479F));
		this.TlpClientDetailsExt.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.53521F));
		this.TlpClientDetailsExt.Controls.Add(this.LblClientExist, 1, 1);
		this.TlpClientDetailsExt.Controls.Add(this.lblClientEmail, 0, 2);
		this.TlpClientDetailsExt.Controls.Add(this.TxtClientEmail, 1, 2);
		this.TlpClientDetailsExt.Controls.Add(this.LblClientIndustry, 0, 9);
		this.TlpClientDetailsExt.Controls.Add(this.lblClientContactNo, 0, 3);
		this.TlpClientDetailsExt.Controls.Add(this.BtnClientCity, 1, 8);
		this.TlpClientDetailsExt.Controls.Add(this.BtnClientIndustry, 1, 9);
		this.TlpClientDetailsExt.Controls.Add(this.TxtClientContactNo, 1, 3);
		this.TlpClientDetailsExt.Controls.Add(this.label44, 0, 0);
		this.TlpClientDetailsExt.Controls.Add(this.LblClientCity, 0, 8);
		this.TlpClientDetailsExt.Controls.Add(this.TxtClientNumber, 1, 0);
		this.TlpClientDetailsExt.Controls.Add(this.lblClientNote, 0, 4);
		this.TlpClientDetailsExt.Controls.Add(this.BtnClientArea, 1, 7);
		this.TlpClientDetailsExt.Controls.Add(this.TxtClientNote, 1, 4);
		this.TlpClientDetailsExt.Controls.Add(this.lblClientCreditLimit, 0, 10);
		this.TlpClientDetailsExt.Controls.Add(this.lblClientPriceOverride, 0, 5);
		this.TlpClientDetailsExt.Controls.Add(this.TxtCreditLimit, 1, 10);
		this.TlpClientDetailsExt.Controls.Add(this.BtnPriceOverrideRule, 1, 5);
		this.TlpClientDetailsExt.Controls.Add(this.LblClientArea, 0, 7);
		this.TlpClientDetailsExt.Controls.Add(this.lblOverrideValue, 0, 6);
		this.TlpClientDetailsExt.Controls.Add(this.TxtPriceOverrideValue, 1, 6);
		this.TlpClientDetailsExt.Location = new Point(147, 220);
		this.TlpClientDetailsExt.Name = "TlpClientDetailsExt";
		this.TlpClientDetailsExt.RowCount = 12;
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle());
		this.TlpClientDetailsExt.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.TlpClientDetailsExt.Size = new Size(710, 478);
		this.TlpClientDetailsExt.TabIndex = 0;
		// 
		// LblClientExist
		// 
		this.LblClientExist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.LblClientExist.AutoSize = true;
		this.LblClientExist.Font = new Font("Segoe UI", 12F);
		this.LblClientExist.ForeColor = Color.FromArgb(235, 205, 6);
		this.LblClientExist.Location = new Point(198, 36);
		this.LblClientExist.Margin = new Padding(3, 3, 3, 3);
		this.LblClientExist.Name = "LblClientExist";
		this.LblClientExist.Size = new Size(452, 21);
		this.LblClientExist.TabIndex = 64;
		this.LblClientExist.Text = "The client number already exist. Provide a unique client number.";
		this.LblClientExist.TextAlign = ContentAlignment.MiddleLeft;
		this.LblClientExist.Visible = false;
		// 
		// lblClientEmail
		// 
		this.lblClientEmail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.lblClientEmail.AutoSize = true;
		this.lblClientEmail.Font = new Font("Segoe UI", 11F);
		this.lblClientEmail.ForeColor = Color.Gainsboro;
		this.lblClientEmail.Location = new Point(3, 63);
		this.lblClientEmail.Margin = new Padding(3, 3, 3, 3);
		this.lblClientEmail.Name = "lblClientEmail";
		this.lblClientEmail.Size = new Size(52, 27);
		this.lblClientEmail.TabIndex = 26;
		this.lblClientEmail.Text = "E-mail";
		this.lblClientEmail.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// TxtClientEmail
		// 
		this.TxtClientEmail.Anchor = AnchorStyles.Left;
		this.TxtClientEmail.BackColor = Color.WhiteSmoke;
		this.TxtClientEmail.BorderStyle = BorderStyle.FixedSingle;
		this.TxtClientEmail.Font = new Font("Segoe UI", 11F);
		this.TxtClientEmail.Location = new Point(198, 63);
		this.TxtClientEmail.Name = "TxtClientEmail";
		this.TxtClientEmail.Size = new Size(380, 27);
		this.TxtClientEmail.TabIndex = 1;
		// 
		// LblClientIndustry
		// 
		this.LblClientIndustry.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.LblClientIndustry.AutoSize = true;
		this.LblClientIndustry.Font = new Font("Segoe UI", 11F);
		this.LblClientIndustry.ForeColor = Color.Gainsboro;
		this.LblClientIndustry.Location = new Point(3, 421);
		this.LblClientIndustry.Margin = new Padding(3, 3, 3, 3);
		this.LblClientIndustry.Name = "LblClientIndustry";
		this.LblClientIndustry.Size = new Size(61, 45);
		this.LblClientIndustry.TabIndex = 63;
		this.LblClientIndustry.Text = "Industry";
		this.LblClientIndustry.TextAlign = ContentAlignment.MiddleLeft;
		this.ToolTip.SetToolTip(this.LblClientIndustry, "The City or Town where the client stays in.");
		// 
		// lblClientContactNo
		// 
		this.lblClientContactNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.lblClientContactNo.AutoSize = true;
		this.lblClientContactNo.Font = new Font("Segoe UI", 11F);
		this.lblClientContactNo.ForeColor = Color.Gainsboro;
		this.lblClientContactNo.Location = new Point(3, 96);
		this.lblClientContactNo.Margin = new Padding(3, 3, 3, 3);
		this.lblClientContactNo.Name = "lblClientContactNo";
		this.lblClientContactNo.Size = new Size(73, 27);
		this.lblClientContactNo.TabIndex = 27;
		this.lblClientContactNo.Text = "Contact #";
		this.lblClientContactNo.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// BtnClientCity
		// 
		this.BtnClientCity.AutoSize = true;
		this.BtnClientCity.BackColor = Color.FromArgb(1, 65, 81);
		this.BtnClientCity.FlatAppearance.BorderColor = Color.Silver;
		this.BtnClientCity.FlatAppearance.BorderSize = 2;
		this.BtnClientCity.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
		this.BtnClientCity.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
		this.BtnClientCity.FlatStyle = FlatStyle.Flat;
		this.BtnClientCity.Font = new Font("Segoe UI", 11F);
		this.BtnClientCity.ForeColor = Color.White;
		this.BtnClientCity.Image = (Image) resources.GetObject("BtnClientCity.Image");
		this.BtnClientCity.ImageAlign = ContentAlignment.MiddleRight;
		this.BtnClientCity.Location = new Point(198, 370);
		this.BtnClientCity.Name = "BtnClientCity";
		this.BtnClientCity.Size = new Size(260, 45);
		this.BtnClientCity.TabIndex = 7;
		this.BtnClientCity.TextAlign = ContentAlignment.MiddleLeft;
		this.BtnClientCity.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.BtnClientCity.UseVisualStyleBackColor = false;
		this.BtnClientCity.Click += new EventHandler(this.BtnClientCity_Click);
		// 
		// BtnClientIndustry
		// 
		this.BtnClientIndustry.AutoSize = true;
		this.BtnClientIndustry.BackColor = Color.FromArgb(1, 65, 81);
		this.BtnClientIndustry.FlatAppearance.BorderColor = Color.Silver;
		this.BtnClientIndustry.FlatAppearance.BorderSize = 2;
		this.BtnClientIndustry.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
		this.BtnClientIndustry.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
		this.BtnClientIndustry.FlatStyle = FlatStyle.Flat;
		this.BtnClientIndustry.Font = new Font("Segoe UI", 11F);
		this.BtnClientIndustry.ForeColor = Color.White;
		this.BtnClientIndustry.Image = (Image) resources.GetObject("BtnClientIndustry.Image");
		this.BtnClientIndustry.ImageAlign = ContentAlignment.MiddleRight;
		this.BtnClientIndustry.Location = new Point(198, 421);
		this.BtnClientIndustry.Name = "BtnClientIndustry";
		this.BtnClientIndustry.Size = new Size(260, 45);
		this.BtnClientIndustry.TabIndex = 8;
		this.BtnClientIndustry.TextAlign = ContentAlignment.MiddleLeft;
		this.BtnClientIndustry.TextImageRelation = TextImageRelation.TextBeforeImage;
		this.BtnClientIndustry.UseVisualStyleBackColor = false;
		this.BtnClientIndustry.Click += new EventHandler(this.BtnClientIndustry_Click);
		// 
		// TxtClientContactNo
		// 
		this.TxtClientContactNo.Anchor = AnchorStyles.Left;
		this.TxtClientContactNo.BackColor = Color.WhiteSmoke;
		this.TxtClientContactNo.BorderStyle = BorderStyle.FixedSingle;
		this.TxtClientContactNo.Font = new Font("Segoe UI", 11F);
		this.TxtClientContactNo.Location = new Point(198, 96);
		this.TxtClientContactNo.Name = "TxtClientContactNo";
		this.TxtClientContactNo.Size = new Size(300, 27);
		this.TxtClientContactNo.TabIndex = 2;
		// 
		// label44
		// 
		this.label44.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.label44.AutoSize = true;
		this.label44.Font = new Font("Segoe UI", 11F);
		this.label44.ForeColor = Color.Gainsboro;
		this.label44.Location = new Point(3, 3);
		this.label44.Margin = new Padding(3, 3, 3, 3);
		this.label44.Name = "label44";
		this.label44.Size = new Size(173, 27);
		this.label44.TabIndex = 65;
		this.label44.Text = "Client / Account Number";
		this.label44.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// LblClientCity
		// 
		this.LblClientCity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		this.LblClientCity.AutoSize = true;
		this.LblClientCity.Font = new Font("Segoe UI", 11F);
		this.LblClientCity.ForeColor = Color.Gainsboro;
		this.LblClientCity.Location = new Point(3, 370);
		this.LblClientCity.Margin = new Padding(3, 3, 3, 3);
		this.LblClientCity.Name = "LblClientCity";
		this.LblClientCity.Size = new Size(34, 45);
		this.LblClientCity.TabIndex = 54;
		this.LblClientCity.Text = "City";
		this.LblClientCity.TextAlign = ContentAlignment.MiddleLeft;
		this.ToolTip.SetToolTip(this.LblClientCity, "The City or Town where the client stays in.");
		// 
		// TxtClientNumber
		// 
		this.TxtClientNumber.Anchor = AnchorStyles.Left;
		this.TxtClientNumber.BackColor = Color.WhiteSmoke;
		this.TxtClientNumber.BorderStyle = BorderStyle.FixedSingle;
		this.TxtClientNumber.Font = new Font("Segoe UI", 11F);
		this.TxtClientNumber.Location = new Point(198, 3);
		this.TxtClientNumber.Name = "TxtClientNumber";
		this.TxtClientNumber.Size = new Size(150, 27);
		this.TxtClientNumber.TabIndex = 0;
		this.TxtClientNumber.Leave += new EventHandler(this.TxtClientNumber_Leave);
		// 
		// lblClientNote
		// 
		this.lblClientNote.AutoSize = true;
		this.lblClientNote.Font = new Font("Segoe UI", 11F);
		this.lblClientNote.ForeColor = Color.Gainsboro;
		this.lblClientNote.Location = new Point(3, 131);
		this.lblClientNote.Margin = new Padding(3, 5, 3, 3);
		this.lblClientNote.Name = "lblClientNote";
		this.lblClientNote.Size = new Size(42, 20);
		this.lblClientNote.TabIndex = 52;
		this.lblClientNote.Text = "Note";
		this.lblClientNote.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// BtnClientArea
		// 
		this.BtnClientArea.AutoSize = true;
		this.BtnClientArea.BackColor = Color.FromArgb(1, 65, 81);
        }
    }
}
