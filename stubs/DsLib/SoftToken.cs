// Stand-in for the Avtor 337/318 hardware tokens (a device, not rebuilt): a software token. Each slot
// is one file <slot>_<TYPE>.pem in the folder that the setting SoftTokenFolder (appSettings, else the
// environment variable SOFT_TOKEN_FOLDER) names: the certificate in clear, then the private key as
// encrypted PKCS#8 whose password is the token's PIN. TYPE is USB, FILE or ASHET (the kind of device).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using DsLib.Pkcs11.Wrapper;
using DsLib.PrivateKeys;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.IO.Pem;

namespace DsLib.PKCS11.Tokens.Lib
{
    public class SoftToken
    {
        private static string folder;

        public static string Folder
        {
            get
            {
                return folder ?? ConfigurationManager.AppSettings["SoftTokenFolder"]
                    ?? Environment.GetEnvironmentVariable("SOFT_TOKEN_FOLDER") ?? "tokens";
            }
            set
            {
                folder = value;
                Environment.SetEnvironmentVariable("SOFT_TOKEN_FOLDER", value);
            }
        }

        public readonly uint SlotID;
        /// <summary>USB, FILE or ASHET, from the slot file's name.</summary>
        public readonly string Kind;
        private readonly string path;

        private SoftToken(string path)
        {
            this.path = path;
            string[] name = Path.GetFileNameWithoutExtension(path).Split('_');
            SlotID = uint.Parse(name[0]);
            Kind = name.Length > 1 ? name[1].ToUpperInvariant() : "FILE";
        }

        public static List<SoftToken> Slots()
        {
            if (!Directory.Exists(Folder)) return new List<SoftToken>();
            return Directory.GetFiles(Folder, "*_*.pem").Select(f => new SoftToken(f)).OrderBy(t => t.SlotID).ToList();
        }

        public static SoftToken Open(uint slotID)
        {
            SoftToken token = Slots().FirstOrDefault(t => t.SlotID == slotID);
            if (token == null)
                throw new Pkcs11Exception(Pkcs11Exception.CKR_SLOT_ID_INVALID, string.Format("No token in slot {0}", slotID));
            return token;
        }

        private IEnumerable<PemObject> Objects()
        {
            using (StreamReader reader = File.OpenText(path))
            {
                PemReader pem = new PemReader(reader);
                for (PemObject o = pem.ReadPemObject(); o != null; o = pem.ReadPemObject())
                    yield return o;
            }
        }

        /// <summary>The certificates on the token; no PIN needed.</summary>
        public List<Certificate> Certificates()
        {
            return Objects().Where(o => o.Type == "CERTIFICATE").Select(o => new Certificate(o.Content)).ToList();
        }

        /// <summary>Logs in with the PIN and gives the token's private key.</summary>
        public PrivateKey Login(string pin)
        {
            PemObject keyObject = Objects().First(o => o.Type == "ENCRYPTED PRIVATE KEY");
            AsymmetricKeyParameter key;
            try { key = PrivateKeyFactory.DecryptKey((pin ?? string.Empty).ToCharArray(), keyObject.Content); }
            catch (Exception) { throw new Pkcs11Exception(Pkcs11Exception.CKR_PIN_INCORRECT, "CKR_PIN_INCORRECT"); }
            return new SoftPrivateKey(key, Certificates()[0].getPublicKey());
        }
    }
}
