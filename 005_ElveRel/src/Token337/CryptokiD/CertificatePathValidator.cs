/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace ElveRel.Token337.CryptokiD
{
    internal class CertificatePathValidator
    {
        public CertificatePathValidator()
        {
        }
    }
}
