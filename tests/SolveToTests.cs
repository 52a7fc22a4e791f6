/*
 * Exercises the broker program's market feed, order book, window layout and login code directly on
 * its own types. The market tests fill cDataLayer's shared reference tables in the constructor.
 * They feed rows built by Live through SecureDataController.MergeTickets into a dsTrade ticket
 * table, then check the merged rows, the grouped quotes and the order book. Any test that creates
 * a window runs its body through Sta.Run, which uses a separate STA thread and rethrows that
 * thread's exception on the test thread. The forms' private fields and handlers are reached by
 * reflection. The program tests belong to the server collection and log in against it before
 * driving the main window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cl3ClientLib;
using SolveTo;
using SolveTo.DataLayer;
using SolveTo.Trade;
using SydaRix.OTCData;
using TISSupport.FormKeeper;
using Xunit;

/// <summary>The broker's program: market feed merge and grouping, order book, window layout state, login.</summary>
[Collection("solveto")]
public class SolveToMarketTests
{
    /// <summary>
    /// Builds a live feed table from positional arrays of seven values, in the order the comment
    /// below gives. A null is put into the table's third column, so from ListingID on each value
    /// lands one column further along than its array index.
    /// </summary>
    static DataTable Live(params object[][] tickets)
    {
        dsIOTC.tblTicketDataTable t = new dsIOTC.tblTicketDataTable();
        foreach (object[] v in tickets)   // TicketID, ID_BrokerOTC, ListingID, IsBuy, Price, Quantity, MarketPlaceID
            t.Rows.Add(v[0], v[1], null, v[2], v[3], v[4], v[5], v[6]);
        return t;
    }

    /// <summary>the program's reference tables as the tests read them (other tests load the server's)</summary>
    public SolveToMarketTests()
    {
        // The tables are static and shared, so earlier rows are cleared first to keep the keys
        // added here from clashing. The four rows supply listing 1, paper type 1, broker B001 and
        // market place 1, which the merge looks up by ID.
        foreach (DataTable t in new DataTable[] { cDataLayer.tblListing, cDataLayer.tblPaperTypes, cDataLayer.tblBrokers, cDataLayer.tblMarketPlaces })
            t.Clear();
        // Values follow the listing table's column order. The ISIN in the fifth place and the
        // ticker in the seventh are what the assertions later read back.
        cDataLayer.tblListing.Rows.Add(1, false, "ПАТ \"Емітент\"", "10000001", "UA1000000001", "A", "EMT1", null, null, null, 0, null, null, "UAH", null, "Акция простая");
        cDataLayer.tblPaperTypes.Rows.Add(1, "Акция простая");
        cDataLayer.tblBrokers.Rows.Add("B001", "ТОВ \"Брокер Один\"", "30000001");
        cDataLayer.tblMarketPlaces.Rows.Add(1, "Внебиржевой рынок");
    }

    /// <summary>
    /// The second feed carries only tickets 2 and 3. Ticket 1 must therefore disappear, ticket 2
    /// must take the new price 11.5 and quantity 3, and ticket 3 is added. Broker B002 has no row
    /// in tblBrokers, so broker name and EDRPOU are checked on ticket 3 of B001.
    /// </summary>
    [Fact]
    public void FeedMergeAddsUpdatesRemovesByTicketAndFillsReferenceColumns()
    {
        dsTrade.tblTicketDataTable market = new dsTrade.tblTicketDataTable();
        SecureDataController.MergeTickets(market, Live(new object[] { 1L, "B001", 1, true, 10.0, 5L, 1 }, new object[] { 2L, "B002", 1, false, 12.0, 7L, 1 }));
        SecureDataController.MergeTickets(market, Live(new object[] { 2L, "B002", 1, false, 11.5, 3L, 1 }, new object[] { 3L, "B001", 1, false, 13.0, 1L, 1 }));
        // An empty filter sorted by TicketID returns the rows in key order, so the expected array
        // does not depend on the order the merge inserted them.
        Assert.Equal(new long[] { 2, 3 }, market.Select("", "TicketID").Select(r => (long)r["TicketID"]).ToArray());
        dsTrade.tblTicketRow row = (dsTrade.tblTicketRow)market.Rows.Find(2L);
        Assert.Equal(11.5, row.Price);
        Assert.Equal(3L, row.Quantity);
        Assert.Equal("UA1000000001", row["ISIN"]);
        Assert.Equal(1, row["PaperTypeID"]);
        Assert.Equal("Внебиржевой рынок", row["MarketPlaceName"]);
        row = (dsTrade.tblTicketRow)market.Rows.Find(3L);
        Assert.Equal("ТОВ \"Брокер Один\"", row.BrokerName);
        Assert.Equal("30000001", row["BrokerEDRPOU"]);
    }

    /// <summary>
    /// All five tickets are on listing 1: buys at 10.0 and 10.5, sells at 12.0, 12.0 and 11.0. The
    /// 11.0 sell would be the lowest ask, but it gets order type 2 and is left out. The two 12.0
    /// asks tie, and ticket 4 wins with its earlier CreateDate and its quantity of 8. The bid is
    /// the higher buy, ticket 2 at 10.5.
    /// </summary>
    [Fact]
    public void GroupingTakesLowestAskHighestBidEarlierOnTieAndQuotesOnly()
    {
        dsTrade.tblTicketDataTable market = new dsTrade.tblTicketDataTable();
        SecureDataController.MergeTickets(market, Live(new object[] { 1L, "B001", 1, true, 10.0, 5L, 1 }, new object[] { 2L, "B001", 1, true, 10.5, 2L, 1 },
            new object[] { 3L, "B001", 1, false, 12.0, 7L, 1 }, new object[] { 4L, "B001", 1, false, 12.0, 8L, 1 }, new object[] { 5L, "B001", 1, false, 11.0, 9L, 1 }));
        // CreateDate and OrderTypeID are not among Live's columns, so they are set on the merged
        // rows after the merge.
        market.Rows.Find(3L)["CreateDate"] = new DateTime(2026, 1, 2);
        market.Rows.Find(4L)["CreateDate"] = new DateTime(2026, 1, 1);
        market.Rows.Find(5L)["OrderTypeID"] = 2;
        // Single also asserts that every ticket of listing 1 falls into one group row.
        DataRow group = SecureDataController.GroupTickets(market).Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { 1, 2L, 10.5, 4L, 12.0, 8L, "EMT1" },
            new[] { group["ListingID"], group["BidTicketID"], group["BidPrice"], group["AskTicketID"], group["AskPrice"], group["AskQuantity"], group["TICKER"] });
    }

    /// <summary>
    /// The book is opened for listing 1, so ticket 4 on listing 2 is left out. Bids come first in
    /// ascending price, 9 then 10. An empty separator row follows, then the ask at 12. Each row
    /// fills only the quantity column of its own side.
    /// </summary>
    [Fact]
    public void OrderBookListsBidsThenSeparatorThenAsksOfTheSecurity()
    {
        Sta.Run(() =>
        {
            using (frmLevel2 book = new frmLevel2(1))
            {
                // The form's private dataset is taken so that tickets can be merged into it
                // directly.
                dsTrade ds = (dsTrade)typeof(frmLevel2).GetField("ds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(book);
                SecureDataController.MergeTickets(ds.tblTicket, Live(new object[] { 1L, "B001", 1, true, 10.0, 5L, 1 }, new object[] { 2L, "B001", 1, true, 9.0, 2L, 1 },
                    new object[] { 3L, "B001", 1, false, 12.0, 7L, 1 }, new object[] { 4L, "B001", 2, false, 1.0, 1L, 1 }));
                // FillLevel2 is private and fills tblLevel2 from ds.tblTicket, so it is invoked
                // only after the merge.
                typeof(frmLevel2).GetMethod("FillLevel2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, null);
                Assert.Equal(new[] { "9:2:", "10:5:", "::", "12::7" }, ds.tblLevel2.Rows.Cast<DataRow>()
                    .Select(r => r["Price"] + ":" + r["BidQuantity"] + ":" + r["AskQuantity"]).ToArray());
            }
        });
    }
}

/// <summary>Runs on an STA thread set up as Program.Main sets up the program's: no WinForms synchronization context
/// (Mono's WCF would post the service's answer to it and a call from the window's thread would wait for ever).</summary>
static class Sta
{
    /// <summary>
    /// The body's exception is caught on the worker thread and rethrown wrapped, with its message,
    /// once Join returns. This lets xUnit report the failure on the test thread.
    /// </summary>
    public static void Run(Action action)
    {
        WindowsFormsSynchronizationContext.AutoInstall = false;
        Exception error = null;
        Thread t = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
        // The apartment state has to be set before Start. WinForms controls need an STA thread.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception(error.Message, error);
    }
}

/// <summary>
/// Both layout tests create forms or grids, so each runs through Sta.Run.
/// </summary>
[Collection("solveto")]
public class SolveToLayoutTests
{
    /// <summary>
    /// The main window's bounds and one dependent window registered with the keeper are packed into
    /// a state, then encoded to Base64 and decoded again. The dependent window comes back under its
    /// full type name and with its size. Applying the base state to a fresh form restores the main
    /// window's bounds.
    /// </summary>
    [Fact]
    public void MainWindowStateWithDependentWindowsRoundTripsThroughBase64()
    {
        Sta.Run(() =>
        {
            using (Form main = new Form { Bounds = new Rectangle(10, 20, 700, 500) })
            using (frmTrade market = new frmTrade { Bounds = new Rectangle(5, 6, 300, 200) })
            {
                FormStateKeeper keeper = new FormStateKeeper();
                keeper.AddForm(market);
                string saved = FormStateKeeper.SaveStateToBase64(FormStateKeeper.MakeFormState(main, keeper, null));
                KeepedFormState state = FormStateKeeper.LoadStateFromBase64(saved);
                Assert.Equal("SolveTo.Trade.frmTrade", state.DependFormsStates.Single().FormType);
                using (Form again = new Form())
                {
                    FormStateKeeper.ApplyBaseFormState(again, state);
                    Assert.Equal(new Rectangle(10, 20, 700, 500), again.Bounds);
                }
                Assert.Equal(new Size(300, 200), state.DependFormsStates[0].Bounds.Size);
            }
        });
    }

    [Fact]
    public void GridColumnsAreKeptPerKeyAndClearedByReset()
    {
        Sta.Run(() =>
        {
            // Each call builds the same grid with columns A, B and C, places it on a new form and
            // creates the control. The saved grid and the restored grid therefore differ only in
            // the changes made below.
            Func<DataGridView> grid = () =>
            {
                DataGridView g = new DataGridView();
                g.Columns.Add("A", "A"); g.Columns.Add("B", "B"); g.Columns.Add("C", "C");
                new Form { Controls = { g } }.CreateControl();
                return g;
            };
            DataGridView saved = grid();
            saved.Columns["A"].Width = 123;
            saved.Columns["B"].Visible = false;
            // Column settings are stored under the key string. GetDgvConfiguration returns true
            // when that key has stored settings and applies the width and visibility to the grid
            // passed in.
            UIConfig.UserConfiguration.Configuration.SetDgvConfiguration("frmTest.dtg", saved);
            DataGridView restored = grid();
            Assert.True(UIConfig.UserConfiguration.Configuration.GetDgvConfiguration("frmTest.dtg", restored));
            Assert.Equal(123, restored.Columns["A"].Width);
            Assert.False(restored.Columns["B"].Visible);
            // After ClearConfig the same key yields false for a fresh grid.
            UIConfig.UserConfiguration.Configuration.ClearConfig();
            Assert.False(UIConfig.UserConfiguration.Configuration.GetDgvConfiguration("frmTest.dtg", grid()));
        });
    }
}

/// <summary>The program's own start against the server: login, main window, reference data, securities list, close.</summary>
[Collection("server")]
public class SolveToProgramTests
{
    /// <summary>
    /// Field and Click reach private members by name. Click calls an event handler with a null
    /// sender and empty arguments, as a menu or toolbar click would.
    /// </summary>
    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }
    static void Click(object o, string handler) { o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }

    /// <summary>
    /// After a certificate login, the session key is checked to be 16 bytes long. The main window's
    /// title must end with the broker's name and the signature marker, and a reload of the cleared
    /// listing table must bring 4 listings back from the server. A listing filter narrowed to one
    /// ISIN keeps one row, even after that window's own update. Closing the main window logs out,
    /// so the service no longer recognises the arm ID.
    /// </summary>
    [Fact]
    public void LoginWithCertificateOpensSignedMainWindowAndClosingLogsOut()
    {
        Sta.Run(() =>
        {
            string error;
            DsLib.Certificate cert = new DsLib.Certificate(System.IO.File.ReadAllBytes(System.IO.Path.Combine(Pki.Dir, "broker1.cer")));
            Assert.True(Program.Login(1, ElveRel.TokenCommon.TokenMediaType.Avtor337chip, cert, "Avtor 337 USB #1", "12345678", "broker1", "password1", out error), error);
            // The arm ID is kept while the session is open so it can be tried again after the
            // window closes.
            string arm = DataServiceLayer.Instance.structLoginData.ID_Arm_OTC;
            Assert.Equal(16, DataServiceLayer.Instance.structLoginData.SessionKey.Length);
            using (frmMain main = Program._frmMain = new frmMain())
            {
                main.Show();
                // Pending window messages are processed after Show before the title is read.
                Application.DoEvents();
                Assert.EndsWith(" ТОВ \"Брокер Один\" (ЦИФРОВАЯ ПОДПИСЬ)", main.Text);
                cDataLayer.tblListing.Clear();
                Click(main, "tsbUpdateAllToolStripMenuItem_Click");           // Обновить справочники
                Assert.Equal(4, cDataLayer.tblListing.Count);
                Click(main, "tsbListing_Click");                              // Список ЦБ
                frmListing listing = main.MdiChildren.OfType<frmListing>().Single();
                ToolStripTextBox filter = Field<ToolStripTextBox>(listing, "txtFilter");
                Assert.Equal(100, filter.Width);                              // typed in, so laid out with its width
                filter.Text = "UA2000000002";
                Assert.Equal(1, Field<BindingSource>(listing, "bsListing").Count);
                // The filter stays applied after the listing window reloads its data.
                Click(listing, "tsbUpdate_Click");
                Assert.Equal(1, Field<BindingSource>(listing, "bsListing").Count);
                main.Close();
            }
            // Only part of the service's error text is checked, with Contains.
            Assert.False(ServerFixture.Service().ChangePassword(arm, null, null, null, out error));
            Assert.Contains("не найдена", error);
        });
    }

    /// <summary>
    /// Nothing here creates a window, so the test runs without Sta.Run. The error text is the
    /// server's own message.
    /// </summary>
    [Fact]
    public void FailedLoginWithoutCertificateGivesTheServersMessage()
    {
        string error;
        Assert.False(Program.LoginWithoutCert("broker1", "wrong", out error));
        Assert.Equal("Неверный логин или пароль", error);
    }
}
