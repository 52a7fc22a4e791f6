/*
 * Checks MILEZOMessage's static chat buffer. addMessage refuses null or a message with an empty
 * partner. Messages are grouped under the partner, whichever side sent them. getMessages returns
 * the same list object, which later adds grow. While that list is empty, each getMessages call
 * asks DelegateLastMessages, passing the local broker ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyvaVo;
using Xunit;

/// <summary>
/// The broker chat (CyvaVo): MILEZOMessage's buffer (the windows: SolveToChatTests).
/// The buffer and the messenger's delegates are static: with the program's chat (SolveToChatTests) in one collection.
/// </summary>
[Collection("server")]
public class ChatTests
{
    static MILEZOMessage Msg(string from, string to, string text)
    {
        return new MILEZOMessage { strFromBrokerID = from, strToBrokerID = to, strText = text, strFromName = from, dtMessage = DateTime.Now };
    }

    [Fact]
    public void Buffer_keeps_messages_by_partner_and_rejects_those_without_one()
    {
        // Each test uses its own broker and partner IDs because the buffer is static and keeps its
        // contents between tests.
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
        // The third call got a message, so the fourth is answered from the buffer without asking
        // again.
        Assert.Equal(3, calls);
        // Cleared so the static delegate does not carry over into other tests in the collection.
        MILEZOMessage.DelegateLastMessages = null;
    }
}
