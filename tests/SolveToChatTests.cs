using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using CyvaVo;
using SolveTo;
using SolveTo.Support;
using SydaRix;
using SydaRix.Classes;
using SydaRix.OTCData;
using VelraRa;
using Xunit;

/// <summary>
/// The desk's store of chat messages (cMessengerDB over dsMessanger): what the chat window's history and
/// last messages read.
/// </summary>
[Collection("server")]
public class SolveToChatTests
{
    static void Save(long id, string from, string to, DateTime dt)
    {
        cMessengerDB.saveMessage(new MILEZOMessage { MessageID = id, strFromBrokerID = from, strToBrokerID = to, strText = "t" + id, dtMessage = dt });
    }

    [Fact]
    public void Store_gives_one_pair_of_brokers_by_dates_and_the_last_three()
    {
        DateTime d = new DateTime(2026, 3, 10, 15, 0, 0);
        Save(101, "DA", "DB", d.AddDays(-2));
        Save(102, "db", "da", d.AddDays(-1));
        Save(103, "DA", "DC", d);
        Save(104, "DB", "DC", d);
        Save(105, "DA", "DB", d.AddHours(8));
        Save(106, "DB", "DA", d.AddDays(1));

        // both directions, case aside; the dates are whole days, both ends in
        Assert.Equal(new long[] { 102, 105 }, cMessengerDB.getMessage("Da", "DB", d.Date.AddDays(-1), d.Date.AddHours(1)).Select(m => m.MessageID));
        Assert.Empty(cMessengerDB.getMessage("DA", "DX", d.AddDays(-5), d.AddDays(5)));
        // the last three of the pair, oldest first
        Assert.Equal(new long[] { 102, 105, 106 }, cMessengerDB.getLastMessages("DA", "DB").Select(m => m.MessageID));

        cMessengerDB.deleteMessages("DB", "DA", d.AddDays(-1), d);
        Assert.Equal(new long[] { 101, 106 }, cMessengerDB.getMessage("DA", "DB", d.AddDays(-5), d.AddDays(5)).Select(m => m.MessageID));
        Assert.Single(cMessengerDB.getMessage("DA", "DC", d, d));
    }
}

