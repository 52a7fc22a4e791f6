/*
 * Keeps one session per workstation and serves reference tables from the database. Login checks
 * the supplied certificate against the LDAP entries for the workstation, checks login and password
 * through spLogin, and makes a random 16-byte session key. It returns that key encrypted with the
 * client's RSA public key and registers the session with cClient.AddClient. Later calls such as
 * ChangePassword find the session through Session and unpack the client's byte payloads with
 * Extract using that key, so Login must come first. The reference getters run fixed SELECTs
 * through Select into typed tables.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.ServiceModel;
using SydaRix.Classes;
using SydaRix.OTCData;
using SydaRix.OTCData.dsOTCTableAdapters;
using VelraRa;

namespace SydaRix
{
    /// <summary>
    /// служба SydaRix: сессии АРМов (cClient), справочники и данные брокеров из БД MILEZO_OTC
    /// </summary>
    public partial class SydaRixService : ISydaRixService
    {
        #region -- сессия --

        /// <summary>
        /// Вход: АРМ и сертификат проверяются в LDAP (с СОС), логин и пароль - в БД. Без сертификата
        /// (вход без аутентификации) АРМ берется по логину. Сессионный ключ возвращается зашифрованным
        /// открытым ключом RSA клиента.
        /// </summary>
        public bool Login(string ID_Arm, byte[] rawCertificate, string strLogin, string strPassword, string strPublicKey, ref LoginData loginData, ref string strError)
        {
            try
            {
                // When no certificate is given, this bare client with null fields is the one that
                // gets stored; it takes its IDs only from the database row.
                cClient cl = new cClient(null, null, null, null, null, null);
                if (rawCertificate != null)
                {
                    cClient[] arrClients = LDAPClients.GetLdapClientsByArmID(ID_Arm, out strError);
                    // A null array means the LDAP lookup itself failed; strError has already been
                    // set through the out parameter.
                    if (arrClients == null)
                        return false;
                    DsLib.Certificate cert = new DsLib.Certificate(rawCertificate);
                    if (arrClients.Length == 0)
                    {
                        strError = "АРМ " + ID_Arm + " не зарегистрирован";
                        return false;
                    }
                    // Picks the LDAP entry whose certificate equals the supplied one; Array.Find
                    // gives null when none matches.
                    cl = Array.Find(arrClients, c => c.ClientCertificate.isEqualTo(cert));
                    if (cl == null)
                    {
                        strError = "Сертификат не зарегистрирован для АРМ " + ID_Arm;
                        return false;
                    }
                    if (cl.IsError)
                    {
                        strError = cl.strError;
                        return false;
                    }
                }

                DataTable tbl;
                using (QueriesTableAdapter q = new QueriesTableAdapter())
                    tbl = q.spLogin(rawCertificate == null ? null : ID_Arm, strLogin, strPassword);
                // An empty result means the credentials were rejected; when several rows come
                // back, only the first is used below.
                if (tbl.Rows.Count == 0)
                {
                    strError = "Неверный логин или пароль";
                    return false;
                }

                // The workstation ID from the database replaces the ID_Arm argument, and the
                // session is registered under this value.
                cl.ID_Arm = (string)tbl.Rows[0]["ID_Arm_OTC"];
                cl.ID_Broker = (string)tbl.Rows[0]["ID_BrokerOTC"];
                cl.PublicKeyData = strPublicKey;
                cl.LoginTime = DateTime.Now;
                // The same 16 bytes later serve as both key arguments to CSecure.ExtractMsg in
                // Extract.
                cl.arrSecureKey = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(cl.arrSecureKey);

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    // A malformed key XML throws here and ends in the catch below, so Login
                    // returns false and no session is added.
                    rsa.FromXmlString(strPublicKey);
                    // The false argument selects PKCS#1 v1.5 padding rather than OAEP, and the
                    // client must decrypt with the same padding.
                    loginData.SessionKey = rsa.Encrypt(cl.arrSecureKey, false);
                }
                loginData.ID_Arm_OTC = cl.ID_Arm;
                loginData.ID_Broker_OTC = cl.ID_Broker;
                loginData.BrokerName = tbl.Rows[0]["LawerName"] as string;
                // The session is registered only after the key has been encrypted, so any earlier
                // failure leaves no stale session behind.
                cClient.AddClient(cl);
                CLogger.WriteToLog("Login: " + cl.ID_Arm + " (" + loginData.BrokerName + ")");
                strError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // Database, LDAP and crypto errors all end here and become a false result carrying
                // the exception message.
                CLogger.WriteToLog("Login (" + ID_Arm + "): " + ex.Message);
                strError = ex.Message;
                return false;
            }
        }

        public void Logout(string ID_Arm, string strPublicKey)
        {
            cClient cl = cClient.GetClient(ID_Arm);
            // A Logout whose public key differs from the one stored at Login is silently ignored,
            // as is an unknown workstation.
            if (cl != null && cl.PublicKeyData == strPublicKey)
            {
                cClient.RemoveClient(cl);
                CLogger.WriteToLog("Logout: " + ID_Arm);
            }
        }

        public bool ChangePassword(string ID_Arm, byte[] Login, byte[] Password, byte[] NewPassword, out string strError)
        {
            return Run("ChangePassword", () =>
            {
                cClient cl = Session(ID_Arm);
                // Each value arrives packed with the session key and is cast to string; a payload
                // that does not unpack throws a FaultException.
                string strLogin = (string)Extract(cl, Login), strPassword = (string)Extract(cl, Password),
                    strNewPassword = (string)Extract(cl, NewPassword);
                using (QueriesTableAdapter q = new QueriesTableAdapter())
                    if (q.spChangePassword(cl.ID_Arm, strLogin, strPassword, strNewPassword) == 0)
                        throw new FaultException("Неверный логин или пароль");
            }, out strError);
        }

        /// <summary>сессия АРМа; без входа - ошибка</summary>
        static cClient Session(string ID_Arm)
        {
            cClient cl = cClient.GetClient(ID_Arm);
            // FaultException is thrown so the message reaches the client as a service fault.
            if (cl == null)
                throw new FaultException("Сессия АРМ " + ID_Arm + " не найдена, выполните вход");
            return cl;
        }

        /// <summary>сообщение клиента, упакованное CSecure.PackMsg сессионным ключом</summary>
        static object Extract(cClient cl, byte[] data)
        {
            string strError;
            // ExtractMsg returns null on failure and fills strError, which becomes the fault text.
            object o = CSecure.ExtractMsg(data, cl.arrSecureKey, cl.arrSecureKey, out strError);
            if (o == null)
                throw new FaultException(strError);
            return o;
        }

        #endregion

        #region -- справочники --

        /// <summary>выборка из БД MILEZO_OTC в таблицу</summary>
        static T Select<T>(T table, string strSelect, params object[] parameters) where T : DataTable
        {
            using (QueriesTableAdapter q = new QueriesTableAdapter())
                return q.Fill(table, strSelect, parameters);
        }

        public dsIOTC.tblListingDataTable GetListing() { return Select(new dsIOTC.tblListingDataTable(), "SELECT * FROM tblListing"); }
        public dsIOTC.vwDod7CodeDataTable GetDod7Code() { return Select(new dsIOTC.vwDod7CodeDataTable(), "SELECT * FROM vwDod7Code"); }
        public dsIOTC.vwMarketPlacesDataTable GetMarketPlaces() { return Select(new dsIOTC.vwMarketPlacesDataTable(), "SELECT * FROM vwMarketPlaces"); }
        public dsIOTC.vwCurrencyDataTable GetCurrency() { return Select(new dsIOTC.vwCurrencyDataTable(), "SELECT * FROM vwCurrency"); }
        public dsIOTC.vwBrokersDataTable GetBrokers() { return Select(new dsIOTC.vwBrokersDataTable(), "SELECT * FROM vwBrokers"); }
        public dsIOTC.vwPaperTypesDataTable GetPaperTypes() { return Select(new dsIOTC.vwPaperTypesDataTable(), "SELECT * FROM vwPaperTypes"); }
        public dsIOTC.vwKeepersNBUDataTable GetKeepersNBU() { return Select(new dsIOTC.vwKeepersNBUDataTable(), "SELECT * FROM vwKeepersNBU"); }
        public dsIOTC.vwKeepersNDUDataTable GetKeepersNDU() { return Select(new dsIOTC.vwKeepersNDUDataTable(), "SELECT * FROM vwKeepersNDU"); }
        public dsIOTC.vwBanksDataTable GetBanks() { return Select(new dsIOTC.vwBanksDataTable(), "SELECT * FROM vwBanks"); }
        public dsIOTC.tblCountryDataTable GetCountry() { return Select(new dsIOTC.tblCountryDataTable(), "SELECT * FROM tblCountry"); }

        public cObligationDetails GetObligationPayments(int ListingID)
        {
            cObligationDetails details = new cObligationDetails();
            // Only PaymentDate and Value are selected, in date order, for the given listing.
            details.tblPayments = Select(new dsIOTC.tblPaymentsDataTable(),
                "SELECT PaymentDate, Value FROM tblPayments WHERE ID_Listing = @ListingID ORDER BY PaymentDate", "ListingID", ListingID);
            return details;
        }

        #endregion
    }
}
