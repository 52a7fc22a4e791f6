/*
 * Turns objects into encrypted, compressed byte messages and back again. Packing serializes with
 * BinaryFormatter into a GZip stream, then encrypts the zipped bytes with Rijndael (CBC, PKCS7)
 * under a key and IV from the caller; extraction runs the same steps in reverse. The signed path
 * serializes first, signs those raw bytes through CryptoService or CryptoServiceNDU depending on
 * the shared static tMediaType, and packs the signed blob as a byte array. ExtractSignMsg unpacks
 * that array with a binder that refuses every type lookup, verifies it against a certificate, and
 * only then deserializes the inner object. Most methods catch exceptions and return null with an
 * error string prefixed by the method name.
 */
using System;

using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using ElveRel;
using TokenCommon = ElveRel.TokenCommon;

namespace VelraRa
{
    public static class CSecure
    {
        /// <summary>
        /// Shared by all callers and read on every PackSignMsg call, so it must be set before
        /// signing; only FreeToken selects CryptoServiceNDU, and the default NoToken, like any
        /// other value, uses CryptoService.
        /// </summary>
        public static TokenCommon.TokenMediaType tMediaType = TokenCommon.TokenMediaType.NoToken;

        #region "Pack and Unpack Methods"
        //Pack
        public static byte[] PackMsg(Object objData, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                // A null object returns null with an empty error string, unlike PackSignMsg, which
                // reports "NULL Data".
                if (objData == null) { return null; }
                // objEncryptAndCompress has its own catch, so on failure strError holds its
                // message rather than the PackMsg prefix.
                return objEncryptAndCompress(objData, Key, IV, out strError);
            }
            catch (Exception ex)
            {
                strError = "Secure.PackMsg: " + ex.Message;
                return null;
            }
        }

