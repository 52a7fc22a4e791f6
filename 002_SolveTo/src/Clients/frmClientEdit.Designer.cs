namespace SolveTo.Clients
{
    partial class frmClientEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbINN = new System.Windows.Forms.TextBox();
            this.lblINN = new System.Windows.Forms.Label();
            this.ddCountry = new System.Windows.Forms.ComboBox();
            this.tbEDRISI = new System.Windows.Forms.TextBox();
            this.lblEDRISI = new System.Windows.Forms.Label();
            this.chkBxIsLawerClient = new System.Windows.Forms.CheckBox();
            this.txtBxClientEDRPOU = new System.Windows.Forms.TextBox();
            this.lblClientEDRPOU = new System.Windows.Forms.Label();
            this.txtBxClientName = new System.Windows.Forms.TextBox();
            this.lblClientName = new System.Windows.Forms.Label();
            this.txtPassportNo = new System.Windows.Forms.TextBox();
            this.lblPassport = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNerezCode = new System.Windows.Forms.TextBox();
            this.lblNerezCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPerson = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPersonPost = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbPassport = new System.Windows.Forms.GroupBox();
            this.tbSer = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.tbissuer = new System.Windows.Forms.RichTextBox();
            this.gbPassport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbINN
            // 
            this.tbINN.Location = new System.Drawing.Point(135, 104);
            this.tbINN.MaxLength = 50;
            this.tbINN.Name = "tbINN";
            this.tbINN.Size = new System.Drawing.Size(135, 20);
            this.tbINN.TabIndex = 32;
            // 
            // lblINN
            // 
            this.lblINN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblINN.Location = new System.Drawing.Point(12, 104);
            this.lblINN.Name = "lblINN";
            this.lblINN.Size = new System.Drawing.Size(119, 20);
            this.lblINN.TabIndex = 33;
            this.lblINN.Text = "ИНН клиента";
            this.lblINN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ddCountry
            // 
            this.ddCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddCountry.FormattingEnabled = true;
            this.ddCountry.Location = new System.Drawing.Point(135, 151);
            this.ddCountry.Name = "ddCountry";
            this.ddCountry.Size = new System.Drawing.Size(135, 21);
            this.ddCountry.TabIndex = 30;
            this.ddCountry.SelectedIndexChanged += new System.EventHandler(this.ddCountry_SelectedIndexChanged);
            // 
            // tbEDRISI
            // 
            this.tbEDRISI.Location = new System.Drawing.Point(135, 82);
            this.tbEDRISI.MaxLength = 50;
            this.tbEDRISI.Name = "tbEDRISI";
            this.tbEDRISI.Size = new System.Drawing.Size(135, 20);
            this.tbEDRISI.TabIndex = 27;
            // 
            // lblEDRISI
            // 
            this.lblEDRISI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEDRISI.Location = new System.Drawing.Point(12, 82);
            this.lblEDRISI.Name = "lblEDRISI";
            this.lblEDRISI.Size = new System.Drawing.Size(119, 20);
            this.lblEDRISI.TabIndex = 28;
            this.lblEDRISI.Text = "ЄДРІСІ";
            this.lblEDRISI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBxIsLawerClient
            // 
            this.chkBxIsLawerClient.AutoSize = true;
            this.chkBxIsLawerClient.Location = new System.Drawing.Point(278, 153);
            this.chkBxIsLawerClient.Name = "chkBxIsLawerClient";
            this.chkBxIsLawerClient.Size = new System.Drawing.Size(71, 17);
            this.chkBxIsLawerClient.TabIndex = 24;
            this.chkBxIsLawerClient.Text = "Юр. лицо";
            this.chkBxIsLawerClient.UseVisualStyleBackColor = true;
            this.chkBxIsLawerClient.CheckedChanged += new System.EventHandler(this.chkBxIsLawerClient_CheckedChanged);
            // 
            // txtBxClientEDRPOU
            // 
            this.txtBxClientEDRPOU.Location = new System.Drawing.Point(135, 59);
            this.txtBxClientEDRPOU.MaxLength = 50;
            this.txtBxClientEDRPOU.Name = "txtBxClientEDRPOU";
            this.txtBxClientEDRPOU.Size = new System.Drawing.Size(135, 20);
            this.txtBxClientEDRPOU.TabIndex = 23;
            // 
            // lblClientEDRPOU
            // 
            this.lblClientEDRPOU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClientEDRPOU.Location = new System.Drawing.Point(12, 59);
            this.lblClientEDRPOU.Name = "lblClientEDRPOU";
            this.lblClientEDRPOU.Size = new System.Drawing.Size(119, 20);
            this.lblClientEDRPOU.TabIndex = 26;
            this.lblClientEDRPOU.Text = "ЕДРПОУ клиента";
            this.lblClientEDRPOU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBxClientName
            // 
            this.txtBxClientName.Location = new System.Drawing.Point(135, 9);
            this.txtBxClientName.MaxLength = 200;
            this.txtBxClientName.Multiline = true;
            this.txtBxClientName.Name = "txtBxClientName";
            this.txtBxClientName.Size = new System.Drawing.Size(334, 47);
            this.txtBxClientName.TabIndex = 21;
            // 
            // lblClientName
            // 
            this.lblClientName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClientName.Location = new System.Drawing.Point(12, 9);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(119, 47);
            this.lblClientName.TabIndex = 25;
            this.lblClientName.Text = "Наименование клиента";
            this.lblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassportNo
            // 
            this.txtPassportNo.Location = new System.Drawing.Point(135, 127);
            this.txtPassportNo.MaxLength = 50;
            this.txtPassportNo.Name = "txtPassportNo";
            this.txtPassportNo.Size = new System.Drawing.Size(135, 20);
            this.txtPassportNo.TabIndex = 34;
            // 
            // lblPassport
            // 
            this.lblPassport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPassport.Location = new System.Drawing.Point(12, 127);
            this.lblPassport.Name = "lblPassport";
            this.lblPassport.Size = new System.Drawing.Size(119, 20);
            this.lblPassport.TabIndex = 35;
            this.lblPassport.Text = "Паспорт";
            this.lblPassport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(333, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 36;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(415, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNerezCode
            // 
            this.txtNerezCode.Location = new System.Drawing.Point(135, 176);
            this.txtNerezCode.MaxLength = 50;
            this.txtNerezCode.Name = "txtNerezCode";
            this.txtNerezCode.Size = new System.Drawing.Size(135, 20);
            this.txtNerezCode.TabIndex = 38;
            // 
            // lblNerezCode
            // 
            this.lblNerezCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNerezCode.Location = new System.Drawing.Point(12, 176);
            this.lblNerezCode.Name = "lblNerezCode";
            this.lblNerezCode.Size = new System.Drawing.Size(119, 20);
            this.lblNerezCode.TabIndex = 39;
            this.lblNerezCode.Text = "Код нерезидента";
            this.lblNerezCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(12, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "Страна";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(135, 202);
            this.txtAddress.MaxLength = 50;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(334, 20);
            this.txtAddress.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 202);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "Адрес";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPerson
            // 
            this.txtPerson.Location = new System.Drawing.Point(135, 228);
            this.txtPerson.MaxLength = 50;
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.Size = new System.Drawing.Size(334, 20);
            this.txtPerson.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(12, 228);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 20);
            this.label3.TabIndex = 44;
            this.label3.Text = "Уполн. лицо";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(135, 282);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(334, 20);
            this.txtPhone.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(12, 282);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 20);
            this.label4.TabIndex = 46;
            this.label4.Text = "Телефон";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(135, 308);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(334, 20);
            this.txtFax.TabIndex = 47;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(12, 308);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 20);
            this.label5.TabIndex = 48;
            this.label5.Text = "Факс";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(135, 335);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(334, 20);
            this.txtEmail.TabIndex = 49;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(12, 335);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 20);
            this.label6.TabIndex = 50;
            this.label6.Text = "e-mail";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPersonPost
            // 
            this.txtPersonPost.Location = new System.Drawing.Point(135, 255);
            this.txtPersonPost.MaxLength = 50;
            this.txtPersonPost.Name = "txtPersonPost";
            this.txtPersonPost.Size = new System.Drawing.Size(334, 20);
            this.txtPersonPost.TabIndex = 51;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(12, 255);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 20);
            this.label7.TabIndex = 52;
            this.label7.Text = "Должность";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbPassport
            // 
            this.gbPassport.Controls.Add(this.tbissuer);
            this.gbPassport.Controls.Add(this.label11);
            this.gbPassport.Controls.Add(this.tbDate);
            this.gbPassport.Controls.Add(this.label10);
            this.gbPassport.Controls.Add(this.tbNo);
            this.gbPassport.Controls.Add(this.label9);
            this.gbPassport.Controls.Add(this.tbSer);
            this.gbPassport.Controls.Add(this.label8);
            this.gbPassport.Location = new System.Drawing.Point(12, 361);
            this.gbPassport.Name = "gbPassport";
            this.gbPassport.Size = new System.Drawing.Size(457, 100);
            this.gbPassport.TabIndex = 53;
            this.gbPassport.TabStop = false;
            this.gbPassport.Text = "Паспорт";
            // 
            // tbSer
            // 
            this.tbSer.Location = new System.Drawing.Point(58, 16);
            this.tbSer.MaxLength = 50;
            this.tbSer.Name = "tbSer";
            this.tbSer.Size = new System.Drawing.Size(38, 20);
            this.tbSer.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 20);
            this.label8.TabIndex = 44;
            this.label8.Text = "Серия";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNo
            // 
            this.tbNo.Location = new System.Drawing.Point(153, 16);
            this.tbNo.MaxLength = 50;
            this.tbNo.Name = "tbNo";
            this.tbNo.Size = new System.Drawing.Size(105, 20);
            this.tbNo.TabIndex = 45;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(102, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 20);
            this.label9.TabIndex = 46;
            this.label9.Text = "Номер";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(264, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.TabIndex = 47;
            this.label10.Text = "Дата";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Checked = false;
            this.tbDate.CustomFormat = "dd.MM.yyyy";
            this.tbDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbDate.Location = new System.Drawing.Point(315, 16);
            this.tbDate.Name = "tbDate";
            this.tbDate.ShowCheckBox = true;
            this.tbDate.Size = new System.Drawing.Size(136, 20);
            this.tbDate.TabIndex = 48;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 51);
            this.label11.TabIndex = 49;
            this.label11.Text = "Кем выдан";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbissuer
            // 
            this.tbissuer.Location = new System.Drawing.Point(58, 46);
            this.tbissuer.MaxLength = 500;
            this.tbissuer.Name = "tbissuer";
            this.tbissuer.Size = new System.Drawing.Size(393, 48);
            this.tbissuer.TabIndex = 50;
            this.tbissuer.Text = "";
            // 
            // frmClientEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 505);
            this.Controls.Add(this.gbPassport);
            this.Controls.Add(this.txtPersonPost);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPerson);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNerezCode);
            this.Controls.Add(this.lblNerezCode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassportNo);
            this.Controls.Add(this.lblPassport);
            this.Controls.Add(this.tbINN);
            this.Controls.Add(this.lblINN);
            this.Controls.Add(this.ddCountry);
            this.Controls.Add(this.tbEDRISI);
            this.Controls.Add(this.lblEDRISI);
            this.Controls.Add(this.chkBxIsLawerClient);
            this.Controls.Add(this.txtBxClientEDRPOU);
            this.Controls.Add(this.lblClientEDRPOU);
            this.Controls.Add(this.txtBxClientName);
            this.Controls.Add(this.lblClientName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientEdit";
            this.Text = "Клиент";
            this.Load += new System.EventHandler(this.frmClientEdit_Load);
            this.gbPassport.ResumeLayout(false);
            this.gbPassport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbINN;
        private System.Windows.Forms.Label lblINN;
        private System.Windows.Forms.ComboBox ddCountry;
        private System.Windows.Forms.TextBox tbEDRISI;
        private System.Windows.Forms.Label lblEDRISI;
        private System.Windows.Forms.CheckBox chkBxIsLawerClient;
        private System.Windows.Forms.TextBox txtBxClientEDRPOU;
        private System.Windows.Forms.Label lblClientEDRPOU;
        private System.Windows.Forms.TextBox txtBxClientName;
        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.TextBox txtPassportNo;
        private System.Windows.Forms.Label lblPassport;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtNerezCode;
        private System.Windows.Forms.Label lblNerezCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPerson;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPersonPost;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbPassport;
        private System.Windows.Forms.TextBox tbNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbSer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker tbDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RichTextBox tbissuer;
        private System.Windows.Forms.Label label11;
    }
}
