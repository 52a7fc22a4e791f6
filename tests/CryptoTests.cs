/*
 * Runs the CryptoService and CSecure calls end to end against the test PKI. It covers attached and
 * detached CMS signatures, checking a named signer certificate, adding a second signer, envelope
 * encryption, session key agreement, PIN checks, and symmetric packing and compression. The
 * constructor runs before every test and initializes CryptoService with the USB token in slot 1,
 * its PIN and broker1's certificate, so the one-argument SignData calls sign as broker1. The
 * "crypto" collection keeps these tests from running alongside the login dialog tests, which move
 * the shared SoftToken.Folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using DsLib;
using ElveRel;
using ElveRel.TokenCommon;
using VelraRa;
using Xunit;

[Collection("crypto")]
public class CryptoTests
{
    /// <summary>
    /// Loaded through Pki, whose static constructor has already pointed SoftToken.Folder at the
    /// test tokens. In these tests broker1 pairs with slot 1 and PIN 12345678, and broker2 pairs
    /// with slot 2 and PIN 87654321.
    /// </summary>
    static readonly Certificate broker1 = Pki.Cert("broker1"), broker2 = Pki.Cert("broker2");
    static readonly byte[] data = Encoding.UTF8.GetBytes("ticket 42: buy 100 at 99.5");

    public CryptoTests() { CryptoService.Init(TokenMediaType.USB, "12345678", 1, broker1); }

    /// <summary>
    /// Counts signers by parsing the CMS structure directly, so the count does not rest on
    /// CryptoService's own verification.
    /// </summary>
    static int Signers(byte[] cms) { return new CmsSigned(cms).getSignerCount(); }

    [Fact]
    public void AttachedSignatureVerifiesAndTamperingFails()
    {
        byte[] cms = CryptoService.SignData(data);
        string err;
        Assert.Equal(data, CryptoService.SignVerify(cms, out err));

        // Finds the first offset where the plaintext sits inside the attached CMS blob. Flipping
        // one bit five bytes into it changes the signed content but keeps every length field
        // intact.
        int at = Enumerable.Range(0, cms.Length - data.Length).First(i => cms.Skip(i).Take(data.Length).SequenceEqual(data));
        cms[at + 5] ^= 1;
        // The attached form returns the content on success, and null with the reason in err on
        // failure.
        Assert.Null(CryptoService.SignVerify(cms, out err));
        Assert.NotEmpty(err);
    }

    [Fact]
    public void DetachedSignatureNeedsTheSameData()
    {
        string err;
        // Passing false yields a detached signature: the CMS carries no content, so the verifying
        // overload needs the data handed back in.
        byte[] cms = CryptoService.SignData(broker1, false, data, out err);
        // The clone has equal bytes in a separate array, so the first check compares content and
        // not array identity.
        byte[] same = (byte[])data.Clone(), other = Encoding.UTF8.GetBytes("ticket 43");
        Assert.True(CryptoService.SignVerify(cms, ref same, out err), err);
        Assert.False(CryptoService.SignVerify(cms, ref other, out err));
        byte[] none = null;
        // A null data array must give false rather than an exception.
        Assert.False(CryptoService.SignVerify(cms, ref none, out err));
    }

    [Fact]
    public void SignerCertificateMustBeAmongTheSigners()
    {
        byte[] cms = CryptoService.SignData(data), extracted = null;
        string err;
        // On success, SignVerifyWCert also returns the signed content through the ref argument.
        Assert.True(CryptoService.SignVerifyWCert(cms, broker1.getEncoded(), ref extracted, out err), err);
        Assert.Equal(data, extracted);
        // broker2 did not sign, so the check fails and err carries the expected message fragment.
        Assert.False(CryptoService.SignVerifyWCert(cms, broker2.getEncoded(), ref extracted, out err));
        Assert.Contains("не містить", err);
    }

    [Fact]
    public void TwoSignersVerifyBySignersListAndByAddSigner()
    {
        DataSigner first = new DataSigner(TokenMediaType.USB, "12345678", 1, broker1);
        DataSigner second = new DataSigner(TokenMediaType.ASHET, "87654321", 2, broker2); // through the 318 session
        string err;
        // Passing true keeps the content attached, so the plain SignVerify can return it; the two
        // signers use different media and slots.
        byte[] both = CryptoService.SignDataBySignersList(new List<DataSigner> { first, second }, true, data, out err);
        Assert.Equal(2, Signers(both));
        Assert.Equal(data, CryptoService.SignVerify(both, out err));

        // AddSigner appends a signature to a CMS already signed by the initialized broker1 token,
        // reaching the same two signers as signing with both at once.
        byte[] added = CryptoService.AddSigner(second, CryptoService.SignData(data), null, out err);
        Assert.Equal(2, Signers(added));
        Assert.Equal(data, CryptoService.SignVerify(added, out err));

        // A signer with a wrong PIN makes list signing return null and set err instead of
        // throwing.
        Assert.Null(CryptoService.SignDataBySignersList(new List<DataSigner> { new DataSigner(TokenMediaType.FILE, "wrong", 2, broker2) }, true, data, out err));
        Assert.NotEmpty(err);
    }

    [Fact]
    public void EnvelopeOpensOnlyForItsRecipient()
    {
        byte[] env = CryptoService.EncryptData(broker1, data);
        Assert.Equal(data, CryptoService.DecryptData(TokenMediaType.USB, broker1, "12345678", 1, env));
        // The other recipient's attempt throws a plain Exception whose message holds the expected
        // fragment.
        Exception ex = Assert.Throws<Exception>(() => CryptoService.DecryptData(TokenMediaType.FILE, broker2, "87654321", 2, env));
        Assert.Contains("не належете", ex.Message);
    }

    [Fact]
    public void SessionKeyAgreesOnBothSides()
    {
        byte[] message;
        // Side A derives a 32-byte key and a message for its peer; side B derives the same key
        // from that message, with null as its second argument.
        byte[] keyA = CryptoService.GenerateSessionKeyA(broker1, out message);
        Assert.Equal(32, keyA.Length);
        Assert.Equal(keyA, CryptoService.GenerateSessionKeyB(message, null));
    }

    [Fact]
    public void CheckPinRefusesWrongPinAndUnsupportedMedia()
    {
        string err;
        Assert.True(CryptoService.CheckPin(TokenMediaType.USB, "12345678", 1, out err), err);
        // A wrong PIN, X509 media and slot 9, which holds no token, each give false.
        Assert.False(CryptoService.CheckPin(TokenMediaType.USB, "00000000", 1, out err));
        Assert.NotEmpty(err);
        Assert.False(CryptoService.CheckPin(TokenMediaType.X509, "12345678", 1, out err));
        Assert.False(CryptoService.CheckPin(TokenMediaType.USB, "12345678", 9, out err));
    }

    [Fact]
    public void PublicKeyComesFromTheCertificate()
    {
        Assert.Equal(broker1.getPublicKey(), CryptoService.GetPublicKeyFromCertificate(broker1.getEncoded()));
        // Bytes that do not parse as a certificate give null, not an exception.
        Assert.Null(CryptoService.GetPublicKeyFromCertificate(new byte[] { 1, 2, 3 }));
    }

    /// <summary>
    /// A fixed key holding the bytes 1 to 32 and a fixed IV, shared by both CSecure tests so
    /// packing is repeatable.
    /// </summary>
    static readonly byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray(), iv = new byte[16];

    [Fact]
    public void PackedMessageOpensOnlyWithItsKey()
    {
        string err;
        byte[] packed = CSecure.PackMsg("quote", key, iv, out err);
        Assert.Equal("quote", CSecure.ExtractMsg(packed, key, iv, out err));
        // Reversing gives a different key of the same 32-byte length, so the failure comes from
        // the wrong key and not from a wrong size.
        byte[] wrong = key.Reverse().ToArray();
        Assert.Null(CSecure.ExtractMsg(packed, wrong, iv, out err));
        Assert.NotEmpty(err);
        Assert.NotEqual(packed, CSecure.PackMsg("quote", key, key.Take(16).ToArray(), out err)); // the IV counts
    }

    [Fact]
    public void SignedPackedMessageIsCheckedAgainstTheWorkstationCertificate()
    {
        string err;
        byte[] rawSign, rawMessage;
        // PackSignMsg signs with the initialized broker1 token. ExtractSignMsg checks that
        // signature against the workstation certificate it is given, so broker2 fails and err
        // begins with the method's name.
        byte[] packed = CSecure.PackSignMsg("application", key, iv, out err);
        Assert.Equal("application", CSecure.ExtractSignMsg(packed, out rawSign, out rawMessage, key, iv, broker1.getEncoded(), out err));
        Assert.NotNull(rawSign);
        Assert.Null(CSecure.ExtractSignMsg(packed, out rawSign, out rawMessage, key, iv, broker2.getEncoded(), out err));
        Assert.StartsWith("Secure.ExtractSignMsg", err);
    }

    [Fact]
    public void CompressRoundTrip()
    {
        string err;
        // A string of 5000 identical characters must pack into fewer than 5000 bytes and unpack to
        // the same string.
        byte[] zipped = CSecure.Compress(new BinaryFormatter(), new string('x', 5000), out err);
        Assert.True(zipped.Length < 5000);
        Assert.Equal(new string('x', 5000), CSecure.Decompress(new BinaryFormatter(), zipped, out err));
    }
}
