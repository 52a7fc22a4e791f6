// Stand-in for the outside servers: an OCSP responder (RFC 6960) and a time-stamp authority (RFC 3161)
// that listen on 127.0.0.1 and sign with the test PKI's ocsp and tsa keys. Certificate status comes from
// revoked-serials.txt (hex serials, one a line); GET / on the OCSP port serves the CA's CRL (crl.der).
// Standard stands in for the Ukrainian hash: GOST 34.311 (1.2.804.2.1.1.1.1.2.1) is computed as SHA-256.
// Usage: mono Responders.exe PKI_DIR [OCSP_PORT=43222] [TSA_PORT=43221]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

namespace Responders
{
    /// <summary>
    /// Loads the CA, OCSP and TSA certificates and the two private keys from the PKI folder, then
    /// starts two loopback HTTP listeners whose accept threads pass each request to Serve on the
    /// thread pool. Serve reads the whole body, calls the handler and writes back the content type
    /// and bytes it returns, or sets status 500 if the handler throws. The OCSP handler parses a
    /// POSTed or base64 GET request and signs one status per certificate ID; the TSA handler stamps
    /// the imprint under a new serial, or returns a rejection on bad input.
    /// </summary>
    static class Program
    {
        const string Gost34311 = "1.2.804.2.1.1.1.1.2.1";
        const string Sha256 = "2.16.840.1.101.3.4.2.1";
        const string TsaPolicy = "2.999.43221"; // example arc: the stand-in TSA's policy
        static string pki;
        static X509Certificate ca, ocspCert, tsaCert;
        static AsymmetricKeyParameter ocspKey, tsaKey;
        static long tsaSerial = DateTime.UtcNow.Ticks;

        static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: Responders.exe PKI_DIR [OCSP_PORT] [TSA_PORT]"); return 2; }
            pki = args[0];
            ca = Cert("ca.pem"); ocspCert = Cert("ocsp.pem"); tsaCert = Cert("tsa.pem");
            ocspKey = Key("ocsp.key"); tsaKey = Key("tsa.key");
            Listen(args.Length > 1 ? int.Parse(args[1]) : 43222, Ocsp);
            Listen(args.Length > 2 ? int.Parse(args[2]) : 43221, Tsa);
            Console.WriteLine("OCSP responder and TSA listening on 127.0.0.1");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static X509Certificate Cert(string name) { return new X509CertificateParser().ReadCertificate(File.ReadAllBytes(Path.Combine(pki, name))); }

        static AsymmetricKeyParameter Key(string name)
        {
            using (TextReader r = File.OpenText(Path.Combine(pki, name)))
            {
                object o = new PemReader(r).ReadObject();
                return o is AsymmetricCipherKeyPair pair ? pair.Private : (AsymmetricKeyParameter)o;
            }
        }

