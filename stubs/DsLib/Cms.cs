// Stand-in for the vendor library DsLib: CMS signed ("advanced") and enveloped messages, built and
// checked with BouncyCastle. Signatures are made by the DsLib PrivateKey (on its token); enveloping
// uses RSA key transport and AES-256-CBC, standing in for the Ukrainian key agreement and GOST 28147.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DsLib.Algorithms;
using DsLib.PrivateKeys;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Nist;
using PkcsObjectIdentifiers = Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Collections;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace DsLib
{
    /// <summary>A signer of a message and, after verification, its status (0 = valid).</summary>
    public class SignerInfo
    {
        public const int VALID = 0, INVALID_SIGNATURE = 1, CERT_NOT_FOUND = 2;
        public int verificationStatus;
        internal Certificate certificate;
        public Certificate getCertificate() { return certificate; }
    }

    /// <summary>The content encryption key of an enveloped message.</summary>
    public class ContentEncryptionAlg
    {
        private readonly byte[] key;
        internal ContentEncryptionAlg(byte[] key) { this.key = key; }
        public byte[] getKeyOctets() { return (byte[])key.Clone(); }
    }

    internal static class CmsParse
    {
        internal static CmsSignedData Signed(byte[] encoded, byte[] detachedContent)
        {
            try
            {
                return detachedContent == null ? new CmsSignedData(encoded)
                    : new CmsSignedData(new CmsProcessableByteArray(detachedContent), encoded);
            }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }

        internal static byte[] Content(CmsSignedData signed)
        {
            MemoryStream ms = new MemoryStream();
            signed.SignedContent.Write(ms);
            return ms.ToArray();
        }
    }

    /// <summary>Verifies a CMS SignedData message.</summary>
    public class CmsSigned
    {
        private readonly byte[] encoded;
        private CmsSignedData data;
        private readonly MemoryStream detached = new MemoryStream();
        private SignerInfo[] verified;

        public CmsSigned(byte[] encoded)
        {
            this.encoded = encoded;
            data = CmsParse.Signed(encoded, null);
        }

        public void verifyBegin(AlgorithmFactory factory, object certificateFinder) { verified = null; }
        public bool isContentAttached() { return data.SignedContent != null; }
        public void verifyUpdate(byte[] content) { detached.Write(content, 0, content.Length); }
        public byte[] getContent() { return CmsParse.Content(data); }
        public int getSignerCount() { return data.GetSignerInfos().Count; }

        public bool verifyAll()
        {
            for (int i = 0; i < getSignerCount(); i++)
                if (verifySigner(i).verificationStatus != SignerInfo.VALID) return false;
            return getSignerCount() > 0;
        }

        public SignerInfo verifySigner(int index)
        {
            if (verified == null)
            {
                CmsSignedData withContent = isContentAttached() ? data : CmsParse.Signed(encoded, detached.ToArray());
                verified = withContent.GetSignerInfos().GetSigners().Select(s => Verify(withContent, s)).ToArray();
            }
            return verified[index];
        }

        public SignerInfo getSigner(int index)
        {
            SignerInformation s = data.GetSignerInfos().GetSigners().ElementAt(index);
            return new SignerInfo { certificate = FindCertificate(data, s), verificationStatus = -1 };
        }

        private static Certificate FindCertificate(CmsSignedData signed, SignerInformation signer)
        {
            BcCertificate cert = signed.GetCertificates().EnumerateMatches(signer.SignerID).FirstOrDefault();
            return cert == null ? null : new Certificate(cert);
        }

        private static SignerInfo Verify(CmsSignedData signed, SignerInformation signer)
        {
            SignerInfo info = new SignerInfo { certificate = FindCertificate(signed, signer) };
            if (info.certificate == null) info.verificationStatus = SignerInfo.CERT_NOT_FOUND;
            else
            {
                bool ok;
                try { ok = signer.Verify(info.certificate.bc); }
                catch (Exception) { ok = false; }
                info.verificationStatus = ok ? SignerInfo.VALID : SignerInfo.INVALID_SIGNATURE;
            }
            return info;
        }
    }

    /// <summary>Builds a CMS SignedData message, or adds signers to one.</summary>
    public class CmsAdvanced
    {
        private readonly bool attached;
        private readonly MemoryStream content = new MemoryStream();
        private readonly List<BcCertificate> certificates = new List<BcCertificate>();
        private readonly List<KeyValuePair<BcCertificate, PrivateKey>> pending = new List<KeyValuePair<BcCertificate, PrivateKey>>();
        private SignerInformationStore signed;
        private byte[] encoded;

        public CmsAdvanced(bool isDataAttached, AlgorithmFactory factory) { attached = isDataAttached; }

        public CmsAdvanced(byte[] cms, AlgorithmFactory factory)
        {
            CmsSignedData data = CmsParse.Signed(cms, null);
            attached = data.SignedContent != null;
            if (attached) update(CmsParse.Content(data));
            certificates.AddRange(data.GetCertificates().EnumerateMatches(null));
            signed = data.GetSignerInfos();
        }

        public bool isContentAttached() { return attached; }

        public void addSigner(byte[] certificate, PrivateKey key)
        {
            pending.Add(new KeyValuePair<BcCertificate, PrivateKey>(new Certificate(certificate).bc, key));
            encoded = null;
        }

        public void addCertificate(byte[] certificate)
        {
            BcCertificate cert = new Certificate(certificate).bc;
            if (!certificates.Contains(cert)) certificates.Add(cert);
            encoded = null;
        }

        public void update(byte[] data) { content.Write(data, 0, data.Length); encoded = null; }

        /// <summary>Signs for every signer added so far; their signatures are kept from then on.</summary>
        public void ensureSigned()
        {
            CmsSignedDataGenerator gen = new CmsSignedDataGenerator();
            foreach (KeyValuePair<BcCertificate, PrivateKey> signer in pending)
                gen.AddSignerInfoGenerator(new SignerInfoGeneratorBuilder().Build(new KeySignatureFactory(signer.Key, signer.Value), signer.Key));
            if (signed != null) gen.AddSigners(signed);
            gen.AddCertificates(CollectionUtilities.CreateStore(certificates));
            CmsSignedData result = gen.Generate(new CmsProcessableByteArray(content.ToArray()), attached);
            pending.Clear();
            signed = result.GetSignerInfos();
            encoded = result.GetEncoded("DER");
        }

        public byte[] getEncoded()
        {
            if (encoded == null) ensureSigned();
            return encoded;
        }

        /// <summary>Has the DsLib private key sign what BouncyCastle's signer info generator streams.</summary>
        private class KeySignatureFactory : ISignatureFactory
        {
            private readonly PrivateKey key;
            private readonly AlgorithmIdentifier algorithm;

            public KeySignatureFactory(BcCertificate cert, PrivateKey key)
            {
                this.key = key;
                algorithm = cert.GetPublicKey() is RsaKeyParameters
                    ? new AlgorithmIdentifier(PkcsObjectIdentifiers.Sha256WithRsaEncryption, DerNull.Instance)
                    : new AlgorithmIdentifier(X9ObjectIdentifiers.ECDsaWithSha256);
            }

            public object AlgorithmDetails { get { return algorithm; } }
            public IStreamCalculator<IBlockResult> CreateCalculator() { return new Calculator(key); }

            private class Calculator : IStreamCalculator<IBlockResult>
            {
                private readonly PrivateKey key;
                private readonly MemoryStream stream = new MemoryStream();
                public Calculator(PrivateKey key) { this.key = key; }
                public Stream Stream { get { return stream; } }
                public IBlockResult GetResult()
                {
                    key.signatureUpdate(stream.ToArray());
                    return new SimpleBlockResult(key.signatureGet());
                }
            }
        }
    }

    /// <summary>Builds and opens a CMS EnvelopedData message.</summary>
    public class CmsEnveloped
    {
        private readonly bool withContent;
        private readonly List<BcCertificate> recipients = new List<BcCertificate>();
        private readonly MemoryStream content = new MemoryStream();
        private readonly EnvelopedData parsed;
        private byte[] key;

        public CmsEnveloped(bool withContent) { this.withContent = withContent; }

        public CmsEnveloped(byte[] encoded)
        {
            try { parsed = EnvelopedData.GetInstance(ContentInfo.GetInstance(Asn1Object.FromByteArray(encoded)).Content); }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }

        /// <summary>Adds a recipient; the scheme is the vendor's key agreement variant, which RSA key transport stands in for.</summary>
        public void addRecipient(byte[] certificate, int schema) { recipients.Add(new Certificate(certificate).bc); }

        public void update(byte[] data) { content.Write(data, 0, data.Length); }

        /// <summary>Names the vendor's content cipher and its parameters; AES-256-CBC stands in for it.</summary>
        public void setContentEncryptionAlg(string oid, byte[] parameters) { }

        public byte[] getEncoded(AlgorithmFactory factory)
        {
            if (key == null) { key = new byte[32]; factory.generateRandom(key); }
            byte[] iv = new byte[16];
            factory.generateRandom(iv);
            Asn1EncodableVector infos = new Asn1EncodableVector();
            foreach (BcCertificate cert in recipients)
            {
                IBufferedCipher rsa = CipherUtilities.GetCipher("RSA//PKCS1PADDING");
                rsa.Init(true, new ParametersWithRandom(cert.GetPublicKey(), new SecureRandom()));
                infos.Add(new RecipientInfo(new KeyTransRecipientInfo(
                    new RecipientIdentifier(new IssuerAndSerialNumber(cert.CertificateStructure)),
                    new AlgorithmIdentifier(PkcsObjectIdentifiers.RsaEncryption, DerNull.Instance),
                    new DerOctetString(rsa.DoFinal(key)))));
            }
            EncryptedContentInfo eci = new EncryptedContentInfo(CmsObjectIdentifiers.Data,
                new AlgorithmIdentifier(NistObjectIdentifiers.IdAes256Cbc, new DerOctetString(iv)),
                withContent ? new DerOctetString(Aes(true, key, iv, content.ToArray())) : null);
            EnvelopedData env = new EnvelopedData(null, new DerSet(infos), eci, (Asn1Set)null);
            return new ContentInfo(CmsObjectIdentifiers.EnvelopedData, env).GetEncoded(Asn1Encodable.Der);
        }

        public ContentEncryptionAlg newContentEncryptor() { return new ContentEncryptionAlg(key); }

        public int getRecipientCount() { return parsed.RecipientInfos.Count; }

        public int getRecipientIndex(byte[] certificate)
        {
            BcCertificate cert = new Certificate(certificate).bc;
            for (int i = 0; i < getRecipientCount(); i++)
            {
                IssuerAndSerialNumber id = IssuerAndSerialNumber.GetInstance(Recipient(i).RecipientIdentifier.ID);
                if (id != null && id.SerialNumber.Value.Equals(cert.SerialNumber) && id.Issuer.Equivalent(cert.IssuerDN))
                    return i;
            }
            return -1;
        }

        public ContentEncryptionAlg newContentDecryptor(int recipientIndex, PrivateKey privateKey, AlgorithmFactory factory)
        {
            KeyTransRecipientInfo info = Recipient(recipientIndex);
            Asn1Encodable p = info.KeyEncryptionAlgorithm.Parameters;
            return new ContentEncryptionAlg(privateKey.decryptSessionKey(info.KeyEncryptionAlgorithm.Algorithm.Id,
                p == null ? null : p.GetDerEncoded(), info.EncryptedKey.GetOctets(), null, null, null));
        }

        public byte[] decrypt(int recipientIndex, PrivateKey privateKey, AlgorithmFactory factory)
        {
            byte[] cek = newContentDecryptor(recipientIndex, privateKey, factory).getKeyOctets();
            EncryptedContentInfo eci = parsed.EncryptedContentInfo;
            if (eci.EncryptedContent == null) throw new DsException(Const.ERR_DATA_NOT_FOUND, "no content");
            byte[] iv = Asn1OctetString.GetInstance(eci.ContentEncryptionAlgorithm.Parameters).GetOctets();
            try { return Aes(false, cek, iv, eci.EncryptedContent.GetOctets()); }
            catch (InvalidCipherTextException ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }

        private KeyTransRecipientInfo Recipient(int index)
        {
            return KeyTransRecipientInfo.GetInstance(RecipientInfo.GetInstance(parsed.RecipientInfos[index]).Info);
        }

        private static byte[] Aes(bool encrypt, byte[] key, byte[] iv, byte[] data)
        {
            IBufferedCipher aes = CipherUtilities.GetCipher("AES/CBC/PKCS7PADDING");
            aes.Init(encrypt, new ParametersWithIV(new KeyParameter(key), iv));
            return aes.DoFinal(data);
        }
    }
}
