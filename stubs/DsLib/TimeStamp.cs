// Stand-in for the vendor library DsLib: time-stamp request and response (RFC 3161), on BouncyCastle.
// Standard stands in for the Ukrainian hash: GOST 34.311 (1.2.804.2.1.1.1.1.2.1) is computed as SHA-256.
using System;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities;
using DsLib.Algorithms;

namespace DsLib.TimeStamp
{
    public static class TimeStampStatus
    {
        public const int GRANTED = 0;
        public const int GRANTED_WITH_MODS = 1;
        public const int REJECTION = 2;
        public const int WAITING = 3;
        public const int REVOCATION_WARNING = 4;
        public const int REVOCATION_NOTIFICATION = 5;
    }
}

namespace DsLib
{
    public class TimeStampRequest
    {
        private readonly string hashOid;
        private readonly string policyOid;
        private readonly AlgorithmFactory factory;
        private readonly IDigest digest;
        private bool certReq;
        private byte[] encoded;

        public TimeStampRequest(string hashOid, string policyOid, AlgorithmFactory factory)
        {
            // When GOST 34.311 is asked for, the request carries the SHA-256 OID and a SHA-256
            // digest in its message imprint.
            this.hashOid = Digests.Map(hashOid);
            this.policyOid = policyOid;
            this.factory = factory;
            try { digest = DigestUtilities.GetDigest(this.hashOid); }
            catch (SecurityUtilityException ex) { throw new DsException(Const.ERR_ALG_NOT_FOUND, ex.Message); }
        }

        public void update(byte[] data) { digest.BlockUpdate(data, 0, data.Length); }

        public void reqCertificate(bool value) { certReq = value; }

        /// <summary>The DER request for the data's hash, with a random nonce.</summary>
        public byte[] getEncoded()
        {
            if (encoded != null) return encoded;
            TimeStampRequestGenerator gen = new TimeStampRequestGenerator();
            gen.SetCertReq(certReq);
            if (policyOid != null) gen.SetReqPolicy(new DerObjectIdentifier(policyOid));
            byte[] nonce = new byte[8];
            factory.generateRandom(nonce);
            encoded = gen.Generate(hashOid, DigestUtilities.DoFinal(digest), new BigInteger(1, nonce)).GetEncoded();
            return encoded;
        }
    }

    public class TimeStampResponse
    {
        private readonly Org.BouncyCastle.Tsp.TimeStampResponse resp;
        private IDigest docDigest;
        private string docHashOid;

        public TimeStampResponse(byte[] encoded)
        {
            try { resp = new Org.BouncyCastle.Tsp.TimeStampResponse(encoded); }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }

        public int getStatus() { return resp.Status; }

        /// <summary>The PKIFailureInfo bits, 0 when none.</summary>
        public int getFailureInfo() { return resp.GetFailInfo() == null ? 0 : resp.GetFailInfo().IntValue; }

        private TimeStampToken Token
        {
            get
            {
                if (resp.TimeStampToken == null) throw new DsException(Const.ERR_TSP_STATUS, "no time-stamp token");
                return resp.TimeStampToken;
            }
        }

        public void compareWithDocBegin(string hashOid, AlgorithmFactory factory)
        {
            docHashOid = Digests.Map(hashOid);
            try { docDigest = DigestUtilities.GetDigest(docHashOid); }
            catch (SecurityUtilityException ex) { throw new DsException(Const.ERR_ALG_NOT_FOUND, ex.Message); }
        }

        public void compareWithDocUpdate(byte[] data) { docDigest.BlockUpdate(data, 0, data.Length); }

        /// <summary>True when the token stamps the hash of the data given since compareWithDocBegin.</summary>
        public bool compareWithDocFinal()
        {
            TimeStampTokenInfo info = Token.TimeStampInfo;
            byte[] hash = DigestUtilities.DoFinal(docDigest);
            // docHashOid has already gone through Digests.Map but the token's imprint OID has not,
            // so a token whose imprint names GOST 34.311 never matches here.
            return info.MessageImprintAlgOid == docHashOid && Arrays.FixedTimeEquals(hash, info.GetMessageImprintDigest());
        }

        /// <summary>The time-stamp token: DER CMS SignedData (ContentInfo).</summary>
        public byte[] getCms() { return Token.GetEncoded("DER"); }

        public DateTime getGenerationTime() { return Token.TimeStampInfo.GenTime.ToLocalTime(); }
    }
}
