using System;
using SydaRix.OTCData;

namespace SydaRix
{
    // Operations of the broker's work (issue 7): not written yet.
    public partial class SydaRixService
    {
        public bool SendTicket(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool RemoveTicket(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool AddMailContract(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool RemoveApplication(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool SendTicketToMILEZO(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool AddBrokerMessage(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool SendApplication(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool PaperAccountWork(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool SetContractNum(string ID_Arm, byte[] data, ref string nNewNum, ref string strError) { throw new NotImplementedException(); }
        public bool MoneyAccountWork(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public bool ClientOper(string ID_Arm, byte[] data, ref string strError) { throw new NotImplementedException(); }
        public long StartSendFile(string ID_Arm, byte[] FileInfo, byte[] FirstPacket, ref string strError) { throw new NotImplementedException(); }
        public int SendFile(byte[] data, long FileID, int nState) { throw new NotImplementedException(); }
        public int StartReceiveFile(string ID_Arm, long FileID, ref byte[] FileInfo, ref string strError) { throw new NotImplementedException(); }
        public int ReceiveFile(long FileID, long Offset, long Count, ref byte[] data, ref string strError) { throw new NotImplementedException(); }
        public byte[] GetSecureClients(string ID_Arm) { throw new NotImplementedException(); }
        public byte[] GetSecurePaperAccounts(string ID_Arm) { throw new NotImplementedException(); }
        public byte[] GetSecureMoneyAccounts(string ID_Arm) { throw new NotImplementedException(); }
        public byte[] GetSecureAcceptedTickets(string ID_Arm, DateTime? dtFrom, DateTime? dtTo) { throw new NotImplementedException(); }
        public byte[] GetSecureApplicationsReestr(string ID_Arm, DateTime dtFrom, DateTime dtTo) { throw new NotImplementedException(); }
        public byte[] GetSecureJournalContracts(string ID_Arm, bool IsArc, DateTime? dtFrom, DateTime? dtTo) { throw new NotImplementedException(); }
        public byte[] GetSecureJournalContractMail(string ID_Arm, DateTime dtFrom, DateTime dtTo) { throw new NotImplementedException(); }
        public byte[] GetSecureListingBrokersAdd(string ID_Arm, DateTime OnDate) { throw new NotImplementedException(); }
        public byte[] GetSecureTicketVisibleBrokers(string ID_Arm, long TicketID) { throw new NotImplementedException(); }
        public byte[] GetBrokerMessages(string ID_Arm, ref long lastLoadedNumber, ref string strError) { throw new NotImplementedException(); }
        public byte[] GetSecureTickets(string ID_Arm, ref long nTradeStep, ref string strError) { throw new NotImplementedException(); }
    }
}
