/*
 * Adapts an NkidllSession to the DsLib PrivateKey contract. Hashing and signing are forwarded to
 * the session in update-then-get sequences, each started lazily on the first update and closed by
 * the get call. Algorithm identifiers are fixed constants. Session keys are unwrapped by splitting
 * a fixed-layout byte block and passing the parts to the session. Several contract members throw
 * because the session offers no counterpart.
 */
using System;
using DsLib;
using DsLib.PrivateKeys;

namespace ElveRel.Token318
{
    public class PrivateKey318 : PrivateKey
    {
        private const string ALG_OID = "1.2.804.2.1.1.1.1.3.1.1";
        private const string DIGEST_OID = "1.2.804.2.1.1.1.1.2.1";

        /// <summary>
        /// The session is set only by the public constructor; the protected constructor leaves it
        /// null.
        /// </summary>
        protected NkidllSession session;
        /// <summary>
        /// Each flag records whether the matching session operation has been started; the update
        /// method sets it and the get method clears it.
        /// </summary>
        protected bool digestInitialized;
        protected bool signInitialized;
        protected bool cloned;

        /// <summary>
        /// The protected constructor sets cloned to true and starts with no session.
        /// </summary>
        protected PrivateKey318()
        {
            digestInitialized = false;
            signInitialized = false;
            cloned = true;
        }

        public PrivateKey318(NkidllSession session, byte[] pubKeyInfo)
        {
            this.session = session;
            digestInitialized = false;
            signInitialized = false;
            cloned = false;
        }

        public uint getHandle()
        {
            return 0;
        }

        protected void refreshParams()
        {
        }

        public override PrivateKey clone()
        {
            throw new Exception("PrivateKey318:clone -> nkiFunctionNotSupported");
        }

        public override byte[] getPublicKeyInfo()
        {
            throw new Exception("PrivateKey318:getPublicKeyInfo -> nkiFunctionNotSupported");
        }

        public override void deleteContainer()
        {
            throw new Exception("PrivateKey318:deleteContainer -> nkiFunctionNotSupported");
        }

        public override string getDigestOid()
        {
            return DIGEST_OID;
        }

        public override byte[] getDigestParams()
        {
            return null;
        }

        public override string getSignatureOid()
        {
            return getHashWithSignOid();
        }

        public override byte[] getSignatureParams()
        {
            return null;
        }

        public override string getHashWithSignOid()
        {
            return ALG_OID;
        }

        public override byte[] getHashWithSignParams()
        {
            return null;
        }

        /// <summary>
        /// The first update after construction or after digestGet starts a new session digest;
        /// later calls append data to it. A null data argument throws when its Length is read.
        /// </summary>
        public override void digestUpdate(byte[] data)
        {
            if (!digestInitialized)
            {
                session.digestInit();
                digestInitialized = true;
            }

            session.digestUpdate(ref data, (uint)data.Length);
        }

        /// <summary>
        /// The flag is cleared first, so the next digestUpdate starts a fresh digest. The session
        /// writes into a 32-byte buffer and may change length, but the whole 32-byte array is
        /// returned.
        /// </summary>
        public override byte[] digestGet()
        {
            digestInitialized = false;

            uint length = 32;
            byte[] ret = new byte[length];

            session.digestFinal(ref ret, ref length);

            return ret;
        }

        public override void signatureUpdate(byte[] data)
        {
            if (!signInitialized)
            {
                session.signInit();
                signInitialized = true;
            }

            session.signUpdate(ref data, (uint)data.Length);
        }

