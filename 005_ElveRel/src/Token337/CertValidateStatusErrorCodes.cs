/*
 * Maps a DsLib certificate validation status code to its symbolic name, for use in error messages.
 */
namespace ElveRel.Token337
{
  public static class CertValidateStatusErrorCodes
  {
    /// <summary>
    /// C# case labels must be compile-time constants, so each CertValidateStatus member used here
    /// is a constant convertible to long, and two members with equal values would not compile.
    /// VALID also maps to a name, so a caller showing a success code gets "CVS_VALID" rather than
    /// an error text.
    /// </summary>
    public static string GetError(long nErrorCode)
    {
        switch (nErrorCode)
        {
            case DsLib.Certificates.CertValidateStatus.VALID: return "CVS_VALID";
            case DsLib.Certificates.CertValidateStatus.REVOKED: return "CVS_REVOKED";
            case DsLib.Certificates.CertValidateStatus.NOT_EFFECTIVE: return "CVS_NOT_EFFECTIVE";
            case DsLib.Certificates.CertValidateStatus.CRL_NOT_EFFECTIVE: return "CVS_CRL_NOT_EFFECTIVE";
            case DsLib.Certificates.CertValidateStatus.BROKEN: return "CVS_BROKEN";
            case DsLib.Certificates.CertValidateStatus.CRL_BROKEN: return "CVS_CRL_BROKEN";
            case DsLib.Certificates.CertValidateStatus.VIOLATE_POLICY: return "CVS_VIOLATE_POLICY";
            case DsLib.Certificates.CertValidateStatus.CRL_VIOLATE_POLICY: return "CVS_CRL_VIOLATE_POLICY";
            case DsLib.Certificates.CertValidateStatus.UNKNOWN_CA: return "CVS_UNKNOWN_CA";
            case DsLib.Certificates.CertValidateStatus.UNKNOWN_CRL: return "CVS_UNKNOWN_CRL";
            case DsLib.Certificates.CertValidateStatus.UNREFERENCED_CA: return "CVS_UNREFERENCED_CA";
            case DsLib.Certificates.CertValidateStatus.VIOLATE_USAGE: return "CVS_VIOLATE_USAGE";
            case DsLib.Certificates.CertValidateStatus.STORAGE_ERROR: return "CVS_STORAGE_ERROR";
            case DsLib.Certificates.CertValidateStatus.OCSP_TRANSPORT_ERROR: return "CVS_OCSP_TRANSPORT_ERROR";
            case DsLib.Certificates.CertValidateStatus.OCSP_CERT_ERROR: return "CVS_OCSP_CERT_ERROR";
            case DsLib.Certificates.CertValidateStatus.OCSP_BROKEN: return "CVS_OCSP_BROKEN";
            case DsLib.Certificates.CertValidateStatus.OCSP_DIFFERENT_TIME: return "CVS_OCSP_DIFFERENT_TIME";
            case DsLib.Certificates.CertValidateStatus.ALG_NOT_SUPPORTED: return "CVS_ALG_NOT_SUPPORTED";
               // Codes not listed fall through to a text that keeps the raw number, so new library
               // codes still show up readably.
               default:
                return string.Format("Unknown error code {0}", nErrorCode);
        }

    }
  }
}
