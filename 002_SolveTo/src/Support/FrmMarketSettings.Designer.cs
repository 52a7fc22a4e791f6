namespace SolveTo.Support
{
    partial class FrmMarketSettings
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
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServerHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudServerPort = new System.Windows.Forms.NumericUpDown();
            this.gbProxy = new System.Windows.Forms.GroupBox();
            this.chkIsUseProxy = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudProxyPort = new System.Windows.Forms.NumericUpDown();
            this.chkIsUseAutentProxy = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProxyName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProxyPwd = new System.Windows.Forms.TextBox();
            this.gbMail = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMailIN = new System.Windows.Forms.TextBox();
            this.btnMailIN = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMailOUT = new System.Windows.Forms.TextBox();
            this.btnMailOUT = new System.Windows.Forms.Button();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkISIN = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.gbServer.SuspendLayout();
            this.gbProxy.SuspendLayout();
            this.gbMail.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbServer
            // 
            this.gbServer.Controls.Add(this.label1);
            this.gbServer.Controls.Add(this.txtServerHost);
            this.gbServer.Controls.Add(this.label2);
            this.gbServer.Controls.Add(this.nudServerPort);
            this.gbServer.Location = new System.Drawing.Point(12, 12);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(420, 50);
            this.gbServer.Text = "Сервер";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "Адрес";
            // 
            // txtServerHost
            // 
            this.txtServerHost.Location = new System.Drawing.Point(60, 19);
            this.txtServerHost.Name = "txtServerHost";
            this.txtServerHost.Size = new System.Drawing.Size(200, 20);
            this.txtServerHost.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(275, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.AutoSize = true;
            this.label2.Text = "Порт";
            // 
            // nudServerPort
            // 
            this.nudServerPort.Location = new System.Drawing.Point(315, 19);
            this.nudServerPort.Name = "nudServerPort";
            this.nudServerPort.Size = new System.Drawing.Size(90, 20);
            this.nudServerPort.TabIndex = 1;
            this.nudServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // gbProxy
            // 
            this.gbProxy.Controls.Add(this.chkIsUseProxy);
            this.gbProxy.Controls.Add(this.label3);
            this.gbProxy.Controls.Add(this.txtProxyAddress);
            this.gbProxy.Controls.Add(this.label4);
            this.gbProxy.Controls.Add(this.nudProxyPort);
            this.gbProxy.Controls.Add(this.chkIsUseAutentProxy);
            this.gbProxy.Controls.Add(this.label5);
            this.gbProxy.Controls.Add(this.txtProxyName);
            this.gbProxy.Controls.Add(this.label6);
            this.gbProxy.Controls.Add(this.txtProxyPwd);
            this.gbProxy.Location = new System.Drawing.Point(12, 68);
            this.gbProxy.Name = "gbProxy";
            this.gbProxy.Size = new System.Drawing.Size(420, 128);
            this.gbProxy.Text = "Прокси-сервер";
            // 
            // chkIsUseProxy
            // 
            this.chkIsUseProxy.Location = new System.Drawing.Point(13, 19);
            this.chkIsUseProxy.Name = "chkIsUseProxy";
            this.chkIsUseProxy.Size = new System.Drawing.Size(160, 17);
            this.chkIsUseProxy.AutoSize = true;
            this.chkIsUseProxy.TabIndex = 2;
            this.chkIsUseProxy.Text = "Использовать прокси";
            this.chkIsUseProxy.UseVisualStyleBackColor = true;
            this.chkIsUseProxy.CheckedChanged += new System.EventHandler(this.chkIsUseProxy_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.AutoSize = true;
            this.label3.Text = "Адрес";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new System.Drawing.Point(60, 42);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(200, 20);
            this.txtProxyAddress.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(275, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.AutoSize = true;
            this.label4.Text = "Порт";
            // 
            // nudProxyPort
            // 
            this.nudProxyPort.Location = new System.Drawing.Point(315, 42);
            this.nudProxyPort.Name = "nudProxyPort";
            this.nudProxyPort.Size = new System.Drawing.Size(90, 20);
            this.nudProxyPort.TabIndex = 4;
            this.nudProxyPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // chkIsUseAutentProxy
            // 
            this.chkIsUseAutentProxy.Location = new System.Drawing.Point(13, 69);
            this.chkIsUseAutentProxy.Name = "chkIsUseAutentProxy";
            this.chkIsUseAutentProxy.Size = new System.Drawing.Size(160, 17);
            this.chkIsUseAutentProxy.AutoSize = true;
            this.chkIsUseAutentProxy.TabIndex = 5;
            this.chkIsUseAutentProxy.Text = "Авторизация на прокси";
            this.chkIsUseAutentProxy.UseVisualStyleBackColor = true;
            this.chkIsUseAutentProxy.CheckedChanged += new System.EventHandler(this.chkIsUseProxy_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.AutoSize = true;
            this.label5.Text = "Логин";
            // 
            // txtProxyName
            // 
            this.txtProxyName.Location = new System.Drawing.Point(60, 95);
            this.txtProxyName.Name = "txtProxyName";
            this.txtProxyName.Size = new System.Drawing.Size(130, 20);
            this.txtProxyName.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(215, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.AutoSize = true;
            this.label6.Text = "Пароль";
            // 
            // txtProxyPwd
            // 
            this.txtProxyPwd.Location = new System.Drawing.Point(275, 95);
            this.txtProxyPwd.Name = "txtProxyPwd";
            this.txtProxyPwd.Size = new System.Drawing.Size(130, 20);
            this.txtProxyPwd.TabIndex = 7;
            this.txtProxyPwd.UseSystemPasswordChar = true;
            // 
            // gbMail
            // 
            this.gbMail.Controls.Add(this.label7);
            this.gbMail.Controls.Add(this.txtMailIN);
            this.gbMail.Controls.Add(this.btnMailIN);
            this.gbMail.Controls.Add(this.label8);
            this.gbMail.Controls.Add(this.txtMailOUT);
            this.gbMail.Controls.Add(this.btnMailOUT);
            this.gbMail.Location = new System.Drawing.Point(12, 202);
            this.gbMail.Name = "gbMail";
            this.gbMail.Size = new System.Drawing.Size(420, 76);
            this.gbMail.Text = "Папки JallaTix";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.AutoSize = true;
            this.label7.Text = "Входящие";
            // 
            // txtMailIN
            // 
            this.txtMailIN.Location = new System.Drawing.Point(80, 19);
            this.txtMailIN.Name = "txtMailIN";
            this.txtMailIN.Size = new System.Drawing.Size(295, 20);
            this.txtMailIN.TabIndex = 8;
            // 
            // btnMailIN
            // 
            this.btnMailIN.Location = new System.Drawing.Point(380, 18);
            this.btnMailIN.Name = "btnMailIN";
            this.btnMailIN.Size = new System.Drawing.Size(28, 22);
            this.btnMailIN.TabIndex = 9;
            this.btnMailIN.Text = "...";
            this.btnMailIN.UseVisualStyleBackColor = true;
            this.btnMailIN.Click += new System.EventHandler(this.btnMailIN_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.AutoSize = true;
            this.label8.Text = "Исходящие";
            // 
            // txtMailOUT
            // 
            this.txtMailOUT.Location = new System.Drawing.Point(80, 45);
            this.txtMailOUT.Name = "txtMailOUT";
            this.txtMailOUT.Size = new System.Drawing.Size(295, 20);
            this.txtMailOUT.TabIndex = 10;
            // 
            // btnMailOUT
            // 
            this.btnMailOUT.Location = new System.Drawing.Point(380, 44);
            this.btnMailOUT.Name = "btnMailOUT";
            this.btnMailOUT.Size = new System.Drawing.Size(28, 22);
            this.btnMailOUT.TabIndex = 11;
            this.btnMailOUT.Text = "...";
            this.btnMailOUT.UseVisualStyleBackColor = true;
            this.btnMailOUT.Click += new System.EventHandler(this.btnMailOUT_Click);
            // 
            // chkSound
            // 
            this.chkSound.Location = new System.Drawing.Point(22, 288);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(200, 17);
            this.chkSound.AutoSize = true;
            this.chkSound.TabIndex = 12;
            this.chkSound.Text = "Звук при получении сообщения";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // chkISIN
            // 
            this.chkISIN.Location = new System.Drawing.Point(22, 311);
            this.chkISIN.Name = "chkISIN";
            this.chkISIN.Size = new System.Drawing.Size(260, 17);
            this.chkISIN.AutoSize = true;
            this.chkISIN.TabIndex = 13;
            this.chkISIN.Text = "Открывать сведения о бумаге по ссылке ISIN";
            this.chkISIN.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(19, 338);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 13);
            this.label9.AutoSize = true;
            this.label9.Text = "Знаков после запятой";
            // 
            // nudDecimal
            // 
            this.nudDecimal.Location = new System.Drawing.Point(150, 336);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(60, 20);
            this.nudDecimal.TabIndex = 14;
            this.nudDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 370);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(357, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmMarketSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 405);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudDecimal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkISIN);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.gbMail);
            this.Controls.Add(this.gbProxy);
            this.Controls.Add(this.gbServer);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmMarketSettings";
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.FrmMarketSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            this.gbProxy.ResumeLayout(false);
            this.gbProxy.PerformLayout();
            this.gbMail.ResumeLayout(false);
            this.gbMail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtServerHost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudServerPort;
        private System.Windows.Forms.GroupBox gbProxy;
        private System.Windows.Forms.CheckBox chkIsUseProxy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudProxyPort;
        private System.Windows.Forms.CheckBox chkIsUseAutentProxy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProxyName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtProxyPwd;
        private System.Windows.Forms.GroupBox gbMail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMailIN;
        private System.Windows.Forms.Button btnMailIN;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMailOUT;
        private System.Windows.Forms.Button btnMailOUT;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.CheckBox chkISIN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