        /// <summary>
        /// The session writes up to 256 bytes and reports the real length through the ref argument.
        /// With CZO_COMPATIBILITY on, only that many bytes are copied out; for example, length 64
        /// gives a 64-byte array. With it off, the method throws after the session operation has
        /// finished.
        /// </summary>
        public override byte[] signatureGet()
        {
            signInitialized = false;

            uint length = 256;
            byte[] ret = new byte[length];

            session.signFinal(ref ret, ref length);

            //Обрезание
            if (CZO_COMPATIBILITY)
            {
                byte[] cutted = new byte[length];
                Buffer.BlockCopy(ret, 0, cutted, 0, (int)length);
                return cutted;
            }
            else
            {
                throw new Exception("PrivateKey318:signatureGet -> nkiFunctionNotSupported");
            }
        }

        /// <summary>
        /// With CZO_COMPATIBILITY on, the signature is wrapped as a short ASN.1 OCTET STRING: tag 4
        /// at index 0, the length at index 1, and the signature from index 2. This uses a fixed
        /// 131-byte array, so a 64-byte signature leaves bytes 66 to 130 as zero. A signature
        /// longer than 129 bytes makes BlockCopy throw.
        /// </summary>
        public override byte[] signatureGetAsRequest()
        {
            if (CZO_COMPATIBILITY)
            {
                byte[] signature = signatureGet();
                int signatureLength = signature.Length;

                byte[] offeredSign = new byte[131];
                offeredSign[0] = 4; // asn.1 octet
                Buffer.BlockCopy(signature, 0, offeredSign, 2, signatureLength);
                offeredSign[1] = (byte)signatureLength; //сообственнно длина сигнат

                return offeredSign;

            }

            return signatureGet();
        }

        /// <summary>
        /// Only ALG_OID with null pubData is accepted; anything else throws DsAlgorithmException
        /// before encryptedKey is read.
        /// </summary>
        public override byte[] decryptSessionKey(
            string algOid,
            byte[] algParams,
            byte[] encryptedKey,
            string pubDataOid,
            byte[] pubData, 
            byte[] sharedData
        )
        {
            if (!algOid.Equals(ALG_OID) || pubData != null)
                throw new DsAlgorithmException();

            int encryptedKeyLen = encryptedKey.Length;
            // The block must be at least 89 bytes long and have 0x04 at offset 15, or it is
            // rejected.
            if (encryptedKeyLen < 89 || encryptedKey[15] != 0x04)
                throw new DsAlgorithmException();

            byte[] unwrappedKey = new byte[32];

            // Offsets 16 and 42 hold the lengths of the two fields that start at 17 and 43. The
            // check keeps the first field inside bytes 17 to 41 and the second inside 43 to 84;
            // for example, uKeyLen 25 passes (17+25=42) while 26 fails.
            int uKeyLen = encryptedKey[16];
            int eKeyLen = encryptedKey[42];
            if (17 + uKeyLen > 42 || 43 + eKeyLen > 85)
                throw new DsAlgorithmException();

            byte[] UKBuf = new byte[uKeyLen];
            Buffer.BlockCopy(encryptedKey, 17, UKBuf, 0, uKeyLen);

            byte[] CKBuf = new byte[eKeyLen];
            Buffer.BlockCopy(encryptedKey, 43, CKBuf, 0, eKeyLen);

            // Everything from offset 85 to the end is the key-check part; the 89-byte minimum
            // makes it at least 4 bytes long.
            int keyCheckLen = encryptedKeyLen - 85;
            byte[] keyCheckBuf = new byte[keyCheckLen];
            Buffer.BlockCopy(encryptedKey, 85, keyCheckBuf, 0, keyCheckLen);
            
            // The session receives the raw length bytes from offsets 16 and 42, and writes the
            // result into the 32-byte buffer that is returned.
            session.unwrapKey(UKBuf, encryptedKey[16], CKBuf, encryptedKey[42], keyCheckBuf, ref unwrappedKey);

            return unwrappedKey;
        }

        /// <summary>
        /// This static switch is shared by every instance; it controls both trimming in
        /// signatureGet and the OCTET STRING wrapping in signatureGetAsRequest.
        /// </summary>
        public static bool CZO_COMPATIBILITY = true;
    }
}
