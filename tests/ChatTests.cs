using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyvaVo;
using Xunit;

/// <summary>
/// The broker chat (CyvaVo): MILEZOMessage's buffer and the chat windows driven through their controls.
/// The buffer and the messenger's delegates are static: with the program's chat (SolveToChatTests) in one collection.
/// </summary>
[Collection("server")]
public class ChatTests
{
    /// <summary>Runs on a thread of its own (STA), as a window's thread.</summary>
    internal static void Ui(Action a)
    {
        Exception error = null;
        Thread t = new Thread(() => { try { a(); } catch (Exception ex) { error = ex; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread", error);
    }

    internal static T C<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

    static MILEZOMessage Msg(string from, string to, string text)
    {
        return new MILEZOMessage { strFromBrokerID = from, strToBrokerID = to, strText = text, strFromName = from, dtMessage = DateTime.Now };
    }

    [Fact]
    public void Buffer_keeps_messages_by_partner_and_rejects_those_without_one()
    {
        FrmMessenger.strBrokerID = "ME1";
        Assert.False(MILEZOMessage.addMessage(null));
        Assert.False(MILEZOMessage.addMessage(Msg("ME1", "", "x")));
        Assert.True(MILEZOMessage.addMessage(Msg("ME1", "P1", "a")));
        List<MILEZOMessage> lst = MILEZOMessage.getMessages("P1");
        Assert.True(MILEZOMessage.addMessage(Msg("P1", "ME1", "b")));
        Assert.True(MILEZOMessage.addMessage(Msg("P1", "ME1", "b")));
        Assert.Equal(new[] { "a", "b", "b" }, lst.Select(m => m.strText));
        Assert.Same(lst, MILEZOMessage.getMessages("P1"));
    }

    [Fact]
    public void Buffer_asks_for_last_messages_until_it_gets_some()
    {
        FrmMessenger.strBrokerID = "ME2";
        int calls = 0;
        List<MILEZOMessage> answer = new List<MILEZOMessage>();
        MILEZOMessage.DelegateLastMessages = (my, other) => { calls++; Assert.Equal("ME2", my); return answer; };
        Assert.Empty(MILEZOMessage.getMessages("P2"));
        Assert.Empty(MILEZOMessage.getMessages("P2"));
        Assert.Equal(2, calls);
        answer.Add(Msg("P2", "ME2", "old"));
        Assert.Equal("old", MILEZOMessage.getMessages("P2").Single().strText);
        Assert.Equal("old", MILEZOMessage.getMessages("P2").Single().strText);
        Assert.Equal(3, calls);
        MILEZOMessage.DelegateLastMessages = null;
    }

    [Fact]
    public void Chat_window_sends_a_message_not_an_empty_one_and_shows_what_comes()
    {
        List<MILEZOMessage> sent = new List<MILEZOMessage>();
        SendMILEZOMessage onSend = m => sent.Add(m);
        Ui(() =>
        {
            classBrokers.lstBrokers.Add(new classBrokers { BrokerID = "B3", BrokerName = "Брокер Три", BrokerEDRPOU = "33" });
            ReciveMILEZOMessage recive = null;
            MILEZOMessage.GetMessages history = (my, other, from, to) => new List<MILEZOMessage> { Msg(other, my, "история") };
            MILEZOMessage.GetLastMessages last = null;
            MILEZOMessage.RemoveMessages remove = null;
            FrmMessenger frm = new FrmMessenger("ME3", ref recive, ref history, ref last, ref remove);
            FrmMessenger.eventSendMessage += onSend;
            try
            {
                frm.Show();
                // a message from B3 while no chat with B3 is open: the list marks B3
                recive(Msg("B3", "ME3", "Привет"));
                DataGridViewRow row = C<DataGridView>(frm, "dtgBrokers").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colID"].Value == "B3");
                Assert.Equal("1", row.Cells["colNew"].Value);

                frm.OpenWindowWithBroker("b3");
                frmIndividualChat chat = Application.OpenForms.OfType<frmIndividualChat>().Single(f => (string)f.Tag == "B3");
                Assert.Equal("", row.Cells["colNew"].Value);
                Assert.Contains("Привет", C<RichTextBox>(chat, "rtbChat").Text);

                C<TextBox>(chat, "txtMessage").Text = "   ";
                C<Button>(chat, "btnSend").PerformClick();
                Assert.Empty(sent);
                C<TextBox>(chat, "txtMessage").Text = "Добрый день";
                C<Button>(chat, "btnSend").PerformClick();
                MILEZOMessage m = sent.Single();
                Assert.Equal(("B3", "Добрый день"), (m.strToBrokerID, m.strText));

                // the answer that comes back shows in the open chat; the history button asks for the dates
                recive(Msg("ME3", "B3", "Добрый день"));
                Assert.Contains("Добрый день", C<RichTextBox>(chat, "rtbChat").Text);
                C<Button>(chat, "btnHistory").PerformClick();
                Assert.Contains("история", C<RichTextBox>(chat, "rtbChat").Text);
                Assert.DoesNotContain("Привет", C<RichTextBox>(chat, "rtbChat").Text);
                chat.Close();
            }
            finally
            {
                FrmMessenger.eventSendMessage -= onSend;
                frm.Dispose();
            }
        });
    }
}
