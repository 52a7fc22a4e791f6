/*
 * Runs the broker service end to end through a logged-in desk helper. Each test logs in one or two
 * brokers, packs request objects with the session key that Login returned, calls a service
 * operation, and unpacks the returned data tables with the same key to check what each broker
 * sees. Posting a ticket and accepting it makes a deal. Later tests build on that deal to send it
 * to the exchange, file signed applications, fill the contract journal and record mailed
 * contracts. Chat and packet file transfer are driven the same way, and one check reads the
 * database directly through the mariadb command line.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using ElveRel;
using ElveRel.TokenCommon;
using SydaRix;
using SydaRix.Classes;
using SydaRix.OTCData;
using VelraRa;
using Xunit;

/// <summary>The broker's work over WCF as SolveTo calls it: broker1 (ARM001, with or without its certificate) and broker3
/// (without one); messages packed or signed with the session key, results unpacked with it.</summary>
[Collection("server")]
public class ServerWorkTests
{
    /// <summary>
    /// Matches the service operations that take the desk's ARM id and a packed payload and report
    /// an error by ref, so that Send can call RemoveTicket, ClientOper, the account operations and
    /// others through one path.
    /// </summary>
    delegate bool Op(string ID_Arm, byte[] data, ref string strError);

    /// <summary>
    /// One logged-in broker session: its own proxy, the login data holding the decrypted session
    /// key, and helpers that pack, sign and unpack with that key.
    /// </summary>
    class Desk
    {
        /// <summary>
        /// Each Desk gets its own proxy from the fixture, so two desks in one test hold separate
        /// sessions.
        /// </summary>
        public readonly ISydaRixService Svc = ServerFixture.Service();
        public LoginData Data;
        /// <summary>
        /// Valid only after the constructor's Login has filled Data.
        /// </summary>
        public string Arm { get { return Data.ID_Arm_OTC; } }

        public Desk(string login, string password, bool withCert = false)
        {
            // A fresh key pair is made for each login. Only its public half goes to the server,
            // which returns the session key encrypted under it.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            string err = string.Empty;
            // With withCert, broker1's certificate file is sent as ARM001 and the crypto service
            // is set up for broker1's token first. Without it, the ARM id and certificate go as
            // null.
            byte[] cert = withCert ? File.ReadAllBytes(Path.Combine(Pki.Dir, "broker1.cer")) : null;
            if (withCert) CryptoService.Init(TokenMediaType.USB, "12345678", 1, Pki.Cert("broker1"));
            Assert.True(Svc.Login(withCert ? "ARM001" : null, cert, login, password, rsa.ToXmlString(false), ref Data, ref err), err);
            // Passing false selects PKCS#1 v1.5 padding. After this, SessionKey holds the plain
            // key that Pack, Sign and Open all use.
            Data.SessionKey = rsa.Decrypt(Data.SessionKey, false);
        }

        /// <summary>
        /// The session key serves as both key arguments, and the packer's error text is discarded.
        /// </summary>
        public byte[] Pack(object o) { string e; return CSecure.PackMsg(o, Data.SessionKey, Data.SessionKey, out e); }
        /// <summary>as CSecure.PackSignMsg, signed with broker1's token slot given here, not the shared CryptoService state</summary>
        public byte[] Sign(object o)
        {
            string e;
            MemoryStream raw = new MemoryStream();
            // The object is serialized with BinaryFormatter, and those raw bytes are what gets
            // signed.
            new BinaryFormatter().Serialize(raw, o);
            // The signature is made from broker1's certificate and token slot 1. The resulting CMS
            // blob is then packed as an ordinary message, so the service receives a packed
            // signature rather than a packed object.
            byte[] cms = CryptoService.SignData(Pki.Cert("broker1"), 1, "12345678", true, raw.ToArray(), out e);
            Assert.True(cms != null, e);
            return Pack(cms);
        }
        /// <summary>
        /// Yields null both for a null reply and for a reply that unpacks to something other than
        /// T, because of the as cast.
        /// </summary>
        public T Open<T>(byte[] data) where T : class { string e; return data == null ? null : CSecure.ExtractMsg(data, Data.SessionKey, Data.SessionKey, out e) as T; }

        public dsIOTC.tblTicketDataTable Feed()
        {
            // Every Feed call starts from the same step of -2 instead of carrying a cursor, so it
            // always returns a full table. The first test shows that reusing the step returned by
            // ref gives null when nothing has changed.
            long step = -2;
            string err = string.Empty;
            return Open<dsIOTC.tblTicketDataTable>(Svc.GetSecureTickets(Arm, ref step, ref err));
        }

        /// <summary>
        /// Packs with this desk's key and passes this desk's Arm to whichever proxy method op is
        /// bound to.
        /// </summary>
        public bool Send(Op op, object o, out string err) { err = string.Empty; return op(Arm, Pack(o), ref err); }

        /// <summary>posts a ticket, returns its id (the newest own one in the feed)</summary>
        public long Post(cTicket t)
        {
            string err = string.Empty;
            Assert.True(Svc.SendTicket(Arm, Pack(t), ref err), err);
            // SendTicket does not return the new id, so it is taken as the largest TicketID among
            // this broker's rows in a full feed. The ticket must therefore still be live in its
            // own feed; Max throws on an empty selection.
            return Feed().Select("ID_BrokerOTC = '" + Data.ID_Broker_OTC + "'").Max(r => (long)r["TicketID"]);
        }

        public bool Accept(long ticketID, bool isBuy, out string err)
        {
            err = string.Empty;
            cTicket t = Ticket(isBuy);
            // An acceptance is itself a ticket: OrderTypeID 2 with MainTicketID pointing at the
            // ticket being accepted, sent through the same SendTicket call.
            t.OrderTypeID = 2;
            t.MainTicketID = ticketID;
            return Svc.SendTicket(Arm, Pack(t), ref err);
        }

        /// <summary>
        /// Today's register of accepted tickets for this desk.
        /// </summary>
        public dsIOTC.tblAcceptedTicketsDataTable Register() { return Open<dsIOTC.tblAcceptedTicketsDataTable>(Svc.GetSecureAcceptedTickets(Arm, DateTime.Today, null)); }
    }

    static cTicket Ticket(bool isBuy, string addressTo = null)
    {
        // Every ticket uses listing 2, price 1001.5 and quantity 10. IsAddressToBroker is set only
        // when addressTo is given, and AddressBrokers carries that list, for example "B002; B003".
        return new cTicket { ListingID = 2, Price = 1001.5, Quantity = 10, IsBuy = isBuy, MarketPlaceID = 1, OrderTypeID = 1, TermDelivery = DateTime.Today,
            TermPayment = DateTime.Today, TermPart2 = DateTime.Today, IsAddressToBroker = addressTo != null, AddressBrokers = addressTo };
    }

    /// <summary>broker3 sells, broker1 accepts: the deal's AcceptedTicketID</summary>
    static long Deal(Desk b1, Desk b3)
    {
        long id = b3.Post(Ticket(false));
        string err;
        Assert.True(b1.Accept(id, true, out err), err);
        // The deal is found in broker1's register by AskTicket equal to the posted sell ticket;
        // First throws if the accept produced no row.
        return b1.Register().First(r => (long)r["AskTicket"] == id).AcceptedTicketID;
    }

    static string Sql(string query)
    {
        // -N drops column names, so a multi-column row comes back tab-separated on one line. The
        // query is wrapped in double quotes, so it must not contain one.
        using (Process p = Process.Start(new ProcessStartInfo("mariadb", "-N -e \"" + query + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            return p.StandardOutput.ReadToEnd().Trim();
    }

    [Fact]
    public void TicketSeenByOtherBrokerAcceptedBecomesDealForBothAndLeavesTheFeed()
    {
        Desk b3 = new Desk("broker3", "password3"), b1 = new Desk("broker1", "password1");
        long id = b3.Post(Ticket(false));
        // Indexing the selection fails the test if broker1's feed lacks broker3's ticket.
        DataRow row = b1.Feed().Select("TicketID = " + id)[0];
        Assert.Equal("ТОВ \"Брокер Три\"", row["BrokerName"]);
        Assert.Equal("UA2000000002", row["ISIN"]);
        Assert.Equal("Фондовая биржа", row["MarketPlaceName"]);
        long step = -2;
        string err = string.Empty;
        // The first call replaces step with the server's value by ref; a second call with that
        // value gets null because the market has not changed.
        b1.Svc.GetSecureTickets(b1.Arm, ref step, ref err);
        Assert.Null(b1.Svc.GetSecureTickets(b1.Arm, ref step, ref err)); // unchanged market

        Assert.True(b1.Accept(id, true, out err), err);
        foreach (Desk d in new[] { b1, b3 })
        {
            dsIOTC.tblAcceptedTicketsRow deal = d.Register().First(r => (long)r["AskTicket"] == id);
            // The seller B003 is the ask side and the acceptor B001 the bid side, with the posted
            // price and quantity. 10L matches the long Quantity column, as the boxed values must
            // be equal in type.
            Assert.Equal(new object[] { "B003", "B001", 1001.5, 10L }, new[] { deal["AskBrokerID"], deal["BidBrokerID"], deal["Price"], deal["Quantity"] });
            Assert.Empty(d.Feed().Select("TicketID = " + id));
        }
        // The same ticket cannot be accepted twice; the server's refusal text comes back in err.
        Assert.False(b1.Accept(id, true, out err));
        Assert.Equal("Тикет снят или уже принят", err);
    }

    [Fact]
    public void AnotherBrokersQuoteIsSeenAndAcceptableOnlyWithinItsPeriod()
    {
        Desk b3 = new Desk("broker3", "password3"), b1 = new Desk("broker1", "password1");
        // Builds a sell ticket whose period is given in seconds from now: (-7200, -3600) ended an
        // hour ago, and (3600, 7200) starts in an hour.
        Func<double, double, cTicket> within = (from, to) =>
        {
            cTicket t = Ticket(false);
            t.PeriodFrom = DateTime.Now.AddSeconds(from);
            t.PeriodTo = DateTime.Now.AddSeconds(to);
            return t;
        };
        string err;
        foreach (cTicket t in new[] { within(-7200, -3600), within(3600, 7200) })
        {
            long id = b3.Post(t);
            Assert.Empty(b1.Feed().Select("TicketID = " + id));
            Assert.False(b1.Accept(id, true, out err));
        }
        // The ending ticket's period closes 2 seconds after posting, while the live one spans an
        // hour on either side of now.
        long ending = b3.Post(within(-3600, 2)), live = b3.Post(within(-3600, 3600));
        // This step is kept across both reads, so the second read reports only the change caused
        // by the period ending.
        long step = -2;
        err = string.Empty;
        Assert.Single(b1.Open<dsIOTC.tblTicketDataTable>(b1.Svc.GetSecureTickets(b1.Arm, ref step, ref err)).Select("TicketID = " + ending));
        System.Threading.Thread.Sleep(3500);                     // its period ends: the market changes for the other desk
        // After 3.5 seconds, beyond the 2-second end, the same step yields a table again rather
        // than null, and the expired ticket is no longer in it.
        Assert.Empty(b1.Open<dsIOTC.tblTicketDataTable>(b1.Svc.GetSecureTickets(b1.Arm, ref step, ref err)).Select("TicketID = " + ending));
        Assert.True(b1.Accept(live, true, out err), err);
    }

    [Fact]
    public void OnlyOwnTicketIsRemovedOwnNotAcceptedAddressedOneHiddenFromOthers()
    {
        Desk b1 = new Desk("broker1", "password1"), b3 = new Desk("broker3", "password3");
        long id = b1.Post(Ticket(true));
        string err;
        // A broker cannot remove another broker's ticket.
        Assert.False(b3.Send(b3.Svc.RemoveTicket, new cTicketID { TicketID = id }, out err));
        Assert.False(b1.Accept(id, false, out err));
        Assert.Equal("Нельзя принять свой тикет", err);
        // The owner can remove it, and an optional text travels with the removal.
        Assert.True(b1.Send(b1.Svc.RemoveTicket, new cTicketID { TicketID = id, strMessage = "снят" }, out err), err);
        Assert.Empty(b1.Feed().Select("TicketID = " + id));

        // Addressed to B002 and B003 only, so broker1 (B001) never sees it in its feed.
        long addressed = b3.Post(Ticket(true, "B002; B003"));
        Assert.Empty(b1.Feed().Select("TicketID = " + addressed));
        dsIOTC.tblTicketVisibleBrokersDataTable to = b3.Open<dsIOTC.tblTicketVisibleBrokersDataTable>(b3.Svc.GetSecureTicketVisibleBrokers(b3.Arm, addressed));
        // The visible-broker list comes back in the order the address string gave.
        Assert.Equal(new[] { "B002", "B003" }, to.Select().Select(r => (string)r["ID_BrokerOTC"]));
    }

    [Fact]
    public void DealIsSentToTheExchangeOnce()
    {
        Desk b1 = new Desk("broker1", "password1"), b3 = new Desk("broker3", "password3");
        long deal = Deal(b1, b3);
        string err;
        // The seller sends the deal. The exchange table row then shows ISIN, quantity, ask, bid
        // and the sending broker, tab-separated.
        Assert.True(b3.Send(b3.Svc.SendTicketToMILEZO, new cSendToMILEZO { AcceptedTicketID = deal }, out err), err);
        Assert.Equal("UA2000000002\t10\tB003\tB001\tB003", Sql("SELECT ISIN, Quantity, AskBrokerID, BidBrokerID, SendBrokerID FROM TIS_new_demo2.tblOTCDeals WHERE AcceptedTicketID = " + deal));
        // A second send of the same deal is refused, even when it comes from the other party.
        Assert.False(b1.Send(b1.Svc.SendTicketToMILEZO, new cSendToMILEZO { AcceptedTicketID = deal }, out err));
        Assert.Equal("Тикет уже отправлен на биржу", err);
    }

    [Fact]
    public void SignedApplicationStoredAndWithdrawnUnsignedTamperedRefused()
    {
        // Broker1 logs in with its certificate, which Sign needs.
        Desk b1 = new Desk("broker1", "password1", true), b3 = new Desk("broker3", "password3");
        cApplication app = new cApplication { AcceptedTicketID = Deal(b1, b3), KeeperMDO = "K001", KeeperAccNo = "ACC-777" };
        string err = string.Empty;
        // A merely packed application is refused as unsigned.
        Assert.False(b1.Svc.SendApplication(b1.Arm, b1.Pack(app), ref err));
        Assert.Equal("Сообщение не подписано", err);
        // Unpacks the outer layer of a signed message to reach the CMS bytes themselves.
        byte[] cms = (byte[])CSecure.ExtractMsg(b1.Sign(app), b1.Data.SessionKey, b1.Data.SessionKey, out err);
        byte[] mark = Encoding.UTF8.GetBytes("ACC-777");
        // Finds the first occurrence of the UTF-8 bytes of "ACC-777" in the CMS and flips the low
        // bit of the byte 6 past its start. That turns the last '7' (0x37) into '6' (0x36), so the
        // signed content no longer matches its signature.
        cms[Enumerable.Range(0, cms.Length).First(i => cms.Skip(i).Take(mark.Length).SequenceEqual(mark)) + 6] ^= 1;
        Assert.False(b1.Svc.SendApplication(b1.Arm, b1.Pack(cms), ref err));
        Assert.StartsWith("Secure.ExtractSignMsg", err);
        // Broker3, logged in without a certificate, is also refused an unsigned application.
        Assert.False(b3.Svc.SendApplication(b3.Arm, b3.Pack(app), ref err));

        Assert.True(b1.Svc.SendApplication(b1.Arm, b1.Sign(app), ref err), err);
        // Re-reads the registry on every call, so later checks see changes made after the first
        // read.
        Func<dsIOTC.tblApplicationsReestrRow> reestr = () => b1.Open<dsIOTC.tblApplicationsReestrDataTable>(
            b1.Svc.GetSecureApplicationsReestr(b1.Arm, DateTime.Today, DateTime.Today)).First(r => (long)r["AcceptedTicketID"] == app.AcceptedTicketID);
        Assert.Equal(new object[] { true, "ТОВ \"Брокер Три\"", "ACC-777" }, new[] { reestr()["IsBuy"], reestr()["ToBrokerName"], reestr()["KeeperAccNo"] });
        cRemoveApplication remove = new cRemoveApplication { ApplicationID = reestr().ApplicationID };
        // Removal must be signed as well; afterwards the row stays but carries a removal mark.
        Assert.True(b1.Svc.RemoveApplication(b1.Arm, b1.Sign(remove), ref err), err);
        Assert.False(reestr().IsIsRemovalNull());
        // Removing an already removed application is refused.
        Assert.False(b1.Svc.RemoveApplication(b1.Arm, b1.Sign(remove), ref err));
    }

    [Fact]
    public void ClientPaperAndMoneyAccountsAddedAndReadBackOnlyByTheirBroker()
    {
        Desk b3 = new Desk("broker3", "password3"), b1 = new Desk("broker1", "password1");
        // A random suffix keeps the name unique across runs on the same database, so First finds
        // this client.
        string err, name = "ТОВ \"Клиент " + Guid.NewGuid().ToString("N").Substring(0, 6) + "\"";
        // Without ID_Client, ClientOper adds a new client.
        Assert.True(b3.Send(b3.Svc.ClientOper, new cBrokerClient { ClientName = name, EDRPOU = "40000001", IsLawerClient = true, CountryCode = "804" }, out err), err);
        dsIOTC.vwBrokerClientsRow client = b3.Open<dsIOTC.vwBrokerClientsDataTable>(b3.Svc.GetSecureClients(b3.Arm)).First(r => r.ClientName == name);
        int id = (int)client["ID_Client"];
        Assert.True(client.IsLawerClient);
        // No passport date was sent, so the column stays null.
        Assert.True(client.IsPassportDateNull());
        // Broker1 cannot edit broker3's client through its ID_Client.
        Assert.False(b1.Send(b1.Svc.ClientOper, new cBrokerClient { ID_Client = id, ClientName = "чужой" }, out err));

        Assert.True(b3.Send(b3.Svc.PaperAccountWork, new cPaperAccount { ClientID = id, KeeperMDO = "K002", KeeperAccNo = "P-1" }, out err), err);
        Assert.True(b3.Send(b3.Svc.MoneyAccountWork, new cMoneyAccount { ClientID = id, MFO = "300023", BankAccNo = "M-1" }, out err), err);
        // Broker1 is refused an account for broker3's client, and the error names the client id.
        Assert.False(b1.Send(b1.Svc.MoneyAccountWork, new cMoneyAccount { ClientID = id, MFO = "300023", BankAccNo = "M-2" }, out err));
        Assert.Equal("Клиент " + id + " не найден", err);
        Assert.Equal("P-1", b3.Open<dsIOTC.tblPaperAccountsDataTable>(b3.Svc.GetSecurePaperAccounts(b3.Arm)).Select("ClientID = " + id)[0]["KeeperAccNo"]);
        Assert.Equal("M-1", b3.Open<dsIOTC.tblMoneyAccountsDataTable>(b3.Svc.GetSecureMoneyAccounts(b3.Arm)).Select("ClientID = " + id)[0]["BankAccNo"]);
    }

    [Fact]
    public void JournalContractCarriesBothBrokersAndTakesItsNumber()
    {
        Desk b1 = new Desk("broker1", "password1", true), b3 = new Desk("broker3", "password3");
        long deal = Deal(b1, b3);
        // These are the two brokers' registered addresses that the deal and journal rows are
        // expected to carry.
        const string odesa = "г. Одесса, ул. Дерибасовская, 3", kyiv = "г. Киев, ул. Крещатик, 10";
        DataRow row = b3.Register().First(r => r.AcceptedTicketID == deal);
        Assert.Equal(new object[] { odesa, kyiv }, new[] { row["AskLawerAddress"], row["BidLawerAddress"] });
        string err = string.Empty, num = string.Empty;
        // The signed application, with keeper code 100001, is what the journal row checked below
        // is read after.
        Assert.True(b1.Svc.SendApplication(b1.Arm, b1.Sign(new cApplication { AcceptedTicketID = deal, KeeperMDO = "100001" }), ref err), err);
        Func<dsIOTC.tblJournalContractsRow> journal = () => b3.Open<dsIOTC.tblJournalContractsDataTable>(
            b3.Svc.GetSecureJournalContracts(b3.Arm, false, null, null)).First(r => (long)r["AcceptedTicketID"] == deal);
        dsIOTC.tblJournalContractsRow j = journal();
        Assert.Equal("Депозитарий НБУ", j.BidKeeperName);
        Assert.Equal(new[] { odesa, "Лицензия НКЦБФР серия АЕ № 100003 от 20.09.2015", kyiv, "Лицензия НКЦБФР серия АЕ № 100001 от 01.03.2013" },
            new[] { j.AskLawerAddress, j.AskLicenseText, j.BidLawerAddress, j.BidLicenseText });
        // With no Num given, SetContractNum sets the journal id itself as the number and returns
        // it through num.
        Assert.True(b3.Svc.SetContractNum(b3.Arm, b3.Pack(new cNum { JournalID = journal().JournalID }), ref num, ref err), err);
        Assert.Equal(journal().JournalID.ToString(), num);
        // With Num given, that text becomes the contract number.
        Assert.True(b3.Svc.SetContractNum(b3.Arm, b3.Pack(new cNum { JournalID = journal().JournalID, Num = "Д-7" }), ref num, ref err), err);
        Assert.Equal("Д-7", journal().Num);
    }

    [Fact]
    public void MailContractIsRecordedAndListed()
    {
        Desk b1 = new Desk("broker1", "password1", true), b3 = new Desk("broker3", "password3");
        string err = string.Empty, guid = Guid.NewGuid().ToString();
        cMailContract mc = new cMailContract { AcceptedTicketID = Deal(b1, b3), MailGUID = guid, FileName = "contract.pdf", IsBuy = true };
        // Mailed contracts must be signed. The other broker then sees the record, filtered by its
        // unique MailGUID.
        Assert.True(b1.Svc.AddMailContract(b1.Arm, b1.Sign(mc), ref err), err);
        DataRow row = b3.Open<dsIOTC.tblJournalContractMailDataTable>(b3.Svc.GetSecureJournalContractMail(b3.Arm, DateTime.Today, DateTime.Today))
            .Select("MailGUID = '" + guid + "'")[0];
        Assert.Equal(new object[] { mc.AcceptedTicketID, "contract.pdf", "B001" }, new[] { row["AcceptedTicketID"], row["FileName"], row["ID_BrokerOTC"] });
    }

    [Fact]
    public void ChatMessageFromOneBrokerReachesTheOther()
    {
        Desk b1 = new Desk("broker1", "password1"), b3 = new Desk("broker3", "password3");
        string text = "привет " + Guid.NewGuid(), err;
        Assert.True(b1.Send(b1.Svc.AddBrokerMessage, new CFBPMessage { strText = text, strToBrokerID = "B003", strFromName = "Брокер Один" }, out err), err);
        long last = 0;
        err = string.Empty;
        // Reading from last 0 returns every message for broker3 and moves last to the highest
        // MessageID returned.
        dsIOTC.BrokerMessagesDataTable got = b3.Open<dsIOTC.BrokerMessagesDataTable>(b3.Svc.GetBrokerMessages(b3.Arm, ref last, ref err));
        Assert.Equal("B001", got.First(r => r.strText == text).strFromBrokerID);
        Assert.Equal(got.Max(r => r.MessageID), last);
        // With last already at the newest message, nothing new comes back, so the reply is null.
        Assert.Null(b3.Svc.GetBrokerMessages(b3.Arm, ref last, ref err));
    }

    [Fact]
    public void FileSentInPacketsComesBackEqualAbortDropsIt()
    {
        Desk b1 = new Desk("broker1", "password1");
        // The 2,500,000 bytes come from a fixed seed, so every run sends the same content.
        byte[] file = new byte[2500000];
        new Random(7).NextBytes(file);
        const int packet = 1000000;
        // With a packet size of 1,000,000, parts 0, 1 and 2 hold 1,000,000, 1,000,000 and 500,000
        // bytes.
        Func<int, byte[]> part = i => file.Skip(i * packet).Take(packet).ToArray();
        string err = string.Empty;
        // The start call takes packed file metadata plus the packed first part and returns the
        // transfer id. Later parts go unpacked with their index.
        long id = b1.Svc.StartSendFile(b1.Arm, b1.Pack(new cFile { FileName = "big.bin", FileExtension = ".bin", FileLength = file.Length }), b1.Pack(part(0)), ref err);
        Assert.True(id > 0, err);
        Assert.Equal(0, b1.Svc.SendFile(part(1), id, 1));
        // The final part answers 2, where a middle part answers 0.
        Assert.Equal(2, b1.Svc.SendFile(part(2), id, 2));

        byte[] info = null, data = null;
        Assert.Equal(0, b1.Svc.StartReceiveFile(b1.Arm, id, ref info, ref err));
        Assert.Equal(file.Length, b1.Open<cFile>(info).FileLength);
        MemoryStream back = new MemoryStream();
        for (long offset = 0; offset < file.Length; offset += packet)
        {
            // Offsets run 0, 1,000,000 and 2,000,000, with lengths capped by what remains (500,000
            // last). Parts come back as raw bytes, not packed.
            Assert.Equal(0, b1.Svc.ReceiveFile(id, offset, Math.Min(packet, file.Length - offset), ref data, ref err));
            back.Write(data, 0, data.Length);
        }
        Assert.Equal(file, back.ToArray());

        long aborted = b1.Svc.StartSendFile(b1.Arm, b1.Pack(new cFile { FileName = "x.bin" }), b1.Pack(part(0)), ref err);
        // An empty packet with index 3 stops the transfer; the next part then answers 1, and so
        // does a receive attempt.
        Assert.Equal(0, b1.Svc.SendFile(new byte[0], aborted, 3));
        Assert.Equal(1, b1.Svc.SendFile(part(1), aborted, 1));
        Assert.Equal(1, b1.Svc.StartReceiveFile(b1.Arm, aborted, ref info, ref err));
    }
}
