// Stand-in for the vendor library DsLib: a private key that signs and unwraps session keys
// where it lives (on a token); SoftPrivateKey holds one in memory, for the software token.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace DsLib.PrivateKeys
{
    public abstract class PrivateKey
    {
        public abstract PrivateKey clone();
        public abstract byte[] getPublicKeyInfo();
        public abstract void deleteContainer();
        public abstract string getDigestOid();
        public abstract byte[] getDigestParams();
        public abstract string getSignatureOid();
        public abstract byte[] getSignatureParams();
        public abstract string getHashWithSignOid();
        public abstract byte[] getHashWithSignParams();
        public abstract void digestUpdate(byte[] data);
        public abstract byte[] digestGet();
        public abstract void signatureUpdate(byte[] data);
        public abstract byte[] signatureGet();
        public abstract byte[] signatureGetAsRequest();
        /// <summary>Unwraps the content key that a recipient info carries for this key.</summary>
        public abstract byte[] decryptSessionKey(string algOid, byte[] algParams, byte[] encryptedKey,
            string pubDataOid, byte[] pubData, byte[] sharedData);
    }

    /// <summary>A key held in memory: SHA-256 with RSA or ECDSA, RSA PKCS#1 key transport.</summary>
    public class SoftPrivateKey : PrivateKey
    {
        private readonly AsymmetricKeyParameter key;
        private readonly byte[] publicKeyInfo;
        private IDigest digest;
        private ISigner signer;

        public SoftPrivateKey(AsymmetricKeyParameter key, byte[] publicKeyInfo)
        {
            this.key = key;
            this.publicKeyInfo = publicKeyInfo;
        }

        internal string SignerName { get { return key is RsaKeyParameters ? "SHA256WITHRSA" : "SHA256WITHECDSA"; } }

        public override PrivateKey clone() { return new SoftPrivateKey(key, publicKeyInfo); }
        public override byte[] getPublicKeyInfo() { return publicKeyInfo; }
        public override void deleteContainer() { throw new DsException(Const.ERR_INVALID_OPERATION, "deleteContainer"); }
        public override string getDigestOid() { return "2.16.840.1.101.3.4.2.1"; }
        public override byte[] getDigestParams() { return null; }
        public override string getSignatureOid() { return getHashWithSignOid(); }
        public override byte[] getSignatureParams() { return null; }
        public override string getHashWithSignOid() { return key is RsaKeyParameters ? "1.2.840.113549.1.1.11" : "1.2.840.10045.4.3.2"; }
        public override byte[] getHashWithSignParams() { return null; }

        public override void digestUpdate(byte[] data)
        {
            if (digest == null) digest = DigestUtilities.GetDigest("SHA-256");
            digest.BlockUpdate(data, 0, data.Length);
        }

        public override byte[] digestGet()
        {
            byte[] result = DigestUtilities.DoFinal(digest);
            digest = null;
            return result;
        }

        public override void signatureUpdate(byte[] data)
        {
            if (signer == null)
            {
                signer = SignerUtilities.GetSigner(SignerName);
                signer.Init(true, key);
            }
            signer.BlockUpdate(data, 0, data.Length);
        }

        public override byte[] signatureGet()
        {
            byte[] result = signer.GenerateSignature();
            signer = null;
            return result;
        }

        public override byte[] signatureGetAsRequest() { return signatureGet(); }

        public override byte[] decryptSessionKey(string algOid, byte[] algParams, byte[] encryptedKey,
            string pubDataOid, byte[] pubData, byte[] sharedData)
        {
            if (!(key is RsaKeyParameters)) throw new DsAlgorithmException();
            IBufferedCipher rsa = CipherUtilities.GetCipher("RSA//PKCS1PADDING");
            rsa.Init(false, key);
            try { return rsa.DoFinal(encryptedKey); }
            catch (Exception ex) { throw new DsException(Const.ERR_DATA_CORRUPTED, ex.Message); }
        }
    }
}

namespace DsLib.PrivateKeys
{
    /// <summary>The private key of a certificate in the Windows (here Mono) certificate store.</summary>
    public class WindowsPrivateKey : SoftPrivateKey
    {
        public WindowsPrivateKey(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
            : base(DotNetUtilities.GetKeyPair(cert.PrivateKey).Private, new Certificate(cert.RawData).getPublicKey()) { }
    }
}
