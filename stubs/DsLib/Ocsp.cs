// Stand-in for the vendor library DsLib: OCSP request and response (RFC 6960) and the CRL, on BouncyCastle.
// Standard stands in for the Ukrainian hash: GOST 34.311 (1.2.804.2.1.1.1.1.2.1) is computed as SHA-256.
using System;
using System.Collections.Generic;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.X509;
using DsLib.Algorithms;
using DsLib.Certificates;

namespace DsLib
{
    internal static class Digests
    {
        public const string Gost34311 = "1.2.804.2.1.1.1.1.2.1";
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        /// <summary>The standard hash OID that stands in for the given one.</summary>
        public static string Map(string oid) { return oid == Gost34311 ? Sha256 : oid; }
        public static byte[] Hash(string oid, byte[] data) { return DigestUtilities.CalculateDigest(Map(oid), data); }
    }

    public static class OcspResponseStatus
    {
        public const int SUCCESSFUL = 0;
        public const int MALFORMED_REQUEST = 1;
        public const int INTERNAL_ERROR = 2;
        public const int TRY_LATER = 3;
        public const int SIG_REQUIRED = 5;
        public const int UNAUTHORIZED = 6;
    }

    public static class VerifyFlagsStatus
    {
        public const int VFS_OK = 0;
        public const int VFS_BAD_FORMAT = 1;
        public const int VFS_CERT_USAGE = 2;
        public const int VFS_INVALID = 3;
        public const int VFS_CERT_NOT_FOUND = 4;
    }

    public class OcspRequest
    {
        private readonly OcspReq req;

        public OcspRequest(string hashOid, AlgorithmFactory factory, Certificate cert, Certificate certCA)
        {
            try
            {
                // When GOST 34.311 is asked for, this stub writes a CertID that names SHA-256 and
                // hashes the issuer with SHA-256. A real GOST hash would give a different CertID
                // on the wire.
                AlgorithmIdentifier hashAlg = new AlgorithmIdentifier(new DerObjectIdentifier(Digests.Map(hashOid)), DerNull.Instance);
                OcspReqGenerator gen = new OcspReqGenerator();
                gen.AddRequest(new CertificateID(hashAlg, certCA.bc, cert.bc.SerialNumber));
                req = gen.Generate();
            }
            catch (Exception ex) when (!(ex is DsException)) { throw new DsException(Const.ERR_ALG_NOT_FOUND, ex.Message); }
        }

        public byte[] getEncoded() { return req.GetEncoded(); }
    }

    public class OcspResponse
    {
        private readonly OcspResp resp;
        private readonly BasicOcspResp basic;
        private int verificationStatus = VerifyFlagsStatus.VFS_INVALID;

        public OcspResponse(byte[] encoded)
        {
            try
            {
                resp = new OcspResp(encoded);
                if (resp.Status == OcspResponseStatus.SUCCESSFUL) basic = resp.GetResponseObject() as BasicOcspResp;
            }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }

        public int getResponseStatus() { return resp.Status; }

        /// <summary>Checks the responder's signature with signerCert, else with the matching certificate
        /// carried by the response or held by the cache; returns that certificate (null when none verifies).</summary>
        public Certificate verifySignature(AlgorithmFactory factory, CertificateDirHttpCache cache, Certificate signerCert)
        {
            if (basic == null) { verificationStatus = VerifyFlagsStatus.VFS_BAD_FORMAT; return null; }
            IEnumerable<X509Certificate> candidates = signerCert != null ? new[] { signerCert.bc }
                : basic.GetCerts().Concat(cache != null ? cache.All : Enumerable.Empty<X509Certificate>());
            X509Certificate signer = candidates.FirstOrDefault(c =>
                basic.ResponderId.Equals(new RespID(c.GetPublicKey())) || basic.ResponderId.Equals(new RespID(c.SubjectDN)));
            if (signer == null) { verificationStatus = VerifyFlagsStatus.VFS_CERT_NOT_FOUND; return null; }
            bool verified;
            try { verified = basic.Verify(signer.GetPublicKey()); }
            catch (Exception) { verified = false; }
            if (!verified) verificationStatus = VerifyFlagsStatus.VFS_INVALID;
            else if (signer.GetKeyUsage() != null && !signer.GetKeyUsage()[0]) verificationStatus = VerifyFlagsStatus.VFS_CERT_USAGE;
            else verificationStatus = VerifyFlagsStatus.VFS_OK;
            return verified ? new Certificate(signer) : null;
        }

        public int getVerificationStatus() { return verificationStatus; }

        /// <summary>The status the response gives for cert: 0 good, 1 revoked (reason set), 2 unknown.</summary>
        public int getCerificateStatus(Certificate cert, string hashOid, AlgorithmFactory factory, ref int reason, ref DateTime thisUpdate)
        {
            if (basic == null) throw new DsException(Const.ERR_DATA_NOT_FOUND, "no basic OCSP response");
            foreach (SingleResp single in basic.Responses)
            {
                CertificateID id = single.GetCertID();
                // Both OIDs are compared after Digests.Map, so a CertID naming GOST 34.311 still
                // passes this test. Its issuer hash is then checked as SHA-256 on the next line,
                // so a true GOST issuer hash would not match.
                if (!id.SerialNumber.Equals(cert.bc.SerialNumber) || Digests.Map(id.HashAlgOid) != Digests.Map(hashOid)) continue;
                if (!Arrays.AreEqual(id.GetIssuerNameHash(), Digests.Hash(id.HashAlgOid, cert.bc.IssuerDN.GetEncoded()))) continue;
                thisUpdate = single.ThisUpdate.ToLocalTime();
                object status = single.GetCertStatus();
                if (status == CertificateStatus.Good) { reason = 0; return 0; }
                RevokedStatus revoked = status as RevokedStatus;
                if (revoked == null) return 2;
                reason = revoked.HasRevocationReason ? revoked.RevocationReason : 0;
                return 1;
            }
            throw new DsException(Const.ERR_DATA_NOT_FOUND, "no status for the certificate in the OCSP response");
        }
    }

    public class CertRevocationList
    {
        internal readonly X509Crl bc;

        public CertRevocationList(byte[] encoded)
        {
            try { bc = new X509CrlParser().ReadCrl(encoded); }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
            if (bc == null) throw new DsException(Const.ERR_DATA_CORRUPTED, "not a CRL");
        }

        /// <summary>False when the list's issuer issued cert and lists its serial.</summary>
        public bool isCertificateValid(Certificate cert)
        {
            return !(bc.IssuerDN.Equivalent(cert.bc.IssuerDN) && bc.IsRevoked(cert.bc));
        }
    }
}
