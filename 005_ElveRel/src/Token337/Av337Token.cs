using System;
using System.Collections.Generic;
using DsLib;
using DsLib.PKCS11.Tokens.Lib;
using ElveRel.TokenCommon;

namespace ElveRel.Token337
{
    /// <summary>
    /// Токен Автор 337 (пристрій USB або файловий носій) - одиночка.
    /// Here over the software token stand-in (stubs/DsLib SoftToken): each slot file is one device;
    /// its certificates are read without a PIN.
    /// </summary>
    public class Av337Token : Av337TokenBase
    {
        private static readonly Av337Token instance = new Av337Token();

        public static Av337Token Instance
        {
            get { return instance; }
        }

        private Av337Token() : base() { }

        /// <summary>
        /// Ім'я пристрою у слоті: за ним носій 318 знаходить свій слот.
        /// </summary>
        internal static string GetDeviceName(SoftToken token)
        {
            switch (token.Kind)
            {
                case "USB": return string.Format("Avtor 337 USB #{0}", token.SlotID);
                case "ASHET": return string.Format("Avtor 318 #{0}", token.SlotID);
                default: return string.Format("Avtor 337 File #{0}", token.SlotID);
            }
        }

        internal static TokenMediaType GetMediaType(SoftToken token)
        {
            switch (token.Kind)
            {
                case "USB": return TokenMediaType.USB;
                case "FILE": return TokenMediaType.FILE;
                case "ASHET": return TokenMediaType.ASHET;
                default: return TokenMediaType.TokenUnknown;
            }
        }

        /// <summary>
        /// Перелічити пристрої: усі слоти носія, кожен зі своїм типом
        /// </summary>
        public override List<DeviceInfo> GetDeviceList(out string strError)
        {
            strError = string.Empty;
            try
            {
                List<DeviceInfo> lstDevices = new List<DeviceInfo>();
                foreach (SoftToken token in SoftToken.Slots())
                {
                    DeviceInfo device = new DeviceInfo();
                    device.SlotID = token.SlotID;
                    device.DeviceName = GetDeviceName(token);
                    device.DeviceType = GetMediaType(token);
                    lstDevices.Add(device);
                }
                return lstDevices;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Перелічити сертифікати на носії у слоті
        /// </summary>
        public override List<Certificate> GetCertificateList(uint nSlotID, out string strError)
        {
            strError = string.Empty;
            try
            {
                return SoftToken.Open(nSlotID).Certificates();
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Сертифікати пристрою USB у слоті
        /// </summary>
        public List<Certificate> GetCertificateListFromDeviceToken(uint nSlotID, ref string strError)
        {
            return GetCertificateList(nSlotID, "USB", ref strError);
        }

        /// <summary>
        /// Сертифікати файлового носія у слоті
        /// </summary>
        public List<Certificate> GetCertificateListFromFileToken(uint nSlotID, ref string strError)
        {
            return GetCertificateList(nSlotID, "FILE", ref strError);
        }

        private List<Certificate> GetCertificateList(uint nSlotID, string strKind, ref string strError)
        {
            string strErrorLocal;
            List<Certificate> lstCert = GetCertificateList(nSlotID, out strErrorLocal);
            if (lstCert == null)
            {
                strError = strErrorLocal;
                return null;
            }
            if (SoftToken.Open(nSlotID).Kind != strKind)
            {
                strError = string.Format("У слоті {0} немає носія типу {1}", nSlotID, strKind);
                return null;
            }
            return lstCert;
        }
    }
}
