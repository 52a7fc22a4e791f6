/*
 * Declares an abstract token with a name and PIN and two abstract queries: listing certificates
 * for a slot and listing devices, each returning null or a list plus an out error string. The demo
 * subclass returns an empty certificate list and a null device list, both with an empty error.
 */
using System.Collections.Generic;

using DsLib;
using DsLib.Pkcs11.Wrapper;

using ElveRel.TokenCommon;

namespace ElveRel.Token337
{
    public abstract class Av337TokenBase
    {
        public string CardName = string.Empty;
        public string CardPin = "12345678"; 
        public Av337TokenBase() { }
        /// <summary>
        /// Both fields are replaced here; the parameterless constructor keeps the empty name and
        /// the initial PIN.
        /// </summary>
        public Av337TokenBase(string strCardName, string strCardPin) 
        {
            CardName = strCardName;
            CardPin = strCardPin;
        }
        /// <summary>
        /// Перелічити сертифікати на носії
        /// </summary>
        /// <param name="strError">Відповідь по помилці</param>
        /// <returns>Список сертифікатів, або null</returns>
        public abstract List<Certificate> GetCertificateList(uint nSlotID, out string strError);
        /// <summary>
        /// Перелічити пристрої
        /// </summary>
        /// <returns>Перелік інформації про пристрої</returns>
        public abstract List<DeviceInfo> GetDeviceList(out string strError);
    }

    /// <summary>
    /// демо реализация токена
    /// </summary>
    public class Av337TokenDemo : Av337TokenBase
    {
        public Av337TokenDemo() : base() { }
        public Av337TokenDemo(string strCardName, string strCardPin) : base(strCardName, strCardPin){ }
        public override List<Certificate> GetCertificateList(uint nSlotID, out string strError)
        {
            strError = string.Empty;
            return new List<Certificate>();
        }
        public override List<DeviceInfo> GetDeviceList(out string strError)
        {
            strError = string.Empty;
            return null;
        }        
    }

}