        public static byte[] PackSignMsg(Object objData, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                if (objData == null) { strError = "NULL Data"; return null; }

                // The object is serialized without compression so that the signer covers exactly
                // these bytes; ExtractSignMsg gets the same bytes back from the verify call before
                // it deserializes them.
                byte[] rawSource = null;
                BinaryFormatter bfDC = new BinaryFormatter();
                using (MemoryStream source = new MemoryStream())
                {
                    bfDC.Serialize(source, objData);
                    source.Position = 0;
                    rawSource = source.ToArray();
                    source.Close();
                }

                if (rawSource == null) { return null; }

                byte[] rawSign = null;

                // Only the NDU signer reports a reason through strError; the other signer gives
                // just a null result on failure.
                if (tMediaType == TokenCommon.TokenMediaType.FreeToken)
                {
                    rawSign = CryptoServiceNDU.SignData(rawSource, ref strError);
                }
                else
                {
                    rawSign = CryptoService.SignData(rawSource);
                }
                // Any text the NDU signer left in strError is appended after the prefix.
                if (rawSign == null) { strError = "Secure.PackSignMsg : signing failed " + strError; return null; }

                // The signed blob is packed as a byte[] object, which is the shape ExtractSignMsg
                // expects once it decrypts.
                return objEncryptAndCompress(rawSign, Key, IV, out strError);
            }
            catch (Exception ex)
            {
                strError = "Secure.PackSignMsg : " + ex.Message;
                return null;
            }
        }

        //Extract
        public static Object ExtractMsg(byte[] rawData, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                // A null input returns null with an empty error string, while an empty array fails
                // during decryption and yields error text.
                if (rawData == null) { return null; }
                return objDecryptAndDecompress(rawData, Key, IV, out strError);
            }
            catch (Exception ex)
            {
                strError = "Secure.ExtractMsg: " + ex.Message;
                return null;
            }
        }
        public static Object ExtractSignMsg(byte[] rawData, out byte[] rawSign, out byte[] rawExtractMessage, byte[] Key, byte[] IV, byte[] cert, out String strError)
        {
            rawSign = null;
            rawExtractMessage = null;
            strError = String.Empty;
            // Verification text is kept apart from strError, so a decrypt message is not
            // overwritten until verification fails.
            string strErr = null;
            // the signed message travels as a byte array: no type is built before its signature is checked
            ByteArrayBinder binder = new ByteArrayBinder();
            // Unlike the other public methods, this one has no catch of its own, so an exception
            // from verification or from the final Deserialize reaches the caller.
            Object messageobj = objDecryptAndDecompress(rawData, Key, IV, out strError, binder);
            // a message that is not signed comes back as before: no object and no error text
            if (binder.Refused) strError = String.Empty;
            // Any result that is not a byte[], including the null from a failed decrypt, ends here
            // with whatever error text is left.
            byte[] rawSignedMsg = messageobj as byte[];
            if (rawSignedMsg == null) { return null; }

            // On success SignVerifyWCert fills rawExtractMessage with the signed content, i.e. the
            // bytes PackSignMsg serialized before signing.
            if (CryptoService.SignVerifyWCert(rawSignedMsg, cert, ref rawExtractMessage, out strErr))
            {
                using (MemoryStream source = new MemoryStream(rawExtractMessage))
                {
                    source.Position = 0;
                    BinaryFormatter bfDC = new BinaryFormatter();
                    // This inner object is deserialized with no binder, and only after the
                    // signature has been checked.
                    Object extractMsg = bfDC.Deserialize(source);
                    source.Close();
                    // rawSign is handed back only on success, as the whole signed blob rather than
                    // the extracted content.
                    rawSign = rawSignedMsg;
                    return extractMsg;
                }
            }
            else { strError = "Secure.ExtractSignMsg : " + strErr; return null; }

        }

        /// <summary>
        /// Compares byte by byte and stops at the first difference: {1,2,3} against {1,2,4} returns
        /// false at index 2. A null on either side or a length mismatch gives false, and two empty
        /// arrays give true.
        /// </summary>
        public static bool CompareHash(byte[] rawHash1, byte[] rawHash2)
        {
            if (rawHash1 == null || rawHash2 == null) { return false; }
            if (rawHash1.Length != rawHash2.Length) { return false; }
            for (int i = 0; i < rawHash1.Length; i++)
            {
                if (rawHash1[i] != rawHash2[i]) { return false; }
            }
            return true;
        }
        #endregion


        #region "Serialize and Deserialize Methods"
        /// <summary>
        /// Uses the formatter the caller passes in, so that formatter's settings apply, and
        /// produces GZip without encryption; Decompress is its inverse.
        /// </summary>
        public static byte[] Compress(BinaryFormatter bf, Object obj, out String strError)
        {
            strError = String.Empty;

            // A null object returns null before the try, with an empty error string.
            if (obj == null) { return null; }
            try
            {
                byte[] rawData = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    // leaveOpen is true so that ms stays usable after zip.Close writes the GZip
                    // trailer; the bytes are copied only after that close.
                    using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                    {
                        bf.Serialize(zip, obj);
                        zip.Close();
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        rawData = ms.ToArray();
                        ms.Close();
                    }
                }
                return rawData;
            }
            catch (Exception ex)
            {
                strError = "Secure.Compress: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// A null data array makes the MemoryStream constructor throw, which the catch turns into
        /// null plus error text.
        /// </summary>
        public static Object Decompress(BinaryFormatter bf, byte[] data, out String strError)
        {
            strError = String.Empty;
            try
            {
                Object obj = null;
                using (MemoryStream m = new MemoryStream(data))
                {
                    m.Seek(0, System.IO.SeekOrigin.Begin);
                    using (GZipStream zip = new GZipStream(m, CompressionMode.Decompress, true))
                    {
                        obj = bf.Deserialize(zip);
                        zip.Close();
                    }
                    m.Close();
                }
                return obj;
            }
            catch (Exception ex)
            {
                strError = "Secure.Decompress: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Uses raw Deflate, not GZip, so the output has no GZip header and can only be read back
        /// by DeserializeObj, not by Decompress.
        /// </summary>
        public static byte[] SerializeObj(Object obj, out String strError)
        {
            strError = String.Empty;

            try
            {
                if (obj == null) { return null; }
                byte[] rawData = null;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (DeflateStream zip = new DeflateStream(ms, CompressionMode.Compress, true))
                    {
                        BinaryFormatter bfDC = new BinaryFormatter();
                        bfDC.Serialize(zip, obj);
                        // Closing the DeflateStream flushes its final block into ms; ToArray is
                        // taken afterwards so the stream is complete.
                        zip.Close();
                    }
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    rawData = ms.ToArray();
                    ms.Close();
                }
                return rawData;
            }
            catch (Exception ex)
            {
                strError = "Secure.SerializeObj: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Sizes the buffer from stream.Length, so it needs a stream that reports its length, and
        /// reads from the current position in a single call.
        /// </summary>
        private static byte[] BytesFromStream(Stream stream)
        {
            byte[] output = new byte[stream.Length];
            stream.Read(output, 0, output.Length);
            return output;
        }

        public static Object DeserializeObj(byte[] data, out String strError)
        {
            strError = String.Empty;
            try
            {
                if (data == null) { return null; }
                Object obj = null;
                using (MemoryStream ms = new MemoryStream(data))
                {
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    using (DeflateStream zip = new DeflateStream(ms, CompressionMode.Decompress))
                    {
                        BinaryFormatter bfDC = new BinaryFormatter();
                        obj = bfDC.Deserialize(zip);
                        zip.Close();
                    }
                    ms.Close();
                }
                return obj;
            }
            catch (Exception ex)
            {
                strError = "Secure.DeserializeObj: " + ex.Message;
                return null;
            }
        }
        #endregion


        #region "Encryptor and Decryptor Methods, objType - alone or with Certificate"
        /// <summary>
        /// Compresses before encrypting, because ciphertext does not compress; DecryptAndDecompress
        /// reverses both steps. A null input throws inside the try and comes back as null with
        /// error text.
        /// </summary>
        public static byte[] EncryptAndCompress(byte[] rawInput, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                // First Deflate (zip) the input
                MemoryStream ms = new MemoryStream();
                // leaveOpen keeps ms readable after the GZip trailer is written by Close.
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    zip.Write(rawInput, 0, rawInput.Length);
                    zip.Close();
                }

                // Encryption
                RijndaelManaged myRijndael = new RijndaelManaged();
                myRijndael.Mode = CipherMode.CBC;
                myRijndael.Padding = PaddingMode.PKCS7;

                MemoryStream msEncrypted = new MemoryStream();

                // Create a CryptoStream using the MemoryStream 
                // and the passed key and initialization vector (IV).
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypted, myRijndael.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    // Write the data to the stream to encrypt it.
                    csEncrypt.Write(ms.ToArray(), 0, (int)ms.Length);   // Here input is ZIPPED Content

                    // FlushFinalBlock writes the last padded block: with the default 16-byte
                    // block, 37 zipped bytes become 48 bytes of ciphertext. A key or IV of an
                    // invalid length makes CreateEncryptor throw, which is caught below.
                    csEncrypt.FlushFinalBlock();
                    csEncrypt.Close();

                    return msEncrypted.ToArray();
                }
            }
            catch (Exception ex)
            {
                strError = "Secure.EncryptAndCompress: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The same pipeline as EncryptAndCompress, except that the object is serialized straight
        /// into the GZip stream; PackMsg and PackSignMsg both come through here.
        /// </summary>
        public static byte[] objEncryptAndCompress(Object objInput, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                // First Deflate (zip) the input
                MemoryStream ms = new MemoryStream();
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    BinaryFormatter bfDC = new BinaryFormatter();
                    bfDC.Serialize(zip, objInput);
                    zip.Close();
                }

                // Encryption
                RijndaelManaged myRijndael = new RijndaelManaged();
                myRijndael.Mode = CipherMode.CBC;
                myRijndael.Padding = PaddingMode.PKCS7;
                MemoryStream msEncrypted = new MemoryStream();

                // Create a CryptoStream using the MemoryStream 
                // and the passed key and initialization vector (IV).
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypted, myRijndael.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    // Write the data to the stream to encrypt it.
                    csEncrypt.Write(ms.ToArray(), 0, (int)ms.Length);   // Here input is ZIPPED Content

                    csEncrypt.FlushFinalBlock();
                    csEncrypt.Close();

                    return msEncrypted.ToArray();
                }
            }
            catch (Exception ex)
            {
                strError = "Secure.objEncryptAndCompress: " + ex.Message;
                return null;
            }
        }

        public static byte[] DecryptAndDecompress(byte[] rawInput, byte[] Key, byte[] IV, out String strError)
        {
            strError = String.Empty;
            try
            {
                byte[] results = null;
                // PKCS7 always adds at least one byte of padding, so the plaintext is shorter than
                // the ciphertext (48 bytes in, at most 47 out) and a buffer of the input length is
                // enough.
                byte[] decrypted = new byte[rawInput.Length];

                RijndaelManaged myRijndael = new RijndaelManaged();
                myRijndael.Mode = CipherMode.CBC;
                myRijndael.Padding = PaddingMode.PKCS7;

                using (CryptoStream csDecrypt = new CryptoStream(new MemoryStream(rawInput), myRijndael.CreateDecryptor(Key, IV), CryptoStreamMode.Read))
                {
                    csDecrypt.Read(decrypted, 0, decrypted.Length);
                    csDecrypt.Close();
                }

                using (GZipStream unzip = new GZipStream(new MemoryStream(decrypted), CompressionMode.Decompress, false))
                {
                    // GZipStream has no usable Length, so the output is collected by reading until
                    // the stream is exhausted.
                    results = ReadAllBytes(unzip);
                    unzip.Close();
                }
                return results;

            }
            catch (Exception ex)
            {
                strError = "Secure.DecryptAndDecompress: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The binder is optional; null leaves the formatter's default type binding in place.
        /// ExtractSignMsg passes a ByteArrayBinder.
        /// </summary>
        public static Object objDecryptAndDecompress(byte[] rawInput, byte[] Key, byte[] IV, out String strError, System.Runtime.Serialization.SerializationBinder binder = null)
        {
            strError = String.Empty;
            try
            {
                Object obj = null;
                byte[] decrypted = new byte[rawInput.Length];

                RijndaelManaged myRijndael = new RijndaelManaged();
                myRijndael.Mode = CipherMode.CBC;
                myRijndael.Padding = PaddingMode.PKCS7;

                using (CryptoStream csDecrypt = new CryptoStream(new MemoryStream(rawInput), myRijndael.CreateDecryptor(Key, IV), CryptoStreamMode.Read))
                {
                    csDecrypt.Read(decrypted, 0, decrypted.Length);
                    csDecrypt.Close();
                }

                using (GZipStream zip = new GZipStream(new MemoryStream(decrypted), CompressionMode.Decompress, false))
                {
                    BinaryFormatter bfDC = new BinaryFormatter();
                    // If the binder refuses a type, its exception is caught below, so the caller
                    // gets null with error text here and has to consult the binder to tell a
                    // refusal apart from other failures.
                    bfDC.Binder = binder;
                    obj = bfDC.Deserialize(zip);
                    zip.Close();
                }

                return obj;
            }
            catch (Exception ex)
            {
                strError = "Secure.objDecryptAndDecompress: " + ex.Message;
                return null;
            }
        }
        // допускает при десериализации только массив байтов: любой тип отклоняется
        private sealed class ByteArrayBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Set before throwing, so that ExtractSignMsg can still see the refusal after
            /// objDecryptAndDecompress has swallowed the exception.
            /// </summary>
            public bool Refused;
            public override Type BindToType(string assemblyName, string typeName)
            {
                Refused = true;
                throw new System.Runtime.Serialization.SerializationException(
                    string.Format("Type not allowed: {0}", typeName));
            }
        }
        /// <summary>
        /// Collects a GZip stream into an exact-size array by using a buffer that grows by
        /// doubling; a null stream returns null.
        /// </summary>
        private static byte[] ReadAllBytes(GZipStream sZip)
        {
            if (sZip == null) { return null; }
            int bsize = 100;
            byte[] bbuff = new byte[bsize];
            int offset = 0;
            int curRead = 0;
            int totRead = 0;

            while (true)
            {
                // Ensures room for a full bsize read at offset: with 100 bytes read the 100-byte
                // buffer grows to 200, and with 200 read it grows to 400.
                if (bbuff.Length < (totRead + bsize))
                {
                    byte[] temp = new byte[bbuff.Length * 2];
                    Array.Copy(bbuff, temp, bbuff.Length);
                    bbuff = temp;
                }
                curRead = sZip.Read(bbuff, offset, bsize);
                // offset and totRead always advance together, so each read lands right after the
                // previous one.
                offset += curRead;
                totRead += curRead;
                // A zero-byte read marks the end of the decompressed data.
                if (curRead == 0)
                {
                    break;
                }
            }

            // Trims the spare capacity: if 250 bytes were read into a 400-byte buffer, the result
            // is 250 bytes.
            byte[] results = new byte[totRead];
            Array.Copy(bbuff, results, totRead);
            return results;
        }
        #endregion
    }
}
