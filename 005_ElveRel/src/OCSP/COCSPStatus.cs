/*
 * Turns numeric OCSP codes into text: the responder's overall response status and a single
 * certificate's status. Values outside the known sets yield a message that includes the number.
 */
using DsLib;

namespace ElveRel.OCSP
{
    /// <summary>
    /// Текст статусу відповіді OCSP (RFC 6960 OCSPResponseStatus).
    /// </summary>
    public static class COCSPResponseStatus
    {
        public static string GetOCSPResponseStatus(int nStatus)
        {
            switch (nStatus)
            {
                case OcspResponseStatus.SUCCESSFUL: return "successful";
                case OcspResponseStatus.MALFORMED_REQUEST: return "malformedRequest";
                case OcspResponseStatus.INTERNAL_ERROR: return "internalError";
                case OcspResponseStatus.TRY_LATER: return "tryLater";
                case OcspResponseStatus.SIG_REQUIRED: return "sigRequired";
                case OcspResponseStatus.UNAUTHORIZED: return "unauthorized";
                // For example, 4 is not one of these constants and gives "unknown response status
                // 4".
                default: return string.Format("unknown response status {0}", nStatus);
            }
        }
    }

    /// <summary>
    /// Текст статусу сертифіката у відповіді OCSP (RFC 6960 CertStatus).
    /// </summary>
    public static class COCSPCertStatus
    {
        public static string GetOCSPCertStatus(int nStatus)
        {
            switch (nStatus)
            {
                // 0, 1 and 2 follow the order of the CertStatus choices good, revoked and unknown;
                // any other value, for example 5, gives "unknown certificate status 5".
                case 0: return "good";
                case 1: return "revoked";
                case 2: return "unknown";
                default: return string.Format("unknown certificate status {0}", nStatus);
            }
        }
    }
}
