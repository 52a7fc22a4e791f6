/*
 * Exercises Cooperator's exchange with a mail agent through two folders. An outgoing message goes
 * under Out into a folder named by the identifier SendMessage returns, with an XML data file and a
 * completion marker. Incoming messages are read from folders under In only once they carry that
 * marker. Requests for states and the address book are files in Out whose answers must appear in
 * In, and one test plays the agent with a background task. Each test gets fresh In and Out folders
 * under a unique root, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ModuleMailCooperate;
using Xunit;

public class MailCooperateTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test has its own root.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
    readonly string inFolder, outFolder;

    public MailCooperateTests()
    {
        inFolder = Path.Combine(root, "In");
        outFolder = Path.Combine(root, "Out");
        Directory.CreateDirectory(inFolder);
        Directory.CreateDirectory(outFolder);
    }

    public void Dispose() { Directory.Delete(root, true); }

    /// <summary>
    /// Initialize must be given the folders before any other call.
    /// </summary>
    Cooperator Open()
    {
        Cooperator c = new Cooperator();
        c.Initialize(inFolder, outFolder);
        return c;
    }

    [Fact]
    public void SendMessageWritesFolderDataSemaphoreAndAttachment()
    {
        string file = Path.Combine(root, "contract.txt");
        File.WriteAllText(file, "contract");
        Cooperator c = Open();
        object m = c.NewMailMessage();
        c.SetSubject(m, "Договор");
        c.SetBody(m, "body");
        c.SetTo(m, new AddressInfo { Name = "broker-b" });
        c.SetMessageType(m, MessageTypes.Report);
        // The attachment is copied into a subfolder of the message folder, and the subfolder's
        // name is stored in the Attaches column.
        c.AddAttachment(m, file);
        c.SetTechInfo(m, new List<string> { "ContractOTC", "<x/>" });
        // The returned identifier names the message's folder under Out.
        string guid = c.SendMessage(m);

        string folder = Path.Combine(outFolder, guid);
        Assert.Equal("complete", File.ReadAllText(Path.Combine(folder, "semafore.txt")));
        DSMessage sent = new DSMessage();
        sent.ReadXml(Path.Combine(folder, Cooperator.messFileNameXML));
        Assert.Equal("Договор", sent.MessageOUT[0].Topic);
        Assert.Equal((int)MessageTypes.Report, sent.MessageOUT[0].MessageType);
        Assert.Equal("broker-b", sent.RecieversOUT[0].RecieverName);
        Assert.Equal(new[] { "ContractOTC", "<x/>" }, sent.TechInfo.Select(r => r.Info));
        string attach = sent.MessageOUT[0].Attaches;
        Assert.Equal("contract", File.ReadAllText(Path.Combine(folder, attach, "contract.txt")));

        object second = c.NewMailMessage();
        c.SetTo(second, new AddressInfo { Name = "broker-b" });
        DSMessage next = new DSMessage();
        next.ReadXml(Path.Combine(outFolder, c.SendMessage(second), Cooperator.messFileNameXML));
        // Each new message starts without tech info, even on the same Cooperator.
        Assert.Empty(next.TechInfo); // not the first message's
    }

    /// <summary>
    /// Builds an incoming folder as the agent would. It holds an attachment under att1 named after
    /// the identifier, and a MessageIN row of identifier, sender, sender certificate bytes, subject
    /// and body. It also holds tech info rows, and the marker only when complete is true.
    /// </summary>
    void Deliver(string guid, string subject, bool complete, params string[] techInfo)
    {
        string folder = Path.Combine(inFolder, guid);
        Directory.CreateDirectory(Path.Combine(folder, "att1"));
        File.WriteAllText(Path.Combine(folder, "att1", guid + ".doc"), "doc");
        DSMessage ds = new DSMessage();
        ds.MessageIN.Rows.Add(guid, "broker-a", new byte[] { 1, 2 }, subject, "body of " + subject);
        foreach (string info in techInfo)
            ds.TechInfo.Rows.Add(null, info);
        ds.WriteXml(Path.Combine(folder, Cooperator.messFileNameXML));
        if (complete)
            File.WriteAllText(Path.Combine(folder, "semafore.txt"), "complete");
    }

    [Fact]
    public void IncomingMessagesAreReadApartAndDeleted()
    {
        Deliver("m1", "first", true, "ContractOTC", "one");
        Deliver("m2", "second", true, "two");
        // m3 has no marker, so it stays unread and the count is 2.
        Deliver("m3", "unfinished", false);
        Cooperator c = Open();

        List<object> all = c.GetAllMessages();
        Assert.Equal(2, all.Count);
        object first = all.Single(m => c.GetIdentity(m) == "m1");
        Assert.Equal("broker-a", c.GetFrom(first).Name);
        Assert.Equal(new byte[] { 1, 2 }, c.GetFrom(first).Certificate);
        Assert.Equal("first", c.GetSubject(first));
        Assert.Equal("body of first", c.GetBody(first));
        Assert.Equal(new[] { "ContractOTC", "one" }, c.GetTechInfo(first));
        Assert.Equal(new[] { "two" }, c.GetTechInfo(all.Single(m => c.GetIdentity(m) == "m2")));
        Assert.Equal("m1.doc", c.GetAttachInfo(first).Values.Single());
        // A fresh Cooperator finds messages from a list of identifiers without listing them all
        // first.
        Cooperator byId = Open();
        Assert.Equal(new[] { "two" }, byId.GetTechInfo(byId.GetMessagesByIdentity(new List<string> { "m1", "m2" }).Single(m => byId.GetIdentity(m) == "m2")));

        // DeleteMess removes the message's whole folder from In.
        c.DeleteMess(first);
        Assert.False(Directory.Exists(Path.Combine(inFolder, "m1")));
        Assert.Equal(new[] { "m2" }, c.GetAllMessages().Select(c.GetIdentity));
    }

    [Fact]
    public void DeleteRefusesAnIdentifierOutsideTheInFolder()
    {
        DSMessage ds = new DSMessage();
        // The identifier ".." points at the folder above In, so DeleteMess must throw before
        // deleting anything.
        ds.MessageIN.Rows.Add("..", "x", null, "s", "b");
        Assert.Throws<ArgumentException>(() => Open().DeleteMess(ds.MessageIN[0]));
    }

    [Fact]
    public void MessageStatesComeFromTheLastReplyOnly()
    {
        Cooperator c = Open();
        string request = Path.Combine(outFolder, Cooperator.messStateFileNameXML);
        // In each round, GetMessageStates writes a request to Out and waits for the reply file in
        // In. The task polls until the request names this round's identifier, then writes that
        // reply. The second round expects only m2, so the first reply's states must not come back
        // again.
        foreach (string guid in new[] { "m1", "m2" })
        {
            // the mail agent: answers the request in Out with the states in In
            Task agent = Task.Run(() =>
            {
                while (!File.Exists(request) || !File.ReadAllText(request).Contains(guid)) Thread.Sleep(50);
                DSMessage reply = new DSMessage();
                reply.MessageStates.Rows.Add(guid, "delivered");
                reply.WriteXml(Path.Combine(inFolder, Cooperator.messStateFileNameXML));
            });
            Assert.Equal(new[] { guid }, c.GetMessageStates(new List<string> { guid }).Rows.Cast<System.Data.DataRow>().Select(r => r["MesGuid"]));
            agent.Wait();
        }
    }

    [Fact]
    public void AddressBookIsNullWithoutTheAgent()
    {
        // the agent never answers here: the request stays in Out and no book comes back
        Assert.Null(Open().GetAddressBook());
        // The request file holds just the method's name.
        Assert.Equal("GetAddressBook", File.ReadAllText(Path.Combine(outFolder, Cooperator.addressFileNameXML)));
    }
}
