/*
 * Signs data with a certificate from the current user's Personal store.
 * GetCertificateList_DSLIB_X509 lists the certificates that have a private key, Init selects one
 * into the static certUser, and SignData builds a CMS signature with it. Init must succeed before
 * SignData, and the selection is shared by all callers until the next successful Init.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using DsLib;
using DsLib.Algorithms;
using DsLib.PrivateKeys;

namespace ElveRel
{
    /// <summary>
    /// Підпис сертифікатом зі сховища Windows (особисті сертифікати користувача з ключем).
    /// </summary>
    public static class CryptoServiceNDU
    {
        /// <summary>
        /// Null until Init succeeds; a failed Init leaves any earlier selection in place.
        /// </summary>
        private static X509Certificate2 certUser = null;

        /// <summary>
        /// Сертифікати сховища "Особисті", що мають особистий ключ
        /// </summary>
        public static List<Certificate> GetCertificateList_DSLIB_X509()
        {
            List<Certificate> lstCert = new List<Certificate>();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // The store is opened read-only and closed in finally, so it is released even if
            // enumeration throws.
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Certificates without a private key are left out because they could not sign.
                foreach (X509Certificate2 cert in store.Certificates)
                    if (cert.HasPrivateKey)
                        lstCert.Add(new Certificate(cert.RawData));
            }
            finally
            {
                store.Close();
            }
            return lstCert;
        }

        /// <summary>
        /// Обрати сертифікат підписувача; PIN сховище не потребує
        /// </summary>
        public static bool Init(X509Certificate2 cert, string strPIN, ref string strError)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Matching is by thumbprint with validOnly false, so expired or unverified
                // certificates still match. strPIN is not read here.
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false);
                if (found.Count <= 0 || !found[0].HasPrivateKey)
                {
                    strError = "Сертифікат з особистим ключем не знайдено у сховищі";
                    return false;
                }
                certUser = found[0];
                return true;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Підписати дані (CMS, дані всередині) обраним сертифікатом
        /// </summary>
        public static byte[] SignData(byte[] rawData, ref string strError)
        {
            if (certUser == null)
            {
                strError = "Сертифікат підписувача не обрано.";
                return null;
            }
            try
            {
                // Any failure while building or encoding the signature is returned as null with
                // the exception's message in strError.
                CmsAdvanced cmsSigner = new CmsAdvanced(true, new CryptolibAlgFactory());
                cmsSigner.addSigner(certUser.RawData, new WindowsPrivateKey(certUser));
                // The signer's certificate is embedded in the CMS alongside the signer entry.
                cmsSigner.addCertificate(certUser.RawData);
                cmsSigner.update(rawData);
                return cmsSigner.getEncoded();
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return null;
            }
        }
    }
}
