/*
 * A serializable record of one operation on a broker's client. Its fields follow the
 * vwBrokerClients columns of dsIOTC in name and order, which lets values be copied between the two
 * one for one.
 */
using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// операция с клиентом брокера
    /// </summary>
    [Serializable]
    public class cBrokerClient
    {
        public int ID_Client;//меньше 1 - новый клиент
        public string ClientName;
        public string EDRPOU;
        public string EDRISI;
        public string NerezCode;
        public string INN;
        public string PassportNo;
        public string Address;
        public string Person;
        public string PersonPost;
        public string Phone;
        public string Fax;
        public string EMAIL;
        public bool IsLawerClient;
        public bool IsNerez;
        public string PassportSer;
        public string PassportNumber;
        public string PassportIssuer;
        /// <summary>
        /// This field is nullable, but the row's PassportDate getter throws on DBNull, so test
        /// IsPassportDateNull before copying from a row.
        /// </summary>
        public DateTime? PassportDate;
        public string CountryCode;
    }
}
