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
    public static List<string> Run(Action body, Action<Form> drive = null)
    {
        List<string> messages = new List<string>();
        Exception error = null;
        Thread t = new Thread(() =>
        {
            HashSet<Form> seen = new HashSet<Form>();
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        messages.Add(text);
                        if (text.EndsWith("?")) f.DialogResult = DialogResult.Yes; else f.Close();
                    }
                    else if (drive != null && f.Modal && seen.Add(f))
                    {
                        try { drive(f); } catch (Exception ex) { error = ex; f.Close(); }
                    }
                if (++ticks > 300)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add("timeout"); f.Close(); }
            };
            timer.Start();
            try { body(); } catch (Exception ex) { error = error ?? ex; }
            timer.Stop();
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
        return messages;
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    public static void Click(Form f, string button)
    {
        foreach (ToolStrip ts in f.Controls.OfType<ToolStrip>())
            if (ts.Items.ContainsKey(button)) { ts.Items[button].PerformClick(); return; }
        Find<Button>(f, button).PerformClick();
    }
}

public class SolveToOfficeTests
{
    [Fact]
    public void TemplateTakesTheLongerMarkerFirstAndEscapesRtf()
    {
        DataTable t = new DataTable();
        t.Columns.Add("D", typeof(DateTime));
        t.Columns.Add("N", typeof(string));
        t.Rows.Add(new DateTime(2026, 1, 2, 3, 4, 5), "Б{1}");
        Dictionary<string, cItem> dict = new Dictionary<string, cItem> {
            { "#Date", new cItem("D", "dd.MM.yyyy") }, { "#DateTime", new cItem("D", "dd.MM.yyyy HH:mm") }, { "#N", new cItem("N") } };
        Assert.Equal("02.01.2026 03:04 02.01.2026 Б{1}", cTemplateWork.FillText("#DateTime #Date #N", t.Rows[0], dict, false));
        Assert.Equal(@"\u1041?\{1\}", cTemplateWork.FillText("#N", t.Rows[0], dict, true));
    }

    internal static dsIOTC.tblJournalContractsRow Contract(dsIOTC.tblJournalContractsDataTable tbl)
    {
        dsIOTC.tblJournalContractsRow r = (dsIOTC.tblJournalContractsRow)tbl.NewRow();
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
        DataServiceLayer.Instance.structLoginData.ID_Broker_OTC = "B001";
        string file = Path.GetTempFileName();
        frmJournalContracts.WriteDepoOrder(Contract(new dsIOTC.tblJournalContractsDataTable()), file);
        string text = File.ReadAllText(file);
        File.Delete(file);
        Assert.StartsWith(@"{\rtf1", text);
        Assert.DoesNotContain("#", text);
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
            frm.Shown += (s, e) =>
            {
                OfficeUi.Find<TextBox>(frm, "txtLogin").Text = "broker1";
                OfficeUi.Find<TextBox>(frm, "txtPassword").Text = "old";
                OfficeUi.Find<TextBox>(frm, "txtNewPassword").Text = "new1";
                OfficeUi.Find<TextBox>(frm, "txtNewPassword2").Text = "new2";
                frm.BeginInvoke((Action)(() =>
                {
                    OfficeUi.Click(frm, "btnOK");
                    step = frm.DialogResult == DialogResult.None ? 1 : 2;
                    OfficeUi.Find<TextBox>(frm, "txtNewPassword2").Text = "new1";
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
            OfficeUi.Run(() => new SolveTo.Support.FrmMarketSettings().ShowDialog(), f =>
            {
                OfficeUi.Find<TextBox>(f, "txtMailIN").Text = "/tmp/desk/In";
                OfficeUi.Find<NumericUpDown>(f, "nudDecimal").Value = 6;
                OfficeUi.Click(f, "btnOK");
            });
            st.Reload();
            Assert.Equal("/tmp/desk/In", st.MailINFolderPath);
            Assert.Equal(6, st.DecimalFractionalPart);
        }
        finally
        {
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
public class SolveToMailTests : IDisposable
{
    internal readonly string Root = Path.Combine(Path.GetTempPath(), "desks-" + Guid.NewGuid().ToString("N"));

    public SolveToMailTests()
    {
        for (int n = 1; n <= 2; n++)
        {
            Directory.CreateDirectory(Path.Combine(Root, "B00" + n, "In"));
            Directory.CreateDirectory(Path.Combine(Root, "B00" + n, "Out"));
            File.Copy(Path.Combine(Pki.Dir, "broker" + n + ".cer"), Path.Combine(Root, "B00" + n, "certificate.cer"));
        }
    }

    public void Dispose() { Directory.Delete(Root, true); }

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
            OfficeUi.Click(f, "tsbUpdate");
            rows = ((BindingSource)OfficeUi.Find<DataGridView>(f, "dtgContract").DataSource).List.Cast<DataRowView>()
                .Select(v => (dsMailInfo.tblMailsRow)v.Row).ToList();
            foreach (string button in buttons) OfficeUi.Click(f, button);
            f.Close();
        }, drive);
        return rows;
    }

    [Fact]
    public void ContractMailedByDeskAReachesDeskBWhoSignsItBack()
    {
        As("B001");
        dsIOTC.tblJournalContractsRow contract = SolveToOfficeTests.Contract(new dsIOTC.tblJournalContractsDataTable());
        string file = Path.Combine(Root, "order.rtf");
        frmJournalContracts.WriteDepoOrder(contract, file);
        frmJournalContracts.SendContract(contract, file);
        MailRelay.Relay.Pass(Root);

        As("B002");
        List<string> msgs;
        string shown = null;
        dsMailInfo.tblMailsRow got = Exchange(out msgs, f => { shown = f.Controls[0].Text; f.Close(); }, "tsbSenderCert", "tsbAccept").Single();
        Assert.Equal(new object[] { "B001", true, false, 7L, "order.rtf" }, new object[] { got.SenderName, got.IsAskSend, got.IsBidSend, got.TicketID, got.FileName });
        Assert.Contains("CN=Broker One", shown);
        Assert.Equal(new[] { "Подписать выбранный договор?" }, msgs);
        MailRelay.Relay.Pass(Root);

        As("B001");
        dsMailInfo.tblMailsRow back = Exchange(out msgs, null).Single();
        Assert.Equal(new object[] { "B002", true, true, "order.rtf" }, new object[] { back.SenderName, back.IsAskSend, back.IsBidSend, back.FileName });
        Assert.Equal(File.ReadAllText(file), File.ReadAllText(back.FilePath));
        Exchange(out msgs, null, "tsbDelete");
        Assert.Empty(Directory.GetDirectories(Path.Combine(Root, "B001", "In")));
    }
}
