/*
 * Holds one order being entered: price, quantity, sum, terms and market place, plus a second leg
 * (price, sum, period, yield) used for repo orders. FillOrder copies a market ticket or an own
 * ticket into the order with the buy/sell direction reversed, derives Summ from Price times
 * Quantity, and reads repo columns only on the repo market. GetNKD computes accrued coupon income
 * for a pay date from the listing's payment schedule, which it loads on first use and keeps in
 * ObligationDetails. CalcRepoValues reads Price, Price2, Quantity, NKD, NKD2, Summ and the two
 * term dates, so these must be set before it is called.
 */
namespace SolveTo.Trade
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// The properties only wrap private fields, with no checks; every value a caller assigns is
    /// kept as given.
    /// </summary>
    public class cBrokerOrder
    {
        /// <summary>
        /// Starts at -1, like _MarketPlaceID and ClientID, until FillOrder or a caller assigns a
        /// real value.
        /// </summary>
        private int _ListingID = -1;
        private double _Price;
        private long _Quantity;
        private decimal _Summ;
        public System.DateTime? AppStartTime = null;
        public System.DateTime? AppStopTime = null;
        private bool _bIsAddressToBrokers;
        private bool _bIsMILEZOOnly;
        private bool _bIsCCP;
        /// <summary>
        /// The three term dates take today's date when the object is constructed, not when they are
        /// read.
        /// </summary>
        private System.DateTime _TermDelivery = DateTime.Now.Date;
        private System.DateTime _TermPayment = DateTime.Now.Date;
        private System.DateTime _TermPart2 = DateTime.Now.Date;
        private int _MarketPlaceID = -1;
        public bool IsCopy = false;
        /// <summary>
        /// CalcRepoValues compares this in upper case, so "uah" also counts; only for that currency
        /// does the NKD difference enter the repo yield sum.
        /// </summary>
        public string CurrencyCode = "UAH";
        public System.DateTime? PeriodFrom = null;
        public System.DateTime? PeriodTo = null;

        private bool _bIsBuy;
        private double _RepoRate;//Доходність
        /// <summary>
        /// Starts at 1; CalcRepoValues overwrites it from the term dates.
        /// </summary>
        private int _RepoPeriod = 1;//Період репо
        private double _Price2;//ціна продажу для репо
        private decimal _RepoSumm;//сума доходності
        private decimal _Summ2;//сума продажу для репо

        public int OrderTypeID = (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade;
        public bool IsImport = false;
        public string AcceptTicketBrokerID = string.Empty;
        public long MainTicketID = 0;
        public int ClientID = -1;

        /// <summary>
        /// Stays null until GetNKD loads it. Once loaded it is reused by later calls and is not
        /// reloaded if ListingID changes.
        /// </summary>
        internal SydaRix.Classes.cObligationDetails ObligationDetails = null;
        //Накопичений купонний дохід 
        public double NKD
        {
            set;
            get;
        }
        public double NKD2
        {
            set;
            get;
        }
        // TLisetingID
        public int ListingID
        {
            get { return _ListingID; }
            set { _ListingID = value; }
        }
        //Ціна
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        //Кількість в лоті
        public long Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        //Сума
        public decimal Summ
        {
            get { return _Summ; }
            set { _Summ = value; }
        }
        //Додати адресную заявку всем брокерам
        public bool IsAddressToBrokers
        {
            get { return _bIsAddressToBrokers; }
            set { _bIsAddressToBrokers = value; }
        }
        // Признак для активации БПФ-cделки
        public bool IsMILEZOOnly
        {
            get { return _bIsMILEZOOnly; }
            set { _bIsMILEZOOnly = value; }
        }
        // Признак ЦКЦБ-сделки
        public bool IsCCP
        {
            get { return _bIsCCP; }
            set { _bIsCCP = value; }
        }
        //Строк поставки
        public DateTime TermDelivery
        {
            get { return _TermDelivery; }
            set { _TermDelivery = value; }
        }
        //Строк оплаты
        public DateTime TermPayment
        {
            get { return _TermPayment; }
            set { _TermPayment = value; }
        }

        public System.DateTime TermPart2
        {
            get { return _TermPart2; }
            set { _TermPart2 = value; }
        }

        // идентификатор рынка 1-м, 2-гр, 3-РЕПО
        public int MarketPlaceID
        {
            get { return _MarketPlaceID; }
            set { _MarketPlaceID = value; }
        }

        //тип операции
        public bool bIsBuy
        {
            get { return _bIsBuy; }
            set { _bIsBuy = value; }
        }
        //Доходність
        public double RepoRate
        {
            get { return _RepoRate; }
            set { _RepoRate = value; }
        }
        //Період репо
        public int RepoPeriod
        {
            get { return _RepoPeriod; }
            set { _RepoPeriod = value; }
        }
        //ціна продажу для репо
        public double Price2
        {
            get { return _Price2; }
            set { _Price2 = value; }
        }
        //сума доходності
        public decimal RepoRateSumm
        {
            get { return _RepoSumm; }
            set { _RepoSumm = value; }
        }
        //сума продажу для репо
        public decimal Summ2
        {
            get { return _Summ2; }
            set { _Summ2 = value; }
        }

        /// <summary>
        /// Returns -1 when the schedule is missing or empty, the listing is missing or not
        /// fixed-rate, or a payment date is null. Otherwise it returns Value of the coupon after
        /// dtPay, times accrued days over period days, rounded to 2 places. Example: a 181-day
        /// period, 90 days accrued and Value 50 give 90 / 181 * 50 = 24.86.
        /// </summary>
        public double GetNKD(DateTime dtPay)
        {
            double dblResult = 0;
            // Dropping the time part makes the comparisons below work by whole day, matching the
            // .Date payment dates.
            dtPay = dtPay.Date;
            if (this.ObligationDetails == null)
                this.ObligationDetails = SolveTo.DataLayer.cDataLayer.GetObligationPayments(this.ListingID);

            if (this.ObligationDetails == null || this.ObligationDetails.tblPayments == null || this.ObligationDetails.tblPayments.Count < 1)
            { dblResult = -1; return dblResult; };
            double dblPaymentValue = 0;
            DateTime dtPayment2 = DateTime.Now.Date; 
            DateTime dtPayment1 = DateTime.Now.Date;
            double dblPeriodDays = 0;
            double dblAccruedDays = 0;
            SydaRix.OTCData.dsIOTC.tblListingRow rowListing = SolveTo.DataLayer.cDataLayer.GetRowtblListing(this.ListingID);
            
            if (rowListing == null || rowListing.IsIsFixedRateNull() || !rowListing.IsFixedRate)
            { dblResult = -1; return dblResult; };

            // Setting Sort on the table's DefaultView changes that shared view for any other code
            // using it. The empty RowFilter makes every row visible, and ascending date order is
            // what the walk below relies on.
            DataView dv = this.ObligationDetails.tblPayments.DefaultView;
            dv.Sort = "PaymentDate";
            dv.RowFilter = "";

            System.Collections.IEnumerator ie = dv.GetEnumerator();
            // Positions the enumerator on the earliest payment.
            ie.MoveNext();

            DataRowView drv = ie.Current as DataRowView;
            if (drv["PaymentDate"] == DBNull.Value)
            {
                dblResult = -1;
                return dblResult;
            }
            dtPayment2 = dtPayment1 = Convert.ToDateTime(drv["PaymentDate"]).Date;
            if (drv["Value"] == DBNull.Value)
                dblPaymentValue = 0;
            else
                dblPaymentValue = Convert.ToDouble(drv["Value"]);
            
            // If even the earliest payment is on or after dtPay, no coupon has been paid yet, so
            // the period starts at the issue date. For an auction listing with DepoIDRC 3 it
            // starts the day after. With no issue date the start becomes dtPay itself, which makes
            // the result 0 below.
            if (dtPayment2 >= dtPay)
            {
                dtPayment2 = dtPayment1;
                
                if (rowListing.IsEmmitDateNull())
                    dtPayment1 = dtPay;
                else
                    dtPayment1 = (!rowListing.IsIsAuctionNull() && rowListing.IsAuction && rowListing.DepoIDRC == 3) ? rowListing.EmmitDate.AddDays(1) : rowListing.EmmitDate;
            }
            else
            {
                // Walks payments in date order: dtPayment1 ends as the last date before dtPay, and
                // dtPayment2 with its Value is the first date on or after dtPay. If every date is
                // before dtPay, the loop ends with dtPayment1 and dtPayment2 both on the last date
                // and dblPaymentValue still the first row's value.
                while (ie.MoveNext())
                {
                    drv = ie.Current as DataRowView;
                    if (drv["PaymentDate"] == DBNull.Value)
                    {
                        dblResult = -1;
                        return dblResult;
                    }
                    dtPayment2 = Convert.ToDateTime(drv["PaymentDate"]).Date;

                    if (dtPayment2 < dtPay)
                    {
                        dtPayment1 = dtPayment2;
                    }
                    else
                    {
                        if (drv["Value"] == DBNull.Value)
                            dblPaymentValue = 0;
                        else
                            dblPaymentValue = Convert.ToDouble(drv["Value"]);
                        break;
                    }
                }
            }
            // Period is the span between the two coupon dates, and accrued days count from its
            // start to dtPay. If every payment lies before dtPay, both dates are the same and the
            // period is 0, so the result is 0.
            TimeSpan tsPeriod = dtPayment2 - dtPayment1;
            dblPeriodDays = tsPeriod.Days;
            if (dtPay == dtPayment2)
                dblAccruedDays = 0;
            else
                dblAccruedDays = (dtPay - dtPayment1).Days;

            // On a coupon date, or on the start of the period, accrued income is 0; zero days or a
            // zero coupon value also give 0, which avoids dividing by a zero period.
            if (dtPayment2 == dtPay || dtPayment1 == dtPay)
                dblResult = 0;
            else if (dblAccruedDays == 0 || dblPeriodDays == 0 || dblPaymentValue == 0)
                dblResult = 0;
            else
                dblResult = (dblAccruedDays) / (dblPeriodDays) * dblPaymentValue;

            // Rounds midpoints away from zero to 2 decimal places.
            return Math.Round(dblResult, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Derives the repo income sum and the annual yield from the prices, NKD values, quantity
        /// and the two term dates. Summ is used as the base and is not recomputed here. On the
        /// normal path Summ2 is left unchanged.
        /// </summary>
        internal void CalcRepoValues()
        {
            // The period is the day count from TermDelivery to TermPart2. A same-day repo is
            // counted as one day so the yield divides by 1, not 0; a TermPart2 before TermDelivery
            // leaves a negative count.
            this.RepoPeriod = Convert.ToInt32((this.TermPart2.Date - this.TermDelivery.Date).TotalDays);
            if (this.RepoPeriod == 0)
                this.RepoPeriod += 1;
            // A zero Summ zeroes the repo results and returns, so the yield never divides by zero.
            if (this.RepoPeriod == 0 || this.Summ ==0)
            {
                this.RepoRateSumm = 0;
                this.RepoRate = 0;
                this.Summ2 = 0;
                return;
            }
            int _year = this.TermDelivery.Year;
            // The yield is annualised on the day count of TermDelivery's year: 366 in a leap year,
            // else 365.
            int _iYearDays = (DateTime.IsLeapYear(_year)) ? 366 : 365;
            // For UAH, the first-leg price is reduced by NKD minus NKD2. Example: Price 100, NKD
            // 3, NKD2 1, Price2 101, Quantity 10 gives (101 - 98) * 10 = 30.
            this.RepoRateSumm = Math.Round(Convert.ToDecimal((this.Price2 - (this.Price - (this.CurrencyCode.ToUpper() == "UAH" ? this.NKD - this.NKD2 : 0))) * this.Quantity), 2, MidpointRounding.AwayFromZero);
            // Continuing the example with a 30-day period, 365 days and Summ 1000: 30 / 30 * 365 *
            // 100 / 1000 = 36.5 percent. The result is rounded to the number of places set in
            // DecimalFractionalPart.
            this.RepoRate = Math.Round(Convert.ToDouble((this.RepoRateSumm / this.RepoPeriod) * _iYearDays * 100 / this.Summ), Properties.Settings.Default.DecimalFractionalPart, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Builds a counter-order from a market ticket: it marks the order as a copy, reverses
        /// IsBuy and always links the ticket through MainTicketID. Null flag columns become false
        /// and null NKD becomes 0.
        /// </summary>
        public void FillOrder(dsTrade.tblTicketRow rowTicket, int OrderTypeID)
        {
            IsCopy = true;
            this.OrderTypeID = OrderTypeID;
            MainTicketID = rowTicket.TicketID;
            Price = rowTicket.Price;
            Quantity = rowTicket.Quantity;
            bIsBuy = !rowTicket.IsBuy;
            MarketPlaceID = rowTicket.MarketPlaceID;
            TermDelivery = rowTicket.TermDelivery;
            TermPayment = rowTicket.TermPayment;
            ListingID = rowTicket.ListingID;
            // Price times Quantity is rounded to 2 places as a double first and then converted to
            // decimal.
            Summ = Convert.ToDecimal(Math.Round(Price * Quantity, 2, MidpointRounding.AwayFromZero));
            // A trade order takes the ticket's address flag, with null meaning false. Every other
            // order type is always addressed to brokers.
            IsAddressToBrokers = (OrderTypeID == (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade) ? (!rowTicket.IsIsAddressToBrokerNull() && rowTicket.IsAddressToBroker) : true;
            AcceptTicketBrokerID = rowTicket.ID_BrokerOTC;
            IsCCP = (!rowTicket.IsIsCCPNull() && rowTicket.IsCCP);
            NKD = (rowTicket.IsNKDNull() ? 0 : rowTicket.NKD);

            // Repo columns are read only on the repo market; on other markets NKD2, Price2,
            // TermPart2 and the other repo fields keep whatever they held before.
            if (MarketPlaceID == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo)
            {
                NKD2 = (rowTicket.IsNKD2Null() ? 0 : rowTicket.NKD2);
                RepoPeriod = (rowTicket.IsRepoPeriodNull() ? 0 : rowTicket.RepoPeriod);
                RepoRate = (rowTicket.IsRepoRateNull() ? 0 : rowTicket.RepoRate);
                RepoRateSumm = Math.Round(rowTicket.IsRepoRateSumNull() ? 0 : rowTicket.RepoRateSum, 2, MidpointRounding.AwayFromZero);
                Price2 = (rowTicket.IsPrice2Null() ? 0 : rowTicket.Price2);
                // Summ2 is recomputed from Quantity times Price2 rather than read from the row.
                Summ2 = Math.Round(Convert.ToDecimal(this.Quantity * this.Price2), 2, MidpointRounding.AwayFromZero);
                // A null TermPart2 falls back to TermDelivery, which CalcRepoValues then counts as
                // a one-day period.
                TermPart2 = (rowTicket.IsTermPart2Null() ? TermDelivery : rowTicket.TermPart2);
            }
        }
        /// <summary>
        /// Same mapping for the user's own ticket, except for how MainTicketID is set.
        /// </summary>
        public void FillOrder(dsTrade.tblOwnTicketsRow rowTicket, int OrderTypeID)
        {
            IsCopy = true;
            this.OrderTypeID = OrderTypeID;
            // For a trade order MainTicketID keeps its current value, which is 0 on a new object;
            // only other order types link to the ticket.
            if (OrderTypeID != (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade)
                MainTicketID = rowTicket.TicketID;
            Price = rowTicket.Price;
            Quantity = rowTicket.Quantity;
            bIsBuy = !rowTicket.IsBuy;
            MarketPlaceID = rowTicket.MarketPlaceID;
            TermDelivery = rowTicket.TermDelivery;
            TermPayment = rowTicket.TermPayment;
            ListingID = rowTicket.ListingID;
            Summ = Convert.ToDecimal(Math.Round(Price * Quantity, 2, MidpointRounding.AwayFromZero));
            IsAddressToBrokers = (OrderTypeID == (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade) ? (!rowTicket.IsIsAddressToBrokerNull() && rowTicket.IsAddressToBroker) : true;
            AcceptTicketBrokerID = rowTicket.ID_BrokerOTC;
            IsCCP = (!rowTicket.IsIsCCPNull() && rowTicket.IsCCP);
            NKD = (rowTicket.IsNKDNull() ? 0 : rowTicket.NKD);

            if (MarketPlaceID == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo)
            {
                NKD2 = (rowTicket.IsNKD2Null() ? 0 : rowTicket.NKD2);
                RepoPeriod = (rowTicket.IsRepoPeriodNull() ? 0 : rowTicket.RepoPeriod);
                RepoRate = (rowTicket.IsRepoRateNull() ? 0 : rowTicket.RepoRate);
                RepoRateSumm = Math.Round(rowTicket.IsRepoRateSumNull() ? 0 : rowTicket.RepoRateSum, 2, MidpointRounding.AwayFromZero);
                Price2 = (rowTicket.IsPrice2Null() ? 0 : rowTicket.Price2);
                Summ2 = Math.Round(Convert.ToDecimal(this.Quantity * this.Price2), 2, MidpointRounding.AwayFromZero);
                TermPart2 = (rowTicket.IsTermPart2Null() ? TermDelivery : rowTicket.TermPart2);
            }
        }
    }
}
