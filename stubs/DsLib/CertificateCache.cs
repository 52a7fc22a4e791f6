// Stand-in for the vendor library DsLib: the certificate cache over a trusted and an other folder,
// the certificate path validator and its policies, on BouncyCastle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Org.BouncyCastle.X509;
using DsLib.Algorithms;
using DsLib.Transport;

namespace DsLib.Certificates
{
    public static class CertValidateStatus
    {
        public const int VALID = 0;
        public const int REVOKED = 1;
        public const int NOT_EFFECTIVE = 2;
        public const int CRL_NOT_EFFECTIVE = 3;
        public const int BROKEN = 4;
        public const int CRL_BROKEN = 5;
        public const int VIOLATE_POLICY = 6;
        public const int CRL_VIOLATE_POLICY = 7;
        public const int UNKNOWN_CA = 8;
        public const int UNKNOWN_CRL = 9;
        public const int UNREFERENCED_CA = 10;
        public const int VIOLATE_USAGE = 11;
        public const int STORAGE_ERROR = 12;
        public const int OCSP_TRANSPORT_ERROR = 13;
        public const int OCSP_CERT_ERROR = 14;
        public const int OCSP_BROKEN = 15;
        public const int OCSP_DIFFERENT_TIME = 16;
        public const int ALG_NOT_SUPPORTED = 17;
    }

    public static class KeyPurposeId
    {
        public const string id_kp_OCSPSigning = "1.3.6.1.5.5.7.3.9";
    }

    /// <summary>Certificates from the trusted folder (the roots) and the other folder (intermediates);
    /// CRLs fetched over HTTP and kept in memory.</summary>
    public class CertificateDirHttpCache
    {
        internal readonly List<X509Certificate> Trusted;
        internal readonly List<X509Certificate> Others;
        private readonly HttpTransport transport;
        private readonly Dictionary<string, CertRevocationList> crls = new Dictionary<string, CertRevocationList>();

        public CertificateDirHttpCache(string trustedDir, string otherDir,
            string proxyHost, int proxyPort, string proxyUser, string proxyPassword)
        {
            Trusted = Load(trustedDir);
            Others = Load(otherDir);
            transport = new HttpTransport(proxyHost, proxyPort, proxyUser, proxyPassword);
        }

        internal IEnumerable<X509Certificate> All { get { return Trusted.Concat(Others); } }

        private static List<X509Certificate> Load(string dir)
        {
            List<X509Certificate> list = new List<X509Certificate>();
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return list;
            foreach (string file in Directory.GetFiles(dir))
            {
                try { list.AddRange(new X509CertificateParser().ReadCertificates(File.ReadAllBytes(file))); }
                catch (Exception) { } // not a certificate file
            }
            return list;
        }

        internal X509Certificate FindIssuer(X509Certificate cert)
        {
            return All.FirstOrDefault(c => c.SubjectDN.Equivalent(cert.IssuerDN) && Verifies(c, cert));
        }

        private static bool Verifies(X509Certificate issuer, X509Certificate cert)
        {
            try { cert.Verify(issuer.GetPublicKey()); return true; }
            catch (Exception) { return false; }
        }

        public Certificate getSignerOf(Certificate cert, ref int errorCode)
        {
            X509Certificate issuer = FindIssuer(cert.bc);
            errorCode = issuer == null ? Const.ERR_DATA_NOT_FOUND : 0;
            return issuer == null ? null : new Certificate(issuer);
        }

        /// <summary>The CRL that uri serves, signed by a cached certificate; null with errorCode set when none.</summary>
        public CertRevocationList getCrl(string uri, ref int errorCode)
        {
            errorCode = 0;
            CertRevocationList crl;
            if (crls.TryGetValue(uri, out crl)) return crl;
            try
            {
                crl = new CertRevocationList(transport.get(uri, "application/pkix-crl"));
                X509Certificate issuer = All.FirstOrDefault(c => c.SubjectDN.Equivalent(crl.bc.IssuerDN));
                if (issuer == null) { errorCode = Const.ERR_DATA_NOT_FOUND; return null; }
                crl.bc.Verify(issuer.GetPublicKey());
            }
            catch (DsException ex) { errorCode = ex.getErrorCode(); return null; }
            catch (Exception) { errorCode = Const.ERR_DATA_CORRUPTED; return null; }
            crls[uri] = crl;
            return crl;
        }
    }

    /// <summary>Validates a certificate's path up to a certificate of the trusted folder: signatures,
    /// validity at a time, the issuers' CA flag, the key purpose and the policy. Revocation is left to OCSP.</summary>
    public class CertificatePathValidator
    {
        private readonly CertificateDirHttpCache cache;

        public CertificatePathValidator(AlgorithmFactory factory, CertificateDirHttpCache cache) { this.cache = cache; }

        public bool validate(Certificate cert, string keyPurposeId, DateTime time, CertificateValidationPolicy policy, ref int status)
        {
            status = Check(cert.bc, keyPurposeId, time == default(DateTime) ? DateTime.UtcNow : time.ToUniversalTime(), policy);
            return status == CertValidateStatus.VALID;
        }

        private int Check(X509Certificate cert, string keyPurposeId, DateTime time, CertificateValidationPolicy policy)
        {
            if (keyPurposeId != null && (cert.GetExtendedKeyUsage() == null || !cert.GetExtendedKeyUsage().Any(o => o.Id == keyPurposeId)))
                return CertValidateStatus.VIOLATE_USAGE;
            if (policy != null && !policy.Accepts(cert)) return CertValidateStatus.VIOLATE_POLICY;
            X509Certificate current = cert;
            for (int depth = 0; depth < 8; depth++)
            {
                if (!current.IsValid(time)) return CertValidateStatus.NOT_EFFECTIVE;
                if (cache.Trusted.Contains(current)) return CertValidateStatus.VALID;
                X509Certificate issuer = cache.FindIssuer(current);
                if (issuer == null)
                    return cache.All.Any(c => c.SubjectDN.Equivalent(current.IssuerDN)) ? CertValidateStatus.BROKEN : CertValidateStatus.UNKNOWN_CA;
                if (issuer.GetBasicConstraints() < 0) return CertValidateStatus.VIOLATE_USAGE;
                if (issuer.Equals(current)) return CertValidateStatus.UNREFERENCED_CA; // self-signed, not trusted
                current = issuer;
            }
            return CertValidateStatus.UNREFERENCED_CA;
        }
    }

    public abstract class CertificateValidationPolicy
    {
        internal abstract bool Accepts(X509Certificate cert);
    }

    /// <summary>The stand-in checks only that the certificate is an end entity whose key may sign; the
    /// Ukrainian qualified-certificate profile (qcStatements, policies, DSTU keys) is not checked.</summary>
    public class UkraineQcPolicy : CertificateValidationPolicy
    {
        internal override bool Accepts(X509Certificate cert)
        {
            bool[] usage = cert.GetKeyUsage();
            return cert.GetBasicConstraints() < 0 && (usage == null || usage[0] || usage[1]);
        }
    }

    /// <summary>The vendor's cache of validation results; the stand-in keeps none.</summary>
    public class CertificateValidatorCache { }
}
