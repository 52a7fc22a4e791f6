// Stand-in for the vendor library DsLib: an X.509 certificate, parsed by BouncyCastle.
using System;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509;

namespace DsLib
{
    public class Certificate
    {
        internal readonly X509Certificate bc;

        public Certificate(byte[] encoded)
        {
            try { bc = new X509CertificateParser().ReadCertificate(encoded); }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
            if (bc == null) throw new DsException(Const.ERR_DATA_CORRUPTED, "not a certificate");
        }

        internal Certificate(X509Certificate cert) { bc = cert; }

        public byte[] getEncoded() { return bc.GetEncoded(); }

        /// <summary>The public key as a DER SubjectPublicKeyInfo.</summary>
        public byte[] getPublicKey() { return bc.CertificateStructure.SubjectPublicKeyInfo.GetDerEncoded(); }

        /// <summary>The DER parameters of the public key's algorithm (05 00 for RSA).</summary>
        public byte[] getPublicKeyAlgParams()
        {
            Asn1Encodable p = bc.CertificateStructure.SubjectPublicKeyInfo.Algorithm.Parameters;
            return p == null ? new byte[0] : p.ToAsn1Object().GetDerEncoded();
        }

        public void getSubjectName(string attribute, ref string value) { value = NameValue(bc.SubjectDN, attribute); }
        public void getIssuerName(string attribute, ref string value) { value = NameValue(bc.IssuerDN, attribute); }

        static string NameValue(X509Name name, string attribute)
        {
            DerObjectIdentifier oid = (DerObjectIdentifier)X509Name.DefaultLookup[attribute.ToLowerInvariant()];
            return oid == null ? string.Empty : string.Join(" ", name.GetValueList(oid).Cast<string>());
        }

        public byte[] getSerialNumber() { return bc.SerialNumber.ToByteArrayUnsigned(); }
        public DateTime getNotBefore() { return bc.NotBefore; }
        public DateTime getNotAfter() { return bc.NotAfter; }

        public bool isEqualTo(Certificate other) { return other != null && bc.Equals(other.bc); }

        /// <summary>True when this certificate's key verifies the other's signature.</summary>
        public bool isSignerOf(Certificate other)
        {
            try { other.bc.Verify(bc.GetPublicKey()); return true; }
            catch { return false; }
        }
    }
}
