// CLogger (SydaRix.CLogger) is used across SolveTo without a using of its namespace
global using SydaRix;
using System;
using System.IO;
using System.Windows.Forms;
using BITUserAuthentication;
using DsLib;
using ElveRel;
using ElveRel.TokenCommon;

namespace SolveTo
{
    static class Program
    {
        /// <summary>главное окно; другие окна открываются от него</summary>
        internal static frmMain _frmMain;

        /// <summary>
        /// Вход (окно входа по носителю, сертификату и PIN или без аутентификации), затем главное окно.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Сервис вызывается синхронно из окон; под Mono WCF отдает завершение ответа в контекст окна,
            // и вызов из потока окна ждал бы сам себя: контекст синхронизации окон не ставится.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            CLogger.strFileName = Path.Combine(Application.StartupPath, "SolveTo.log");

            using (FrmLogin frmLogin = new FrmLogin("ru-RU"))
            {
                frmLogin.LoginEventsInit(ShowSetting, TestConnection, FindProxy, null, Login, CLogger.WriteToLog);
                DialogResult res = frmLogin.ShowDialog();
                if (res == DialogResult.Ignore)
                {
                    // без аутентификации: логин и пароль из окна входа, без сертификата и подписи
                    string strError;
                    if (!LoginWithoutCert(frmLogin.Controls["txtLogin"].Text, frmLogin.Controls["txtPwd"].Text, out strError))
                    {
                        MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                else if (res != DialogResult.OK)
                    return;
            }

            _frmMain = new frmMain();
            Application.Run(_frmMain);
        }

        /// <summary>
        /// Вход по сертификату: АРМ - OU сертификата; при успехе сессия сохраняется и подпись включается
        /// выбранным носителем, сертификатом и PIN.
        /// </summary>
        internal static bool Login(int nSlot, TokenMediaType tkMediaType, Certificate cert, string strCardName, string strCardPin,
                                   string strLogin, string strPassword, out string strError)
        {
            string strArm = null;
            cert.getSubjectName("OU", ref strArm);
            if (!ServiceLogin(strArm ?? string.Empty, cert.getEncoded(), strLogin, strPassword, out strError))
                return false;
            CryptoService.Init(tkMediaType, strCardPin, nSlot, cert);
            DataServiceLayer.Instance.IsWithCert = true;
            DataServiceLayer.Instance.IsCryptInit = true;
            return true;
        }

        internal static bool LoginWithoutCert(string strLogin, string strPassword, out string strError)
        {
            DataServiceLayer.Instance.IsWithCert = false;
            DataServiceLayer.Instance.IsCryptInit = false;
            return ServiceLogin(string.Empty, null, strLogin, strPassword, out strError);
        }

        /// <summary>вход на сервере; сессионный ключ приходит зашифрованным открытым ключом RSAprov</summary>
        static bool ServiceLogin(string strArm, byte[] rawCertificate, string strLogin, string strPassword, out string strError)
        {
            strError = string.Empty;
            try
            {
                LoginData loginData = new LoginData();
                if (!DataServiceLayer.Instance.GetService().Login(strArm, rawCertificate, strLogin, strPassword,
                        cCryptoService.RSAprov.ToXmlString(false), ref loginData, ref strError))
                    return false;
                loginData.SessionKey = cCryptoService.RSAprov.Decrypt(loginData.SessionKey, false);
                DataServiceLayer.Instance.structLoginData = loginData;
                DataServiceLayer.Instance.IsLogIn = true;
                strError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("Login: " + ex.Message);
                DataServiceLayer.Instance.CloseService();
                strError = ex.Message;
                return false;
            }
        }

        static void ShowSetting(Form frmOwner)
        {
            using (SolveTo.Support.FrmMarketSettings frm = new SolveTo.Support.FrmMarketSettings())
                frm.ShowDialog(frmOwner);
            // адрес сервера и прокси могли измениться
            DataServiceLayer.Instance.CloseService();
        }

        static bool TestConnection(Form frmOwner)
        {
            try
            {
                DataServiceLayer.Instance.GetService().GetMarketPlaces();
                return true;
            }
            catch (Exception ex)
            {
                DataServiceLayer.Instance.CloseService();
                MessageBox.Show(frmOwner, "Нет связи с сервером: " + ex.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>прокси из настроек берется при создании канала: канал создается заново</summary>
        static void FindProxy()
        {
            DataServiceLayer.Instance.CloseService();
        }
    }
}
