/*
 * RespondersFixture points the static address, port and certificate-folder settings of COCSP and
 * CTimeStamp at local OCSP and time-stamp responders. It starts them with a script when either
 * fixed port refuses a connection. The started process is found through a pid file, so Dispose
 * stops only what the fixture started. The tests check good and revoked status, a refused
 * connection, a time stamp that verifies for its own data only, and the token driver's slot and
 * token names.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using ElveRel.OCSP;
using ElveRel.TimeStamp;
using ElveRel.Token337;
using Xunit;

/// <summary>The stand-in OCSP responder and TSA (stubs/start-responders.sh) on 127.0.0.1, started unless
/// they already listen and stopped after the tests if started here; COCSP and CTimeStamp point at them.</summary>
public class RespondersFixture : IDisposable
{
    public const int OcspPort = 43222, TsaPort = 43221;
    readonly Process responders;

    public RespondersFixture()
    {
        // These settings are static and are set on every construction, even when the responders
        // already run.
        COCSP.OCSP_IP = CTimeStamp.TSP_SERVER_IP = "127.0.0.1";
        COCSP.OCSP_PORT = OcspPort;
        CTimeStamp.TSP_SERVER_PORT = TsaPort;
        COCSP.TRUSTED_CERTS_DIR = Path.Combine(Pki.Dir, "trusted");
        COCSP.OTHER_CERTS_DIR = Path.Combine(Pki.Dir, "other");
        // Both ports must answer; if only one does, the script is run for both.
        if (Listening(OcspPort) && Listening(TsaPort)) return;
        using (Process start = Process.Start(new ProcessStartInfo("bash",
            string.Format("\"{0}\" \"{1}\" {2} {3}", Path.Combine(Pki.Dir, "..", "start-responders.sh"), Pki.Dir, OcspPort, TsaPort)) { UseShellExecute = false }))
        {
            start.WaitForExit();
            if (start.ExitCode != 0) throw new InvalidOperationException("start-responders.sh failed");
        }
        // When the responders were already running this stays null, and Dispose leaves them alone.
        responders = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Pki.Dir, "responders.pid")).Trim()));
    }

    static bool Listening(int port)
    {
        // A connection attempt; SocketException means nothing listens on the port.
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    public void Dispose() { if (responders != null) responders.Kill(); }
}

public class OcspTimeStampTests : IClassFixture<RespondersFixture>
{
    static readonly byte[] data = Encoding.UTF8.GetBytes("ticket 42: buy 100 at 99.5");

    [Fact]
    public void OcspReportsGoodCertificateValid()
    {
        string status;
        Assert.True(COCSP.VerifyOcspCertStatus(Pki.Cert("broker1"), null, out status), status);
        Assert.Contains("good", status);
    }

    [Fact]
    public void OcspReportsRevokedCertificateRevoked()
    {
        string status;
        Assert.False(COCSP.VerifyOcspCertStatus(Pki.Cert("revoked"), Pki.Cert("trusted/ca"), out status));
        Assert.Contains("revoked", status);
    }

    [Fact]
    public void OcspWithoutResponderFails()
    {
        string status;
        // Port 1 is expected to have no listener; the static port is restored in finally for the
        // other tests.
        COCSP.OCSP_PORT = 1;
        try { Assert.False(COCSP.VerifyOcspCertStatus(Pki.Cert("broker1"), null, out status)); }
        finally { COCSP.OCSP_PORT = RespondersFixture.OcspPort; }
        Assert.NotEmpty(status);
    }

    [Fact]
    public void TimeStampVerifiesForItsDataOnly()
    {
        byte[] stamp = CTimeStamp.GetTimeStamp(data);
        Assert.NotNull(stamp);

        GenerationTimeStamp ok = CTimeStamp.VerifyTimeStamp(data, stamp);
        Assert.True(ok.IsValid, ok.strTsState);
        // The generation time must fall between five minutes ago and one minute ahead of the local
        // clock.
        Assert.InRange(ok.dtGenerationTime, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
        string cn = null;
        ok.tspCert.getSubjectName("CN", ref cn);
        Assert.Equal("Test TSA", cn);

        // The same stamp checked against different data is invalid and carries this exact state
        // text.
        GenerationTimeStamp other = CTimeStamp.VerifyTimeStamp(Encoding.UTF8.GetBytes("ticket 43"), stamp);
        Assert.False(other.IsValid);
        Assert.Equal("Timestamp doesn't correspond the data", other.strTsState);
    }

    [Fact]
    public void TokenDriverNamesTheSoftTokenSlots()
    {
        Assert.NotNull(Pki.Dir); // sets SOFT_TOKEN_FOLDER for the driver
        // Names come back padded with spaces; an unknown slot gives an empty string, possibly
        // padded with NUL characters.
        Assert.Equal("Soft token slot 1", AvDeviceToken337.GetSlotName(1).TrimEnd(' '));
        Assert.Equal("USB", AvDeviceToken337.GetTokenName(1).TrimEnd(' '));
        Assert.Equal("FILE", AvDeviceToken337.GetTokenName(2).TrimEnd(' '));
        Assert.Equal(string.Empty, AvDeviceToken337.GetSlotName(99).TrimEnd('\0'));
    }
}
