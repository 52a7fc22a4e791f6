using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SydaRix;
using Xunit;

/// <summary>The stand-in workstation directory (stubs/start-ldap.sh: slapd on 127.0.0.1, seeded from the test
/// PKI), started afresh and stopped after the tests; LDAPClients is checked in and bound as the server.</summary>
public class LdapFixture : IDisposable
{
    public const string Server = "127.0.0.1:3890";

    public LdapFixture()
    {
        using (Process start = Process.Start(new ProcessStartInfo("bash",
            string.Format("\"{0}\" 3890", Path.Combine(Pki.Dir, "..", "start-ldap.sh"))) { UseShellExecute = false }))
        {
            start.WaitForExit();
            if (start.ExitCode != 0) throw new InvalidOperationException("start-ldap.sh failed");
        }
        string err;
        if (!LDAPClients.CkeckLdapConnection(Server, "cn=admin,c=ua", "ldapsecret", out err)) throw new InvalidOperationException(err);
    }

    public void Dispose()
    {
        Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Pki.Dir, "ldap", "slapd.pid")).Trim())).Kill();
    }
}

public class LdapClientsTests : IClassFixture<LdapFixture>
{
    public LdapClientsTests(LdapFixture ldap) { }

    [Fact]
    public void EnumClientsListsTheWorkstations()
    {
        SortableList<cClient> list = new SortableList<cClient>();
        string err;
        Assert.Equal(3, LDAPClients.EnumClients(LdapFixture.Server, ref list, out err));
        Assert.Equal(new[] { "ARM001 Test Broker One Broker One", "ARM002 Test Broker Two Broker Two", "ARM003 Test Broker Three Broker Revoked" },
            list.Select(c => c.ID_Arm + " " + c.Name + " " + c.FIO).OrderBy(s => s));
        Assert.All(list, c => Assert.NotNull(c.ClientCertificate));
    }

    [Fact]
    public void GetLdapClientsByArmIDFindsTheCertificate()
    {
        string err;
        cClient cl = Assert.Single(LDAPClients.GetLdapClientsByArmID("ARM001", out err));
        Assert.Equal("", err);
        Assert.Equal(Pki.Cert("broker1").getEncoded(), cl.ClientCertificate.getEncoded());
        Assert.Equal("ARM001", cl.ID_Arm);
        Assert.Equal("Test Broker One", cl.Name);
        Assert.False(cl.IsError, cl.strError);
        Assert.Empty(LDAPClients.GetLdapClientsByArmID("ARM999", out err));
    }

    [Fact]
    public void RevokedWorkstationIsMarkedFromTheCrl()
    {
        string err;
        cClient cl = Assert.Single(LDAPClients.GetLdapClientsByArmID("ARM003", out err));
        Assert.True(cl.IsError);
        Assert.Equal("Сертификат находится в списке отозванных", cl.strError);
    }
}
