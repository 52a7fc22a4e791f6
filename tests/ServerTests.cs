/*
 * ServerFixture is shared by the "server" collection. It reloads the database from the SQL script,
 * starts the LDAP directory, launches the server and waits for its start line on standard output.
 * Dispose stops the server with a line on its input, then kills the directory by its pid file.
 * Service opens a new unsecured WS-HTTP channel on each call. The login tests send the caller's
 * RSA public key and decrypt the returned session key with it; the reference tests check the
 * seeded rows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using SydaRix;
using SydaRix.OTCData;
using Xunit;

/// <summary>The server as the README starts it: the database reloaded from 001_SydaRix/sql/SydaRix.sql (MariaDB
/// running), the directory from stubs/start-ldap.sh, SydaRix.exe on 127.0.0.1:8731; stopped with a line on its input.</summary>
public class ServerFixture : IDisposable
{
    /// <summary>
    /// The repository root, two levels above the PKI folder.
    /// </summary>
    public static readonly string Root = Path.GetFullPath(Path.Combine(Pki.Dir, "..", ".."));
    readonly Process server;

    public ServerFixture()
    {
        // Run throws on a non-zero exit, so a failed load or directory start fails every server
        // test.
        Run("bash", "-c \"mariadb < 001_SydaRix/sql/SydaRix.sql\"");
        Run("bash", "stubs/start-ldap.sh");
        // The configuration name is taken from the parent of the test output folder, so the server
        // built in the same configuration is started.
        string cfg = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
        string dir = Path.Combine(Root, "001_SydaRix", "bin", cfg, "net48");
        server = Process.Start(new ProcessStartInfo("mono", "SydaRix.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
        string line;
        // Reads until a line begins with "SydaRix started"; reaching the end of the stream first
        // means the process exited.
        while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("SydaRix started")) { }
        if (line == null) throw new InvalidOperationException("SydaRix.exe did not start");
    }

    public static void Run(string file, string args)
    {
        using (Process p = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = Root, UseShellExecute = false }))
        {
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(file + " " + args + " failed");
        }
    }

    /// <summary>a client channel as SolveTo opens it</summary>
    public static ISydaRixService Service()
    {
        WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
        // Both limits are raised to the maximum so large tables are not rejected by the default
        // quotas.
        binding.MaxReceivedMessageSize = int.MaxValue;
        binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
        return new ChannelFactory<ISydaRixService>(binding, "http://127.0.0.1:8731/SydaRix/").CreateChannel();
    }

    public void Dispose()
    {
        server.StandardInput.WriteLine();
        // The server has 10 s to exit after the line is written.
        Assert.True(server.WaitForExit(10000), "SydaRix.exe did not stop");
        Run("bash", "-c \"kill $(cat stubs/pki/ldap/slapd.pid)\"");
    }
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<ServerFixture> { }

[Collection("server")]
public class ServerLoginTests
{
    /// <summary>
    /// One key pair per test instance: its public part travels as XML, and its private part
    /// decrypts the session key.
    /// </summary>
    readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

    /// <summary>logs in as SolveTo's start does; the session key decrypted with the caller's RSA key</summary>
    bool Login(string arm, string cert, string login, string password, out LoginData data, out string error)
    {
        data = new LoginData();
        error = string.Empty;
        // A null certificate name sends no certificate at all.
        byte[] raw = cert == null ? null : File.ReadAllBytes(Path.Combine(Pki.Dir, cert + ".cer"));
        bool ok = ServerFixture.Service().Login(arm, raw, login, password, rsa.ToXmlString(false), ref data, ref error);
        // Decrypts only on success, with PKCS#1 v1.5 padding since the flag is false; the result
        // is the 16-byte key checked below.
        if (ok) data.SessionKey = rsa.Decrypt(data.SessionKey, false);
        return ok;
    }

    [Fact]
    public void LoginWithCertificateGivesSessionKeyForCallersRsaKey()
    {
        LoginData data;
        string error;
        Assert.True(Login("ARM001", "broker1", "broker1", "password1", out data, out error), error);
        Assert.Equal("B001", data.ID_Broker_OTC);
        Assert.Equal("ТОВ \"Брокер Один\"", data.BrokerName);
        Assert.Equal(16, data.SessionKey.Length);
    }

    [Fact]
    public void LoginRefusesWrongPasswordUnknownWorkstationRevokedCertificate()
    {
        LoginData data;
        string error;
        // Each refusal has its own text: a wrong password, an unknown workstation, a certificate
        // not registered for that workstation, and a revoked certificate.
        Assert.False(Login("ARM001", "broker1", "broker1", "wrong", out data, out error));
        Assert.Equal("Неверный логин или пароль", error);
        Assert.False(Login("ARM009", "broker1", "broker1", "password1", out data, out error));
        Assert.Equal("АРМ ARM009 не зарегистрирован", error);
        Assert.False(Login("ARM001", "broker2", "broker1", "password1", out data, out error));
        Assert.Equal("Сертификат не зарегистрирован для АРМ ARM001", error);
        Assert.False(Login("ARM003", "revoked", "broker3", "password3", out data, out error));
        Assert.Equal("Сертификат находится в списке отозванных", error);
    }
}

[Collection("server")]
public class ServerReferenceDataTests
{
    [Fact]
    public void ReferenceTablesComeBackWithSeededRows()
    {
        ISydaRixService service = ServerFixture.Service();
        dsIOTC.tblListingDataTable listing = service.GetListing();
        // The seed holds four listings; the second has a fixed rate, and the first has no CPInfo.
        Assert.Equal(4, listing.Count);
        Assert.Equal("UA2000000002", listing[1]["ISIN"]);
        Assert.True(listing[1].IsFixedRate);
        Assert.True(listing[0].IsCPInfoNull());
        // Select() with no filter returns every broker row, in seed order.
        Assert.Equal(new[] { "B001", "B002", "B003" }, Array.ConvertAll(service.GetBrokers().Select(), r => (string)r["ID_BrokerOTC"]));
        Assert.Equal("Рынок РЕПО", service.GetMarketPlaces().Select("MarketPlaceID = 3")[0]["FullName"]);
        Assert.Equal(3, service.GetCurrency().Count);
        Assert.Equal(3, service.GetPaperTypes().Count);
        Assert.Equal(3, service.GetDod7Code().Count);
        Assert.Equal(3, service.GetCountry().Count);
        Assert.Equal(3, service.GetBanks().Count);
        Assert.Equal("Депозитарий НБУ", service.GetKeepersNBU()[0].NAZVA);
        Assert.Equal("Хранитель Второй", service.GetKeepersNDU()[1].KeeperShortName);
        // Payments of obligation 2; the fourth row carries the value 1075.
        dsIOTC.tblPaymentsDataTable payments = service.GetObligationPayments(2).tblPayments;
        Assert.Equal(4, payments.Count);
        Assert.Equal(1075.0, payments.Rows[3]["Value"]);
    }
}
