/*
 * Runs a login dialog that picks a signing device, one of its certificates and a PIN, then hands
 * them with a login and password to host-supplied delegates. On load the device list is read and
 * bound through bindSrcTokenDevices. When a demo certificate was passed to a constructor, that
 * list is instead one file device holding that certificate. Each change of the selected device,
 * seen through PositionChanged, refills bindSrcCertificates from the source that matches the
 * device type. The OK button walks a fixed chain: device and certificate checks, an optional
 * connection test, proxy lookup, PIN check, then the login delegate, whose outcome sets
 * DialogResult. Hosts attach their callbacks through LoginEventsInit before showing the form; a
 * missing callback makes its step be skipped, except that OK reports a missing login delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DsLib;
using ElveRel;
using ElveRel.Token318;
using ElveRel.Token337;
using System.Security.Cryptography.X509Certificates;
using TokenCommon = ElveRel.TokenCommon;

namespace BITUserAuthentication
{
	public partial class FrmLogin : Form
	{
		#region Fields

		/// <summary>
		/// Starts at "ru-RU", so a constructor that sets that same language returns early in the
		/// setter and no resources are reapplied.
		/// </summary>
		private string strFormLanguage = "ru-RU";
		/// <summary>
		/// Accepts only "ru-RU" and "uk-UA"; any other value is ignored and the form keeps its
		/// language. A real change reapplies localized resources: "uk-UA" on a ru-RU form runs
		/// ChangeLanguage once, while "ru-RU" again does nothing. A null value throws on Equals,
		/// which the constructors catch.
		/// </summary>
		private string FormLanguage
		{
			get	{ return this.strFormLanguage; }
			set
			{
				if (value.Equals(this.strFormLanguage))
					return;

				switch (value)
				{
					case "ru-RU":
					case "uk-UA":

						this.strFormLanguage = value;
						this.ChangeLanguage(value);
						
						break;
					
					default: break;
				}
			}
		}

		/// <summary>
		/// A non-null value puts the form in stub mode: Load builds one demo file device, this
		/// certificate becomes the only choice, and OK skips the PIN check.
		/// </summary>
		private Certificate crtDemo = null;

		/// <summary>
		/// Set to the login text only after evtLogin succeeds; it stays empty otherwise.
		/// </summary>
		public string strLoginName = string.Empty;

		private bool _bIsCheckConnection = true;
		/// <summary>
		/// Bound to the Checked state of chBxCheckConnection in AuthForm_Load, so a value set
		/// before the form loads shows up in the checkbox.
		/// </summary>
		public bool bIsCheckConnection
		{
			get { return this._bIsCheckConnection; }
			set { this._bIsCheckConnection = value; }
		}

        private bool bIsStub
        {
            get { return !(this.crtDemo == null); }
        }

		/// <summary>
		/// Assigning this after construction replaces the translated title the constructors set.
		/// </summary>
		public string FormTitle
		{
			set { this.Text = value; }
		}

		private string strBrokerName = string.Empty;
		/// <summary>
		/// On a successful login this holds a leading space followed by the text the login delegate
		/// returned, e.g. " X" for "X", or a single space when it returned nothing.
		/// </summary>
		public string BrokerName
		{
			get { return this.strBrokerName; }
		}

		private string strArm = string.Empty;

		/// <summary>
		/// Replaced wholesale by LoadDeviceList, so bindSrcTokenDevices has to be pointed at the
		/// new list after each reload.
		/// </summary>
		private List<CDevice> lstTokenDevices = null;

		//Список сертификатов связанных с пользователем.
		private List<CertificateWithAttribute> lstSertificates = null;

		private string strCardName  = string.Empty;
		
		private string strCardPin = string.Empty;

		/// <summary>
		/// Host callbacks, normally attached by LoginEventsInit; every use below checks for null
		/// first, so any of them may be left unset.
		/// </summary>
		public ShowSettingDialogDelegate evtShowSetting = null;

		public TestConnectionDelegate evtTestConnection = null;

		public FindProxyDelegate evtFindProxy = null;

		public SetCertificateIdentDelegate evtSetCertificateIdent = null;

		public LoginDelegate evtLogin = null;

		public WriteToLogDelegate evtWriteToLog = null;

		#endregion Fields

		#region Constructors

		public FrmLogin()
		{
			try
			{
				// Controls must exist before FormLanguage is set, since a language change
				// reapplies resources to each control.
				this.InitializeComponent();
				this.FormLanguage = "ru-RU";
				// Read after the language is set so the title comes from the chosen language.
				this.Text = TranslateAuthMsg.FormTitle;
			}
			catch (Exception ex)
			{
				if (this.evtWriteToLog != null)
					this.evtWriteToLog(ex.Message);
			}
		}

		public FrmLogin(string strLanguage)
		{
			try
			{
				InitializeComponent();
				FormLanguage = strLanguage;
				Text = TranslateAuthMsg.FormTitle;
			}
			catch (Exception ex)
			{
				if (this.evtWriteToLog != null)
					this.evtWriteToLog(ex.Message);
			}
		}

		/// <summary>
		/// A null or empty login keeps the designer text of txtLogin; Load later falls back to the
		/// saved login name if the box is still empty.
		/// </summary>
		public FrmLogin(string strLanguage, string LoginName)
			: this(strLanguage)
		{
			txtLogin.Text = string.IsNullOrEmpty(LoginName) ? txtLogin.Text : LoginName;
		}

		/// <summary>
		/// Each demo overload sets crtDemo after the chained constructor and before Load runs,
		/// which is what switches Load into stub mode.
		/// </summary>
		public FrmLogin(string strLanguage, string LoginName, Certificate certDemo)
			: this(strLanguage, LoginName)
		{
			crtDemo = certDemo;
		}

		public FrmLogin(string strLanguage, Certificate certDemo)
			: this(strLanguage)
		{
			crtDemo = certDemo;
		}

		public FrmLogin(Certificate certDemo)
			: this()
		{
			crtDemo = certDemo;
		}
		#endregion Contsructors

		#region Events
		private void AuthForm_Load(object sender, EventArgs e)
		{
			strArm = Properties.Settings.Default.LoginName;

			// Without a demo certificate, a failed or empty device read ends the dialog with
			// Ignore, the same result the bypass button gives.
			if (!bIsStub)
			{
				bool bLoad = LoadDeviceList();
				if (!bLoad)
				{
					this.DialogResult = DialogResult.Ignore;
					this.Close();
					return;
				}
			}
			else
			{
				// The stub device uses slot 0 and the FILE type; its certificate list comes from
				// crtDemo in bindSrcTokenDevices_PositionChanged, not from a token read.
				CDevice cd = new CDevice(0, TokenCommon.TokenMediaType.FILE, "Demo Token 1");
				lstTokenDevices = new List<CDevice>();
				lstTokenDevices.Add(cd);
			}

			// The certificate combo is filled by the PositionChanged handler wired in the
			// designer, which reacts to the selected device of this binding source.
			bindSrcTokenDevices.DataSource = lstTokenDevices;
			cmbNKICards.DataSource = bindSrcTokenDevices;
			cmbNKICards.DisplayMember = "DeviceName";
			cmbNKICards.ValueMember = "UsbSlot";
			bindSrcTokenDevices.Position = 0;

			try
			{
				// txtBxRM follows the OU of the current certificate; a binding failure is
				// swallowed so Load continues.
				txtBxRM.DataBindings.Add("Text", bindSrcCertificates, "OU");
			}
			catch
			{ }

			try
			{
				// Ties the checkbox to bIsCheckConnection; failures are swallowed like the binding
				// above.
				this.chBxCheckConnection.DataBindings.Add("Checked", this, "bIsCheckConnection");
			}
			catch
			{ }

			// With no test delegate the option is disabled and unchecked, so OK never tries a
			// connection test.
			bool b = !(this.evtTestConnection == null);
			if (!b)
			{
				this.chBxCheckConnection.Enabled = this.lblIsCheckConnection.Enabled = false;
				this.chBxCheckConnection.Checked = false;
			}

			// A login passed to a constructor wins; otherwise the login saved on the last close is
			// used.
			this.txtLogin.Text = string.IsNullOrEmpty(this.txtLogin.Text) ? Properties.Settings.Default.LoginName : this.txtLogin.Text;
			
			// Moves focus to the next tab-stop control after txtLogin, wrapping around the tab
			// order if needed.
			this.SelectNextControl(this.txtLogin, true, true, false, true);
		}

		/// <summary>
		/// Returns true only when the device read yields at least one device. A null or empty list
		/// shows the reader's error text, or a fixed fallback message when it gave none, and
		/// returns false; an exception shows its message and returns false.
		/// </summary>
		private bool LoadDeviceList()
		{
			try
			{
				string strError = string.Empty;

				// The old list is cleared before it is replaced, so bindings still pointing at it
				// see no items until they are rebound.
				if (lstTokenDevices != null)
					lstTokenDevices.Clear();

				lstTokenDevices = CDevice.GetDevicesList(ref strError);
				bool b = !(lstTokenDevices == null || lstTokenDevices.Count <= 0);
				if (!b)
				{
					b = (strError.Length > 0);
					if (!b)
						strError = "Засоби КЗІ відсутні.";

					MessageBox.Show(this, strError);

					return false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
				return false;
			}

			return true;
		}

		private void btnRefreshDeviceList_Click(object sender, EventArgs e)
		{
			// Stub mode keeps its single demo device, so refresh does nothing there.
			if (!this.bIsStub)
			{
				if (LoadDeviceList())
				{
					bindSrcTokenDevices.DataSource = lstTokenDevices;
					cmbNKICards.DataSource = bindSrcTokenDevices;
					cmbNKICards.DisplayMember = "DeviceName";
					cmbNKICards.ValueMember = "UsbSlot";

					// Certificates are reloaded explicitly because rebinding may leave the
					// position at 0 and raise no PositionChanged.
					this.LoadCertificatesList();
				}
			}
		}

		private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the login text on every close, whatever the dialog result.
			Properties.Settings.Default.LoginName = txtLogin.Text;
			Properties.Settings.Default.Save();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void btnOption_Click(object sender, EventArgs e)
		{
			if (this.evtShowSetting != null)
				this.evtShowSetting(this);
		}

		private void bindSrcTokenDevices_PositionChanged(object sender, EventArgs e)
		{
			if (!this.bIsStub)
			{
				this.LoadCertificatesList();
			}
			else
			{
				// In stub mode the certificate list is rebuilt from crtDemo on each position
				// change, showing CN and using the Cert object as value.
				this.lstSertificates = new List<CertificateWithAttribute>();
				this.lstSertificates.Clear();

				CertificateWithAttribute certAttrib = new CertificateWithAttribute(this.crtDemo);
				this.lstSertificates.Add(certAttrib);

				bindSrcCertificates.DataSource = this.lstSertificates;
				this.cmbCert.DataSource = this.bindSrcCertificates;
				this.cmbCert.DisplayMember = "CN";
				this.cmbCert.ValueMember = "Cert";
				bindSrcCertificates.Position = 0;
			}
		}

		#endregion Events

		#region Implemented Methods

		/// <summary>
		/// Picks the certificate source by the selected device's type. USB and FILE devices are
		/// read by slot number, ASHET by device name, and X509 through CryptoServiceNDU. A negative
		/// count shows the returned error. Unknown types empty the list and refresh bindings so no
		/// certificate of an earlier device stays selectable. The cursor saved first is restored in
		/// finally on every return path.
		/// </summary>
		private void LoadCertificatesList()
		{
			Cursor c = this.Cursor;
			try
			{
				this.Cursor = Cursors.WaitCursor;

				string strError = string.Empty;

				// Returns without touching the certificate list when there is no device list, no
				// data source or no current item.
				bool b = (this.lstTokenDevices == null || this.lstTokenDevices.Count <= 0 || this.bindSrcTokenDevices.DataSource == null || this.bindSrcTokenDevices.Position < 0 || this.bindSrcTokenDevices.Current == null);
				if (b)
				{
					return;
				}
				
				CDevice cd = (CDevice)this.bindSrcTokenDevices.Current;
				b = (cd == null);
				if (b)
					return;

				int nRes = -1;

				switch (cd.DeviceType)
				{
					case TokenCommon.TokenMediaType.USB:
						{
							nRes = this.InitCertListFromDeviceToken_337((uint)cd.UsbSlot, out strError);
							b = (nRes >= 0);
							if (!b)
								MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

					case TokenCommon.TokenMediaType.FILE:
						{
							nRes = this.InitCertListFromFileToken_337((uint)cd.UsbSlot, out strError);
							b = (nRes >= 0);
							if (!b)
								MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;

						}

					case TokenCommon.TokenMediaType.ASHET:
						{
							nRes = this.InitCertListFromToken_318(cd.DeviceName, out strError);
							b = (nRes >= 0);
							if (!b)
								MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

					case TokenCommon.TokenMediaType.X509:
						{
							nRes = this.InitCertListFromToken_X509(out strError);
							b = (nRes >= 0);
							if (!b)
								MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

							return;
						}

					default:

						b = (this.lstSertificates == null);
						if (!b)
							this.lstSertificates.Clear();

						this.bindSrcCertificates.ResetBindings(false);

						strError = TranslateAuthMsg.DeviceUnknown;

						return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = c;
			}
		}

		/// <summary>
		/// Returns the number of certificates bound, or -1 with strError set. It reads a single raw
		/// certificate by card name and shows its own message box for a read error before
		/// returning.
		/// </summary>
		private int InitCertListFromToken_318(string strCardName, out string strError)
		{
			strError = string.Empty;

			try
			{ 
				string strErrorLocal = string.Empty;

				// The list is emptied before loading so that a failed read leaves no certificate
				// from the previous device.
				if (this.lstSertificates != null)
					this.lstSertificates.Clear();
				this.bindSrcCertificates.ResetBindings(false);

				List<Certificate> lstCert = new List<Certificate>();

				byte[] cert = NKICard.Instance.GetSertRawFromNKI(strCardName, (byte)0x01, out strErrorLocal);

				// An error reported by the read leads to the error branch even with data returned.
				if ((cert != null) && (strErrorLocal.Length <= 0))
				{
					Certificate crt = new Certificate(cert);
					if (crt != null)
						lstCert.Add(crt);
				}
				else
					strError = string.Format("{0}{1}{2}", strError, System.Environment.NewLine, strErrorLocal);


				bool b = !(lstCert == null || lstCert.Count <= 0);
				if (!b)
				{
					b = strError.Length > 0;
					if (b)
						MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					return -1;
				}

				// Wraps the certificates with their parsed attributes; the result replaces the
				// field, and an empty result returns -1 without rebinding the combo.
				this.lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);
				b = !(this.lstSertificates == null || this.lstSertificates.Count <= 0);
				if (!b)
					return -1;

				this.bindSrcCertificates.DataSource = this.lstSertificates;
				this.cmbCert.DataSource = this.bindSrcCertificates;
				this.cmbCert.DisplayMember = "CN";
				this.cmbCert.ValueMember = "Cert";
				this.bindSrcCertificates.Position = 0;

				return this.lstSertificates.Count;
			}
			catch (DsException dEx)
			{
				strError = string.Format("{0} {1}", dEx.Message, dEx.getErrorCode());
				return -1;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Same contract as the other loaders: the count of bound certificates on success, -1 on
		/// failure. The list is cleared or created first, and the device call fills strError by
		/// reference.
		/// </summary>
		private int InitCertListFromDeviceToken_337(uint nSlot, out string strError)
		{
			strError = string.Empty;

			try
			{ 
				bool b = (this.lstSertificates == null);
				if (!b)
					this.lstSertificates.Clear();
				else
					this.lstSertificates = new List<CertificateWithAttribute>();

				List<Certificate> lstCert = Av337Token.Instance.GetCertificateListFromDeviceToken(nSlot, ref strError);
				b = !(lstCert == null || lstCert.Count <= 0);
				if (!b)
				{
					b = strError.Length > 0;
					if (b)
						MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					return -1;
				}

				this.lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);
				b = !(this.lstSertificates == null || this.lstSertificates.Count <= 0);
				if (!b)
					return -1;

				// The combo shows each entry's CN and uses its Cert as value; Position 0 selects
				// the first certificate, which also feeds txtBxRM through its OU binding.
				this.bindSrcCertificates.DataSource = this.lstSertificates;
				this.cmbCert.DataSource = this.bindSrcCertificates;
				this.cmbCert.DisplayMember = "CN";
				this.cmbCert.ValueMember = "Cert";
				this.bindSrcCertificates.Position = 0;

				return this.lstSertificates.Count;
			}
			catch (DsException dEx)
			{
				strError = string.Format("{0} {1}", dEx.Message, dEx.getErrorCode());
				return -1;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// The store read has no error output, so an empty result returns -1 with strError still
		/// empty; only exceptions fill it.
		/// </summary>
		private int InitCertListFromToken_X509(out string strError)
		{
			strError = string.Empty;

			try
			{
				bool b = (this.lstSertificates == null);
				if (!b)
					this.lstSertificates.Clear();
				else
					this.lstSertificates = new List<CertificateWithAttribute>();

				List<Certificate> lstCert = CryptoServiceNDU.GetCertificateList_DSLIB_X509();
				
				b = !(lstCert == null || lstCert.Count <= 0);
				if (!b)
				{
					b = strError.Length > 0;
					if (b)
						MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					return -1;
				}

				this.lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);
				b = !(this.lstSertificates == null || this.lstSertificates.Count <= 0);
				if (!b)
					return -1;

				this.bindSrcCertificates.DataSource = this.lstSertificates;
				this.cmbCert.DataSource = this.bindSrcCertificates;
				this.cmbCert.DisplayMember = "CN";
				this.cmbCert.ValueMember = "Cert";
				this.bindSrcCertificates.Position = 0;

				return this.lstSertificates.Count;
			}
			catch (DsException dEx)
			{
				strError = string.Format("{0} {1}", dEx.Message, dEx.getErrorCode());
				return -1;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Same flow as the device-token loader, with the slot passed to the file-token read
		/// instead.
		/// </summary>
		private int InitCertListFromFileToken_337(uint nSlot, out string strError)
		{
			strError = string.Empty;

			try
			{
				bool b = (this.lstSertificates == null);
				if (!b)
					this.lstSertificates.Clear();
				else
					this.lstSertificates = new List<CertificateWithAttribute>();

				List<Certificate> lstCert = Av337Token.Instance.GetCertificateListFromFileToken(nSlot, ref strError);
				b = !(lstCert == null || lstCert.Count <= 0);
				if (!b)
				{
					b = strError.Length > 0;
					if (b)
						MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					return -1;
				}

				this.lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);
				b = !(this.lstSertificates == null || this.lstSertificates.Count <= 0);
				if (!b)
					return -1;

				this.bindSrcCertificates.DataSource = this.lstSertificates;
				this.cmbCert.DataSource = this.bindSrcCertificates;
				this.cmbCert.DisplayMember = "CN";
				this.cmbCert.ValueMember = "Cert";
				this.bindSrcCertificates.Position = 0;

				return this.lstSertificates.Count;
			}
			catch (DsException dEx)
			{
				strError = string.Format("{0} {1}", dEx.Message, dEx.getErrorCode());
				return -1;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Reapplies the localized resources of each control in this.Controls for the given
		/// culture, keyed by control name, and passes the language to TranslateAuthMsg so later
		/// message texts follow it.
		/// </summary>
		private void ChangeLanguage(string strLang)
		{
			try
			{
				foreach (Control c in this.Controls)
				{
					System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
					resources.ApplyResources(c, c.Name, new System.Globalization.CultureInfo(strLang));
					TranslateAuthMsg.FormLanguage = strLang;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Opens the system certificate viewer for the selected certificate; nothing happens when
		/// none is selected.
		/// </summary>
		private void btnX509_Click(object sender, EventArgs e)
		{
			try
			{
				X509Certificate2 cert2 = this.GetCurrentCertificate();
				if (cert2 == null)
					return;

				X509Certificate2UI.DisplayCertificate(cert2, this.Handle);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Builds an X509Certificate2 from the encoded bytes of the current entry's Cert; returns
		/// null when the list is empty or has no current item.
		/// </summary>
		private X509Certificate2 GetCurrentCertificate()
		{
			bool b = (bindSrcCertificates.Count <= 0 || bindSrcCertificates.Current == null);
			if (b)
				return null;

			CertificateWithAttribute certWAttrib = (CertificateWithAttribute)bindSrcCertificates.Current;

			b = (certWAttrib == null);
			if (b)
				return null;

			return new X509Certificate2(certWAttrib.Cert.getEncoded());
		}

		/// <summary>
		/// Passes the selected certificate's OU to evtSetCertificateIdent. With no selection the
		/// not-possible message is shown instead; an empty OU adds the NotCertIdent text on a
		/// second line.
		/// </summary>
		private void btnRM_Click(object sender, EventArgs e)
		{
			string strError = TranslateAuthMsg.OperationNotPossible;

			bool b = (bindSrcCertificates.Count <= 0 || bindSrcCertificates.Current == null);
			if (b)
			{
				MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CertificateWithAttribute CertWithAttrib = (CertificateWithAttribute)bindSrcCertificates.Current;
			b = (CertWithAttrib == null || CertWithAttrib.OU.Length <= 0);
			if (b)
			{
				MessageBox.Show(this, string.Format("{0}{1}{2}", strError, System.Environment.NewLine, TranslateAuthMsg.NotCertIdent), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			b = (this.evtSetCertificateIdent == null);
			if (!b)
				this.evtSetCertificateIdent(CertWithAttrib.OU);
		}

		/// <summary>
		/// A failing step either keeps the dialog open with DialogResult.None or closes it with
		/// Cancel. A missing device or certificate, a failed PIN check and a login error with text
		/// keep it open. A failed connection test, a login failure without text and any exception
		/// close it with Cancel.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				bool b = (this.bindSrcTokenDevices.Count <= 0);
				if (b)
				{
					MessageBox.Show(this, TranslateAuthMsg.NotToken, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// btnOK has no DialogResult of its own: each path sets it, None keeps the dialog open.
					this.DialogResult = DialogResult.None;
					return;
				}

				CDevice cDev = (CDevice)bindSrcTokenDevices.Current;
				b = (cDev == null);
				if (b)
				{
					MessageBox.Show(this, TranslateAuthMsg.NotToken, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
					return;
				}

				b = (this.bindSrcCertificates.Count <= 0);
				if (b)
				{
					MessageBox.Show(this, TranslateAuthMsg.NotCertificate, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
					return;
				}

				Certificate Cert = null;
				CertificateWithAttribute CertWAttrib = (CertificateWithAttribute)this.bindSrcCertificates.Current;
				b = (CertWAttrib == null);
				if (!b)
					Cert = CertWAttrib.Cert;

				b = (Cert == null);
				if (b)
				{
					MessageBox.Show(this, TranslateAuthMsg.NotCertificate, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
					return;
				}

				// The test runs only when the box is checked and a delegate exists; false from it
				// closes the dialog with Cancel rather than letting the user retry.
				b = (this.chBxCheckConnection.Checked && this.evtTestConnection != null);
				if (b)
				{
					b = this.evtTestConnection(this);
					if (!b)
					{
						this.DialogResult = DialogResult.Cancel;
						return;
					}
				}

				b = (this.evtFindProxy == null);
				if (!b)
					this.evtFindProxy();

				string strError = string.Empty;
				string strCardName = cDev.DeviceName;
				string strCardPin = this.txtPin.Text;

				// X509 certificates are checked by initializing CryptoServiceNDU with the
				// certificate and PIN; other device types go through CryptoService.CheckPin by
				// type and slot.
				b = (cDev.DeviceType == TokenCommon.TokenMediaType.X509);
				if (b)
				{
					b = CryptoServiceNDU.Init(new X509Certificate2(Cert.getEncoded()), strCardPin, ref strError);
					if (!b)
					{
						this.DialogResult = DialogResult.None;
						MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					// In stub mode the short-circuit skips CheckPin, so any PIN passes.
					b = this.bIsStub || CryptoService.CheckPin(cDev.DeviceType, strCardPin, cDev.UsbSlot, out strError);
					if (!b)
					{
						this.DialogResult = DialogResult.None;
						MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				b = (this.evtLogin != null);
				if (b)
				{
					// strError is filled in both outcomes: on success it is informational text,
					// shown as a warning and kept in BrokerName.
					b = this.evtLogin(cDev.UsbSlot, cDev.DeviceType
										, Cert, strCardName, strCardPin
										, this.txtLogin.Text
										, this.txtPwd.Text
										, out strError);
					
					if (b)
					{
						b = (strError.Length > 0);
						if (b)
							MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						this.strBrokerName = string.Format(" {0}", strError);
						this.strLoginName = this.txtLogin.Text;
						this.DialogResult = DialogResult.OK;
					}
					else
					{
						b = (strError.Length > 0);
						if (b)
						{
							// An error text holding "407", at its start too, is mapped to the
							// proxy-authentication message.
							b = (strError.IndexOf("407") >= 0);
							if (b)
							{
								strError = string.Format("{0}: {1}", TranslateAuthMsg.DataError, TranslateAuthMsg.ProxyAuthNeeded);
							}
							MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							this.lbInfo.ForeColor = Color.Red;
							this.txtPwd.Focus();
							this.DialogResult = DialogResult.None;
						}
						else
						{
							// A failure with no text closes the dialog instead of asking again.
							this.DialogResult = DialogResult.Cancel;
						}
                    }
				}
				else
				{
					MessageBox.Show(this, "LoginDelegate IS NULL", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				// The inner-exception text, when present, is appended by the following lines.
				string strError = string.Format("{0}{1}{2}{1}Inner Exception:{1}", TranslateAuthMsg.NotConnection, Environment.NewLine, ex.Message);

				bool b = (ex.InnerException == null);
				if (!b)
					strError = strError + ex.InnerException.Message;

				MessageBox.Show(this, strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		#endregion

		/// <summary>
		/// Attaches each non-null delegate with +=, so calling this twice subscribes handlers twice
		/// and each then runs twice. For delegates with a return value, the last handler's result
		/// is the one used. Returns true unless attaching throws; the error is then shown, and
		/// logged when a log delegate is set.
		/// </summary>
		public bool LoginEventsInit(ShowSettingDialogDelegate dltShowSetting, TestConnectionDelegate dltTestConnection, FindProxyDelegate dltFindProxy, SetCertificateIdentDelegate dltSetCertificateIdent, LoginDelegate dltLogin, WriteToLogDelegate dltWriteToLog)
		{
			bool b;
			try
			{
				b = (dltShowSetting == null);
				if (!b)
					this.evtShowSetting += dltShowSetting;

				b = (dltTestConnection == null);
				if (!b)
					this.evtTestConnection += dltTestConnection;

				b = (dltFindProxy == null);
				if (!b)
					this.evtFindProxy += dltFindProxy;

				b = (dltSetCertificateIdent == null);
				if (!b)
					this.evtSetCertificateIdent += dltSetCertificateIdent;

				b = (dltLogin == null);
				if (!b)
					this.evtLogin += dltLogin;

				b = (dltWriteToLog == null);
				if (!b)
					this.evtWriteToLog += dltWriteToLog;

				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);

				b = (this.evtWriteToLog == null);
				if (!b)
					this.evtWriteToLog(ex.Message);

				return false;
			}
		}

		private void btnWithoutAuth_Click(object sender, EventArgs e)
		{
			// The designer gives this button an OK result, which is applied before the click
			// handler runs; setting Ignore here replaces it, so the caller sees the same value
			// Load uses when no device is found.
			this.DialogResult = DialogResult.Ignore;
			this.Close();
		}
	}
}
