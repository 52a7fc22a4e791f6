/*
 * Edits the user settings held in Settings.Default. Load copies each stored value into its
 * control, then syncs which proxy fields are enabled. OK checks that a server host is given, and a
 * proxy address when the proxy is on. It then writes every control back and saves. A failed check
 * sets DialogResult to None, which keeps the dialog open. Cancel closes the dialog through the
 * button's own DialogResult and writes nothing.
 */
using System;
using System.Windows.Forms;
using SolveTo.Properties;

namespace SolveTo.Support
{
    /// <summary>
    /// Настройки программы: сервер, прокси, папки JallaTix, звук, ссылки ISIN, знаки после
    /// запятой. Сохраняются в настройках пользователя; сервер и прокси действуют со следующего
    /// подключения.
    /// </summary>
    public partial class FrmMarketSettings : Form
    {
        public FrmMarketSettings()
        {
            InitializeComponent();
        }

        private void FrmMarketSettings_Load(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            txtServerHost.Text = s.ServerHost;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored port below 0 or
            // above the designer maximum of 65535.
            nudServerPort.Value = s.ServerPort;
            chkIsUseProxy.Checked = s.IsUseProxy;
            txtProxyAddress.Text = s.ProxyAddress;
            nudProxyPort.Value = s.ProxyPort;
            chkIsUseAutentProxy.Checked = s.IsUseAutentProxy;
            txtProxyName.Text = s.ProxyName;
            txtProxyPwd.Text = s.ProxyPwd;
            txtMailIN.Text = s.MailINFolderPath;
            txtMailOUT.Text = s.MailOUTFolderPath;
            chkSound.Checked = s.bSoundOnMessage;
            chkISIN.Checked = s.IsRedirectToFBPISIN;
            // The designer caps nudDecimal at 10, so a stored value above 10 throws here.
            nudDecimal.Value = s.DecimalFractionalPart;
            // Setting Checked raises CheckedChanged only when the value changes. If IsUseProxy is
            // stored as false, no event fires, so the handler is called directly to disable the
            // proxy fields.
            chkIsUseProxy_CheckedChanged(null, null);
        }

        private void chkIsUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            txtProxyAddress.Enabled = nudProxyPort.Enabled = chkIsUseAutentProxy.Enabled = chkIsUseProxy.Checked;
            // Login and password need both boxes checked. With the proxy on and authorization off,
            // they are disabled but keep their text.
            txtProxyName.Enabled = txtProxyPwd.Enabled = chkIsUseProxy.Checked && chkIsUseAutentProxy.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtServerHost.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Введите адрес сервера", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtServerHost.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            if (chkIsUseProxy.Checked && txtProxyAddress.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Введите адрес прокси-сервера", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtProxyAddress.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            Settings s = Settings.Default;
            s.ServerHost = txtServerHost.Text.Trim();
            s.ServerPort = (int)nudServerPort.Value;
            s.IsUseProxy = chkIsUseProxy.Checked;
            // Proxy values are saved even while the proxy is off, so they reappear the next time
            // the proxy is enabled.
            s.ProxyAddress = txtProxyAddress.Text.Trim();
            s.ProxyPort = (int)nudProxyPort.Value;
            s.IsUseAutentProxy = chkIsUseAutentProxy.Checked;
            s.ProxyName = txtProxyName.Text.Trim();
            // The password is stored untrimmed, so leading and trailing spaces are kept.
            s.ProxyPwd = txtProxyPwd.Text;
            s.MailINFolderPath = txtMailIN.Text.Trim();
            s.MailOUTFolderPath = txtMailOUT.Text.Trim();
            s.bSoundOnMessage = chkSound.Checked;
            s.IsRedirectToFBPISIN = chkISIN.Checked;
            s.DecimalFractionalPart = (int)nudDecimal.Value;
            s.Save();
            // Setting DialogResult to OK closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnMailIN_Click(object sender, EventArgs e)
        {
            SelectFolder(txtMailIN);
        }

        private void btnMailOUT_Click(object sender, EventArgs e)
        {
            SelectFolder(txtMailOUT);
        }

        private static void SelectFolder(TextBox txt)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The browser opens at the path already typed, and the text changes only when the
                // user confirms.
                dlg.SelectedPath = txt.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                    txt.Text = dlg.SelectedPath;
            }
        }
    }
}
