// Stand-in for the vendor library DsLib: algorithm factories. Standard algorithms stand in for the
// Ukrainian ones that BouncyCastle lacks: SHA-256 for GOST 34.311, AES-256-CBC for GOST 28147,
// the signer key's own RSA or ECDSA signature with SHA-256 for DSTU 4145.
using Org.BouncyCastle.Security;

namespace DsLib.Algorithms
{
    public abstract class AlgorithmFactory
    {
        private static readonly SecureRandom random = new SecureRandom();
        public void generateRandom(byte[] buffer) { random.NextBytes(buffer); }
    }

    public class CryptolibAlgFactory : AlgorithmFactory { }

    public class InternationalAlgFactory : AlgorithmFactory { }

    /// <summary>The vendor factory variant with or without the synchro-packet factor; the stand-in cipher takes no such factor.</summary>
    public class CryptolibAlgFactory_BCF : CryptolibAlgFactory
    {
        public CryptolibAlgFactory_BCF(bool withCF) { }
    }
}
