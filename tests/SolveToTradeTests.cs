/*
 * Tests trading rules on SolveTo's order class and on static helpers of its forms. The constructor
 * clears cDataLayer.dsOTC, then adds two listings and three market places; Dispose clears it
 * again, so each test sees only these rows. MarketTicket builds a sell ticket on listing 2 with
 * fixed prices, terms counted from today and optional repo columns, and cBrokerOrder.FillOrder
 * copies it according to the order type passed. Bond attaches a coupon schedule for the NKD tests.
 * Sheet reads a workbook from tests/data for the Excel import tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using SolveTo.DataLayer;
using SolveTo.OTCLineInput;
using SolveTo.Trade;
using SydaRix.OTCData;
using Xunit;

/// <summary>
/// The rules under the trading jobs, through SolveTo's own classes: an order filled from a market or
/// own ticket (accept, counter quote), accrued coupon income and repo values, quote checks, the sheet
/// rows of an .xls import, the contract mail's tech info. The reference lists are cDataLayer's shared
/// tables, filled here as the server would, and emptied after each test for the other tests of the collection.
/// </summary>
[Collection("solveto")]
public class SolveToTradeTests : IDisposable
{
    /// <summary>
    /// Taken once, when the class is first used. MarketTicket's terms and the expected dates are
    /// all offsets from it.
    /// </summary>
    static readonly DateTime Today = DateTime.Now.Date;

    public SolveToTradeTests()
    {
        cDataLayer.dsOTC.Clear();
        // 1: a share; 2: a fixed-rate bond issued 2024-01-15 with coupons below
        AddListing(1, "UA1000000001", false, new DateTime(2010, 3, 1));
        AddListing(2, "UA2000000002", true, new DateTime(2024, 1, 15));
        foreach (object[] mp in new[] { new object[] { 1, "Внебиржевой рынок" }, new object[] { 2, "Биржевой рынок" }, new object[] { 3, "Рынок РЕПО" } })
            cDataLayer.tblMarketPlaces.Rows.Add(mp);
    }

    public void Dispose()
    {
        cDataLayer.dsOTC.Clear();
    }

    /// <summary>
    /// Sets only the columns these tests rely on: the fixed-rate flag for NKD, EmmitDate as the
    /// start of the first coupon period, and the currency.
    /// </summary>
    static void AddListing(int id, string isin, bool fixedRate, DateTime emmit)
    {
        DataRow r = cDataLayer.tblListing.NewRow();
        r["ID_Listing"] = id; r["IsRemoved"] = false; r["ISIN"] = isin; r["IsFixedRate"] = fixedRate;
        r["IsAuction"] = false; r["DepoIDRC"] = 1; r["EmmitDate"] = emmit; r["CurrencyCode"] = "UAH";
        cDataLayer.tblListing.Rows.Add(r);
    }

    /// <summary>
    /// Always ticket 77 of broker B001, selling 3 of listing 2 at 1010.125. Each call builds a new
    /// dsTrade, so the returned rows are independent. With repoNulls the second-leg NKD, repo
    /// period, rates, Price2 and TermPart2 stay DBNull.
    /// </summary>
    static dsTrade.tblTicketRow MarketTicket(int marketPlace, bool repoNulls = false)
    {
        dsTrade.tblTicketDataTable t = new dsTrade().tblTicket;
        DataRow r = t.NewRow();
        r["TicketID"] = 77L; r["OrderTypeID"] = 1; r["ID_BrokerOTC"] = "B001"; r["ListingID"] = 2; r["IsBuy"] = false;
        r["Price"] = 1010.125; r["Quantity"] = 3L; r["MarketPlaceID"] = marketPlace; r["TermDelivery"] = Today.AddDays(1);
        r["TermPayment"] = Today.AddDays(2); r["IsAddressToBroker"] = false; r["NKD"] = 12.5;
        if (!repoNulls)
        {
            r["NKD2"] = 14.0; r["RepoPeriod"] = 30; r["RepoRate"] = 18.25; r["RepoRateSum"] = 15.004m; r["Price2"] = 1020.0;
            r["TermPart2"] = Today.AddDays(31);
        }
        t.Rows.Add(r);
        return (dsTrade.tblTicketRow)r;
    }

    [Fact]
    public void AcceptFillsTheOppositeSideOfTheTicket()
    {
        cBrokerOrder o = new cBrokerOrder();
        o.FillOrder(MarketTicket(2), 2);
        Assert.True(o.IsCopy);
        Assert.Equal(2, o.OrderTypeID);
        Assert.Equal(77L, o.MainTicketID);
        Assert.True(o.bIsBuy);                       // the ticket sells
        Assert.Equal(3030.38m, o.Summ);              // 1010.125 * 3 rounded away from zero
        Assert.True(o.IsAddressToBrokers);           // not a trade order: always addressed
        Assert.Equal("B001", o.AcceptTicketBrokerID);
        Assert.Equal(12.5, o.NKD);
        Assert.Equal(0, o.Price2);                   // repo fields only on the repo market
    }

    /// <summary>
    /// On market place 3 the stored repo values are copied. RepoRateSum 15.004 comes back rounded
    /// to 15.00, and Summ2 of 3060.00 equals Price2 1020 times the quantity 3.
    /// </summary>
    [Fact]
    public void RepoTicketCopiesItsStoredValues()
    {
        cBrokerOrder o = new cBrokerOrder();
        o.FillOrder(MarketTicket(3), 3);
        Assert.Equal(30, o.RepoPeriod);
        Assert.Equal(15.00m, o.RepoRateSumm);
        Assert.Equal(3060.00m, o.Summ2);
        Assert.Equal(Today.AddDays(31), o.TermPart2);

        cBrokerOrder n = new cBrokerOrder();
        n.FillOrder(MarketTicket(3, repoNulls: true), 3);
        Assert.Equal(0, n.RepoPeriod);               // a missing period is 0, not the default 1
        Assert.Equal(Today.AddDays(1), n.TermPart2); // no second leg date: the delivery date
    }

    /// <summary>
    /// An own-tickets row is filled column by column from a market ticket, with IsAddressToBroker
    /// set true. As a trade order (type 1), the preset MainTicketID 5 stays. As a counter quote
    /// (type 3), MainTicketID is replaced by the row's ticket ID 77.
    /// </summary>
    [Fact]
    public void OwnTicketTradeOrderKeepsItsMainTicket()
    {
        dsTrade.tblOwnTicketsDataTable t = new dsTrade().tblOwnTickets;
        DataRow r = t.NewRow();
        foreach (DataColumn c in MarketTicket(2).Table.Columns)
            r[c.ColumnName] = MarketTicket(2)[c.ColumnName];
        r["IsAddressToBroker"] = true;
        t.Rows.Add(r);
        cBrokerOrder trade = new cBrokerOrder { MainTicketID = 5 };
        trade.FillOrder((dsTrade.tblOwnTicketsRow)r, 1);
        Assert.Equal(5, trade.MainTicketID);
        Assert.True(trade.IsAddressToBrokers);
        cBrokerOrder counter = new cBrokerOrder { MainTicketID = 5 };
        counter.FillOrder((dsTrade.tblOwnTicketsRow)r, 3);
        Assert.Equal(77L, counter.MainTicketID);
    }

    /// <summary>
    /// Three coupons of 75 on the fixed-rate listing 2, added out of date order. The NKD results
    /// below still hold, so the lookup does not depend on row order.
    /// </summary>
    static cBrokerOrder Bond()
    {
        dsIOTC.tblPaymentsDataTable p = new dsIOTC.tblPaymentsDataTable();
        p.Rows.Add(new DateTime(2026, 7, 15), 75.0);
        p.Rows.Add(new DateTime(2026, 1, 15), 75.0);
        p.Rows.Add(new DateTime(2027, 1, 15), 75.0);
        return new cBrokerOrder { ListingID = 2, ObligationDetails = new SydaRix.Classes.cObligationDetails { tblPayments = p } };
    }

    [Fact]
    public void NkdAccruesBetweenCouponDates()
    {
        // 2026-01-15 .. 2026-07-15 is 181 days; 2026-04-15 is 90 days in: 90 / 181 * 75 = 37.29
        Assert.Equal(37.29, Bond().GetNKD(new DateTime(2026, 4, 15)));
        // A coupon date starts a new period with zero days accrued.
        Assert.Equal(0, Bond().GetNKD(new DateTime(2026, 7, 15)));      // on a coupon date
        // before the first coupon the period starts at the emission date 2024-01-15 (731 days to 2026-01-15)
        Assert.Equal(Math.Round(366.0 / 731 * 75, 2), Bond().GetNKD(new DateTime(2025, 1, 15)));
    }

    /// <summary>
    /// GetNKD returns -1 when the value cannot be computed. That happens for listing 1, which is
    /// not fixed-rate, and for an empty schedule on listing 2.
    /// </summary>
    [Fact]
    public void NkdCannotBeComputedWithoutScheduleOrFixedRate()
    {
        cBrokerOrder share = Bond();
        share.ListingID = 1;                                             // not fixed-rate
        Assert.Equal(-1, share.GetNKD(Today));
        cBrokerOrder empty = new cBrokerOrder { ListingID = 2, ObligationDetails = new SydaRix.Classes.cObligationDetails { tblPayments = new dsIOTC.tblPaymentsDataTable() } };
        Assert.Equal(-1, empty.GetNKD(Today));
    }

    [Fact]
    public void RepoValuesFromTheTwoLegs()
    {
        // NKD falls by 0.5 between the legs, from 2 to 1.5, and in the default currency this is
        // taken off the first price. In USD no such correction is made, so the sum is (101 - 100)
        // * 10 = 10.
        cBrokerOrder o = new cBrokerOrder { Price = 100, Price2 = 101, Quantity = 10, NKD = 2, NKD2 = 1.5, Summ = 1000,
            TermDelivery = new DateTime(2025, 3, 1), TermPart2 = new DateTime(2025, 3, 31) };
        o.CalcRepoValues();
        Assert.Equal(30, o.RepoPeriod);
        Assert.Equal(15.00m, o.RepoRateSumm);                           // (101 - (100 - 0.5)) * 10
        Assert.Equal(18.25, o.RepoRate);                                 // 15 / 30 * 365 * 100 / 1000
        o.CurrencyCode = "USD";                                          // no coupon correction
        o.CalcRepoValues();
        Assert.Equal(10.00m, o.RepoRateSumm);
        o.TermPart2 = o.TermDelivery;                                    // same day counts as one day
        o.CalcRepoValues();
        Assert.Equal(1, o.RepoPeriod);
    }

    /// <summary>
    /// CheckOrder returns an empty string for a valid order and otherwise one message. The listing
    /// check must come before the accept-ticket check, because listing 99 with OrderTypeID 2 still
    /// set reports the missing security.
    /// </summary>
    [Fact]
    public void QuoteChecksRefuseBadInput()
    {
        cBrokerOrder o = new cBrokerOrder { ListingID = 2, MarketPlaceID = 2, Price = 100, Quantity = 10, TermDelivery = Today, TermPayment = Today };
        Assert.Equal("", frmTicket.CheckOrder(o));
        o.Quantity = 0;
        Assert.Equal("Количество должно быть больше нуля", frmTicket.CheckOrder(o));
        // Market place 3 brings the repo checks into play. A second-leg date before the delivery
        // date is refused.
        o.Quantity = 10; o.MarketPlaceID = 3; o.TermPart2 = Today.AddDays(-1); o.Price2 = 101;
        Assert.Equal("Дата второй части РЕПО раньше даты поставки", frmTicket.CheckOrder(o));
        o.MarketPlaceID = 2; o.OrderTypeID = 2;
        Assert.Equal("Не указан тикет для акцепта", frmTicket.CheckOrder(o));
        o.ListingID = 99;
        Assert.Equal("Не выбрана ценная бумага", frmTicket.CheckOrder(o));
    }

    /// <summary>
    /// The sheet Trade_list is read with its first row as column names. IMEX=1 makes the provider
    /// read mixed-type columns as text.
    /// </summary>
    static DataTable Sheet(string file)
    {
        // as cLoadOrderFromExcel reads it, through the Jet stand-in
        JetOleDb.OleDbConnection cn = new JetOleDb.OleDbConnection { ConnectionString = "provider=microsoft.jet.oledb.4.0;data source=" +
            Path.Combine(Path.GetDirectoryName(Pki.Dir), "..", "tests", "data", file) + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'" };
        JetOleDb.OleDbDataAdapter ad = new JetOleDb.OleDbDataAdapter { SelectCommand = new JetOleDb.OleDbCommand { Connection = cn, CommandText = "SELECT * FROM [Trade_list$]" } };
        DataTable tbl = new DataTable();
        ad.Fill(tbl);
        return tbl;
    }

    /// <summary>
    /// Both sheet rows turn into orders with an empty error. The first is a sale on listing 1 with
    /// a sum of 50.00. The second is a buy at 1010.25 on market place 1, marked as imported.
    /// </summary>
    [Fact]
    public void ExcelRowsBecomeOrders()
    {
        string err;
        List<cExcelOrder> lst = cExcelOrder.ReadFromDT(Sheet("orders.xls"), out err);
        Assert.Equal("", err);
        Assert.Equal(2, lst.Count);
        Assert.False(lst[0].Order.bIsBuy);
        Assert.Equal(1, lst[0].Order.ListingID);
        Assert.Equal(50.00m, lst[0].Order.Summ);
        Assert.True(lst[1].Order.bIsBuy);
        Assert.Equal(1010.25, lst[1].Order.Price);
        Assert.Equal(new DateTime(2030, 1, 10), lst[1].Order.TermPayment);
        Assert.Equal(1, lst[1].Order.MarketPlaceID);
        Assert.True(lst[1].Order.IsImport);
    }

    /// <summary>
    /// One bad row makes ReadFromDT return null for the whole sheet, with the error naming the row.
    /// Table row index 1 is reported as row 3: one for the header row and one for counting from 1.
    /// A missing Price column is named in the message.
    /// </summary>
    [Fact]
    public void BadExcelRowIsReportedAndNothingLoads()
    {
        string err;
        Assert.Null(cExcelOrder.ReadFromDT(Sheet("orders-bad.xls"), out err));
        Assert.Equal("Строка 4: неверная цена", err);
        DataTable t = Sheet("orders.xls");
        t.Columns.Remove("Price");
        Assert.Null(cExcelOrder.ReadFromDT(t, out err));
        Assert.Equal("На листе Trade_list нет колонки Price", err);
        t = Sheet("orders.xls");
        t.Rows[1]["ISIN"] = "UA0000000000";
        Assert.Null(cExcelOrder.ReadFromDT(t, out err));
        Assert.Equal("Строка 3: ценная бумага UA0000000000 не найдена в листинге", err);
    }

    /// <summary>
    /// MakeTechInfo gives XML that tblTechMail reads back. The accepted ticket ID arrives as
    /// TicketID, and with true only the ask side is marked as sent. MainGUID stays null because the
    /// row had none.
    /// </summary>
    [Fact]
    public void ContractMailTechInfoReadsBackAsTheMailFormReadsIt()
    {
        dsIOTC.tblAcceptedTicketsDataTable t = new dsIOTC.tblAcceptedTicketsDataTable();
        DataRow r = t.NewRow();
        r["AcceptedTicketID"] = 9L; r["AskBrokerID"] = "B001"; r["AskBrokerName"] = "ТОВ \"Брокер Один\""; r["BidBrokerID"] = "B002"; r["BidBrokerName"] = "Два";
        t.Rows.Add(r);
        dsTrade.tblTechMailDataTable back = new dsTrade.tblTechMailDataTable();
        using (StringReader sr = new StringReader(frmCreateContractApp.MakeTechInfo((dsIOTC.tblAcceptedTicketsRow)r, true)))
            back.ReadXml(sr);
        Assert.Equal(9L, back[0].TicketID);
        Assert.Equal("ТОВ \"Брокер Один\"", back[0].AskBrokerName);
        Assert.True(back[0].IsAskSend);
        Assert.False(back[0].IsBidSend);
        Assert.True(back[0].IsMainGUIDNull());
    }
}
