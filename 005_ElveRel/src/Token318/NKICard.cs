/*
 * Presents cards as the SoftToken slots of kind "ASHET", each named by Av337Token.GetDeviceName,
 * through one shared instance. Callers can list the card names, check that a named card is
 * present, and read a card's certificate as DER by a 1-based number, with no PIN. Failures are
 * returned as null or false with a message in strError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DsLib.PKCS11.Tokens.Lib;
using ElveRel.Token337;

namespace ElveRel.Token318
{
    /// <summary>
    /// Носій Автор 318 (NKI) - одиночка.
    /// Here over the software token stand-in (stubs/DsLib SoftToken): a card is an ASHET slot,
    /// found by its device name; its certificate is read without a PIN.
    /// </summary>
    public class NKICard : NKICardBase
    {
        /// <summary>
        /// Created once when the type initializes; the private constructor passes empty strings to
        /// the base, and Instance is the only way to reach it.
        /// </summary>
        private static readonly NKICard instance = new NKICard();

        public static NKICard Instance
        {
            get { return instance; }
        }

        private NKICard() : base(string.Empty, string.Empty) { }

        private static SoftToken FindCard(string strCardName)
        {
            // Returns the first slot whose name matches, or null; if two cards share a name, only
            // the first can be reached.
            return SoftToken.Slots().FirstOrDefault(t => t.Kind == "ASHET" && Av337Token.GetDeviceName(t) == strCardName);
        }

        public override List<StringBuilder> EnumCards(out string strError)
        {
            strError = string.Empty;
            try
            {
                // An exception while reading slots becomes null with its message; having no ASHET
                // slots gives an empty list.
                return SoftToken.Slots().Where(t => t.Kind == "ASHET").Select(t => new StringBuilder(Av337Token.GetDeviceName(t))).ToList();
            }
            catch (Exception exc)
            {
                strError = exc.Message;
                return null;
            }
        }

        /// <summary>
        /// Despite its name, this only checks that a card with this name is present.
        /// </summary>
        public override bool CheckDiviceType(string strCardName, out string strError)
        {
            strError = string.Empty;
            if (FindCard(strCardName) != null)
                return true;
            strError = string.Format("Носій {0} не знайдено", strCardName);
            return false;
        }

        /// <summary>
        /// Сертифікат номер nCertNo (з 1) у DER
        /// </summary>
        public override byte[] GetSertRawFromNKI(string strCardName, byte nCertNo, out string strError)
        {
            strError = string.Empty;
            try
            {
                SoftToken card = FindCard(strCardName);
                if (card == null)
                {
                    strError = string.Format("Носій {0} не знайдено", strCardName);
                    return null;
                }
                var lstCert = card.Certificates();
                // nCertNo counts from 1, so 1 reads lstCert[0]. A value of 0, or one above the
                // count, returns null with an error.
                if (nCertNo < 1 || nCertNo > lstCert.Count)
                {
                    strError = string.Format("Сертифікат {0} відсутній на носії {1}", nCertNo, strCardName);
                    return null;
                }
                return lstCert[nCertNo - 1].getEncoded();
            }
            catch (Exception exc)
            {
                strError = exc.Message;
                return null;
            }
        }
    }
}
