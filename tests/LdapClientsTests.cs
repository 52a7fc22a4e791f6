using System;
using System.Linq;
using System.Threading;
using SydaRix;
using Xunit;

/// <summary>LDAPClients against the stand-in directory (stubs/start-ldap.sh, started by ServerFixture), bound as the server.</summary>
[Collection("server")]
public class LdapClientsTests
{
    const string Server = "127.0.0.1:3890";

    public LdapClientsTests()
    {
        string err;
        Assert.True(LDAPClients.CkeckLdapConnection(Server, "cn=admin,c=ua", "ldapsecret", out err), err);
    }

    [Fact]
    public void EnumClientsListsTheWorkstations()
    {
        SortableList<cClient> list = new SortableList<cClient>();
        string err;
        // The seeded directory holds three workstations; the call returns that count and fills the
        // list passed by ref. Sorting the texts makes the order of directory entries irrelevant.
        Assert.Equal(3, LDAPClients.EnumClients(Server, ref list, out err));
        Assert.Equal(new[] { "ARM001 Test Broker One Broker One", "ARM002 Test Broker Two Broker Two", "ARM003 Test Broker Three Broker Revoked" },
            list.Select(c => c.ID_Arm + " " + c.Name + " " + c.FIO).OrderBy(s => s));
        Assert.All(list, c => Assert.NotNull(c.ClientCertificate));
        // No listed client carries the server key, so no root is found. Adding a client whose
        // fourth constructor argument is Const.LdapServerKey makes its certificate the root.
        Assert.Null(LDAPClients.GetRootCertificate(list));
        cClient root = new cClient("PERSPECTIVA", null, null, Const.LdapServerKey, null, null) { ClientCertificate = Pki.Cert("trusted/ca") };
        list.Add(root);
        Assert.Same(root.ClientCertificate, LDAPClients.GetRootCertificate(list));
    }

    [Fact]
    public void EveryListenerHearsTheClientListChange()
    {
        int heard = 0;
        // With two distinct listeners, one add and one remove raise four calls in all. The count
        // is raised with Interlocked and polled for up to 100 × 50 ms, about 5 s, since the calls
        // need not arrive before RemoveClient returns.
        cClient.UpdateClients one = n => Interlocked.Increment(ref heard), two = n => Interlocked.Increment(ref heard);
        cClient.OnUpdateClients += one;
        cClient.OnUpdateClients += two;
        try
        {
            cClient.AddClient(new cClient(null, null, null, "ARM077", null, null));
            // Removing by "arm077" shows that identifiers are matched without regard to case.
            cClient.RemoveClient("arm077");
            Assert.Null(cClient.GetClient("ARM077"));
            for (int i = 0; i < 100 && heard < 4; i++) Thread.Sleep(50);
            Assert.Equal(4, heard);
        }
        finally { cClient.OnUpdateClients -= one; cClient.OnUpdateClients -= two; }
    }

    [Fact]
    public void GetLdapClientsByArmIDFindsTheCertificate()
    {
        string err;
        // A known identifier yields exactly one client with an empty error string; an unknown one
        // gives an empty list rather than null.
        cClient cl = Assert.Single(LDAPClients.GetLdapClientsByArmID("ARM001", out err));
        Assert.Equal("", err);
        Assert.Equal(Pki.Cert("broker1").getEncoded(), cl.ClientCertificate.getEncoded());
        Assert.Equal("ARM001", cl.ID_Arm);
        Assert.Equal("Test Broker One", cl.Name);
        Assert.False(cl.IsError, cl.strError);
        Assert.Empty(LDAPClients.GetLdapClientsByArmID("ARM999", out err));
    }
}
