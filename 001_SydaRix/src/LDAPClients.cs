/*
 * Reads client records and their certificates from an LDAP directory, then marks any client whose
 * certificate is listed in a revocation list stored in the same directory. CkeckLdapConnection
 * binds with the given credentials and saves the server and credentials in static fields only if
 * the bind succeeds. GetLdapClientsByArmID and CheckOnCrl build their directory paths from those
 * fields, so a successful check has to run before them. EnumClients instead does an anonymous
 * subtree search on a server the caller names and appends to a list the caller owns. The other
 * lookups only filter a list that is already loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices.Protocols;
using System.DirectoryServices;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;


namespace SydaRix
{
    public static class LDAPClients
    {

        #region импорт для проверки по списку отзыва
        [DllImport("crypt32.dll", SetLastError = true)]
        static extern bool CertFindCertificateInCRL(IntPtr pCert, IntPtr pCrlContext, uint dwFlags, IntPtr pvReserved, ref IntPtr ppCrlEntry);

        [DllImport("Crypt32.DLL", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CertCreateCertificateContext(uint dwCertEncodingType, byte[] pbCertEncoded, int cbCertEncoded);

        [DllImport("CRYPT32.DLL", SetLastError = true)]
        private static extern IntPtr CertCreateCRLContext(uint dwCertEncodingType, byte[] pbCrlEncoded, uint cbCrlEncoded);

        public struct CRL_ENTRY
        {
            public CRYPT_INTEGER_BLOB serialNumber;
            public System.Runtime.InteropServices.ComTypes.FILETIME RevocationDate;
            public uint cExtension;
            public IntPtr rgExtension;
        };

        [StructLayout(LayoutKind.Sequential)]
        public struct CRYPT_INTEGER_BLOB
        {
            public uint cbData;
            public IntPtr pbData;
        }

        private static uint PKCS_7_ASN_ENCODING = 0x00010000;   // Microsoft constants for
        private static uint X509_ASN_ENCODING = 0x00000001;   // certificate verification.

        #endregion


        static string strLdapDN = "c=ua";  //Organization
        /// <summary>
        /// This and the next two fields stay empty until CkeckLdapConnection binds successfully.
        /// </summary>
        static string strLdapUserName = string.Empty;  //домен\логин
        static string strLdapPassword = string.Empty;  // пароль
        static string strLdapConnection = string.Empty;  //сервер LDAP
        static object _syncObject = new object();
        /// <summary>
        /// The mutex is unnamed, so it only orders threads within this process. Each WaitOne is
        /// paired with a ReleaseMutex in a finally block on the same thread, which a Mutex requires
        /// because only the owning thread may release it.
        /// </summary>
        static System.Threading.Mutex _syncMutex = new System.Threading.Mutex();

        /// <summary>
        /// проверка подключения к LDAP
        /// </summary>
        /// <param name="strLDAPConnection"></param>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        public static bool CkeckLdapConnection(string strLDAPConnection, string strUser, string strPwd, out string strError)
        {


            strError = string.Empty;
            try
            {
                using (LdapConnection lcConn = new LdapConnection(strLDAPConnection))
                {
                    NetworkCredential credential = new NetworkCredential(strUser, strPwd);
                    lcConn.Credential = credential;
                    lcConn.AuthType = AuthType.Basic;
                    // Bind throws on bad credentials or an unreachable server. Control then jumps
                    // to the catch, so the three stored fields keep their earlier values.
                    lcConn.Bind();
                    strLdapUserName = strUser;
                    strLdapPassword = strPwd;
                    strLdapConnection = strLDAPConnection;

                }
                return true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Функция обновления/получения клиентов с LDAP
        /// </summary>
        /// <param name="strLDAPConnection">строка подключения</param>
        /// <param name="lstClients">список клиентов</param>
        /// <param name="strError">ошибка</param>
        /// <returns>-1 ошибка, >=0 кол-во клиентов </returns>
        static public int EnumClients(string strLDAPConnection, ref SortableList<cClient> lstClients, out string strError)
        {
            strError = string.Empty;
            try
            {

                using (LdapConnection lcConn = new LdapConnection(strLDAPConnection))
                {
                    // No credentials are sent, so only entries that the server shows to anonymous
                    // clients come back.
                    lcConn.AuthType = AuthType.Anonymous;
                    // An empty attribute list means all user attributes in LDAP, which is why both
                    // the name and the certificate attributes can be read below.
                    string[] attributesToReturn = new string[]{};
                    SearchRequest sr = new SearchRequest(strLdapDN, "objectClass=inetOrgPerson", System.DirectoryServices.Protocols.SearchScope.Subtree,attributesToReturn);
                    SearchResponse src = (SearchResponse)lcConn.SendRequest(sr);
                    // Numbers only the entries that pass the check below. For example, if three
                    // entries come back and the second has no certificate, the clients get IDs 1
                    // and 2.
                    int nClient = 1;
                    foreach (SearchResultEntry se in src.Entries)
                    {
                        try
                        {


                            // Company and ARM code are taken from components of the entry's DN;
                            // name and certificate are taken from its attributes.
                            Dictionary<string, string> dicValues = ParseDistinguishedName(se.DistinguishedName);

                            // An entry is skipped unless all four values are present.
                            if (se.Attributes[Const.LdapNameAttribute] != null && se.Attributes[Const.LdapCertificateAttribute] != null && dicValues.ContainsKey(Const.LdapCompanyAttribute) && dicValues.ContainsKey(Const.LdapUIDAttribute))
                            {
                                cClient cl = new cClient(null, null, null, null, null, null);

                                // Only the first value of the certificate attribute is used. If
                                // the server returns it as a string, the byte[] cast throws and
                                // the per-entry catch skips the entry.
                                cl.ClientCertificate = new DsLib.Certificate((byte[])se.Attributes[Const.LdapCertificateAttribute][0]);
                                cl.ID_Arm = ConvertEncode(System.Text.Encoding.UTF8, System.Text.Encoding.Default, dicValues[Const.LdapUIDAttribute]);
                                cl.FIO = se.Attributes[Const.LdapNameAttribute][0].ToString();
                                cl.Name = ConvertEncode(System.Text.Encoding.UTF8, System.Text.Encoding.Default, dicValues[Const.LdapCompanyAttribute]);
                                cl.ClientID = nClient;

                                lstClients.Add(cl);
                                nClient++;
                            }

                        }
                        catch (Exception e)
                        {
                            // A failure on one entry is only traced, so one bad entry does not
                            // stop the rest of the enumeration.
                            Trace.WriteLine(e.Message);
                        }
                    }
                }
                // This is the list's whole count, including any items the caller put in before the
                // call, not just the entries added now.
                return lstClients.Count;
            }
            catch (Exception e)
            {
                strError = e.Message;
                // -1 is returned only when connecting or searching fails.
                return -1;
            }

        }
        /// <summary>
        /// парсим строку DistinguishedName
        /// </summary>
        /// <param name="strDN"></param>
        /// <returns></returns>
        private static Dictionary<string, string> ParseDistinguishedName(string strDN)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Each match takes an optional leading comma, a name up to '=' and a value up to the
            // next comma. "uid=A1,o=Bank,c=ua" gives {uid:A1, o:Bank, c:ua}. A space after a comma
            // stays in the name, so ", o=Bank" gives the key " o".
            Regex rgxAtributes = new Regex(",?([^=]+)=([^,]+)", RegexOptions.IgnoreCase);
            MatchCollection collAttributes = rgxAtributes.Matches(strDN);
            for (int i = 0; i < collAttributes.Count; i++)
            {
                // Dictionary.Add throws on a repeated name such as two "ou" components. In
                // EnumClients that throw drops the entry through the per-entry catch.
                dic.Add(collAttributes[i].Groups[1].Value, collAttributes[i].Groups[2].Value);
            }
            return dic;

        }

        /// <summary>
        /// Получить клиента по коду АРМа
        /// </summary>
        /// <param name="strArmID"></param>
        /// <param name="Clients"></param>
        /// <returns></returns>
        static public cClient GetClientByArmID(string strArmID, SortableList<cClient> Clients)
        {
            // The ARM code is compared with ==, which is ordinal and case-sensitive.
            // cClient.GetClient compares lowercased codes instead.
            return Clients.Find(c => c.ID_Arm == strArmID);
        }

        /// <summary>
        /// Получить список клиентов по коду АРМа
        /// </summary>
        /// <param name="strArmID"></param>
        /// <param name="Clients"></param>
        /// <returns></returns>
        static public cClient[] GetClientsByArmID(string strArmID, SortableList<cClient> Clients)
        {
            List<cClient> lst = Clients.FindAll(c => c.ID_Arm == strArmID);
            if (lst == null)
            {
                return null;
            }
            return lst.ToArray();

        }

        static public DsLib.Certificate GetRootCertificate(SortableList<cClient> Clients)
        {
            // The root record is the client whose ARM code equals Const.LdapServerKey and whose
            // Name is exactly "PERSPECTIVA" or "CA". EnumClients takes that Name from the DN's
            // company component.
            cClient cl = Clients.Find(c => c.ID_Arm == Const.LdapServerKey && (c.Name == "PERSPECTIVA" || c.Name == "CA"));
            if (cl == null)
            {
                return null;
            }
            else
            {
                return cl.ClientCertificate;
            }
        }




        /// <summary>
        /// Получить клиентов с LDAP сервера по коду АРМа
        /// </summary>
        /// <param name="strArmID"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        static public cClient[] GetLdapClientsByArmID(string strArmID, out string strError)
        {

            List<cClient> lstClients = new List<cClient>();
            strError = string.Empty;

            // Waits before the try block, so the finally block releases only a mutex that was
            // actually acquired.
            _syncMutex.WaitOne();

            try
            {



                using (DirectoryEntry myLdapConnection = new DirectoryEntry())
                {
                    myLdapConnection.Path = "LDAP://" + strLdapConnection + "/" + strLdapDN;
                    myLdapConnection.Username = strLdapUserName;
                    myLdapConnection.Password = strLdapPassword;
                    // ServerBind tells ADSI that the path names a specific server.
                    myLdapConnection.AuthenticationType = AuthenticationTypes.ServerBind;

                    DirectorySearcher search = new DirectorySearcher(myLdapConnection);
                    // The ARM code is escaped before it goes into the filter. "A*1" becomes "(<uid
                    // attribute>=A\2a1)", so the value matches literally and is not read as a
                    // wildcard.
                    search.Filter = "(" + Const.LdapUIDAttribute + "=" + EscapeLdapFilterValue(strArmID) + ")";
                    search.PropertiesToLoad.Add(Const.LdapUIDAttribute);
                    SearchResultCollection allUsers = search.FindAll();

                    foreach (SearchResult result in allUsers)
                    {
                        // The same DirectoryEntry is moved to each hit. After that, Children,
                        // Parent and Properties are read relative to the hit, not the base DN.
                        myLdapConnection.Path = result.Path;
                        foreach (DirectoryEntry userEntry in myLdapConnection.Children)
                        {
                            try
                            {
                                string strComp = string.Empty;
                                // The company comes from the hit's parent entry and stays empty
                                // when that entry lacks the attribute.
                                if (myLdapConnection.Parent.Properties.Contains(Const.LdapCompanyAttribute))
                                {
                                    strComp = myLdapConnection.Parent.Properties[Const.LdapCompanyAttribute].Value.ToString();
                                }
                                if (userEntry.Properties.Contains(Const.LdapCertificateAttribute))
                                {
                                    // PropertyValueCollection.Value returns an object[] when the
                                    // attribute has several values. The byte[] cast below then
                                    // throws, and that child is skipped.
                                    object oCert = userEntry.Properties[Const.LdapCertificateAttribute].Value;
                                    if (oCert != null)
                                    {

                                        cClient cl = new cClient(null, null, null, null, null, null);
                                        cl.ClientCertificate = new DsLib.Certificate((byte[])oCert);
                                        // The ARM code is read from the hit entry; the name and
                                        // certificate are read from each child entry.
                                        cl.ID_Arm = myLdapConnection.Properties[Const.LdapUIDAttribute].Value.ToString();
                                        // If a child has no name attribute, Value is null and
                                        // ToString throws. The catch below skips that child and
                                        // records the message.
                                        cl.FIO = userEntry.Properties[Const.LdapNameAttribute].Value.ToString();
                                        cl.Name = strComp;
                                        lstClients.Add(cl);
                                    }
                                }

                            }
                            catch (Exception e)
                            {
                                // Child errors build up as newline-separated messages while the
                                // list is still returned. Callers have to check both the array and
                                // strError.
                                strError += "\n " + e.Message;
                                //skip the attribute
                            }
                        }

                    }

                }
            }
            catch (Exception e)
            {
                CLogger.WriteToLog("GetLdapClientsByArmID (" + strArmID + "): " + e.Message);
                strError = e.Message;
                // When the search fails the method returns null, not an empty array.
                return null;
            }
            finally
            {
                _syncMutex.ReleaseMutex();
            }

            // Runs after the mutex has been released; CheckOnCrl takes the mutex again for its own
            // search. Its search has no catch, so a directory error there propagates out of this
            // method.
            CheckOnCrl(lstClients);
           
            return lstClients.ToArray();

        }
        /// <summary>
        /// экранирование значения для фильтра LDAP
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLdapFilterValue(string value)
        {
            // Null or empty input is returned unchanged, which gives a filter such as "(<uid
            // attribute>=)".
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    // Each filter metacharacter becomes a backslash plus two hex digits, in the
                    // RFC 4515 escape form. For example, '(' becomes \28.
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// проверка серта на отзыв
        /// </summary>
        /// <param name="cert">сертификат</param>
        /// <param name="crl">СОС</param>
        /// <returns></returns>
        private static bool IsFind(byte[] cert, byte[] crl)
        {
            try
            {
                IntPtr pCert = CertCreateCertificateContext(X509_ASN_ENCODING | PKCS_7_ASN_ENCODING, cert, cert.Length);
                IntPtr pCrl = CertCreateCRLContext(X509_ASN_ENCODING | PKCS_7_ASN_ENCODING, crl, (uint)crl.Length);

                IntPtr pCrlEntry = IntPtr.Zero;
                if (CertFindCertificateInCRL(pCert, pCrl, 0, IntPtr.Zero, ref pCrlEntry))
                {
                    return pCrlEntry != IntPtr.Zero;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// проверка серта по СОС
        /// </summary>
        /// <param name="lst"></param>
        internal static void CheckOnCrl(List<cClient> lst)
        {

            PropertyValueCollection collCrlProps = null;
            _syncMutex.WaitOne();
            try
            {
                using (DirectoryEntry myLdapConnection = new DirectoryEntry())
                {
                    myLdapConnection.Path = "LDAP://" + strLdapConnection + "/" + strLdapDN;
                    myLdapConnection.Username = strLdapUserName;
                    myLdapConnection.Password = strLdapPassword;
                    myLdapConnection.AuthenticationType = AuthenticationTypes.ServerBind;

                    DirectorySearcher search = new DirectorySearcher(myLdapConnection);
                    // Looks for entries whose CN is the literal "CRL"; only the CN attribute is
                    // loaded for each result.
                    search.Filter = "(" + Const.LdapCNAttribute + "=CRL)";
                    search.PropertiesToLoad.Add(Const.LdapCNAttribute);
                    SearchResultCollection allCrls = search.FindAll();

                    // The entry is moved to each result, and the loop stops at the first one whose
                    // revocation-list collection it gets.
                    foreach (SearchResult result in allCrls)
                    {
                        myLdapConnection.Path = result.Path;
                        collCrlProps = myLdapConnection.Properties[Const.LdapRevocationListAttribute];
                        if (collCrlProps != null)
                        {
                            break;
                        }
                    }

                }
            }
            finally
            {
                _syncMutex.ReleaseMutex();
            }


            if (collCrlProps == null)
            {
                return;
            }
            // If the value is missing or has several values, the as-cast gives null, the method
            // returns, and no client is marked.
            byte[] arrCRL = collCrlProps.Value as byte[];
            if (arrCRL == null)
            {
                return;
            }


            // Every client is checked against the same CRL bytes, which are parsed again for each
            // client. An empty list does nothing after the search.
            foreach (cClient cl in lst)
            {
                try
                {
                   
                    DsLib.CertRevocationList pcrl = new DsLib.CertRevocationList(arrCRL);
                    if (!pcrl.isCertificateValid(cl.ClientCertificate))
                    {
                        // A certificate the CRL reports as invalid marks the client with IsError
                        // and this message; clients that pass are left unchanged.
                        cl.strError = "Сертификат находится в списке отозванных";
                        cl.IsError = true;
                    }
                    
                }
                catch (Exception e)
                {
                    // If the check itself throws, the client is also marked with IsError. A
                    // certificate that cannot be checked is therefore reported the same way as a
                    // rejected one.
                    cl.strError = "Не удалось проверить сертификат по списку отзыва: " + e.Message;
                    cl.IsError = true;
                    continue;
                }

            }
        }
        /// <summary>
        /// нужна ли проверка по списку отзыва для АРМа (коды-исключения в файле Revoc.txt через '|')
        /// </summary>
        /// <param name="ArmID"></param>
        /// <returns></returns>
        private static bool IsCheckRevocList(string ArmID)
        {
            
            lock (_syncObject)
            {
                if (System.IO.File.Exists("Revoc.txt"))
                {
                    try
                    {
                        string strTmp = System.IO.File.ReadAllText("Revoc.txt");
                        List<string> lstTmp = new List<string>(strTmp.Split('|'));
                        if (lstTmp.Contains(ArmID.Trim().ToUpper()))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private static string ConvertEncode(System.Text.Encoding fromEncoding, System.Text.Encoding toEncoding, string text)
        {

            return fromEncoding.GetString(System.Text.Encoding.Convert(fromEncoding, toEncoding, fromEncoding.GetBytes(text)));

        }
    }
}
