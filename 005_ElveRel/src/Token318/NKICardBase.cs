/*
 * Defines an abstract card base that holds a name, PIN, device type and public key, with three
 * abstract operations: listing card readers, checking a device and reading a DER certificate by
 * number. Each operation reports problems through an out error string. A demo subclass answers all
 * three with fixed results, so the interface can be exercised without hardware. The constructor
 * copies only the name and PIN; DevType, nkiInfo and PublicKey are left for subclasses or callers
 * to fill.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ElveRel.Token318
{
    /// <summary>
    /// base class of a card
    /// </summary>
    public abstract class NKICardBase
    {
         public byte DevType = NKI.NKI_NoUse;
        public string CardName = string.Empty;
        public string CardPin = "12345678";
        public  NKIinfo nkiInfo;
        public byte[] PublicKey;
        
        /// <summary>
        /// Field initialisers run before this body, so the initial PIN is always replaced by
        /// strCardPin, even when strCardPin is null.
        /// </summary>
        public NKICardBase(string strCardName, string strCardPin)
        {
            CardName = strCardName;
            CardPin = strCardPin;

        }
        /// <summary>
        /// function enumerates available cards drivers
        /// </summary>
        public abstract List<StringBuilder> EnumCards(out string strError);
        /// <summary>
        /// Определяет параметры устройства
        /// </summary>
        public abstract bool CheckDiviceType(string strCardName, out string strError);
        /// <summary>
        /// Извлекает сертификат в бинарном(DER кодировка) виде по имени и номеру из УЦ
        /// </summary>
        public abstract byte[] GetSertRawFromNKI(string strCardName, byte nCertNo, out string strError);
    }
    /// <summary>
    /// Демонстрационный класс - для отладки интерфейса и приемки его функционала
    /// </summary>
    public class NKICadrDemo : NKICardBase
    {
        public NKICadrDemo(string strCardName, string strCardPin) : base(strCardName, strCardPin) { }
        public override List<StringBuilder> EnumCards(out string strError)
        {
            try
            {
                strError = string.Empty;
                // Every call builds one fresh reader name, and the list holds exactly that one
                // entry.
                StringBuilder sBuilder = new StringBuilder("ISC Reader 378 0");
                return new List<StringBuilder>(1) { sBuilder };
            }
            catch (Exception exc)
            {
                strError = exc.Message;
                return null;
            }
        }
        /// <summary>
        /// Any card name is accepted and the error string stays empty.
        /// </summary>
        public override bool CheckDiviceType(string strCardName, out string strError)
        {
            strError = string.Empty;
            return true;
        }
        public override byte[] GetSertRawFromNKI(string strCardName, byte nCertNo, out string strError)
        {
            // The card name is ignored; only the certificate number reaches the overload below.
            return GetSertRawFromNKI(nCertNo, out strError);
        }
        public byte[] GetSertRawFromNKI(byte nCertNo, out string strError)
        {
            strError = string.Empty;
            try
            {
                // A null result comes back with an empty error string for every certificate
                // number.
                return null;
            }
            catch (Exception exc)
            {
                strError = exc.Message;
                return null;
            }
        }
    }
}
