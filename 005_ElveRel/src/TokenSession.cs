/*
 * Opens the software token in the given slot when constructed. CheckPin tries a login with any PIN
 * and turns a Pkcs11Exception into a message. GetCertPrivKey first checks that the certificate is
 * on the token. On its first successful call it logs in with the PIN given to the constructor and
 * caches the key. For Avtor318 media that key is wrapped in PrivateKey318 over an NkidllSession.
 * logout and Dispose only drop the cached key, so the next GetCertPrivKey logs in again.
 */
using System;
using DsLib;
using DsLib.PKCS11.Tokens.Lib;
using DsLib.Pkcs11.Wrapper;
using DsLib.PrivateKeys;
using ElveRel.Token318;
using ElveRel.TokenCommon;

namespace ElveRel
{
    /// <summary>
    /// Сесія роботи з токеном: відкриває носій заданого типу у слоті, перевіряє PIN,
    /// надає особистий ключ сертифіката, завершується logout.
    /// </summary>
    public class TokenSession : IDisposable
    {
        private readonly TokenMediaType tkMediaType;
        /// <summary>
        /// This PIN, not the one passed to CheckPin, is used by GetCertPrivKey.
        /// </summary>
        private readonly string strPIN;
        private readonly SoftToken token;
        private PrivateKey privKey;

        public TokenSession(TokenMediaType tkMediaType, string strPIN, int nSlotID)
        {
            this.tkMediaType = tkMediaType;
            this.strPIN = strPIN;
            token = SoftToken.Open((uint)nSlotID);
        }

        public bool CheckPin(string strPin, out string strError)
        {
            strError = string.Empty;
            try
            {
                // The key that Login returns is discarded here. Only success or a Pkcs11Exception
                // matters. Other exception types propagate.
                token.Login(strPin);
                return true;
            }
            catch (Pkcs11Exception)
            {
                strError = "Невірний PIN-код";
                return false;
            }
        }

        /// <summary>
        /// Особистий ключ, що відповідає сертифікату; сертифікат має бути на носії.
        /// </summary>
        public PrivateKey GetCertPrivKey(Certificate cert)
        {
            // The token's certificate list is read on every call, and each entry is matched with
            // isEqualTo. A null certificate gets the same CKR_KEY_HANDLE_INVALID error.
            if (cert == null || !token.Certificates().Exists(c => c.isEqualTo(cert)))
                throw new Pkcs11Exception(Pkcs11Exception.CKR_KEY_HANDLE_INVALID, "Сертифікат відсутній на носії");
            // Later calls return the cached key without logging in. In the 318 case that key was
            // built with the public key of the certificate from the first call.
            if (privKey == null)
            {
                privKey = token.Login(strPIN);
                if (tkMediaType == TokenMediaType.Avtor318)
                    privKey = new PrivateKey318(new NkidllSession(privKey), cert.getPublicKey());
            }
            return privKey;
        }

        public void logout()
        {
            // Only the cached key is cleared. The token object stays open for further logins.
            privKey = null;
        }

        public void Dispose()
        {
            logout();
        }
    }
}
