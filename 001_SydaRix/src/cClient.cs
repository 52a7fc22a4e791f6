using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;//for status code
using System.Net.Security;//for certificate validation callback
using System.Security.Cryptography.X509Certificates;//for X509Certificate2 
using System.Security.Cryptography;

namespace SydaRix
{
    /// <summary>
    /// класс клиента
    /// </summary>
    public class cClient
    {
        public string strName = string.Empty;//название организации (см. сертификат Организация )
        public string strCode = string.Empty; // Код клиента -не используется
        public string publicKeyData = string.Empty; //-не используется
        /// <summary>
        /// Set when the object is constructed, so it marks creation time unless LoginTime is
        /// assigned later.
        /// </summary>
        public DateTime dLoginTime = DateTime.Now;
        public string strID_Arm = string.Empty; // код АРМа
        public string strID_Broker = string.Empty;//ИД в АС Мост- не используется
        public string strFIO = string.Empty; //ФИО(см. сертификат Имя владельца ключа)
        public int ClientID = -1;//-не используется
        public string strError = string.Empty;//Ошибка
        internal byte[] arrSecureKey; //-не используется
        public bool IsError; // Ошибка проверки
        public DsLib.Certificate ClientCertificate;//сертификат
        /// <summary>
        /// название организации
        /// </summary>
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        
        /// <summary>
        /// название владельца 
        /// </summary>
        public string FIO
        {
            get { return strFIO; }
            set { strFIO = value; }
        }
        /// <summary>
        /// код клиента
        /// </summary>
        public string Code
        {
            get { return strCode; }
            set { strCode = value; }
        }
        /// <summary>
        /// открытый ключ клиента
        /// </summary>
        public string PublicKeyData
        {
            get { return publicKeyData; }
            set { publicKeyData = value; }
        }
        /// <summary>
        /// ИД 
        /// </summary>
        public string ID_Arm
        {
            get { return strID_Arm; }
            set { strID_Arm = value; }
        }
        /// <summary>
        /// брокер в АС Мост
        /// </summary>
        public string ID_Broker
        {
            get { return strID_Broker; }
            set { strID_Broker = value; }
        }
        /// <summary>
        /// время авторизации
        /// </summary>
        public DateTime LoginTime
        {
            get { return dLoginTime; }
            set { dLoginTime = value; }
        }
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="strname"></param>
        /// <param name="strcode"></param>
        /// <param name="strpublicKey"></param>
        /// <param name="strid_Arm"></param>
        /// <param name="strid_Broker"></param>
        /// <param name="arrsecureKey"></param>
        public cClient(string strname, string strcode, string strpublicKey, string strid_Arm, string strid_Broker, byte[] arrsecureKey)
        {
            strName = strname;
            strCode = strcode;
            publicKeyData = strpublicKey;
            strID_Arm = strid_Arm;
            strID_Broker = strid_Broker;
            arrSecureKey = arrsecureKey;
        }
        /// <summary>
        /// обновить 
        /// </summary>
        /// <param name="nClientsCount"></param>
        public delegate void UpdateClients(int nClientsCount);
        public static event UpdateClients OnUpdateClients;

        /// <summary>
        /// A process-wide list shared by all callers. It is read and changed under _syncObject.
        /// </summary>
        public static List<cClient> listClients = new List<cClient>();
        internal static object _syncObject = new object();

        /// <summary>
        /// получить клиента
        /// </summary>
        /// <param name="ID_Arm"></param>
        /// <returns></returns>
        static public cClient GetClient(string ID_Arm)
        {
            if (string.IsNullOrEmpty(ID_Arm))
            {
                return null;
            }

            lock (_syncObject)
            foreach (cClient cl in listClients)
            {
                // The match ignores case, so "ab1" and "AB1" refer to the same workstation.
                if (cl.ID_Arm.ToLower() == ID_Arm.ToLower())
                {
                    return cl;
                }
            }
            return null;
        }

        /// <summary>
        /// вызвать событие обновления списка клиентов
        /// </summary>
        public static void RaiseUpdateClients()
        {
            if (OnUpdateClients != null)
            {
                // Handlers run asynchronously on a thread-pool thread, each on its own, and get the
                // count read at the moment of the call, which may already be stale when they run.
                foreach (UpdateClients handler in OnUpdateClients.GetInvocationList())
                    handler.BeginInvoke(listClients.Count, null, null);
                
            }

         }

        /// <summary>
        /// добавить клиента в список процесса
        /// </summary>
        /// <param name="cl"></param>
        public static void AddClient(cClient cl)
        {
            if (cl == null)
            {
                return;
            }
            lock (_syncObject)
            {
                // Any existing client with the same code, ignoring case, is replaced. This keeps
                // at most one entry per workstation code when clients are added here.
                cClient c = GetClient(cl.ID_Arm);
                // Removing an existing entry raises the update event, and the add raises it again,
                // so a replacement signals twice.
                RemoveClient(c);
                listClients.Add(cl);
            }
            // Raised after the lock is released, so handlers never run while _syncObject is held.
            RaiseUpdateClients();
        }

        /// <summary>
        /// Удалить клиента бругого из списка процесса
        /// </summary>
        /// <param name="cl"></param>
        public static void RemoveClient(string ID_Arm)
        {
            RemoveClient(GetClient(ID_Arm));
        }

        /// <summary>
        /// Удалить клиента из списка процесса
        /// </summary>
        /// <param name="cl"></param>
        public static void RemoveClient(cClient cl)
        {
            if (cl == null)
            {
                return;
            }
            // Contains and Remove use reference equality, since cClient does not override Equals.
            // Only the exact instance stored in the list is removed.
            lock (_syncObject)
            if (listClients.Contains(cl))
            {
                listClients.Remove(cl);
                RaiseUpdateClients();
            }
        }
    }

}
