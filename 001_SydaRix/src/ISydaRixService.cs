using System;
using System.ServiceModel;
using SydaRix.Classes;
using SydaRix.OTCData;

namespace SydaRix
{
    /// <summary>
    /// Контракт сервиса SydaRix. ID_Arm - код АРМа клиента (LoginData.ID_Arm_OTC).
    /// byte[] data - сообщение, упакованное CSecure сессионным ключом (PackMsg) или подписанное (PackSignMsg).
    /// </summary>
    [ServiceContract]
    public interface ISydaRixService
    {
        #region -- сессия --

        /// <summary>
        /// Вход: АРМ и сертификат проверяются в LDAP, логин и пароль в БД. Сессионный ключ в LoginData
        /// зашифрован открытым ключом RSA вызывающего (strPublicKey - RSA.ToXmlString(false)).
        /// rawCertificate == null - вход без сертификата.
        /// </summary>
        [OperationContract]
        bool Login(string ID_Arm, byte[] rawCertificate, string strLogin, string strPassword, string strPublicKey, ref LoginData loginData, ref string strError);

        [OperationContract]
        void Logout(string ID_Arm, string strPublicKey);

        /// <summary>логин и пароли упакованы сессионным ключом</summary>
        [OperationContract]
        bool ChangePassword(string ID_Arm, byte[] Login, byte[] Password, byte[] NewPassword, out string strError);

        #endregion

        #region -- сообщения клиента --

        [OperationContract]
        bool SendTicket(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool RemoveTicket(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool AddMailContract(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool RemoveApplication(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool SendTicketToMILEZO(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool AddBrokerMessage(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool SendApplication(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool PaperAccountWork(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool SetContractNum(string ID_Arm, byte[] data, ref string nNewNum, ref string strError);

        [OperationContract]
        bool MoneyAccountWork(string ID_Arm, byte[] data, ref string strError);

        [OperationContract]
        bool ClientOper(string ID_Arm, byte[] data, ref string strError);

        #endregion

        #region -- файлы --

        /// <summary>описание файла (cFile) и первый пакет; возвращает ИД файла, меньше 1 - ошибка</summary>
        [OperationContract]
        long StartSendFile(string ID_Arm, byte[] FileInfo, byte[] FirstPacket, ref string strError);

        /// <summary>nState: 1 - пакет, 2 - последний пакет, 3 - отмена; возвращает 1 - файл не найден, 2 - файл принят</summary>
        [OperationContract]
        int SendFile(byte[] data, long FileID, int nState);

        /// <summary>описание файла (cFile); 0 - успешно</summary>
        [OperationContract]
        int StartReceiveFile(string ID_Arm, long FileID, ref byte[] FileInfo, ref string strError);

        /// <summary>часть файла; 0 - успешно</summary>
        [OperationContract]
        int ReceiveFile(long FileID, long Offset, long Count, ref byte[] data, ref string strError);

        #endregion

        #region -- справочники --

        [OperationContract]
        dsIOTC.tblListingDataTable GetListing();

        [OperationContract]
        dsIOTC.vwDod7CodeDataTable GetDod7Code();

        [OperationContract]
        cObligationDetails GetObligationPayments(int ListingID);

        [OperationContract]
        dsIOTC.vwMarketPlacesDataTable GetMarketPlaces();

        [OperationContract]
        dsIOTC.vwCurrencyDataTable GetCurrency();

        [OperationContract]
        dsIOTC.vwBrokersDataTable GetBrokers();

        [OperationContract]
        dsIOTC.vwPaperTypesDataTable GetPaperTypes();

        [OperationContract]
        dsIOTC.vwKeepersNBUDataTable GetKeepersNBU();

        [OperationContract]
        dsIOTC.vwKeepersNDUDataTable GetKeepersNDU();

        [OperationContract]
        dsIOTC.vwBanksDataTable GetBanks();

        [OperationContract]
        dsIOTC.tblCountryDataTable GetCountry();

        #endregion

        #region -- данные брокера (упакованные таблицы dsIOTC) --

        [OperationContract]
        byte[] GetSecureClients(string ID_Arm);

        [OperationContract]
        byte[] GetSecurePaperAccounts(string ID_Arm);

        [OperationContract]
        byte[] GetSecureMoneyAccounts(string ID_Arm);

        [OperationContract]
        byte[] GetSecureAcceptedTickets(string ID_Arm, DateTime? dtFrom, DateTime? dtTo);

        [OperationContract]
        byte[] GetSecureApplicationsReestr(string ID_Arm, DateTime dtFrom, DateTime dtTo);

        [OperationContract]
        byte[] GetSecureJournalContracts(string ID_Arm, bool IsArc, DateTime? dtFrom, DateTime? dtTo);

        [OperationContract]
        byte[] GetSecureJournalContractMail(string ID_Arm, DateTime dtFrom, DateTime dtTo);

        [OperationContract]
        byte[] GetSecureListingBrokersAdd(string ID_Arm, DateTime OnDate);

        [OperationContract]
        byte[] GetSecureTicketVisibleBrokers(string ID_Arm, long TicketID);

        /// <summary>сообщения брокеров после lastLoadedNumber (BrokerMessages); lastLoadedNumber - номер последнего отданного</summary>
        [OperationContract]
        byte[] GetBrokerMessages(string ID_Arm, ref long lastLoadedNumber, ref string strError);

        /// <summary>рынок: действующие тикеты (tblTicket) на шаг торгов nTradeStep; nTradeStep - шаг, на который отдано</summary>
        [OperationContract]
        byte[] GetSecureTickets(string ID_Arm, ref long nTradeStep, ref string strError);

        #endregion
    }
}
