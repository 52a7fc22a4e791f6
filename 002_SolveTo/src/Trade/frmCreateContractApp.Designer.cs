namespace SolveTo.Trade
{
    partial class frmCreateContractApp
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTicketInfo = new System.Windows.Forms.Label();
            this.gbApplication = new System.Windows.Forms.GroupBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.lblPaperAccount = new System.Windows.Forms.Label();
            this.cmbPaperAccount = new System.Windows.Forms.ComboBox();
            this.lblMoneyAccount = new System.Windows.Forms.Label();
            this.cmbMoneyAccount = new System.Windows.Forms.ComboBox();
            this.lblBasis = new System.Windows.Forms.Label();
            this.txtBasis = new System.Windows.Forms.TextBox();
            this.btnSendApp = new System.Windows.Forms.Button();
            this.gbNum = new System.Windows.Forms.GroupBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.btnSetNum = new System.Windows.Forms.Button();
            this.gbMail = new System.Windows.Forms.GroupBox();
            this.lblContractFile = new System.Windows.Forms.Label();
            this.txtContractFile = new System.Windows.Forms.TextBox();
            this.btnContractFile = new System.Windows.Forms.Button();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbApplication.SuspendLayout();
            this.gbNum.SuspendLayout();
            this.gbMail.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTicketInfo
            // 
            this.lblTicketInfo.Location = new System.Drawing.Point(12, 9);
            this.lblTicketInfo.Size = new System.Drawing.Size(476, 60);
            this.lblTicketInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTicketInfo.Text = "";
            this.lblTicketInfo.Name = "lblTicketInfo";
            // 
            // gbApplication
            // 
            this.gbApplication.Controls.Add(this.lblClient);
            this.gbApplication.Controls.Add(this.cmbClient);
            this.gbApplication.Controls.Add(this.lblPaperAccount);
            this.gbApplication.Controls.Add(this.cmbPaperAccount);
            this.gbApplication.Controls.Add(this.lblMoneyAccount);
            this.gbApplication.Controls.Add(this.cmbMoneyAccount);
            this.gbApplication.Controls.Add(this.lblBasis);
            this.gbApplication.Controls.Add(this.txtBasis);
            this.gbApplication.Controls.Add(this.btnSendApp);
            this.gbApplication.Location = new System.Drawing.Point(12, 76);
            this.gbApplication.Size = new System.Drawing.Size(476, 140);
            this.gbApplication.Text = "Заявка на договор";
            this.gbApplication.TabIndex = 0;
            this.gbApplication.Name = "gbApplication";
            // 
            // lblClient
            // 
            this.lblClient.Location = new System.Drawing.Point(8, 23);
            this.lblClient.AutoSize = true;
            this.lblClient.Text = "Клиент";
            this.lblClient.Name = "lblClient";
            // 
            // cmbClient
            // 
            this.cmbClient.Location = new System.Drawing.Point(130, 20);
            this.cmbClient.Size = new System.Drawing.Size(336, 21);
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.TabIndex = 1;
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.SelectedIndexChanged += new System.EventHandler(this.cmbClient_SelectedIndexChanged);
            // 
            // lblPaperAccount
            // 
            this.lblPaperAccount.Location = new System.Drawing.Point(8, 50);
            this.lblPaperAccount.AutoSize = true;
            this.lblPaperAccount.Text = "Счет в ценных бумагах";
            this.lblPaperAccount.Name = "lblPaperAccount";
            // 
            // cmbPaperAccount
            // 
            this.cmbPaperAccount.Location = new System.Drawing.Point(130, 47);
            this.cmbPaperAccount.Size = new System.Drawing.Size(336, 21);
            this.cmbPaperAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperAccount.TabIndex = 2;
            this.cmbPaperAccount.Name = "cmbPaperAccount";
            // 
            // lblMoneyAccount
            // 
            this.lblMoneyAccount.Location = new System.Drawing.Point(8, 77);
            this.lblMoneyAccount.AutoSize = true;
            this.lblMoneyAccount.Text = "Денежный счет";
            this.lblMoneyAccount.Name = "lblMoneyAccount";
            // 
            // cmbMoneyAccount
            // 
            this.cmbMoneyAccount.Location = new System.Drawing.Point(130, 74);
            this.cmbMoneyAccount.Size = new System.Drawing.Size(336, 21);
            this.cmbMoneyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoneyAccount.TabIndex = 3;
            this.cmbMoneyAccount.Name = "cmbMoneyAccount";
            // 
            // lblBasis
            // 
            this.lblBasis.Location = new System.Drawing.Point(8, 104);
            this.lblBasis.AutoSize = true;
            this.lblBasis.Text = "Основание";
            this.lblBasis.Name = "lblBasis";
            // 
            // txtBasis
            // 
            this.txtBasis.Location = new System.Drawing.Point(130, 101);
            this.txtBasis.Size = new System.Drawing.Size(200, 20);
            this.txtBasis.TabIndex = 4;
            this.txtBasis.Name = "txtBasis";
            // 
            // btnSendApp
            // 
            this.btnSendApp.Location = new System.Drawing.Point(336, 99);
            this.btnSendApp.Size = new System.Drawing.Size(130, 25);
            this.btnSendApp.Text = "Подписать и отправить";
            this.btnSendApp.TabIndex = 5;
            this.btnSendApp.Name = "btnSendApp";
            this.btnSendApp.Click += new System.EventHandler(this.btnSendApp_Click);
            // 
            // gbNum
            // 
            this.gbNum.Controls.Add(this.lblNum);
            this.gbNum.Controls.Add(this.txtNum);
            this.gbNum.Controls.Add(this.btnSetNum);
            this.gbNum.Location = new System.Drawing.Point(12, 222);
            this.gbNum.Size = new System.Drawing.Size(476, 52);
            this.gbNum.Text = "Номер договора";
            this.gbNum.TabIndex = 6;
            this.gbNum.Name = "gbNum";
            // 
            // lblNum
            // 
            this.lblNum.Location = new System.Drawing.Point(8, 23);
            this.lblNum.AutoSize = true;
            this.lblNum.Text = "Номер";
            this.lblNum.Name = "lblNum";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(130, 20);
            this.txtNum.Size = new System.Drawing.Size(200, 20);
            this.txtNum.TabIndex = 7;
            this.txtNum.Name = "txtNum";
            // 
            // btnSetNum
            // 
            this.btnSetNum.Location = new System.Drawing.Point(336, 18);
            this.btnSetNum.Size = new System.Drawing.Size(130, 25);
            this.btnSetNum.Text = "Присвоить номер";
            this.btnSetNum.TabIndex = 8;
            this.btnSetNum.Name = "btnSetNum";
            this.btnSetNum.Click += new System.EventHandler(this.btnSetNum_Click);
            // 
            // gbMail
            // 
            this.gbMail.Controls.Add(this.lblContractFile);
            this.gbMail.Controls.Add(this.txtContractFile);
            this.gbMail.Controls.Add(this.btnContractFile);
            this.gbMail.Controls.Add(this.lblMailTo);
            this.gbMail.Controls.Add(this.txtMailTo);
            this.gbMail.Controls.Add(this.btnSendMail);
            this.gbMail.Location = new System.Drawing.Point(12, 280);
            this.gbMail.Size = new System.Drawing.Size(476, 84);
            this.gbMail.Text = "Договор контрагенту по почте";
            this.gbMail.TabIndex = 9;
            this.gbMail.Name = "gbMail";
            // 
            // lblContractFile
            // 
            this.lblContractFile.Location = new System.Drawing.Point(8, 23);
            this.lblContractFile.AutoSize = true;
            this.lblContractFile.Text = "Файл договора";
            this.lblContractFile.Name = "lblContractFile";
            // 
            // txtContractFile
            // 
            this.txtContractFile.Location = new System.Drawing.Point(130, 20);
            this.txtContractFile.Size = new System.Drawing.Size(300, 20);
            this.txtContractFile.TabIndex = 10;
            this.txtContractFile.Name = "txtContractFile";
            // 
            // btnContractFile
            // 
            this.btnContractFile.Location = new System.Drawing.Point(436, 18);
            this.btnContractFile.Size = new System.Drawing.Size(30, 23);
            this.btnContractFile.Text = "...";
            this.btnContractFile.TabIndex = 11;
            this.btnContractFile.Name = "btnContractFile";
            this.btnContractFile.Click += new System.EventHandler(this.btnContractFile_Click);
            // 
            // lblMailTo
            // 
            this.lblMailTo.Location = new System.Drawing.Point(8, 51);
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Text = "Получатель";
            this.lblMailTo.Name = "lblMailTo";
            // 
            // txtMailTo
            // 
            this.txtMailTo.Location = new System.Drawing.Point(130, 48);
            this.txtMailTo.Size = new System.Drawing.Size(200, 20);
            this.txtMailTo.TabIndex = 12;
            this.txtMailTo.Name = "txtMailTo";
            // 
            // btnSendMail
            // 
            this.btnSendMail.Location = new System.Drawing.Point(336, 46);
            this.btnSendMail.Size = new System.Drawing.Size(130, 25);
            this.btnSendMail.Text = "Отправить договор";
            this.btnSendMail.TabIndex = 13;
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(398, 372);
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.Text = "Закрыть";
            this.btnClose.TabIndex = 14;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCreateContractApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(500, 409);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Договор по внебиржевой сделке";
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbMail);
            this.Controls.Add(this.gbNum);
            this.Controls.Add(this.gbApplication);
            this.Controls.Add(this.lblTicketInfo);
            this.Name = "frmCreateContractApp";
            this.Load += new System.EventHandler(this.frmCreateContractApp_Load);
            this.gbApplication.ResumeLayout(false);
            this.gbApplication.PerformLayout();
            this.gbNum.ResumeLayout(false);
            this.gbNum.PerformLayout();
            this.gbMail.ResumeLayout(false);
            this.gbMail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTicketInfo;
        private System.Windows.Forms.GroupBox gbApplication;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.Label lblPaperAccount;
        private System.Windows.Forms.ComboBox cmbPaperAccount;
        private System.Windows.Forms.Label lblMoneyAccount;
        private System.Windows.Forms.ComboBox cmbMoneyAccount;
        private System.Windows.Forms.Label lblBasis;
        private System.Windows.Forms.TextBox txtBasis;
        private System.Windows.Forms.Button btnSendApp;
        private System.Windows.Forms.GroupBox gbNum;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Button btnSetNum;
        private System.Windows.Forms.GroupBox gbMail;
        private System.Windows.Forms.Label lblContractFile;
        private System.Windows.Forms.TextBox txtContractFile;
        private System.Windows.Forms.Button btnContractFile;
        private System.Windows.Forms.Label lblMailTo;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.Button btnClose;
    }
}