/// <summary>
/// Chat between two desks against the server: desk A is the program itself (broker1, frmMain on its own thread,
/// Messenger polling), desk B is broker2 talking to the service as the program packs its messages (CSecure).
/// </summary>
[Collection("server")]
public class SolveToChatDeskTests
{
    static frmMain A { get { return Program._frmMain; } }
    static T Ui<T>(Func<T> f) { return (T)A.Invoke(f); }
    static T C<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
    static ToolStripButton ChatButton { get { return (ToolStripButton)typeof(frmMain).GetField("tsbChat", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(A); } }
    static FrmMessenger Msgr { get { return A.MdiChildren.OfType<FrmMessenger>().Single(); } }
    static frmIndividualChat Chat(string id) { return A.MdiChildren.OfType<frmIndividualChat>().FirstOrDefault(f => (string)f.Tag == id); }
    static void Until(Func<bool> ok, [CallerLineNumber] int line = 0) { for (int i = 0; i < 100 && !Ui(ok); i++) Thread.Sleep(100); Assert.True(Ui(ok), "line " + line); }

    class DeskB
    {
        readonly ISydaRixService svc = ServerFixture.Service();
        readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        LoginData data = new LoginData();
        long last = 0;
        string err = string.Empty;
        public DeskB()
        {
            Assert.True(svc.Login(string.Empty, null, "broker2", "password2", rsa.ToXmlString(false), ref data, ref err), err);
            data.SessionKey = rsa.Decrypt(data.SessionKey, false);
        }
        public void Send(string to, string text)
        {
            CFBPMessage m = new CFBPMessage { strToBrokerID = to, strText = text, strFromName = data.BrokerName, dtMessage = DateTime.Now };
            Assert.True(svc.AddBrokerMessage(data.ID_Arm_OTC, CSecure.PackMsg(m, data.SessionKey, data.SessionKey, out err), ref err), err);
        }
        public dsIOTC.BrokerMessagesRow[] Read()
        {
            byte[] raw = svc.GetBrokerMessages(data.ID_Arm_OTC, ref last, ref err);
            return raw == null ? new dsIOTC.BrokerMessagesRow[0]
                : ((dsIOTC.BrokerMessagesDataTable)CSecure.ExtractMsg(raw, data.SessionKey, data.SessionKey, out err)).ToArray();
        }
    }

    [Fact]
    public void Desks_chat_through_the_server()
    {
        string err;
        DeskB b = new DeskB();
        // the server the fixture started (settings saved by other runs aside)
        SolveTo.Properties.Settings.Default.ServerHost = "127.0.0.1";
        SolveTo.Properties.Settings.Default.ServerPort = 8731;
        DataServiceLayer.Instance.bCloseApp = false;   // a main window closed by an earlier test in this process set it
        Assert.True(Program.LoginWithoutCert("broker1", "password1", out err), err);
        // A's messenger polls from a second after the window loads: the chat button is pressed before that
        ManualResetEvent shown = new ManualResetEvent(false);
        Thread ui = new Thread(() =>
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Program._frmMain = new frmMain();
            Program._frmMain.Shown += (s, e) => shown.Set();
            Application.Run(Program._frmMain);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(shown.WaitOne(60000));
        string ask = "Котировка актуальна? " + DateTime.Now.Ticks, answer = "Да, актуальна. " + DateTime.Now.Ticks;
        try
        {
            // A: the chat button shows the messenger; chat with oneself is refused; a quote's "Сообщение брокеру" opens B's chat
            Assert.True(Ui(() => { ChatButton.PerformClick(); return Msgr.Visible; }));
            Assert.Null(Ui(() => { A.ShowMessenger("b001"); return Chat("B001"); }));
            Assert.NotNull(Ui(() => { A.ShowMessenger("B002"); return Chat("B002"); }));
            // an empty message is not sent, a message is; it comes back from the server into the chat
            Ui(() => { frmIndividualChat c = Chat("B002"); C<TextBox>(c, "txtMessage").Text = " "; C<Button>(c, "btnSend").PerformClick();
                C<TextBox>(c, "txtMessage").Text = ask; C<Button>(c, "btnSend").PerformClick(); return 0; });
            Until(() => C<RichTextBox>(Chat("B002"), "rtbChat").Text.Contains(ask));
            dsIOTC.BrokerMessagesRow[] got = b.Read();
            Assert.DoesNotContain(got, r => r.IsstrTextNull() || r.strText.Trim() == "");
            Assert.Contains(got, r => r.strText == ask && r.strFromBrokerID == "B001" && r.strToBrokerID == "B002");

            // B answers while A's chat and messenger are closed: A's button blinks, the list marks B;
            // the button stops it, and B's chat shows the question and the answer
            Ui(() => { Chat("B002").Close(); Msgr.Close(); return 0; });
            b.Send("B001", answer);
            Until(() => ChatButton.Tag != null && MILEZOMessage.getMessages("B002").Any(m => m.strText == answer));
            Assert.Null(Ui(() => { ChatButton.PerformClick(); return ChatButton.Tag; }));
            Assert.NotEqual("", Ui(() => C<DataGridView>(Msgr, "dtgBrokers").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colID"].Value == "B002").Cells["colNew"].Value));
            string text = Ui(() => { Msgr.OpenWindowWithBroker("B002"); return C<RichTextBox>(Chat("B002"), "rtbChat").Text; });
            Assert.True(text.IndexOf(ask) >= 0 && text.IndexOf(ask) < text.IndexOf(answer), text);
            // the history for today gives the same two
            text = Ui(() => { C<Button>(Chat("B002"), "btnHistory").PerformClick(); return C<RichTextBox>(Chat("B002"), "rtbChat").Text; });
            Assert.True(text.Contains(ask) && text.Contains(answer), text);
        }
        finally
        {
            A.Invoke(new Action(A.Close));
            ui.Join(30000);
        }
    }
}
