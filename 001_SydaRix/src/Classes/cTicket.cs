/*
 * A serializable quote: price, quantity, delivery and payment terms, addressing options, an
 * optional attached file, and second-leg repo values. The shared fields have the same types as the
 * tblTicket columns of the same names.
 */
using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// тикет (котировка) брокера; поля в порядке параметров spAddTicket
    /// </summary>
    [Serializable]
    public class cTicket
    {
        public string ID_BrokerOTC;
        public string ID_Arm_OTC;
        public int ListingID;
        public double Price;
        public long Quantity;
        public DateTime TermDelivery;
        public DateTime TermPayment;
        public bool IsAddressToBroker;
        public bool IsBuy;
        public int MarketPlaceID;
        /// <summary>
        /// PeriodFrom and PeriodTo are the only nullable dates, so a ticket can carry no period at
        /// all; in tblTicket the same columns hold DBNull instead.
        /// </summary>
        public DateTime? PeriodFrom;
        public DateTime? PeriodTo;
        public string AddressBrokers;
        public bool IsMILEZOOnly;
        public int ClientID;
        public string FileName;
        public string FileExtension;
        public long FileID;
        public byte[] FileData;
        public int OrderTypeID;
        public long MainTicketID;
        public bool IsCCP;
        public double NKD;
        public double NKD2;
        public double RepoRate;
        public int RepoPeriod;
        public decimal RepoRateSum;
        public DateTime TermPart2;
        public double Price2;
    }
}
