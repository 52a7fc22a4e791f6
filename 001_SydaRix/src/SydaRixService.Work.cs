/*
 * Implements the broker-side service operations over the OTC database. A typical operation gets
 * the cClient for ID_Arm from Session, decodes the payload with Extract or ExtractSigned using
 * that client's session key, and then runs SQL or procedures through QueriesTableAdapter. Queried
 * tables go back packed with the same key. Write operations run inside Run, which turns any
 * exception into false plus a logged error text. Tickets and chat messages are saved through
 * cProcessingMessage, and ticket saves and removals are confirmed by querying the tables again.
 * SendFile and ReceiveFile take only a file id and use no session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.ServiceModel;
using SydaRix.Classes;
using SydaRix.OTCData;
using SydaRix.OTCData.dsOTCTableAdapters;
using VelraRa;

namespace SydaRix
{
    /// <summary>
    /// работа брокера: тикеты и рынок, реестры, клиенты и счета, договоры, чат, файлы (БД MILEZO_OTC).
    /// Брокер и АРМ берутся из сессии, а не из сообщения.
    /// </summary>
    public partial class SydaRixService
    {
        #region -- общее --

        /// <summary>операция, возвращающая bool: ошибка - в strError</summary>
        static bool Run(string strOperation, Action action, out string strError)
        {
            // Catches every exception, including FaultException thrown deliberately inside an
            // operation. The caller therefore gets false and the message text instead of a service
            // fault.
            try
            {
                action();
                strError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog(strOperation + ": " + ex.Message);
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>сообщение, подписанное CSecure.PackSignMsg: подпись проверяется сертификатом АРМа (из LDAP при входе)</summary>
        static object ExtractSigned(cClient cl, byte[] data, out byte[] rawSign)
        {
            // Signed operations are refused before any decoding when the session holds no
            // certificate to check against.
            if (cl.ClientCertificate == null)
                throw new FaultException("Необходим вход в систему с сертификатом ЭЦП");
            byte[] rawMessage;
            string strError;
            // The session key fills both key arguments. The signature bytes come back in rawSign
            // so callers can store them with the record.
            object o = CSecure.ExtractSignMsg(data, out rawSign, out rawMessage, cl.arrSecureKey, cl.arrSecureKey,
                cl.ClientCertificate.getEncoded(), out strError);
            // A null result means decoding or the signature check failed. An empty error text is
            // reported as an unsigned message.
            if (o == null)
                throw new FaultException(string.IsNullOrEmpty(strError) ? "Сообщение не подписано" : strError);
            return o;
        }

        /// <summary>результат для клиента, упакованный сессионным ключом (DataServiceLayer.ExtractMessage)</summary>
        static byte[] Pack(cClient cl, object o)
        {
            string strError;
            byte[] data = CSecure.PackMsg(o, cl.arrSecureKey, cl.arrSecureKey, out strError);
            // Pack returns packed bytes or throws; it does not return null.
            if (data == null)
                throw new FaultException(strError);
            return data;
        }

        /// <summary>таблица брокера сессии, упакованная; параметр @Broker - брокер сессии</summary>
        static byte[] Secure<T>(string ID_Arm, T table, string strSelect, params object[] parameters) where T : DataTable
        {
            cClient cl = Session(ID_Arm);
            // The session broker is appended after the caller's pairs, so every query passed here
            // can refer to @Broker.
            List<object> p = new List<object>(parameters) { "Broker", cl.ID_Broker };
            return Pack(cl, Select(table, strSelect, p.ToArray()));
        }

        /// <summary>
        /// Untyped table whose columns come straight from the query.
        /// </summary>
        static DataTable Rows(string strSelect, params object[] parameters) { return Select(new DataTable(), strSelect, parameters); }

        static int Execute(string strCommand, params object[] parameters)
        {
            // Each call opens and closes its own connection inside QueriesTableAdapter.Execute.
            // Statements in separate calls therefore do not share a connection or a transaction.
            using (QueriesTableAdapter q = new QueriesTableAdapter())
                return q.Execute(strCommand, parameters);
        }

        /// <summary>параметры запроса: пары имя, значение и поля сообщения</summary>
        static object[] Fields(object msg, params object[] parameters)
        {
            // Caller pairs come first, then each public field of msg as a name/value pair;
            // properties are not read. For example, fields A=1 and B="x" with the pair Broker,"b1"
            // give Broker,"b1",A,1,B,"x".
            List<object> p = new List<object>(parameters);
            foreach (FieldInfo f in msg.GetType().GetFields())
            {
                p.Add(f.Name);
                p.Add(f.GetValue(msg));
            }
            return p.ToArray();
        }

        /// <summary>сделка (принятый тикет), где брокер - одна из сторон</summary>
        static DataRow Deal(cClient cl, long AcceptedTicketID)
        {
            // Matching either side limits the lookup to deals where the session broker is a party.
            // Another broker's deal id is reported as not found.
            DataTable tbl = Rows("SELECT * FROM vwAcceptedTickets WHERE AcceptedTicketID = @ID AND @Broker IN (AskBrokerID, BidBrokerID)",
                "ID", AcceptedTicketID, "Broker", cl.ID_Broker);
            if (tbl.Rows.Count == 0)
                throw new FaultException("Сделка " + AcceptedTicketID + " не найдена");
            return tbl.Rows[0];
        }

        static void CheckClient(cClient cl, int ClientID)
        {
            // A ClientID of 0 or less skips the check, so requests without a client pass. A
            // positive id must be a client of the session broker.
            if (ClientID > 0 && Rows("SELECT ID_Client FROM tblBrokerClients WHERE ID_Client = @ID AND ID_BrokerOTC = @Broker",
                "ID", ClientID, "Broker", cl.ID_Broker).Rows.Count == 0)
                throw new FaultException("Клиент " + ClientID + " не найден");
        }

        /// <summary>новая запись брокера (ключ меньше 1) или изменение своей; колонки таблицы - поля сообщения (кроме ID_Broker)</summary>
        static void Save(cClient cl, string strTable, string strKey, object msg, string strNotFound)
        {
            List<string> cols = new List<string>();
            // Every public field except the key and ID_Broker becomes a column. The key field
            // still reaches the command through Fields, where the UPDATE uses it in WHERE.
            foreach (FieldInfo f in msg.GetType().GetFields())
                if (f.Name != strKey && f.Name != "ID_Broker")
                    cols.Add(f.Name);
            // A key below 1 inserts a row with ID_BrokerOTC set from the session; otherwise the
            // UPDATE touches only the broker's own row. For example, with fields ID, A and B, ID=0
            // gives INSERT INTO t (ID_BrokerOTC, A, B) VALUES (@Broker, @A, @B). ID=5 gives UPDATE
            // t SET A = @A, B = @B WHERE ID = @ID AND ID_BrokerOTC = @Broker.
            string strCommand = Convert.ToInt32(msg.GetType().GetField(strKey).GetValue(msg)) < 1
                ? "INSERT INTO " + strTable + " (ID_BrokerOTC, " + string.Join(", ", cols) + ") VALUES (@Broker, @" + string.Join(", @", cols) + ")"
                : "UPDATE " + strTable + " SET " + string.Join(", ", cols.ConvertAll(c => c + " = @" + c)) + " WHERE " + strKey + " = @" + strKey +
                  " AND ID_BrokerOTC = @Broker";
            // Zero affected rows is reported with the caller's not-found text.
            if (Execute(strCommand, Fields(msg, "Broker", cl.ID_Broker)) == 0)
                throw new FaultException(strNotFound);
        }

        #endregion

        #region -- тикеты и рынок --

        /// <summary>действующие тикеты, видимые брокеру @Broker: неадресные, свои и адресованные ему; клиент - только у своих</summary>
        const string strFeed = "SELECT v.*, IF(v.ID_BrokerOTC = @Broker, c.ClientName, NULL) AS ClientName, " +
            "IF(v.ID_BrokerOTC = @Broker, COALESCE(c.EDRPOU, c.INN), NULL) AS ClientCode FROM vwTickets v " +
            "LEFT JOIN tblBrokerClients c ON c.ID_Client = v.ClientID WHERE v.IsActive AND (NOT v.IsAddressToBroker OR " +
            "v.ID_BrokerOTC = @Broker OR v.TicketID IN (SELECT TicketID FROM tblTicketVisibleBrokers WHERE ID_BrokerOTC = @Broker)) " +
            "AND (v.ID_BrokerOTC = @Broker OR NOW() BETWEEN IFNULL(v.PeriodFrom, NOW()) AND IFNULL(v.PeriodTo, NOW()))";

        /// <summary>тикет; принятие (OrderTypeID 2, MainTicketID) действующего тикета другого брокера заключает сделку</summary>
        public bool SendTicket(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("SendTicket", () =>
            {
                cClient cl = Session(ID_Arm);
                cTicket t = (cTicket)Extract(cl, data);
                // Broker and workstation are overwritten from the session, whatever the message
                // carried.
                t.ID_BrokerOTC = cl.ID_Broker;
                t.ID_Arm_OTC = cl.ID_Arm;
                // An accept must name a ticket found through strFeed for this broker, so it must
                // be active, visible to the broker and inside its period. That ticket must also
                // belong to another broker.
                if (t.OrderTypeID == 2)
                {
                    DataTable main = Rows(strFeed + " AND v.TicketID = @ID", "Broker", cl.ID_Broker, "ID", t.MainTicketID);
                    if (main.Rows.Count == 0)
                        throw new FaultException("Тикет снят или уже принят");
                    if ((string)main.Rows[0]["ID_BrokerOTC"] == cl.ID_Broker)
                        throw new FaultException("Нельзя принять свой тикет");
                }
                // cProcessingMessage не сообщает об ошибке: тикет сохранен, если у АРМа прибавился тикет
                Func<long> count = () => Convert.ToInt64(Rows("SELECT COUNT(*) FROM tblTickets WHERE ID_Arm_OTC = @Arm", "Arm", cl.ID_Arm).Rows[0][0]);
                // The workstation's ticket count is taken before the save and again after it. For
                // example, 12 before and 12 after means nothing was stored, and 13 after means the
                // ticket was saved.
                long nBefore = count();
                cProcessingMessage.SaveTicketsToDataBase(new List<cTicket> { t });
                if (count() == nBefore)
                    throw new FaultException(t.OrderTypeID == 2 ? "Тикет снят или уже принят" : "Тикет не сохранен");
            }, out strError);
        }

        /// <summary>снятие своего действующего тикета</summary>
        public bool RemoveTicket(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("RemoveTicket", () =>
            {
                cClient cl = Session(ID_Arm);
                cTicketID t = (cTicketID)Extract(cl, data);
                t.ID_BrokerOTC = cl.ID_Broker;
                // The same check runs before and after removal. The ticket must first be an active
                // ticket of this broker, and it must no longer be active afterward.
                Func<bool> live = () => Rows("SELECT TicketID FROM tblTickets WHERE TicketID = @ID AND ID_BrokerOTC = @Broker AND IsActive",
                    "ID", t.TicketID, "Broker", cl.ID_Broker).Rows.Count > 0;
                if (!live())
                    throw new FaultException("Тикет " + t.TicketID + " не найден среди действующих тикетов брокера");
                cProcessingMessage.RemoveTicketsToDataBase(new List<cTicketID> { t });
                if (live())
                    throw new FaultException("Тикет " + t.TicketID + " не снят");
            }, out strError);
        }

        /// <summary>
        /// Рынок (SecureDataController). Шаг торгов растет при каждом изменении рынка (новый, снятый, принятый тикет) и
        /// когда наступает начало или конец периода действия тикета (чужие тикеты видны только в своем периоде).
        /// nTradeStep клиента равен текущему шагу - рынок не изменился: null. Иначе (в т.ч. -2 при обновлении) - все
        /// действующие тикеты, видимые брокеру (dsIOTC.tblTicket), и nTradeStep = текущий шаг.
        /// </summary>
        public byte[] GetSecureTickets(string ID_Arm, ref long nTradeStep, ref string strError)
        {
            try
            {
                cClient cl = Session(ID_Arm);
                // The step is the stored counter plus the number of tickets whose PeriodFrom has
                // passed plus the number whose PeriodTo has passed. Crossing a period boundary
                // therefore raises the step without any write. For example, counter 40 with 3
                // started and 1 ended gives 44, and one more start reaching NOW gives 45.
                long nStep = Convert.ToInt64(Rows("SELECT nTradeStep + (SELECT COUNT(*) FROM tblTickets WHERE PeriodFrom <= NOW()) + " +
                    "(SELECT COUNT(*) FROM tblTickets WHERE PeriodTo < NOW()) FROM tblTradeStep").Rows[0][0]);
                strError = string.Empty;
                // An unchanged step returns null with an empty error, and the client keeps its
                // current market.
                if (nStep == nTradeStep)
                    return null;
                byte[] data = Pack(cl, Select(new dsIOTC.tblTicketDataTable(), strFeed + " ORDER BY v.TicketID", "Broker", cl.ID_Broker));
                // The step is updated only after packing succeeds. On an exception the client's
                // value stays unchanged and the next poll loads the market again.
                nTradeStep = nStep;
                return data;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return null;
            }
        }

        /// <summary>брокеры адресного тикета: владельцу и адресатам</summary>
        public byte[] GetSecureTicketVisibleBrokers(string ID_Arm, long TicketID)
        {
            // Rows are returned only if the session broker owns the ticket or is one of its
            // addressees; otherwise the table is empty.
            return Secure(ID_Arm, new dsIOTC.tblTicketVisibleBrokersDataTable(), "SELECT v.TicketID, v.ID_BrokerOTC FROM tblTicketVisibleBrokers v " +
                "JOIN tblTickets t ON t.TicketID = v.TicketID WHERE v.TicketID = @ID AND (t.ID_BrokerOTC = @Broker OR EXISTS (SELECT 1 " +
                "FROM tblTicketVisibleBrokers w WHERE w.TicketID = v.TicketID AND w.ID_BrokerOTC = @Broker))", "ID", TicketID);
        }

        /// <summary>бумаги, добавленные брокерам в листинг по дату OnDate</summary>
        public byte[] GetSecureListingBrokersAdd(string ID_Arm, DateTime OnDate)
        {
            // OnDate is cut to midnight before comparing with AddDate.
            return Secure(ID_Arm, new dsIOTC.tblListingBrokersAddDataTable(), "SELECT * FROM tblListingBrokersAdd WHERE AddDate <= @OnDate",
                "OnDate", OnDate.Date);
        }

        #endregion

        #region -- реестры --

        /// <summary>сделки брокера за период (даты включительно; null - без границы)</summary>
        public byte[] GetSecureAcceptedTickets(string ID_Arm, DateTime? dtFrom, DateTime? dtTo)
        {
            // The end date moves to the next midnight and is compared with <, so the whole last
            // day counts. Days D to E give ContractDate >= D 00:00 and < (E+1) 00:00. A null bound
            // is sent as DBNull, and its IS NULL test drops that bound.
            return Secure(ID_Arm, new dsIOTC.tblAcceptedTicketsDataTable(), "SELECT * FROM vwAcceptedTickets WHERE @Broker IN (AskBrokerID, " +
                "BidBrokerID) AND (@From IS NULL OR ContractDate >= @From) AND (@To IS NULL OR ContractDate < @To) ORDER BY AcceptedTicketID",
                "From", dtFrom?.Date, "To", dtTo?.Date.AddDays(1));
        }

        /// <summary>сделка брокера - в БД биржи (TIS_new_demo2), один раз</summary>
        public bool SendTicketToMILEZO(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("SendTicketToMILEZO", () =>
            {
                cClient cl = Session(ID_Arm);
                cSendToMILEZO s = (cSendToMILEZO)Extract(cl, data);
                // Deal confirms that the session broker is a party. A non-null Status marks the
                // deal as already sent.
                DataRow deal = Deal(cl, s.AcceptedTicketID);
                if (!deal.IsNull("Status"))
                    throw new FaultException("Тикет уже отправлен на биржу");
                // These view columns are copied under the same names into the exchange table,
                // after the sending broker.
                string[] cols = { "AcceptedTicketID", "ISIN", "Price", "Quantity", "SUMM", "TermDelivery", "TermPayment", "AskBrokerID", "BidBrokerID" };
                List<object> p = new List<object> { "SendBrokerID", cl.ID_Broker };
                foreach (string c in cols)
                    p.AddRange(new object[] { c, deal[c] });
                // Uses the exchange database connection string. The local Status is set only after
                // this insert returns, so an exception here leaves Status null.
                using (QueriesTableAdapter q = new QueriesTableAdapter(Properties.Settings.Default.MILEZOConnString))
                    q.Execute("INSERT INTO tblOTCDeals (SendBrokerID, " + string.Join(", ", cols) + ") VALUES (@SendBrokerID, @" +
                        string.Join(", @", cols) + ")", p.ToArray());
                Execute("UPDATE tblAcceptedTickets SET Status = 'Отправлен на биржу' WHERE AcceptedTicketID = @ID", "ID", s.AcceptedTicketID);
            }, out strError);
        }

        /// <summary>подписанная заявка стороны сделки; сделка попадает в журнал договоров</summary>
        public bool SendApplication(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("SendApplication", () =>
            {
                cClient cl = Session(ID_Arm);
                byte[] rawSign;
                cApplication a = (cApplication)ExtractSigned(cl, data, out rawSign);
                // Deal and CheckClient both throw before anything is written.
                DataRow deal = Deal(cl, a.AcceptedTicketID);
                CheckClient(cl, a.ClientID);
                // INSERT IGNORE creates the journal row only for the deal's first application. The
                // second statement takes JournalID from that row, so both parties' applications
                // point to one journal entry. IsBuy is true when the session broker is the deal's
                // bid side.
                Execute("INSERT IGNORE INTO tblJournalContracts (AcceptedTicketID) VALUES (@AcceptedTicketID); INSERT INTO tblApplications " +
                    "(ID_BrokerOTC, AcceptedTicketID, nJournalID, IsBuy, ClientID, KeeperMDO, KeeperAccNo, MFO, BankAccNo, BasisText, rawSign) " +
                    "SELECT @Broker, @AcceptedTicketID, JournalID, @IsBuy, @ClientID, @KeeperMDO, @KeeperAccNo, @MFO, @BankAccNo, @BasisText, " +
                    "@rawSign FROM tblJournalContracts WHERE AcceptedTicketID = @AcceptedTicketID",
                    Fields(a, "Broker", cl.ID_Broker, "IsBuy", (string)deal["BidBrokerID"] == cl.ID_Broker, "rawSign", rawSign));
            }, out strError);
        }

        /// <summary>подписанное снятие своей действующей заявки</summary>
        public bool RemoveApplication(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("RemoveApplication", () =>
            {
                cClient cl = Session(ID_Arm);
                byte[] rawSign;
                cRemoveApplication r = (cRemoveApplication)ExtractSigned(cl, data, out rawSign);
                // Marks only an application of this broker that has none of IsComplete, IsRemoval
                // or IsRejected set. Zero rows means the application is missing, belongs to
                // another broker or is already closed.
                if (Execute("UPDATE tblApplications SET IsRemoval = 1, StatusMessage = @strMessage WHERE ApplicationID = @ApplicationID AND " +
                    "ID_BrokerOTC = @Broker AND IsComplete IS NULL AND IsRemoval IS NULL AND IsRejected IS NULL", Fields(r, "Broker", cl.ID_Broker)) == 0)
                    throw new FaultException("Заявка " + r.ApplicationID + " не найдена среди действующих заявок брокера");
            }, out strError);
        }

        public byte[] GetSecureApplicationsReestr(string ID_Arm, DateTime dtFrom, DateTime dtTo)
        {
            // Both dates are required; the end date is widened to the next midnight so the whole
            // last day counts.
            return Secure(ID_Arm, new dsIOTC.tblApplicationsReestrDataTable(), "SELECT * FROM vwApplicationsReestr WHERE ID_BrokerOTC = @Broker " +
                "AND CreateDate >= @From AND CreateDate < @To ORDER BY ApplicationID", "From", dtFrom.Date, "To", dtTo.Date.AddDays(1));
        }

        #endregion

        #region -- счета и клиенты --

        public bool PaperAccountWork(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("PaperAccountWork", () =>
            {
                cClient cl = Session(ID_Arm);
                cPaperAccount a = (cPaperAccount)Extract(cl, data);
                // The client is checked first, so an account can be tied only to the broker's own
                // client, or to none when ClientID is below 1.
                CheckClient(cl, a.ClientID);
                Save(cl, "tblPaperAccounts", "ID_Account", a, "Счет " + a.ID_Account + " не найден");
            }, out strError);
        }

        public bool MoneyAccountWork(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("MoneyAccountWork", () =>
            {
                cClient cl = Session(ID_Arm);
                cMoneyAccount a = (cMoneyAccount)Extract(cl, data);
                CheckClient(cl, a.ClientID);
                Save(cl, "tblMoneyAccounts", "ID_Account", a, "Счет " + a.ID_Account + " не найден");
            }, out strError);
        }

        public bool ClientOper(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("ClientOper", () =>
            {
                cClient cl = Session(ID_Arm);
                cBrokerClient c = (cBrokerClient)Extract(cl, data);
                // Has no separate ownership check: a key below 1 adds a client for the session
                // broker, and any other key updates only a client of that broker.
                Save(cl, "tblBrokerClients", "ID_Client", c, "Клиент " + c.ID_Client + " не найден");
            }, out strError);
        }

        public byte[] GetSecurePaperAccounts(string ID_Arm)
        {
            return Secure(ID_Arm, new dsIOTC.tblPaperAccountsDataTable(), "SELECT * FROM tblPaperAccounts WHERE ID_BrokerOTC = @Broker ORDER BY ID_Account");
        }

        public byte[] GetSecureMoneyAccounts(string ID_Arm)
        {
            return Secure(ID_Arm, new dsIOTC.tblMoneyAccountsDataTable(), "SELECT * FROM tblMoneyAccounts WHERE ID_BrokerOTC = @Broker ORDER BY ID_Account");
        }

        public byte[] GetSecureClients(string ID_Arm)
        {
            return Secure(ID_Arm, new dsIOTC.vwBrokerClientsDataTable(), "SELECT * FROM vwBrokerClients WHERE ID_BrokerOTC = @Broker ORDER BY ID_Client");
        }

        #endregion

        #region -- договоры --

        /// <summary>договоры сделок брокера; IsArc: false - не отмеченные заключенными (AddMailContract), true - отмеченные</summary>
        public byte[] GetSecureJournalContracts(string ID_Arm, bool IsArc, DateTime? dtFrom, DateTime? dtTo)
        {
            // FORMAT adds text copies of the amounts with fixed decimals next to the numeric
            // columns. The date range works as in GetSecureAcceptedTickets.
            return Secure(ID_Arm, new dsIOTC.tblJournalContractsDataTable(), "SELECT *, FORMAT(PAPERS_COS, 2) AS PAPERS_COSText, " +
                "FORMAT(NominalSumm, 2) AS NominalSummText, FORMAT(Quantity, 0) AS QuantityText, FORMAT(SUMM, 2) AS SUMMText " +
                "FROM vwJournalContracts WHERE @Broker IN (AskBrokerID, BidBrokerID) AND IsArc = @IsArc AND (@From IS NULL OR " +
                "ContractDate >= @From) AND (@To IS NULL OR ContractDate < @To) ORDER BY JournalID",
                "IsArc", IsArc, "From", dtFrom?.Date, "To", dtTo?.Date.AddDays(1));
        }

        /// <summary>номер договора журнала; пустой cNum.Num - номер назначает сервер (JournalID); nNewNum - установленный номер</summary>
        public bool SetContractNum(string ID_Arm, byte[] data, ref string nNewNum, ref string strError)
        {
            string strNum = null;
            bool bResult = Run("SetContractNum", () =>
            {
                cClient cl = Session(ID_Arm);
                cNum n = (cNum)Extract(cl, data);
                // An empty Num falls back to JournalID as text; for example, JournalID 17 sets Num
                // to "17".
                strNum = string.IsNullOrEmpty(n.Num) ? n.JournalID.ToString() : n.Num;
                // The subquery limits the update to journal rows of deals where the session broker
                // is a party.
                if (Execute("UPDATE tblJournalContracts SET Num = @Num WHERE JournalID = @JournalID AND AcceptedTicketID IN (SELECT " +
                    "AcceptedTicketID FROM vwAcceptedTickets WHERE @Broker IN (AskBrokerID, BidBrokerID))",
                    "Num", strNum, "JournalID", n.JournalID, "Broker", cl.ID_Broker) == 0)
                    throw new FaultException("Договор " + n.JournalID + " не найден");
            }, out strError);
            // nNewNum changes only on success; on failure the caller's value is left as it was.
            if (bResult)
                nNewNum = strNum;
            return bResult;
        }

        /// <summary>подписанная отметка о договоре, заключенном через почту</summary>
        public bool AddMailContract(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("AddMailContract", () =>
            {
                cClient cl = Session(ID_Arm);
                byte[] rawSign;
                cMailContract m = (cMailContract)ExtractSigned(cl, data, out rawSign);
                // The returned row is not used; the call only throws when the broker is not a
                // party to the deal.
                Deal(cl, m.AcceptedTicketID);
                Execute("INSERT INTO tblJournalContractMail (AcceptedTicketID, ID_BrokerOTC, BrokerName, MailGUID, FileGUID, FileName, IsBuy, " +
                    "rawSign) VALUES (@AcceptedTicketID, @Broker, @BrokerName, @MailGUID, @FileGUID, @FileName, @IsBuy, @rawSign)",
                    Fields(m, "Broker", cl.ID_Broker, "rawSign", rawSign));
            }, out strError);
        }

        public byte[] GetSecureJournalContractMail(string ID_Arm, DateTime dtFrom, DateTime dtTo)
        {
            // Rows are limited to deals where the session broker is either side, created within
            // the whole-day range.
            return Secure(ID_Arm, new dsIOTC.tblJournalContractMailDataTable(), "SELECT * FROM tblJournalContractMail WHERE AcceptedTicketID IN " +
                "(SELECT AcceptedTicketID FROM vwAcceptedTickets WHERE @Broker IN (AskBrokerID, BidBrokerID)) AND CreateDate >= @From AND " +
                "CreateDate < @To ORDER BY ID", "From", dtFrom.Date, "To", dtTo.Date.AddDays(1));
        }

        #endregion

        #region -- чат --

        public bool AddBrokerMessage(string ID_Arm, byte[] data, ref string strError)
        {
            return Run("AddBrokerMessage", () =>
            {
                cClient cl = Session(ID_Arm);
                CFBPMessage m = (CFBPMessage)Extract(cl, data);
                // The sender is forced to the session broker. rawMessage keeps the payload bytes
                // exactly as received.
                m.strFromBrokerID = cl.ID_Broker;
                m.rawMessage = data;
                cProcessingMessage.SaveMessageToDB(new List<CFBPMessage> { m });
            }, out strError);
        }

        /// <summary>сообщения брокеру и от него после lastLoadedNumber; нет новых - null</summary>
        public byte[] GetBrokerMessages(string ID_Arm, ref long lastLoadedNumber, ref string strError)
        {
            try
            {
                cClient cl = Session(ID_Arm);
                dsIOTC.BrokerMessagesDataTable tbl = Select(new dsIOTC.BrokerMessagesDataTable(), "SELECT * FROM tblBrokerMessages WHERE " +
                    "MessageID > @Last AND @Broker IN (strFromBrokerID, strToBrokerID) ORDER BY MessageID", "Last", lastLoadedNumber, "Broker", cl.ID_Broker);
                strError = string.Empty;
                if (tbl.Count == 0)
                    return null;
                // Rows are ordered by MessageID, so the last row has the highest id, which becomes
                // the next call's lower bound. For example, with last 100 and new rows 101 to 104,
                // the call returns those four and sets 104.
                lastLoadedNumber = tbl[tbl.Count - 1].MessageID;
                return Pack(cl, tbl);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return null;
            }
        }

        #endregion

        #region -- файлы --

        /// <summary>описание (cFile) и первый пакет, упакованные; возвращает ИД файла, -1 - ошибка</summary>
        public long StartSendFile(string ID_Arm, byte[] FileInfo, byte[] FirstPacket, ref string strError)
        {
            // Stays -1 when Run catches an error, which is how the caller detects failure.
            long nFileID = -1;
            Run("StartSendFile", () =>
            {
                cClient cl = Session(ID_Arm);
                cFile f = (cFile)Extract(cl, FileInfo);
                // Both statements run in one command on one connection, so LAST_INSERT_ID returns
                // this insert's id. The first packet is decoded with the session key, while later
                // packets arrive raw through SendFile.
                nFileID = Convert.ToInt64(Rows("INSERT INTO tblFiles (ID_Arm_OTC, FileName, FileExtension, FileLength, FileData) VALUES (@Arm, " +
                    "@FileName, @FileExtension, @FileLength, @Data); SELECT LAST_INSERT_ID()", Fields(f, "Arm", cl.ID_Arm, "Data",
                    (byte[])Extract(cl, FirstPacket))).Rows[0][0]);
            }, out strError);
            return nFileID;
        }

        /// <summary>пакет файла (не упакован) в конец файла; nState 1 - пакет, 2 - последний: возвращает 2 (файл принят),
        /// 3 - отмена: файл удаляется; 0 - успешно, 1 - файл не найден или уже принят</summary>
        public int SendFile(byte[] data, long FileID, int nState)
        {
            // Cancel deletes only an unfinished file and returns 1 if nothing was deleted.
            if (nState == 3)
                return Execute("DELETE FROM tblFiles WHERE FileID = @ID AND NOT IsComplete", "ID", FileID) == 0 ? 1 : 0;
            // Appends only while IsComplete is false. The last packet sets it true, so later
            // packets and cancels return 1. Null data appends nothing.
            if (Execute("UPDATE tblFiles SET FileData = CONCAT(FileData, @Data), IsComplete = @Last WHERE FileID = @ID AND NOT IsComplete",
                "Data", data ?? new byte[0], "Last", nState == 2, "ID", FileID) == 0)
                return 1;
            return nState == 2 ? 2 : 0;
        }

        /// <summary>описание принятого файла (cFile), упакованное; 0 - успешно</summary>
        public int StartReceiveFile(string ID_Arm, long FileID, ref byte[] FileInfo, ref string strError)
        {
            byte[] info = null;
            if (!Run("StartReceiveFile", () =>
            {
                cClient cl = Session(ID_Arm);
                // Only completed files are found, and FileLength is measured from the stored data.
                DataTable tbl = Rows("SELECT FileName, FileExtension, LENGTH(FileData) AS FileLength FROM tblFiles WHERE FileID = @ID AND IsComplete",
                    "ID", FileID);
                if (tbl.Rows.Count == 0)
                    throw new FaultException("Файл " + FileID + " не найден");
                cFile f = new cFile();
                f.FileName = tbl.Rows[0]["FileName"] as string;
                f.FileExtension = tbl.Rows[0]["FileExtension"] as string;
                f.FileLength = Convert.ToInt64(tbl.Rows[0]["FileLength"]);
                info = Pack(cl, f);
            }, out strError))
                return 1;
            // FileInfo is assigned only after Run succeeds; on failure the caller's array stays as
            // it was.
            FileInfo = info;
            return 0;
        }

        /// <summary>часть принятого файла (не упакована): Count байт с Offset; 0 - успешно</summary>
        public int ReceiveFile(long FileID, long Offset, long Count, ref byte[] data, ref string strError)
        {
            byte[] part = null;
            if (!Run("ReceiveFile", () =>
            {
                // SQL SUBSTRING is 1-based, hence Offset + 1. Offset 0 with Count 4096 returns the
                // first 4096 bytes.
                DataTable tbl = Rows("SELECT SUBSTRING(FileData, @Offset + 1, @Count) FROM tblFiles WHERE FileID = @ID AND IsComplete",
                    "Offset", Offset, "Count", Count, "ID", FileID);
                if (tbl.Rows.Count == 0)
                    throw new FaultException("Файл " + FileID + " не найден");
                // A null or non-byte[] value is returned as an empty array.
                part = tbl.Rows[0][0] as byte[] ?? new byte[0];
            }, out strError))
                return 1;
            data = part;
            return 0;
        }

        #endregion
    }
}