        static void Listen(int port, Func<HttpListenerRequest, byte[], Tuple<string, byte[]>> handler)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx, handler));
                }
            }) { IsBackground = true }.Start();
        }

        static void Serve(HttpListenerContext ctx, Func<HttpListenerRequest, byte[], Tuple<string, byte[]>> handler)
        {
            try
            {
                byte[] body;
                using (MemoryStream ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                Tuple<string, byte[]> reply = handler(ctx.Request, body);
                ctx.Response.ContentType = reply.Item1;
                ctx.Response.ContentLength64 = reply.Item2.Length;
                ctx.Response.OutputStream.Write(reply.Item2, 0, reply.Item2.Length);
                Console.WriteLine("{0} {1} {2} -> {3} bytes", ctx.Request.HttpMethod, ctx.Request.Url, reply.Item1, reply.Item2.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                ctx.Response.StatusCode = 500;
            }
            finally { ctx.Response.Close(); }
        }

        static byte[] Hash(string oid, byte[] data) { return DigestUtilities.CalculateDigest(oid == Gost34311 ? Sha256 : oid, data); }

        static Tuple<string, byte[]> Ocsp(HttpListenerRequest request, byte[] body)
        {
            string path = request.Url.AbsolutePath.TrimStart('/');
            if (request.HttpMethod == "GET" && path.Length == 0)
                return Tuple.Create("application/pkix-crl", File.ReadAllBytes(Path.Combine(pki, "crl.der")));
            OcspReq req;
            try { req = new OcspReq(request.HttpMethod == "GET" ? Convert.FromBase64String(Uri.UnescapeDataString(path)) : body); }
            catch (Exception) { return Tuple.Create("application/ocsp-response", new OCSPRespGenerator().Generate(OCSPRespGenerator.MalformedRequest, null).GetEncoded()); }

            string revokedFile = Path.Combine(pki, "revoked-serials.txt");
            BigInteger[] revoked = File.ReadAllLines(revokedFile).Where(l => l.Trim().Length > 0).Select(l => new BigInteger(l.Trim(), 16)).ToArray();
            // Every listed serial is reported as revoked at the file's last write time with reason
            // unspecified, whereas a real responder gives each certificate's own revocation time
            // and reason.
            DateTime revokedAt = File.GetLastWriteTimeUtc(revokedFile);
            DateTime now = DateTime.UtcNow;
            BasicOcspRespGenerator gen = new BasicOcspRespGenerator(ocspCert.GetPublicKey());
            foreach (Req r in req.GetRequestList())
            {
                CertificateID id = r.GetCertID();
                bool ours = Arrays.AreEqual(id.GetIssuerNameHash(), Hash(id.HashAlgOid, ca.SubjectDN.GetEncoded()))
                    && Arrays.AreEqual(id.GetIssuerKeyHash(), Hash(id.HashAlgOid, ca.CertificateStructure.SubjectPublicKeyInfo.PublicKey.GetBytes()));
                CertificateStatus status = !ours ? new UnknownStatus()
                    : revoked.Contains(id.SerialNumber) ? new RevokedStatus(revokedAt, CrlReason.Unspecified)
                    : CertificateStatus.Good;
                gen.AddResponse(id, status, now, now.AddHours(1), null);
            }
            X509Extension nonce = req.RequestExtensions?.GetExtension(OcspObjectIdentifiers.PkixOcspNonce);
            if (nonce != null)
                gen.SetResponseExtensions(new X509Extensions(new[] { OcspObjectIdentifiers.PkixOcspNonce }, new[] { nonce }));
            BasicOcspResp basic = gen.Generate("SHA256WITHRSA", ocspKey, new[] { ocspCert }, now);
            return Tuple.Create("application/ocsp-response", new OCSPRespGenerator().Generate(OCSPRespGenerator.Successful, basic).GetEncoded());
        }

        static Tuple<string, byte[]> Tsa(HttpListenerRequest request, byte[] body)
        {
            TimeStampTokenGenerator tokenGen = new TimeStampTokenGenerator(tsaKey, tsaCert, Sha256, TsaPolicy);
            tokenGen.SetCertificates(CollectionUtilities.CreateStore(new[] { tsaCert }));
            string[] algs = { Sha256, "1.3.14.3.2.26", "2.16.840.1.101.3.4.2.2", "2.16.840.1.101.3.4.2.3" };
            TimeStampResponseGenerator respGen = new TimeStampResponseGenerator(tokenGen, algs);
            Org.BouncyCastle.Tsp.TimeStampResponse resp;
            try
            {
                TimeStampReq req = TimeStampReq.GetInstance(body);
                if (req.MessageImprint.HashAlgorithm.Algorithm.Id == Gost34311) // stamp it as the SHA-256 hash it stands for
                    req = new TimeStampReq(new MessageImprint(new AlgorithmIdentifier(new DerObjectIdentifier(Sha256), DerNull.Instance),
                        req.MessageImprint.GetHashedMessage()), req.ReqPolicy, req.Nonce, req.CertReq, req.Extensions);
                resp = respGen.Generate(new Org.BouncyCastle.Tsp.TimeStampRequest(req), BigInteger.ValueOf(Interlocked.Increment(ref tsaSerial)), DateTime.UtcNow);
            }
            catch (Exception)
            {
                resp = respGen.GenerateFailResponse(PkiStatus.Rejection, PkiFailureInfo.BadDataFormat, "bad request");
            }
            return Tuple.Create("application/timestamp-reply", resp.GetEncoded());
        }
    }
}
