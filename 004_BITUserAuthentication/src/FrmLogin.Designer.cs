namespace BITUserAuthentication
{
	partial class FrmLogin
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label4;
			this.lblDeviceList = new System.Windows.Forms.Label();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbInfo = new System.Windows.Forms.Label();
			this.cmbNKICards = new System.Windows.Forms.ComboBox();
			this.txtPin = new System.Windows.Forms.TextBox();
			this.btnOption = new System.Windows.Forms.Button();
			this.btnX509 = new System.Windows.Forms.Button();
			this.btnRM = new System.Windows.Forms.Button();
			this.txtBxRM = new System.Windows.Forms.TextBox();
			this.lblIsCheckConnection = new System.Windows.Forms.Label();
			this.chBxCheckConnection = new System.Windows.Forms.CheckBox();
			this.btnWithoutAuth = new System.Windows.Forms.Button();
			this.bindSrcTokenDevices = new System.Windows.Forms.BindingSource(this.components);
			this.label7 = new System.Windows.Forms.Label();
			this.cmbCert = new System.Windows.Forms.ComboBox();
			this.bindSrcCertificates = new System.Windows.Forms.BindingSource(this.components);
			this.btnRefreshDeviceList = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTokenDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCertificates)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label2.Name = "label2";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label4.Name = "label4";
			// 
			// lblDeviceList
			// 
			resources.ApplyResources(this.lblDeviceList, "lblDeviceList");
			this.lblDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDeviceList.Name = "lblDeviceList";
			// 
			// txtLogin
			// 
			resources.ApplyResources(this.txtLogin, "txtLogin");
			this.txtLogin.Name = "txtLogin";
			// 
			// txtPwd
			// 
			resources.ApplyResources(this.txtPwd, "txtPwd");
			this.txtPwd.Name = "txtPwd";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbInfo
			// 
			resources.ApplyResources(this.lbInfo, "lbInfo");
			this.lbInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbInfo.Name = "lbInfo";
			// 
			// cmbNKICards
			// 
			resources.ApplyResources(this.cmbNKICards, "cmbNKICards");
			this.cmbNKICards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNKICards.FormattingEnabled = true;
			this.cmbNKICards.Name = "cmbNKICards";
			// 
			// txtPin
			// 
			resources.ApplyResources(this.txtPin, "txtPin");
			this.txtPin.Name = "txtPin";
			// 
			// btnOption
			// 
			resources.ApplyResources(this.btnOption, "btnOption");
			this.btnOption.Name = "btnOption";
			this.btnOption.UseVisualStyleBackColor = true;
			this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
			// 
			// btnX509
			// 
			resources.ApplyResources(this.btnX509, "btnX509");
			this.btnX509.Name = "btnX509";
			this.btnX509.UseVisualStyleBackColor = true;
			this.btnX509.Click += new System.EventHandler(this.btnX509_Click);
			// 
			// btnRM
			// 
			resources.ApplyResources(this.btnRM, "btnRM");
			this.btnRM.Name = "btnRM";
			this.btnRM.UseVisualStyleBackColor = true;
			this.btnRM.Click += new System.EventHandler(this.btnRM_Click);
			// 
			// txtBxRM
			// 
			resources.ApplyResources(this.txtBxRM, "txtBxRM");
			this.txtBxRM.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.txtBxRM.Name = "txtBxRM";
			this.txtBxRM.ReadOnly = true;
			// 
			// lblIsCheckConnection
			// 
			resources.ApplyResources(this.lblIsCheckConnection, "lblIsCheckConnection");
			this.lblIsCheckConnection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIsCheckConnection.Name = "lblIsCheckConnection";
			// 
			// chBxCheckConnection
			// 
			resources.ApplyResources(this.chBxCheckConnection, "chBxCheckConnection");
			this.chBxCheckConnection.Checked = true;
			this.chBxCheckConnection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBxCheckConnection.Name = "chBxCheckConnection";
			this.chBxCheckConnection.UseVisualStyleBackColor = true;
			// 
			// btnWithoutAuth
			// 
			resources.ApplyResources(this.btnWithoutAuth, "btnWithoutAuth");
			this.btnWithoutAuth.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnWithoutAuth.Name = "btnWithoutAuth";
			this.btnWithoutAuth.UseVisualStyleBackColor = true;
			this.btnWithoutAuth.Click += new System.EventHandler(this.btnWithoutAuth_Click);
			// 
			// bindSrcTokenDevices
			// 
			this.bindSrcTokenDevices.PositionChanged += new System.EventHandler(this.bindSrcTokenDevices_PositionChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// cmbCert
			// 
			resources.ApplyResources(this.cmbCert, "cmbCert");
			this.cmbCert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCert.FormattingEnabled = true;
			this.cmbCert.Name = "cmbCert";
			// 
			// btnRefreshDeviceList
			// 
			resources.ApplyResources(this.btnRefreshDeviceList, "btnRefreshDeviceList");
			this.btnRefreshDeviceList.Name = "btnRefreshDeviceList";
			this.btnRefreshDeviceList.UseVisualStyleBackColor = true;
			this.btnRefreshDeviceList.Click += new System.EventHandler(this.btnRefreshDeviceList_Click);
			// 
			// FrmLogin
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.btnRefreshDeviceList);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cmbCert);
			this.Controls.Add(this.btnWithoutAuth);
			this.Controls.Add(this.btnX509);
			this.Controls.Add(this.btnRM);
			this.Controls.Add(this.txtBxRM);
			this.Controls.Add(this.lblIsCheckConnection);
			this.Controls.Add(this.chBxCheckConnection);
			this.Controls.Add(label4);
			this.Controls.Add(this.txtPin);
			this.Controls.Add(this.lblDeviceList);
			this.Controls.Add(this.cmbNKICards);
			this.Controls.Add(this.btnOption);
			this.Controls.Add(this.lbInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Controls.Add(this.txtPwd);
			this.Controls.Add(this.txtLogin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.Name = "FrmLogin";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
			this.Load += new System.EventHandler(this.AuthForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTokenDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCertificates)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.TextBox txtPwd;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.ComboBox cmbNKICards;
		private System.Windows.Forms.TextBox txtPin;
		private System.Windows.Forms.Button btnOption;
		private System.Windows.Forms.Button btnX509;
		private System.Windows.Forms.Button btnRM;
		private System.Windows.Forms.TextBox txtBxRM;
		private System.Windows.Forms.Label lblIsCheckConnection;
		private System.Windows.Forms.CheckBox chBxCheckConnection;
		private System.Windows.Forms.Button btnWithoutAuth;
		private System.Windows.Forms.BindingSource bindSrcTokenDevices;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbCert;
		private System.Windows.Forms.BindingSource bindSrcCertificates;
		private System.Windows.Forms.Button btnRefreshDeviceList;
		private System.Windows.Forms.Label lblDeviceList;
	}
}
