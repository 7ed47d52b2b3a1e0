namespace Navigator
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Must run last, since it resumes layout for every panel and the form.
        /// </summary>
        private void InitializeComponentPart12(){
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
                    this.label96.ForeColor = System.Drawing.Color.Silver;
                    this.label96.Location = new System.Drawing.Point(53, 1602);
                    this.label96.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
                    this.label96.Name = "label96";
                    this.label96.Size = new System.Drawing.Size(894, 75);
                    this.label96.TabIndex = 77;
                    this.label96.Text = resources.GetString("label96.Text");
                    this.btnConfQtyDecimals.AutoSize = true;
                    this.btnConfQtyDecimals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.btnConfQtyDecimals.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                    this.btnConfQtyDecimals.FlatAppearance.BorderSize = 2;
                    this.btnConfQtyDecimals.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
                    this.btnConfQtyDecimals.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
                    this.btnConfQtyDecimals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnConfQtyDecimals.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.btnConfQtyDecimals.ForeColor = System.Drawing.Color.White;
                    this.btnConfQtyDecimals.Image = ((System.Drawing.Image)(resources.GetObject("btnConfQtyDecimals.Image")));
                    this.btnConfQtyDecimals.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnConfQtyDecimals.Location = new System.Drawing.Point(53, 1685);
                    this.btnConfQtyDecimals.Name = "btnConfQtyDecimals";
                    this.btnConfQtyDecimals.Size = new System.Drawing.Size(73, 45);
                    this.btnConfQtyDecimals.TabIndex = 78;
                    this.btnConfQtyDecimals.Text = "0";
                    this.btnConfQtyDecimals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    this.btnConfQtyDecimals.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                    this.btnConfQtyDecimals.UseVisualStyleBackColor = false;
                    this.btnConfQtyDecimals.Click += new EventHandler(this.BtnConfQtyDecimals_Click);
                    // 
                    // pConfUsers
                    // 
                    this.pConfUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.pConfUsers.Controls.Add(this.tlpUserDetails);
                    this.pConfUsers.Location = new System.Drawing.Point(4, 5);
                    this.pConfUsers.Name = "pConfUsers";
                    this.pConfUsers.Size = new System.Drawing.Size(1028, 613);
                    this.pConfUsers.TabIndex = 29;
                    this.pConfUsers.Text = "ConfUserDetails";
                    // 
                    // tlpUserDetails
                    // 
                    this.tlpUserDetails.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.tlpUserDetails.ColumnCount = 5;
                    this.tlpUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
                    this.tlpUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
                    this.tlpUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
                    this.tlpUserDetails.Controls.Add(this.TlpConfSelectedUserDetails, 3, 1);
                    this.tlpUserDetails.Controls.Add(this.LvConfUsersList, 1, 1);
                    this.tlpUserDetails.Location = new System.Drawing.Point(12, 3);
                    this.tlpUserDetails.Name = "tlpUserDetails";
                    this.tlpUserDetails.RowCount = 3;
                    this.tlpUserDetails.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpUserDetails.RowStyles.Add(new RowStyle());
                    this.tlpUserDetails.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpUserDetails.Size = new System.Drawing.Size(1012, 587);
                    this.tlpUserDetails.TabIndex = 50;
                    // 
                    // TlpConfSelectedUserDetails
                    // 
                    this.TlpConfSelectedUserDetails.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
                    this.TlpConfSelectedUserDetails.AutoScroll = true;
                    this.TlpConfSelectedUserDetails.ColumnCount = 4;
                    this.TlpConfSelectedUserDetails.ColumnStyles.Add(new ColumnStyle());
                    this.TlpConfSelectedUserDetails.ColumnStyles.Add(new ColumnStyle());
                    this.TlpConfSelectedUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                    this.TlpConfSelectedUserDetails.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                    this.TlpConfSelectedUserDetails.Controls.Add(this.lblUserLoginName, 0, 0);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.lblUserPassword, 0, 1);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.txtConfUserName, 1, 0);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.lstConfUsersAvailablePrograms, 0, 3);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.lblUserAvailablePrograms, 0, 2);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.txtConfUserPassword, 1, 1);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.TlpConfSelectedUserRights, 0, 4);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.picUser, 3, 0);
                    this.TlpConfSelectedUserDetails.Controls.Add(this.btnUserPicChange, 2, 2);
                    this.TlpConfSelectedUserDetails.Location = new System.Drawing.Point(423, 23);
                    this.TlpConfSelectedUserDetails.Name = "TlpConfSelectedUserDetails";
                    this.TlpConfSelectedUserDetails.RowCount = 5;
                    this.TlpConfSelectedUserDetails.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserDetails.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserDetails.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserDetails.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserDetails.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.TlpConfSelectedUserDetails.Size = new System.Drawing.Size(564, 547);
                    this.TlpConfSelectedUserDetails.TabIndex = 48;
                    // 
                    // lblUserLoginName
                    // 
                    this.lblUserLoginName.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                    this.lblUserLoginName.AutoSize = true;
                    this.lblUserLoginName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblUserLoginName.ForeColor = System.Drawing.Color.White;
                    this.lblUserLoginName.Location = new System.Drawing.Point(3, 6);
                    this.lblUserLoginName.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                    this.lblUserLoginName.Name = "lblUserLoginName";
                    this.lblUserLoginName.Size = new System.Drawing.Size(63, 20);
                    this.lblUserLoginName.TabIndex = 34;
                    this.lblUserLoginName.Text = _Name;
                    // 
                    // lblUserPassword
                    // 
                    this.lblUserPassword.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                    this.lblUserPassword.AutoSize = true;
                    this.lblUserPassword.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblUserPassword.ForeColor = System.Drawing.Color.White;
                    this.lblUserPassword.Location = new System.Drawing.Point(3, 39);
                    this.lblUserPassword.Name = "lblUserPassword";
                    this.lblUserPassword.Size = new System.Drawing.Size(70, 20);
                    this.lblUserPassword.TabIndex = 37;
                    this.lblUserPassword.Text = _Password;
                    // 
                    // txtConfUserName
                    // 
                    this.txtConfUserName.Anchor = ((AnchorStyles.Left));
                    this.txtConfUserName.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.txtConfUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.txtConfUserName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.txtConfUserName.ForeColor = System.Drawing.Color.Black;
                    this.txtConfUserName.Location = new System.Drawing.Point(79, 3);
                    this.txtConfUserName.Name = "txtConfUserName";
                    this.txtConfUserName.Size = new System.Drawing.Size(173, 27);
                    this.txtConfUserName.TabIndex = 0;
                    this.txtConfUserName.Leave += new EventHandler(this.TxtConfUserName_Leave);
                    // 
                    // lstConfUsersAvailablePrograms
                    // 
                    this.lstConfUsersAvailablePrograms.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left))));
                    this.lstConfUsersAvailablePrograms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.lstConfUsersAvailablePrograms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.TlpConfSelectedUserDetails.SetColumnSpan(this.lstConfUsersAvailablePrograms, 3);
                    this.lstConfUsersAvailablePrograms.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lstConfUsersAvailablePrograms.ForeColor = System.Drawing.Color.WhiteSmoke;
                    this.lstConfUsersAvailablePrograms.FormattingEnabled = true;
                    this.lstConfUsersAvailablePrograms.Location = new System.Drawing.Point(3, 120);
                    this.lstConfUsersAvailablePrograms.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
                    this.lstConfUsersAvailablePrograms.Name = "lstConfUsersAvailablePrograms";
                    this.lstConfUsersAvailablePrograms.Size = new System.Drawing.Size(375, 134);
                    this.lstConfUsersAvailablePrograms.TabIndex = 3;
                    this.lstConfUsersAvailablePrograms.ItemCheck += new ItemCheckEventHandler(this.LstConfUsersAvailablePrograms_ItemCheck);
                    this.lstConfUsersAvailablePrograms.Click += new EventHandler(this.LstConfUsersAvailablePrograms_Click);
                    // 
                    // lblUserAvailablePrograms
                    // 
                    this.lblUserAvailablePrograms.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
                    this.lblUserAvailablePrograms.AutoSize = true;
                    this.TlpConfSelectedUserDetails.SetColumnSpan(this.lblUserAvailablePrograms, 2);
                    this.lblUserAvailablePrograms.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblUserAvailablePrograms.ForeColor = System.Drawing.Color.White;
                    this.lblUserAvailablePrograms.Location = new System.Drawing.Point(3, 94);
                    this.lblUserAvailablePrograms.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
                    this.lblUserAvailablePrograms.Name = "lblUserAvailablePrograms";
                    this.lblUserAvailablePrograms.Size = new System.Drawing.Size(141, 20);
                    this.lblUserAvailablePrograms.TabIndex = 39;
                    this.lblUserAvailablePrograms.Text = "Available Programs:";
                    // 
                    // txtConfUserPassword
                    // 
                    this.txtConfUserPassword.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
                    this.txtConfUserPassword.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.txtConfUserPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.txtConfUserPassword.Font = new System.Drawing.Font("Segoe UI", 11.25F);
                    this.txtConfUserPassword.ForeColor = System.Drawing.Color.Black;
                    this.txtConfUserPassword.Location = new System.Drawing.Point(79, 36);
                    this.txtConfUserPassword.Name = "txtConfUserPassword";
                    this.txtConfUserPassword.Size = new System.Drawing.Size(173, 27);
                    this.txtConfUserPassword.TabIndex = 1;
                    this.txtConfUserPassword.UseSystemPasswordChar = true;
                    this.txtConfUserPassword.Leave += new EventHandler(this.TxtConfUserPassword_Leave);
                    // 
                    // TlpConfSelectedUserRights
                    // 
                    this.TlpConfSelectedUserRights.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.TlpConfSelectedUserRights.ColumnCount = 2;
                    this.TlpConfSelectedUserDetails.SetColumnSpan(this.TlpConfSelectedUserRights, 4);
                    this.TlpConfSelectedUserRights.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
                    this.TlpConfSelectedUserRights.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
                    this.TlpConfSelectedUserRights.Controls.Add(this.lstConfUsersRightsOptions, 0, 1);
                    this.TlpConfSelectedUserRights.Controls.Add(this.btnUsersRightsUncheckAll, 1, 2);
                    this.TlpConfSelectedUserRights.Controls.Add(this.lblUserRights, 0, 0);
                    this.TlpConfSelectedUserRights.Controls.Add(this.btnUsersRightsCheckAll, 1, 1);
                    this.TlpConfSelectedUserRights.Location = new System.Drawing.Point(3, 267);
                    this.TlpConfSelectedUserRights.Name = "TlpConfSelectedUserRights";
                    this.TlpConfSelectedUserRights.RowCount = 4;
                    this.TlpConfSelectedUserRights.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserRights.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserRights.RowStyles.Add(new RowStyle());
                    this.TlpConfSelectedUserRights.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
                    this.TlpConfSelectedUserRights.Size = new System.Drawing.Size(558, 277);
                    this.TlpConfSelectedUserRights.TabIndex = 51;
                    // 
                    // lstConfUsersRightsOptions
                    // 
                    this.lstConfUsersRightsOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.lstConfUsersRightsOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.lstConfUsersRightsOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.lstConfUsersRightsOptions.CheckOnClick = true;
                    this.lstConfUsersRightsOptions.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lstConfUsersRightsOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
                    this.lstConfUsersRightsOptions.FormattingEnabled = true;
                    this.lstConfUsersRightsOptions.Location = new System.Drawing.Point(3, 33);
                    this.lstConfUsersRightsOptions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
                    this.lstConfUsersRightsOptions.Name = "lstConfUsersRightsOptions";
                    this.TlpConfSelectedUserRights.SetRowSpan(this.lstConfUsersRightsOptions, 2);
                    this.lstConfUsersRightsOptions.Size = new System.Drawing.Size(384, 244);
                    this.lstConfUsersRightsOptions.TabIndex = 3;
                    this.lstConfUsersRightsOptions.ItemCheck += new ItemCheckEventHandler(this.lstConfUsersRightsOptions_ItemCheck);
                    this.lstConfUsersRightsOptions.Leave += new EventHandler(this.lstConfUsersRightsOptions_Leave);
                    // 
                    // btnUsersRightsUncheckAll
                    // 
                    this.btnUsersRightsUncheckAll.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right))));
                    this.btnUsersRightsUncheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
                    this.btnUsersRightsUncheckAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                    this.btnUsersRightsUncheckAll.FlatAppearance.BorderSize = 0;
                    this.btnUsersRightsUncheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUsersRightsUncheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUsersRightsUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnUsersRightsUncheckAll.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.btnUsersRightsUncheckAll.ForeColor = System.Drawing.Color.White;
                    this.btnUsersRightsUncheckAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnUsersRightsUncheckAll.ImageIndex = 0;
                    this.btnUsersRightsUncheckAll.Location = new System.Drawing.Point(393, 91);
                    this.btnUsersRightsUncheckAll.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
                    this.btnUsersRightsUncheckAll.Name = "btnUsersRightsUncheckAll";
                    this.btnUsersRightsUncheckAll.Size = new System.Drawing.Size(162, 45);
                    this.btnUsersRightsUncheckAll.TabIndex = 5;
                    this.btnUsersRightsUncheckAll.Text = "Un-Check All";
                    this.btnUsersRightsUncheckAll.UseVisualStyleBackColor = false;
                    this.btnUsersRightsUncheckAll.Click += new EventHandler(this.BtnUsersRightsUncheckAll_Click);
                    // 
                    // lblUserRights
                    // 
                    this.lblUserRights.AutoSize = true;
                    this.lblUserRights.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblUserRights.ForeColor = System.Drawing.Color.White;
                    this.lblUserRights.Location = new System.Drawing.Point(3, 5);
                    this.lblUserRights.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
                    this.lblUserRights.Name = "lblUserRights";
                    this.lblUserRights.Size = new System.Drawing.Size(86, 20);
                    this.lblUserRights.TabIndex = 39;
                    this.lblUserRights.Text = "User Rights:";
                    // 
                    // btnUsersRightsCheckAll
                    // 
                    this.btnUsersRightsCheckAll.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                    this.btnUsersRightsCheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
                    this.btnUsersRightsCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                    this.btnUsersRightsCheckAll.FlatAppearance.BorderSize = 0;
                    this.btnUsersRightsCheckAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUsersRightsCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUsersRightsCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnUsersRightsCheckAll.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.btnUsersRightsCheckAll.ForeColor = System.Drawing.Color.White;
                    this.btnUsersRightsCheckAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnUsersRightsCheckAll.ImageIndex = 0;
                    this.btnUsersRightsCheckAll.Location = new System.Drawing.Point(393, 33);
                    this.btnUsersRightsCheckAll.Name = "btnUsersRightsCheckAll";
                    this.btnUsersRightsCheckAll.Size = new System.Drawing.Size(162, 45);
                    this.btnUsersRightsCheckAll.TabIndex = 4;
                    this.btnUsersRightsCheckAll.Text = "Check All";
                    this.btnUsersRightsCheckAll.UseVisualStyleBackColor = false;
                    this.btnUsersRightsCheckAll.Click += new EventHandler(this.BtnUsersRightsCheckAll_Click);
                    // 
                    // picUser
                    // 
                    this.picUser.InitialImage = ((System.Drawing.Image)(resources.GetObject("picUser.InitialImage")));
                    this.picUser.Location = new System.Drawing.Point(412, 3);
                    this.picUser.Name = "picUser";
                    this.TlpConfSelectedUserDetails.SetRowSpan(this.picUser, 3);
                    this.picUser.Size = new System.Drawing.Size(149, 109);
                    this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    this.picUser.TabIndex = 46;
                    this.picUser.TabStop = false;
                    // 
                    // btnUserPicChange
                    // 
                    this.btnUserPicChange.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
                    this.btnUserPicChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
                    this.btnUserPicChange.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
                    this.btnUserPicChange.FlatAppearance.BorderSize = 0;
                    this.btnUserPicChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUserPicChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
                    this.btnUserPicChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnUserPicChange.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.btnUserPicChange.ForeColor = System.Drawing.Color.White;
                    this.btnUserPicChange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnUserPicChange.ImageIndex = 0;
                    this.btnUserPicChange.Location = new System.Drawing.Point(286, 69);
                    this.btnUserPicChange.Name = "btnUserPicChange";
                    this.btnUserPicChange.Size = new System.Drawing.Size(120, 45);
                    this.btnUserPicChange.TabIndex = 2;
                    this.btnUserPicChange.Text = "Change Picture";
                    this.btnUserPicChange.UseVisualStyleBackColor = false;
                    this.btnUserPicChange.Click += new EventHandler(this.BtnUserPicChange_Click);
                    // 
                    // LvConfUsersList
                    // 
                    this.LvConfUsersList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.LvConfUsersList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
                    this.LvConfUsersList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.LvConfUsersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cUserName,
            this.cProgramsToUse,
            this.cPassword,
            this.cOldUserName,
            this.cOldPassword,
            this.cUserID,
            this.cPicName,
            this.cUserRights});
                    this.LvConfUsersList.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.LvConfUsersList.ForeColor = System.Drawing.Color.White;
                    this.LvConfUsersList.FullRowSelect = true;
                    this.LvConfUsersList.HideSelection = false;
                    this.LvConfUsersList.Location = new System.Drawing.Point(23, 23);
                    this.LvConfUsersList.MultiSelect = false;
                    this.LvConfUsersList.Name = "LvConfUsersList";
                    this.LvConfUsersList.Size = new System.Drawing.Size(374, 547);
                    this.LvConfUsersList.TabIndex = 49;
                    this.LvConfUsersList.UseCompatibleStateImageBehavior = false;
                    this.LvConfUsersList.View = System.Windows.Forms.View.Details;
                    this.LvConfUsersList.SelectedIndexChanged += new EventHandler(this.LvConfUsersList_SelectedIndexChanged);
                    // 
                    // cUserName
                    // 
                    this.cUserName.Text = _Name;
                    this.cUserName.Width = 260;
                    // 
                    // cProgramsToUse
                    // 
                    this.cProgramsToUse.Text = "Programs";
                    this.cProgramsToUse.Width = 0;
                    // 
                    // cPassword
                    // 
                    this.cPassword.Text = _Password;
                    this.cPassword.Width = 0;
                    // 
                    // cOldUserName
                    // 
                    this.cOldUserName.Text = "Old UserName";
                    this.cOldUserName.Width = 0;
                    // 
                    // cOldPassword
                    // 
                    this.cOldPassword.Width = 0;
                    // 
                    // cUserID
                    // 
                    this.cUserID.Text = _UserID;
                    this.cUserID.Width = 0;
                    // 
                    // cPicName
                    // 
                    this.cPicName.Width = 0;
                    // 
                    // cUserRights
                    // 
                    this.cUserRights.Text = _UserRights;
                    this.cUserRights.Width = 0;
                    // 
                    // pConfFinal
                    // 
                    this.pConfFinal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.pConfFinal.Controls.Add(this.tlpConfFinalize);
                    this.pConfFinal.Location = new System.Drawing.Point(4, 5);
                    this.pConfFinal.Name = "pConfFinal";
                    this.pConfFinal.Padding = new System.Windows.Forms.Padding(3);
                    this.pConfFinal.Size = new System.Drawing.Size(1028, 613);
                    this.pConfFinal.TabIndex = 6;
                    this.pConfFinal.Text = "ConfFinal";
                    // 
                    // tlpConfFinalize
                    // 
                    this.tlpConfFinalize.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.tlpConfFinalize.ColumnCount = 1;
                    this.tlpConfFinalize.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    this.tlpConfFinalize.Controls.Add(this.label23, 0, 1);
                    this.tlpConfFinalize.Controls.Add(this.lblConfFinal, 0, 2);
                    this.tlpConfFinalize.Location = new System.Drawing.Point(8, 0);
                    this.tlpConfFinalize.Name = "tlpConfFinalize";
                    this.tlpConfFinalize.RowCount = 4;
                    this.tlpConfFinalize.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 39.75904F));
                    this.tlpConfFinalize.RowStyles.Add(new RowStyle());
                    this.tlpConfFinalize.RowStyles.Add(new RowStyle());
                    this.tlpConfFinalize.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 60.24096F));
                    this.tlpConfFinalize.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpConfFinalize.Size = new System.Drawing.Size(1008, 536);
                    this.tlpConfFinalize.TabIndex = 7;
                    // 
                    // label23
                    // 
                    this.label23.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.label23.AutoSize = true;
                    this.label23.Font = new System.Drawing.Font("Segoe UI Light", 42F);
                    this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
                    this.label23.Location = new System.Drawing.Point(10, 163);
                    this.label23.Margin = new System.Windows.Forms.Padding(10);
                    this.label23.Name = "label23";
                    this.label23.Size = new System.Drawing.Size(988, 74);
                    this.label23.TabIndex = 4;
                    this.label23.Text = "Finalizing PPOS";
                    this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // lblConfFinal
                    // 
                    this.lblConfFinal.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.lblConfFinal.AutoSize = true;
                    this.lblConfFinal.Font = new System.Drawing.Font("Segoe UI Light", 20F);
                    this.lblConfFinal.ForeColor = System.Drawing.Color.Gainsboro;
                    this.lblConfFinal.Location = new System.Drawing.Point(10, 257);
                    this.lblConfFinal.Margin = new System.Windows.Forms.Padding(10);
                    this.lblConfFinal.Name = "lblConfFinal";
                    this.lblConfFinal.Size = new System.Drawing.Size(988, 37);
                    this.lblConfFinal.TabIndex = 5;
                    this.lblConfFinal.Text = "Please wait...";
                    this.lblConfFinal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // pConfClientsOptions
                    // 
                    this.pConfClientsOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.pConfClientsOptions.Controls.Add(this.tlpConfClientsOptions);
                    this.pConfClientsOptions.Location = new System.Drawing.Point(4, 5);
                    this.pConfClientsOptions.Name = "pConfClientsOptions";
                    this.pConfClientsOptions.Size = new System.Drawing.Size(1028, 613);
                    this.pConfClientsOptions.TabIndex = 30;
                    this.pConfClientsOptions.Text = "Conf Clients";
                    // 
                    // tlpConfClientsOptions
                    // 
                    this.tlpConfClientsOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.tlpConfClientsOptions.ColumnCount = 3;
                    this.tlpConfClientsOptions.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                    this.tlpConfClientsOptions.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
                    this.tlpConfClientsOptions.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
                    this.tlpConfClientsOptions.Controls.Add(this.tlpConfClientsDefaultNames, 1, 1);
                    this.tlpConfClientsOptions.Location = new System.Drawing.Point(7, 3);
                    this.tlpConfClientsOptions.Name = "tlpConfClientsOptions";
                    this.tlpConfClientsOptions.RowCount = 4;
                    this.tlpConfClientsOptions.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpConfClientsOptions.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsOptions.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpConfClientsOptions.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpConfClientsOptions.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                    this.tlpConfClientsOptions.Size = new System.Drawing.Size(1017, 607);
                    this.tlpConfClientsOptions.TabIndex = 0;
                    // 
                    // tlpConfClientsDefaultNames
                    // 
                    this.tlpConfClientsDefaultNames.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.tlpConfClientsDefaultNames.AutoSize = true;
                    this.tlpConfClientsDefaultNames.ColumnCount = 2;
                    this.tlpConfClientsDefaultNames.ColumnStyles.Add(new ColumnStyle());
                    this.tlpConfClientsDefaultNames.ColumnStyles.Add(new ColumnStyle());
                    this.tlpConfClientsDefaultNames.Controls.Add(this.TxtConfIndustryDefaultName, 1, 4);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.label175, 0, 4);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.label89, 0, 1);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.label174, 0, 3);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.label172, 0, 0);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.TxtConfAreaDefaultName, 1, 2);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.TxtConfCityDefaultName, 1, 3);
                    this.tlpConfClientsDefaultNames.Controls.Add(this.label173, 0, 2);
                    this.tlpConfClientsDefaultNames.Location = new System.Drawing.Point(53, 23);
                    this.tlpConfClientsDefaultNames.Name = "tlpConfClientsDefaultNames";
                    this.tlpConfClientsDefaultNames.RowCount = 5;
                    this.tlpConfClientsDefaultNames.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsDefaultNames.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsDefaultNames.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsDefaultNames.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsDefaultNames.RowStyles.Add(new RowStyle());
                    this.tlpConfClientsDefaultNames.Size = new System.Drawing.Size(909, 152);
                    this.tlpConfClientsDefaultNames.TabIndex = 61;
                    // 
                    // TxtConfIndustryDefaultName
                    // 
                    this.TxtConfIndustryDefaultName.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.TxtConfIndustryDefaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.TxtConfIndustryDefaultName.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.TxtConfIndustryDefaultName.ForeColor = System.Drawing.Color.Black;
                    this.TxtConfIndustryDefaultName.Location = new System.Drawing.Point(77, 122);
                    this.TxtConfIndustryDefaultName.Name = "TxtConfIndustryDefaultName";
                    this.TxtConfIndustryDefaultName.Size = new System.Drawing.Size(244, 27);
                    this.TxtConfIndustryDefaultName.TabIndex = 85;
                    this.TxtConfIndustryDefaultName.Text = _Industry;
                    this.TxtConfIndustryDefaultName.Leave += new EventHandler(this.TxtConfIndustryDefaultName_Leave);
                    // 
                    // label175
                    // 
                    this.label175.AutoSize = true;
                    this.label175.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.label175.ForeColor = System.Drawing.Color.Gainsboro;
                    this.label175.Location = new System.Drawing.Point(3, 119);
                    this.label175.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
                    this.label175.Name = "label175";
                    this.label175.Size = new System.Drawing.Size(61, 20);
                    this.label175.TabIndex = 84;
                    this.label175.Text = _Industry;
                    // 
                    // label89
                    // 
                    this.label89.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.label89.AutoSize = true;
                    this.tlpConfClientsDefaultNames.SetColumnSpan(this.label89, 2);
                    this.label89.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.label89.ForeColor = System.Drawing.Color.Silver;
                    this.label89.Location = new System.Drawing.Point(3, 35);
                    this.label89.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
                    this.label89.Name = "label89";
                    this.label89.Size = new System.Drawing.Size(903, 15);
                    this.label89.TabIndex = 76;
                    this.label89.Text = "You can use different names than the default ones that is more applicable to your" +
                        " business.";
                    // 
                    // label174
                    // 
                    this.label174.AutoSize = true;
                    this.label174.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.label174.ForeColor = System.Drawing.Color.Gainsboro;
                    this.label174.Location = new System.Drawing.Point(3, 86);
                    this.label174.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
                    this.label174.Name = "label174";
                    this.label174.Size = new System.Drawing.Size(34, 20);
                    this.label174.TabIndex = 83;
                    this.label174.Text = _City;
                    // 
                    // label172
                    // 
                    this.label172.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
                    this.label172.AutoSize = true;
                    this.tlpConfClientsDefaultNames.SetColumnSpan(this.label172, 2);
                    this.label172.Font = new System.Drawing.Font("Segoe UI Semilight", 16F);
                    this.label172.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
                    this.label172.Location = new System.Drawing.Point(3, 0);
                    this.label172.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
                    this.label172.Name = "label172";
                    this.label172.Size = new System.Drawing.Size(237, 30);
                    this.label172.TabIndex = 80;
                    this.label172.Text = "Override default Names";
                    // 
                    // TxtConfAreaDefaultName
                    // 
                    this.TxtConfAreaDefaultName.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.TxtConfAreaDefaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.TxtConfAreaDefaultName.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.TxtConfAreaDefaultName.ForeColor = System.Drawing.Color.Black;
                    this.TxtConfAreaDefaultName.Location = new System.Drawing.Point(77, 56);
                    this.TxtConfAreaDefaultName.Name = "TxtConfAreaDefaultName";
                    this.TxtConfAreaDefaultName.Size = new System.Drawing.Size(244, 27);
                    this.TxtConfAreaDefaultName.TabIndex = 79;
                    this.TxtConfAreaDefaultName.Text = _Area;
                    this.TxtConfAreaDefaultName.Leave += new EventHandler(this.TxtConfAreaDefaultName_Leave);
                    // 
                    // TxtConfCityDefaultName
                    // 
                    this.TxtConfCityDefaultName.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.TxtConfCityDefaultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.TxtConfCityDefaultName.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.TxtConfCityDefaultName.ForeColor = System.Drawing.Color.Black;
                    this.TxtConfCityDefaultName.Location = new System.Drawing.Point(77, 89);
                    this.TxtConfCityDefaultName.Name = "TxtConfCityDefaultName";
                    this.TxtConfCityDefaultName.Size = new System.Drawing.Size(244, 27);
                    this.TxtConfCityDefaultName.TabIndex = 81;
                    this.TxtConfCityDefaultName.Text = _City;
                    this.TxtConfCityDefaultName.Leave += new EventHandler(this.TxtConfCityDefaultName_Leave);
                    // 
                    // label173
                    // 
                    this.label173.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
                    this.label173.AutoSize = true;
                    this.label173.Font = new System.Drawing.Font("Segoe UI", 11F);
                    this.label173.ForeColor = System.Drawing.Color.Gainsboro;
                    this.label173.Location = new System.Drawing.Point(3, 59);
                    this.label173.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
                    this.label173.Name = "label173";
                    this.label173.Size = new System.Drawing.Size(40, 20);
                    this.label173.TabIndex = 82;
                    this.label173.Text = _Area;
                    // 
                    // lblDividerRight
                    // 
                    this.lblDividerRight.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.lblDividerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                    this.lblDividerRight.Location = new System.Drawing.Point(853, 7);
                    this.lblDividerRight.Name = "lblDividerRight";
                    this.lblDividerRight.Size = new System.Drawing.Size(2, 85);
                    this.lblDividerRight.TabIndex = 8;
                    this.lblDividerRight.Text = "label35";
                    // 
                    // tlpButtonBar
                    // 
                    this.tlpButtonBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
                    this.tlpButtonBar.BackColor = System.Drawing.Color.Transparent;
                    this.tlpButtonBar.ColumnCount = 14;
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle());
                    this.tlpButtonBar.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
                    this.tlpButtonBar.Controls.Add(this.btnPrevious, 2, 0);
                    this.tlpButtonBar.Controls.Add(this.btnNext, 12, 0);
                    this.tlpButtonBar.Controls.Add(this.lblDividerRight, 11, 0);
                    this.tlpButtonBar.Controls.Add(this.btnInfo, 8, 0);
                    this.tlpButtonBar.Controls.Add(this.lblDividerLeft, 7, 0);
                    this.tlpButtonBar.Controls.Add(this.btnEdit, 4, 0);
                    this.tlpButtonBar.Controls.Add(this.btnAdd, 6, 0);
                    this.tlpButtonBar.Controls.Add(this.btnRemove, 5, 0);
                    this.tlpButtonBar.Controls.Add(this.btnConfigure, 9, 0);
                    this.tlpButtonBar.Controls.Add(this.btnTools, 10, 0);
                    this.tlpButtonBar.Controls.Add(this.lblMenuTitle, 3, 0);
                    this.tlpButtonBar.Controls.Add(this.btnMinimize, 1, 0);
                    this.tlpButtonBar.Location = new System.Drawing.Point(0, 0);
                    this.tlpButtonBar.Name = "tlpButtonBar";
                    this.tlpButtonBar.RowCount = 1;
                    this.tlpButtonBar.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    this.tlpButtonBar.Size = new System.Drawing.Size(1020, 100);
                    this.tlpButtonBar.TabIndex = 10;
                    this.tlpButtonBar.Visible = false;
                    // 
                    // btnPrevious
                    // 
                    this.btnPrevious.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnPrevious.AutoSize = true;
                    this.btnPrevious.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.btnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                    this.btnPrevious.FlatAppearance.BorderSize = 0;
                    this.btnPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnPrevious.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnPrevious.ForeColor = System.Drawing.Color.White;
                    this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
                    this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnPrevious.Location = new System.Drawing.Point(107, 7);
                    this.btnPrevious.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnPrevious.Name = "btnPrevious";
                    this.btnPrevious.Size = new System.Drawing.Size(54, 85);
                    this.btnPrevious.TabIndex = 2;
                    this.btnPrevious.Text = "Prev";
                    this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnPrevious.Click += new EventHandler(this.BtnPrevious_Click);
                    // 
                    // btnNext
                    // 
                    this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnNext.AutoSize = true;
                    this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                    this.btnNext.FlatAppearance.BorderSize = 0;
                    this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnNext.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnNext.ForeColor = System.Drawing.Color.White;
                    this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
                    this.btnNext.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnNext.Location = new System.Drawing.Point(863, 7);
                    this.btnNext.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
                    this.btnNext.Name = "btnNext";
                    this.btnNext.Size = new System.Drawing.Size(54, 85);
                    this.btnNext.TabIndex = 1;
                    this.btnNext.Text = "Next";
                    this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnNext.Click += new EventHandler(this.BtnNext_Click);
                    // 
                    // btnInfo
                    // 
                    this.btnInfo.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnInfo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                    this.btnInfo.FlatAppearance.BorderSize = 0;
                    this.btnInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnInfo.ForeColor = System.Drawing.Color.White;
                    this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
                    this.btnInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnInfo.Location = new System.Drawing.Point(603, 7);
                    this.btnInfo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnInfo.Name = "btnInfo";
                    this.btnInfo.Size = new System.Drawing.Size(54, 85);
                    this.btnInfo.TabIndex = 5;
                    this.btnInfo.Text = "Info";
                    this.btnInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnInfo.Click += new EventHandler(this.BtnInfo_Click);
                    // 
                    // lblDividerLeft
                    // 
                    this.lblDividerLeft.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.lblDividerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
                    this.lblDividerLeft.Location = new System.Drawing.Point(593, 7);
                    this.lblDividerLeft.Name = "lblDividerLeft";
                    this.lblDividerLeft.Size = new System.Drawing.Size(2, 85);
                    this.lblDividerLeft.TabIndex = 10;
                    this.lblDividerLeft.Text = "label35";
                    // 
                    // btnEdit
                    // 
                    this.btnEdit.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
                    this.btnEdit.FlatAppearance.BorderSize = 0;
                    this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnEdit.ForeColor = System.Drawing.Color.White;
                    this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
                    this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnEdit.Location = new System.Drawing.Point(403, 7);
                    this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnEdit.Name = "btnEdit";
                    this.btnEdit.Size = new System.Drawing.Size(54, 85);
                    this.btnEdit.TabIndex = 21;
                    this.btnEdit.Text = "Edit";
                    this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnEdit.Click += new EventHandler(this.BtnEdit_Click);
                    // 
                    // btnAdd
                    // 
                    this.btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
                    this.btnAdd.FlatAppearance.BorderSize = 0;
                    this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnAdd.ForeColor = System.Drawing.Color.WhiteSmoke;
                    this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
                    this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnAdd.Location = new System.Drawing.Point(531, 7);
                    this.btnAdd.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnAdd.Name = "btnAdd";
                    this.btnAdd.Size = new System.Drawing.Size(54, 85);
                    this.btnAdd.TabIndex = 20;
                    this.btnAdd.Text = "Add";
                    this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnAdd.Click += new EventHandler(this.BtnAdd_Click);
                    // 
                    // btnRemove
                    // 
                    this.btnRemove.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnRemove.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
                    this.btnRemove.FlatAppearance.BorderSize = 0;
                    this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnRemove.ForeColor = System.Drawing.Color.WhiteSmoke;
                    this.btnRemove.Image = Navigator.Properties.Resources.Delete;
                    this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnRemove.Location = new System.Drawing.Point(467, 7);
                    this.btnRemove.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnRemove.Name = "btnRemove";
                    this.btnRemove.Size = new System.Drawing.Size(54, 85);
                    this.btnRemove.TabIndex = 22;
                    this.btnRemove.Text = "Del";
                    this.btnRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnRemove.Click += new EventHandler(this.BtnRemove_Click);
                    // 
                    // btnConfigure
                    // 
                    this.btnConfigure.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnConfigure.AutoSize = true;
                    this.btnConfigure.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                    this.btnConfigure.FlatAppearance.BorderSize = 0;
                    this.btnConfigure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnConfigure.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnConfigure.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnConfigure.ForeColor = System.Drawing.Color.White;
                    this.btnConfigure.Image = Navigator.Properties.Resources.Down;
                    this.btnConfigure.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnConfigure.Location = new System.Drawing.Point(667, 26);
                    this.btnConfigure.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnConfigure.Name = "btnConfigure";
                    this.btnConfigure.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
                    this.btnConfigure.Size = new System.Drawing.Size(84, 48);
                    this.btnConfigure.TabIndex = 4;
                    this.btnConfigure.Text = "Conf.";
                    this.btnConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    this.btnConfigure.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                    this.btnConfigure.Click += new EventHandler(this.BtnConfigure_Click);
                    // 
                    // btnTools
                    // 
                    this.btnTools.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnTools.AutoSize = true;
                    this.btnTools.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                    this.btnTools.FlatAppearance.BorderSize = 0;
                    this.btnTools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnTools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnTools.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnTools.ForeColor = System.Drawing.Color.White;
                    this.btnTools.Image = Navigator.Properties.Resources.Down;
                    this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.btnTools.Location = new System.Drawing.Point(761, 26);
                    this.btnTools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
                    this.btnTools.Name = "btnTools";
                    this.btnTools.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
                    this.btnTools.Size = new System.Drawing.Size(84, 48);
                    this.btnTools.TabIndex = 23;
                    this.btnTools.Text = "Tools";
                    this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    this.btnTools.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                    this.btnTools.Click += new EventHandler(this.BtnTools_Click);
                    // 
                    // lblMenuTitle
                    // 
                    this.lblMenuTitle.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
                    this.lblMenuTitle.AutoEllipsis = true;
                    this.lblMenuTitle.AutoSize = true;
                    this.lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42F);
                    this.lblMenuTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
                    this.lblMenuTitle.Location = new System.Drawing.Point(176, 13);
                    this.lblMenuTitle.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
                    this.lblMenuTitle.Name = "lblMenuTitle";
                    this.lblMenuTitle.Size = new System.Drawing.Size(163, 74);
                    this.lblMenuTitle.TabIndex = 24;
                    this.lblMenuTitle.Text = appName;
                    this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    // 
                    // btnMinimize
                    // 
                    this.btnMinimize.Anchor = ((AnchorStyles)((AnchorStyles.None)));
                    this.btnMinimize.FlatAppearance.BorderSize = 0;
                    this.btnMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
                    this.btnMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
                    this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnMinimize.Font = new System.Drawing.Font("Segoe UI", 9F);
                    this.btnMinimize.ForeColor = System.Drawing.Color.White;
                    this.btnMinimize.Image = Navigator.Properties.Resources.Minimize;
                    this.btnMinimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                    this.btnMinimize.Location = new System.Drawing.Point(43, 7);
                    this.btnMinimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
                    this.btnMinimize.Name = "btnMinimize";
                    this.btnMinimize.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
                    this.btnMinimize.Size = new System.Drawing.Size(54, 85);
                    this.btnMinimize.TabIndex = 25;
                    this.btnMinimize.Text = "Min";
                    this.btnMinimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                    this.btnMinimize.Click += new EventHandler(this.BtnMinimize_Click);
                    // 
                    // label1
                    // 
                    this.label1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right))));
                    this.label1.Location = new System.Drawing.Point(0, 103);
                    this.label1.Name = "label1";
                    this.label1.Size = new System.Drawing.Size(1020, 10);
                    this.label1.TabIndex = 11;
                    // 
                    // bwDashBoard
                    // 
                    this.bwDashBoard.DoWork += new DoWorkEventHandler(this.BwDashBoard_DoWork);
                    this.bwDashBoard.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BwDashBoard_RunWorkerCompleted);
                    // 
                    // tAutoBackup
                    // 
                    this.tAutoBackup.Interval = 60000;
                    this.tAutoBackup.Tick += new EventHandler(this.TimerAutoBackup_Tick);
                    // 
                    // MainForm
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
                    this.ClientSize = new System.Drawing.Size(1020, 725);
                    this.ControlBox = false;
                    this.Controls.Add(this.label1);
                    this.Controls.Add(this.tlpButtonBar);
                    this.Controls.Add(this.tabMain);
                    this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                    this.KeyPreview = true;
                    this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.MinimumSize = new System.Drawing.Size(1020, 725);
                    this.Name = "MainForm";
                    this.Text = appName;
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    this.Activated += new EventHandler(this.Form1_Activated);
                    this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
                    this.Load += new EventHandler(this.Form1_Load);
                    this.Shown += new EventHandler(this.Form1_Shown);
                    this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
                    this.KeyPress += new KeyPressEventHandler(this.FrmFilterChars_KeyPress);
                    this.tabMain.ResumeLayout(false);
                    this.pStartUp.ResumeLayout(false);
                    this.tlpStartUp.ResumeLayout(false);
                    this.tlpStartUp.PerformLayout();
                    this.pCompanies.ResumeLayout(false);
                    this.tlpCompanies.ResumeLayout(false);
                    this.tlpCompanies.PerformLayout();
                    this.pConnectionLogin.ResumeLayout(false);
                    this.tlpLogin.ResumeLayout(false);
                    this.tlpLogin.PerformLayout();
                    this.pInfo.ResumeLayout(false);
                    this.tlpInfo.ResumeLayout(false);
                    this.tlpInfo.PerformLayout();
                    this.pMenu.ResumeLayout(false);
                    this.tlpMenu.ResumeLayout(false);
                    this.tlpMenu.PerformLayout();
                    this.pUserLogin.ResumeLayout(false);
                    this.pUserLogin.PerformLayout();
                    this.tableLayoutPanel1.ResumeLayout(false);
                    this.tableLayoutPanel1.PerformLayout();
                    this.pDashboard.ResumeLayout(false);
                    this.tlpDashboard.ResumeLayout(false);
                    this.tlpDashboard.PerformLayout();
                    this.pConnections.ResumeLayout(false);
                    this.tableLayoutPanel4.ResumeLayout(false);
                    this.tableLayoutPanel4.PerformLayout();
                    this.pLicense.ResumeLayout(false);
                    this.pLicense.PerformLayout();
                    this.TlpLicence.ResumeLayout(false);
                    this.TlpLicence.PerformLayout();
                    this.pProgress.ResumeLayout(false);
                    this.tlpFlyOutProgress.ResumeLayout(false);
                    this.tlpFlyOutProgress.PerformLayout();
                    this.pConfWelcome.ResumeLayout(false);
                    this.tlpWelcome.ResumeLayout(false);
                    this.tlpWelcome.PerformLayout();
                    this.pConfCompanyMenu.ResumeLayout(false);
                    this.tlpConfCompanies.ResumeLayout(false);
                    this.tlpConfCompanies.PerformLayout();
                    this.flpConfCompanies.ResumeLayout(false);
                    this.flpConfCompanies.PerformLayout();
                    this.pConfCompanyInfo.ResumeLayout(false);
                    this.tlpCompanyDetails.ResumeLayout(false);
                    this.tlpCompanyDetails.PerformLayout();
                    this.tlpConfTheme.ResumeLayout(false);
                    ((System.ComponentModel.ISupportInitialize)(this.picInvoicePreview)).EndInit();
                    this.pConfServerType.ResumeLayout(false);
                    this.tableLayoutPanel2.ResumeLayout(false);
                    this.tableLayoutPanel2.PerformLayout();
                    this.pConfStyles.ResumeLayout(false);
                    this.tableLayoutPanel5.ResumeLayout(false);
                    this.tableLayoutPanel5.PerformLayout();
                    this.pConfSalesOptions.ResumeLayout(false);
                    this.tlpConfSalesOptions.ResumeLayout(false);
                    this.tlpConfSalesOptions.PerformLayout();
                    this.tlpConfSlipSettings_2.ResumeLayout(false);
                    this.tlpConfSlipSettings_2.PerformLayout();
                    this.tlpConfCustomFields.ResumeLayout(false);
                    this.tlpConfCustomFields.PerformLayout();
                    this.tableLayoutPanel3.ResumeLayout(false);
                    this.tableLayoutPanel3.PerformLayout();
                    this.pConfPurchasesOptions.ResumeLayout(false);
                    this.tlpConfPurchasesOptions.ResumeLayout(false);
                    this.tlpConfPurchasesOptions.PerformLayout();
                    this.tlpSlipSettingsPurchases.ResumeLayout(false);
                    this.tlpSlipSettingsPurchases.PerformLayout();
                    this.tableLayoutPanel8.ResumeLayout(false);
                    this.tableLayoutPanel8.PerformLayout();
                    this.pConfItemsOptions.ResumeLayout(false);
                    this.tlpConfItemsOptions.ResumeLayout(false);
                    this.tlpConfItemsOptions.PerformLayout();
                    this.tlpStockTake_AfterSavingSheet.ResumeLayout(false);
                    this.tlpStockTake_AfterSavingSheet.PerformLayout();
                    this.tlpLabelGeneratorSettings.ResumeLayout(false);
                    this.tlpLabelGeneratorSettings.PerformLayout();
                    this.pConfGeneralOptions.ResumeLayout(false);
                    this.tlpConfGeneral.ResumeLayout(false);
                    this.tlpConfGeneral.PerformLayout();
                    this.grpCashDrawer.ResumeLayout(false);
                    this.grpCashDrawer.PerformLayout();
                    this.tlpDrawerCode.ResumeLayout(false);
                    this.tlpDrawerCode.PerformLayout();
                    this.tlpConfEmailSettings.ResumeLayout(false);
                    this.tlpConfEmailSettings.PerformLayout();
                    this.tlpConfGeneral_AutoBackup.ResumeLayout(false);
                    this.tlpConfGeneral_AutoBackup.PerformLayout();
                    this.pConfUsers.ResumeLayout(false);
                    this.tlpUserDetails.ResumeLayout(false);
                    this.TlpConfSelectedUserDetails.ResumeLayout(false);
                    this.TlpConfSelectedUserDetails.PerformLayout();
                    this.TlpConfSelectedUserRights.ResumeLayout(false);
                    this.TlpConfSelectedUserRights.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
                    this.pConfFinal.ResumeLayout(false);
                    this.tlpConfFinalize.ResumeLayout(false);
                    this.tlpConfFinalize.PerformLayout();
                    this.pConfClientsOptions.ResumeLayout(false);
                    this.tlpConfClientsOptions.ResumeLayout(false);
                    this.tlpConfClientsOptions.PerformLayout();
                    this.tlpConfClientsDefaultNames.ResumeLayout(false);
                    this.tlpConfClientsDefaultNames.PerformLayout();
                    this.tlpButtonBar.ResumeLayout(false);
                    this.tlpButtonBar.PerformLayout();
                    this.ResumeLayout(false);
        }
      }
}
