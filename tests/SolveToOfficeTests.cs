/*
 * Drives the desk program's WinForms windows in tests. OfficeUi runs program code inside a message
 * loop on its own STA thread, with a timer that answers message boxes and hands each modal dialog
 * once to a drive callback; the collected message texts are returned. SolveToOfficeTests checks
 * the template filler, the depository order writer and three dialogs. OfficeDesks sets up two
 * temporary desk folder trees and switches settings and broker id between them.
 * SolveToOfficeServerTests logs in against the server with the brokers' certificates to run
 * clients, accounts, password change and a contract mail round trip, where mail moves only when
 * MailRelay.Relay.Pass is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BITTemplateWork;
using SolveTo;
using SolveTo.DataLayer;
using SolveTo.Mail;
using SydaRix.OTCData;
using Xunit;

/// <summary>
/// Runs program code on its own STA thread; each window it opens is handed once to drive, message boxes
/// are answered (Yes to a question, else closed) and their texts collected.
/// </summary>
static class OfficeUi
{
    /// <summary>
    /// Blocks the caller until the UI thread ends. The body runs from the host window's Shown
    /// handler, so any modal dialog it opens runs a nested loop in which the timer keeps ticking.
    /// An exception from the body or from drive is rethrown here, wrapped.
    /// </summary>
    public static List<string> Run(Action body, Action<Form> drive = null)
    {
        List<string> messages = new List<string>();
        Exception error = null;
        Thread t = new Thread(() =>
        {
            // no WinForms SynchronizationContext on this thread (a modal loop installs one again): Mono's
            // WCF client at times never completes a call whose continuation it posts to the waiting UI thread
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The timer sees a dialog on every tick, but this set makes sure drive gets each one
            // only once.
            HashSet<Form> seen = new HashSet<Form>();
            // Never reset. After 300 ticks of 150 ms (about 45 seconds), every tick closes all
            // modal forms on this thread and records "timeout", so a stuck dialog ends the run
            // instead of hanging it.
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // only this thread's windows: other tests show theirs at the same time
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The message box form is recognised by its type name, and its text is
                        // read from a private field by reflection.
                        string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        messages.Add(text);
                        // A question, meaning text ending in "?", is answered Yes and anything
                        // else OK. Setting DialogResult on the modal box closes it.
                        f.DialogResult = text.EndsWith("?") ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (drive != null && f.Modal && seen.Add(f))
                    {
                        // A failing drive closes its dialog so the body can continue, and the
                        // exception is kept to be rethrown after the loop.
                        try { drive(f); } catch (Exception ex) { error = ex; f.Close(); }
                    }
                if (++ticks > 300)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal).ToList()) { messages.Add("timeout"); f.Close(); }
            };
            timer.Start();
            // inside a message loop, as in the program
            Form host = new Form { ShowInTaskbar = false };
            host.Shown += (s, e) =>
            {
                // An earlier error from drive takes precedence over one from the body.
                try { body(); } catch (Exception ex) { error = error ?? ex; }
                // Closing the host ends Application.Run, after which the timer is stopped and the
                // thread exits.
                host.Close();
            };
            Application.Run(host);
            timer.Stop();
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        // The original exception is kept as the inner exception.
        if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
        return messages;
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches the whole control tree and takes the first match; throws if no control has that
        // name.
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>the contract of a deal mailed to the counterparty from frmCreateContractApp</summary>
    public static List<string> MailContract(dsIOTC.tblAcceptedTicketsRow deal, string file)
    {
        return Run(() =>
        {
            // Shown non-modally, so the send click runs directly. Any message boxes raised while
            // mailing are answered and collected by Run.
            using (SolveTo.Trade.frmCreateContractApp f = new SolveTo.Trade.frmCreateContractApp(deal))
            {
                f.Show();
                Find<TextBox>(f, "txtContractFile").Text = file;
                Find<Button>(f, "btnSendMail").PerformClick();
            }
        });
    }

    public static void Click(Form f, string button)
    {
        // A ToolStrip item among the form's top-level tool strips wins. Otherwise a Button of that
        // name is looked for anywhere on the form.
        foreach (ToolStrip ts in f.Controls.OfType<ToolStrip>())
            if (ts.Items.ContainsKey(button)) { ts.Items[button].PerformClick(); return; }
        Find<Button>(f, button).PerformClick();
    }
}

[Collection("server")]
public class SolveToOfficeTests
{
    [Fact]
    public void TemplateTakesTheLongerMarkerFirstAndEscapesRtf()
    {
        DataTable t = new DataTable();
        t.Columns.Add("D", typeof(DateTime));
        t.Columns.Add("N", typeof(string));
        t.Rows.Add(new DateTime(2026, 1, 2, 3, 4, 5), "Б{1}");
        // "#Date" is a prefix of "#DateTime", so the order of replacement decides the output.
        Dictionary<string, cItem> dict = new Dictionary<string, cItem> {
            { "#Date", new cItem("D", "dd.MM.yyyy") }, { "#DateTime", new cItem("D", "dd.MM.yyyy HH:mm") }, { "#N", new cItem("N") } };
        // "#DateTime" becomes the date with time rather than "#Date" plus a literal "Time", and
        // the braces in a plain-text value pass through unchanged.
        Assert.Equal("02.01.2026 03:04 02.01.2026 Б{1}", cTemplateWork.FillText("#DateTime #Date #N", t.Rows[0], dict, false));
        Assert.Equal(@"\u1041?\{1\}", cTemplateWork.FillText("#N", t.Rows[0], dict, true));
    }

    internal static dsIOTC.tblJournalContractsRow Contract(dsIOTC.tblJournalContractsDataTable tbl)
    {
        dsIOTC.tblJournalContractsRow r = (dsIOTC.tblJournalContractsRow)tbl.NewRow();
        // AcceptedTicketID and the bid columns are set through the indexer, AcceptedTicketID as a
        // long.
        r.JournalID = 7; r["AcceptedTicketID"] = 7L; r.Num = "D-15"; r.ContractDate = new DateTime(2026, 12, 1);
        r.EmmitName = "ПАТ Емітент"; r.EMMIT_EDRP = "12345678"; r.ISIN = "UA4000000001";
        r.PAPERS_COS = 100m; r.PAPERS_COSText = "сто"; r.NominalSumm = 1000m; r.NominalSummText = "тисяча";
        r.Price = 100; r.Quantity = 10; r.QuantityText = "десять"; r.SUMM = 1000m; r.SUMMText = "тисяча";
        r.AskBrokerID = "B001"; r.AskBrokerName = "Брокер Один"; r["BidBrokerID"] = "B002"; r["BidBrokerName"] = "Брокер Два";
        r.AskKeeperMDO = "K1"; r.BidKeeperMDO = "K2";
        tbl.Rows.Add(r);
        return r;
    }

    [Fact]
    public void DepoOrderIsWrittenFromTheTemplateWithTheContractsValues()
    {
        // The order is written for B001, the ask broker of the row that Contract builds.
        DataServiceLayer.Instance.structLoginData.ID_Broker_OTC = "B001";
        string file = Path.GetTempFileName();
        frmJournalContracts.WriteDepoOrder(Contract(new dsIOTC.tblJournalContractsDataTable()), file);
        string text = File.ReadAllText(file);
        File.Delete(file);
        Assert.StartsWith(@"{\rtf1", text);
        // No '#' remains, so every marker in the template was filled.
        Assert.DoesNotContain("#", text);
        // The nominal sum 1000 appears as 1, an RTF-escaped non-breaking space (160), 000,00.
        foreach (string v in new[] { "D-15", "01.12.2026", "UA4000000001", "12345678", @"1\u160?000,00", "K1", "K2", @"\u8730?" })
            Assert.Contains(v, text);
    }

    [Fact]
    public void ChangePasswordDialogRefusesDifferingNewPasswords()
    {
        SolveTo.Support.frmChangePassword frm = null;
        DialogResult res = DialogResult.None;
        int step = 0;
        List<string> msgs = OfficeUi.Run(() =>
        {
            frm = new SolveTo.Support.frmChangePassword();
            // The fields are filled when the dialog is shown, and the clicks are posted with
            // BeginInvoke so they run inside the dialog's own loop after Shown returns.
            frm.Shown += (s, e) =>
            {
                OfficeUi.Find<TextBox>(frm, "txtLogin").Text = "broker1";
                OfficeUi.Find<TextBox>(frm, "txtPassword").Text = "old";
                OfficeUi.Find<TextBox>(frm, "txtNewPassword").Text = "new1";
                OfficeUi.Find<TextBox>(frm, "txtNewPassword2").Text = "new2";
                frm.BeginInvoke((Action)(() =>
                {
                    OfficeUi.Click(frm, "btnOK");
                    // Step 1 records that the first OK left DialogResult at None, meaning the
                    // dialog stayed open for the mismatched passwords.
                    step = frm.DialogResult == DialogResult.None ? 1 : 2;
                    OfficeUi.Find<TextBox>(frm, "txtNewPassword2").Text = "new1";
                    // With matching passwords, this OK closes the dialog with OK.
                    OfficeUi.Click(frm, "btnOK");
                }));
            };
            res = frm.ShowDialog();
        });
        Assert.Equal(1, step);
        Assert.Equal(DialogResult.OK, res);
        Assert.Contains("Новый пароль и его повтор не совпадают", msgs);
        Assert.Equal(new[] { "broker1", "old", "new1" }, new[] { frm.Login, frm.Password, frm.NewPassword });
    }
    [Fact]
    public void AccountDialogRefusesNoKeeperAndNoAccountNumber()
    {
        DialogResult res = DialogResult.None;
        List<string> msgs = OfficeUi.Run(() =>
        {
            SolveTo.Accounts.frmAccountEdit frm = new SolveTo.Accounts.frmAccountEdit(true, 0, "", "");
            frm.Shown += (s, e) => frm.BeginInvoke((Action)(() =>
            {
                // Three OKs: no keeper, then a keeper but no account number, then both. Only the
                // last one closes the dialog.
                OfficeUi.Click(frm, "btnOK");
                frm.KeeperMDO = "K1";
                OfficeUi.Click(frm, "btnOK");
                OfficeUi.Find<TextBox>(frm, "txtAccNo").Text = "000123";
                OfficeUi.Click(frm, "btnOK");
            }));
            res = frm.ShowDialog();
            Assert.Equal("000123", frm.AccNo);
        });
        Assert.Equal(new[] { "Выберите хранителя", "Введите номер счета" }, msgs);
        Assert.Equal(DialogResult.OK, res);
    }

    [Fact]
    public void SettingsAreSavedAndKeptAfterReload()
    {
        SolveTo.Properties.Settings st = SolveTo.Properties.Settings.Default;
        string oldIn = st.MailINFolderPath;
        int oldDec = st.DecimalFractionalPart;
        try
        {
            // The dialog is driven by Run's drive callback: two fields are set and OK is pressed.
            OfficeUi.Run(() => new SolveTo.Support.FrmMarketSettings().ShowDialog(), f =>
            {
                OfficeUi.Find<TextBox>(f, "txtMailIN").Text = "/tmp/desk/In";
                OfficeUi.Find<NumericUpDown>(f, "nudDecimal").Value = 6;
                OfficeUi.Click(f, "btnOK");
            });
            // Reload drops in-memory values and reads the saved ones, so the checks below pass
            // only if the dialog saved.
            st.Reload();
            Assert.Equal("/tmp/desk/In", st.MailINFolderPath);
            Assert.Equal(6, st.DecimalFractionalPart);
        }
        finally
        {
            // Restores and saves the old values even if the checks failed.
            st.MailINFolderPath = oldIn;
            st.DecimalFractionalPart = oldDec;
            st.Save();
        }
    }
}

/// <summary>
/// Two desks, B001 and B002, each with In/Out folders served by the mail relay stand-in (one pass at a
/// time); the program's windows run as one desk or the other by its settings and login.
/// </summary>
public abstract class OfficeDesks : IDisposable
{
    /// <summary>
    /// A unique temporary root per instance, so parallel or repeated runs do not share desk
    /// folders.
    /// </summary>
    internal readonly string Root = Path.Combine(Path.GetTempPath(), "desks-" + Guid.NewGuid().ToString("N"));

    protected OfficeDesks()
    {
        for (int n = 1; n <= 2; n++)
        {
            // Builds B001 and B002, each with In and Out folders and a copy of broker n's
            // certificate.
            Directory.CreateDirectory(Path.Combine(Root, "B00" + n, "In"));
            Directory.CreateDirectory(Path.Combine(Root, "B00" + n, "Out"));
            File.Copy(Path.Combine(Pki.Dir, "broker" + n + ".cer"), Path.Combine(Root, "B00" + n, "certificate.cer"));
        }
    }

    public void Dispose()
    {
        Directory.Delete(Root, true);
        // Drops the in-memory folder paths that As set, unless something saved them.
        SolveTo.Properties.Settings.Default.Reload();
    }

    /// <summary>
    /// Points the mail folders and the broker id at one desk's tree; it does not log in.
    /// </summary>
    internal void As(string desk)
    {
        SolveTo.Properties.Settings.Default.MailINFolderPath = Path.Combine(Root, desk, "In");
        SolveTo.Properties.Settings.Default.MailOUTFolderPath = Path.Combine(Root, desk, "Out");
        DataServiceLayer.Instance.structLoginData.ID_Broker_OTC = desk;
    }

    /// <summary>Обмен JallaTix as the desk sees it after Обновить; then its buttons on the first row.</summary>
    internal static List<dsMailInfo.tblMailsRow> Exchange(out List<string> msgs, Action<Form> drive, params string[] buttons)
    {
        List<dsMailInfo.tblMailsRow> rows = null;
        msgs = OfficeUi.Run(() =>
        {
            frmMailContract f = new frmMailContract();
            f.Show();
            // Refresh first, then the grid rows are captured before any button changes the list.
            OfficeUi.Click(f, "tsbUpdate");
            rows = ((BindingSource)OfficeUi.Find<DataGridView>(f, "dtgContract").DataSource).List.Cast<DataRowView>()
                .Select(v => (dsMailInfo.tblMailsRow)v.Row).ToList();
            // Buttons are pressed in the given order and act on the current row, which is the
            // first. Dialogs they open go to drive.
            foreach (string button in buttons) OfficeUi.Click(f, button);
            f.Close();
        }, drive);
        return rows;
    }
}

/// <summary>
/// The office windows against the server as the README starts it, logged in with the brokers'
/// certificates as SolveTo's start does; the mail goes through the relay stand-in between two desks.
/// </summary>
[Collection("server")]
public class SolveToOfficeServerTests : OfficeDesks
{
    static void Login(int n)
    {
        string err;
        // Broker1 uses a USB token and broker2 a file token, each with its own token argument. The
        // dictionaries are reloaded for the new session.
        Assert.True(Program.Login(n, n == 1 ? ElveRel.TokenCommon.TokenMediaType.USB : ElveRel.TokenCommon.TokenMediaType.FILE, Pki.Cert("broker" + n),
            "soft", n == 1 ? "12345678" : "87654321", "broker" + n, "password" + n, out err), err);
        cDataLayer.InitDict();
    }

    static void Invoke(object o, string method, params object[] args)
    {
        // Calls a private instance handler by reflection, as a click on its control would.
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    [Fact]
    public void ClientIsAddedAndEditedAndAnEmptyNameRefused()
    {
        Login(1);
        string name = "ТОВ Клієнт " + Guid.NewGuid().ToString("N").Substring(0, 6);
        List<string> msgs = OfficeUi.Run(() =>
        {
            SolveTo.Clients.frmClients f = new SolveTo.Clients.frmClients();
            f.Show();
            // Add opens the dialog with an empty name. Drive then sets country 840, a nonresident
            // code and a tax number, and presses OK once with no name (refused) and once with the
            // name.
            OfficeUi.Click(f, "tsbAdd");
            BindingSource bs = (BindingSource)OfficeUi.Find<DataGridView>(f, "dtgClients").DataSource;
            bs.Position = bs.Find("ClientName", name);
            // Edit opens the dialog with the name filled. Drive switches to country 276 and blanks
            // the name; the first OK is refused and the second saves.
            OfficeUi.Click(f, "tsbEdit");
            f.Close();
        }, d => d.BeginInvoke((Action)(() =>
        {
            TextBox txtName = OfficeUi.Find<TextBox>(d, "txtBxClientName");
            ComboBox country = OfficeUi.Find<ComboBox>(d, "ddCountry");
            if (txtName.Text == "")
            {
                country.SelectedValue = "840";
                OfficeUi.Find<TextBox>(d, "txtNerezCode").Text = "US-77";
                OfficeUi.Find<TextBox>(d, "tbINN").Text = "1234567890";
            }
            else
            {
                // another country, refused once for the blanked name: the second OK still saves it
                country.SelectedValue = "276";
                txtName.Text = "";
            }
            OfficeUi.Click(d, "btnOK");
            txtName.Text = name;
            OfficeUi.Click(d, "btnOK");
        })));
        Assert.Equal(new[] { "Введите наименование клиента", "Введите наименование клиента" }, msgs);
        // The edit changed the country but kept the nonresident code entered when the client was
        // added.
        Assert.Equal("276 US-77", cDataLayer.tblBrokerClients.Where(r => r.ClientName == name).Select(r => r.CountryCode + " " + r.NerezCode).Single());
    }

    [Fact]
    public void PaperAndMoneyAccountsAreAddedWithKeeperAndBank()
    {
        Login(1);
        // Takes the tick digits after the first eight, so each run uses a different account
        // number.
        string acc = DateTime.Now.Ticks.ToString().Substring(8);
        int filterWidth = 0;
        Action<Form> drive = d => d.BeginInvoke((Action)(() =>
        {
            if (d is SolveTo.Accounts.frmSelectKeeper)
            {
                // Records the width of the keeper picker's filter box while the dialog is open.
                filterWidth = d.Controls.OfType<ToolStrip>().Single().Items["txtFilter"].Width;
                DataGridView g = OfficeUi.Find<DataGridView>(d, "dtgKeepers");
                g.CurrentCell = g.Rows[0].Cells[0];
                // Picks the first keeper through the grid's double-click handler.
                Invoke(d, "dtgKeepers_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
            }
            else if (d is SolveTo.Accounts.frmAccountEdit)
            {
                // The paper-account dialog shows a keeper button, while the money-account dialog
                // uses a bank list instead.
                if (OfficeUi.Find<Button>(d, "btnKeeper").Visible) OfficeUi.Click(d, "btnKeeper");
                else OfficeUi.Find<ComboBox>(d, "ddBank").SelectedValue = "300023";
                OfficeUi.Find<TextBox>(d, "txtAccNo").Text = acc;
                OfficeUi.Click(d, "btnOK");
            }
        }));
        List<string> msgs = OfficeUi.Run(() =>
        {
            foreach (Form f in new Form[] { new SolveTo.Accounts.frmPaperAccounts(), new SolveTo.Accounts.frmMoneyAccounts() })
            {
                f.Show();
                OfficeUi.Click(f, "tsbAdd");
                f.Close();
            }
        }, drive);
        Assert.Empty(msgs);
        Assert.Equal(150, filterWidth);
        // K001 is the first keeper in the picker's grid.
        Assert.Equal("K001", cDataLayer.dsOTC.tblPaperAccounts.Rows.Cast<DataRow>().Single(r => (string)r["KeeperAccNo"] == acc)["KeeperMDO"]);
        Assert.Equal("300023", cDataLayer.dsOTC.tblMoneyAccounts.Rows.Cast<DataRow>().Single(r => (string)r["BankAccNo"] == acc)["MFO"]);
    }

    [Fact]
    public void ContractIsListedMailedSignedConcludedAndShownInTheMailContracts()
    {
        // Seeds two inactive tickets, a B001 sell and a B002 buy, plus an accepted ticket whose
        // ask and bid are the two newest TicketIDs, and a journal row D-77 for the newest accepted
        // ticket.
        ServerFixture.Run("bash", "-c \"mariadb MILEZO_OTC -e \\\"INSERT INTO tblTickets (ID_BrokerOTC, ListingID, Price, Quantity, IsBuy, " +
            "MarketPlaceID, OrderTypeID, IsActive) VALUES ('B001', 1, 100, 10, 0, 1, 1, 0), ('B002', 1, 100, 10, 1, 1, 2, 0); " +
            "INSERT INTO tblAcceptedTickets (MainTicketID, AskTicket, BidTicket) SELECT MAX(TicketID) - 1, MAX(TicketID) - 1, MAX(TicketID) FROM tblTickets; " +
            "INSERT INTO tblJournalContracts (AcceptedTicketID, Num) SELECT MAX(AcceptedTicketID), 'D-77' FROM tblAcceptedTickets;\\\"\"");
        Login(1);
        As("B001");
        dsIOTC.tblJournalContractsRow contract = null;
        OfficeUi.Run(() =>
        {
            frmJournalContracts f = new frmJournalContracts();
            f.Show();
            OfficeUi.Click(f, "tsbUpdate");
            BindingSource bs = (BindingSource)OfficeUi.Find<DataGridView>(f, "dtgContracts").DataSource;
            bs.Position = bs.Find("Num", "D-77");
            contract = (dsIOTC.tblJournalContractsRow)((DataRowView)bs.Current).Row;
            f.Close();
        });
        string order = Path.Combine(Root, "order.rtf");
        // The order is written into the desk root and mailed from there as order.rtf.
        frmJournalContracts.WriteDepoOrder(contract, order);
        Assert.Contains("UA1000000001", File.ReadAllText(order));
        Assert.Contains("01.03.2013", File.ReadAllText(order));      // the seller's (B001's) licence, #BrokerLicense
        dsIOTC.tblAcceptedTicketsRow deal = cDataLayer.GetAcceptedTickets(null, null).Single(r => r.AcceptedTicketID == (long)contract["AcceptedTicketID"]);
        List<string> msgs = OfficeUi.MailContract(deal, order);
        Assert.Equal(new[] { "Договор отправлен контрагенту!" }, msgs);
        // Moves B001's outgoing mail into B002's In folder.
        MailRelay.Relay.Pass(Root);

        Login(2);
        As("B002");
        string shown = null;
        // As B002, the sender-certificate button opens a window whose first control's text is
        // kept, then the contract is accepted. Accepting asks whether to sign, and Run answers
        // Yes.
        dsMailInfo.tblMailsRow got = Exchange(out msgs, f => { shown = f.Controls[0].Text; f.Close(); }, "tsbSenderCert", "tsbAccept").Single();
        Assert.Equal(new object[] { "B001", true, false, deal.AcceptedTicketID, "order.rtf" }, new object[] { got.SenderName, got.IsAskSend, got.IsBidSend, got.TicketID, got.FileName });
        Assert.Contains("CN=Broker One", shown);
        Assert.Equal(new[] { "Подписать выбранный договор?" }, msgs);
        // Carries B002's signed reply back, after which B002 deletes its copy from the list and
        // its In folder.
        MailRelay.Relay.Pass(Root);
        Exchange(out msgs, null, "tsbDelete");
        Assert.Empty(Directory.GetDirectories(Path.Combine(Root, "B002", "In")));

        Login(1);
        As("B001");
        dsMailInfo.tblMailsRow back = Exchange(out msgs, null).Single(); // read before the row leaves the list
        Assert.Equal(new object[] { "B002", true, true }, new object[] { back.SenderName, back.IsAskSend, back.IsBidSend });
        // Setting the status asks first and then confirms; afterwards B001's In folder is empty.
        Exchange(out msgs, null, "tsbSetCompleteContract");
        Assert.Equal(new[] { "Установить статус Заключен?", "Статус Заключен установлен!" }, msgs);
        Assert.Empty(Directory.GetDirectories(Path.Combine(Root, "B001", "In")));
        DataTable mail = null;
        OfficeUi.Run(() =>
        {
            frmJournalContractMail f = new frmJournalContractMail();
            f.Show();
            // The grid's binding source wraps the whole mail journal table.
            mail = (DataTable)((BindingSource)OfficeUi.Find<DataGridView>(f, "dtgContracts").DataSource).DataSource;
            f.Close();
        });
        Assert.Contains(mail.Rows.Cast<DataRow>(), r => (long)r["AcceptedTicketID"] == (long)contract["AcceptedTicketID"]);
        Assert.Contains(cDataLayer.GetJournalContracts(true, null, null), r => r.Num == "D-77");
    }

    [Fact]
    public void PasswordIsChangedAndAWrongOldOneRefused()
    {
        Login(1);
        // Three changes in a row: a wrong old password is refused, then password1 becomes
        // password1x and is changed back, so later logins still use password1.
        string[] olds = { "wrong", "password1", "password1x" }, news = { "password1x", "password1x", "password1" };
        int i = 0;
        List<string> msgs = OfficeUi.Run(() =>
        {
            frmMain m = new frmMain();
            for (int k = 0; k < olds.Length; k++)
                Invoke(m, "msChangeAuthDataToolStripMenuItem_Click", null, EventArgs.Empty);
        }, d => d.BeginInvoke((Action)(() =>
        {
            OfficeUi.Find<TextBox>(d, "txtLogin").Text = "broker1";
            OfficeUi.Find<TextBox>(d, "txtPassword").Text = olds[i];
            // i moves on once per dialog, so each opening of the dialog gets the next pair.
            OfficeUi.Find<TextBox>(d, "txtNewPassword").Text = OfficeUi.Find<TextBox>(d, "txtNewPassword2").Text = news[i++];
            OfficeUi.Click(d, "btnOK");
        })));
        // One message per attempt: the refusal first, then two confirmations.
        Assert.Equal(3, msgs.Count);
        Assert.NotEqual("Пароль изменен", msgs[0]);
        Assert.Equal(new[] { "Пароль изменен", "Пароль изменен" }, msgs.Skip(1));
    }
}
