/*
 * Lets code written for the 318 carrier's nkidll call style hash and sign through a PrivateKey.
 * Each update call passes only the first length bytes of the caller's buffer to the key's digest
 * or signature stream. Each final call copies the key's current result back into the caller's ref
 * buffer and reports its size. The init calls do nothing, so the init/update/final order is only a
 * convention. Key unwrapping always throws.
 */
using DsLib;
using DsLib.PrivateKeys;

namespace ElveRel.Token318
{
    /// <summary>
    /// Константи носія 318 (NKI).
    /// </summary>
    public static class NKI
    {
        public const byte NKI_NoUse = 0;
    }

    /// <summary>
    /// Сесія носія 318: гешування та підпис ключем носія, у формі викликів nkidll.
    /// </summary>
    public class NkidllSession
    {
        /// <summary>
        /// Every update and final call is forwarded to this key.
        /// </summary>
        private readonly PrivateKey key;

        public NkidllSession(PrivateKey key)
        {
            this.key = key;
        }

        public void digestInit() { }

        public void digestUpdate(ref byte[] data, uint length)
        {
            // The length must not exceed data.Length, or BlockCopy inside Prefix throws.
            key.digestUpdate(Prefix(data, length));
        }

        public void digestFinal(ref byte[] result, ref uint length)
        {
            Return(key.digestGet(), ref result, ref length);
        }

        public void signInit() { }

        public void signUpdate(ref byte[] data, uint length)
        {
            key.signatureUpdate(Prefix(data, length));
        }

        public void signFinal(ref byte[] result, ref uint length)
        {
            Return(key.signatureGet(), ref result, ref length);
        }

        /// <summary>
        /// Розгортання ключа за схемою 318 носій-замінник не підтримує.
        /// </summary>
        public void unwrapKey(byte[] uk, byte ukLength, byte[] ck, byte ckLength, byte[] keyCheck, ref byte[] unwrapped)
        {
            // Every argument is ignored.
            throw new DsAlgorithmException();
        }

        private static byte[] Prefix(byte[] data, uint length)
        {
            // Copies exactly length bytes, so the key never sees the unused tail of a larger
            // caller buffer.
            byte[] part = new byte[length];
            System.Buffer.BlockCopy(data, 0, part, 0, (int)length);
            return part;
        }

        private static void Return(byte[] value, ref byte[] result, ref uint length)
        {
            // If value is 32 bytes and result is 64, the result is reused, and only its first 32
            // bytes plus length = 32 are meaningful. If result is 16 bytes, a new 32-byte array
            // replaces it. The result must not be null.
            if (value.Length > result.Length)
                result = new byte[value.Length];
            System.Buffer.BlockCopy(value, 0, result, 0, value.Length);
            length = (uint)value.Length;
        }
    }
}
