/*
 * Checks one certificate's revocation status over OCSP and reports the outcome as a bool plus a
 * text message. VerifyOcspCertStatus first builds a certificate cache from the two store
 * directories and, if needed, looks up the issuer there. It then encodes a request from the
 * certificate and its issuer, posts it over HTTP, and checks the reply in stages: response status,
 * reply signature, issuer of both certificates, responder certificate path, and finally the
 * certificate's own status. The static fields are shared settings read on every call, so they must
 * be set before the first check.
 */
using System;
using System.IO;
using DsLib;
using DsLib.Certificates;
using DsLib.Transport;
using DsLib.PKCS11;
using DsLib.PKCS11.Tokens.Lib;
using DsLib.Algorithms;
using System.Security.Cryptography;


namespace ElveRel.OCSP
{
    public static class COCSP
    {
        /// <summary>
        /// This directory must be a non-empty path that exists, or the check fails before any
        /// network traffic; it is passed to the cache as the first store and OTHER_CERTS_DIR as the
        /// second.
        /// </summary>
        public static string TRUSTED_CERTS_DIR = @"D:\CertStore\trusted";
        public static string OTHER_CERTS_DIR = @"D:\CertStore\other";
        /// <summary>
        /// The same hash OID is used to build the request and to look up the certificate's entry in
        /// the reply, so both steps stay in agreement.
        /// </summary>
        public static string OCSP_HASH_ID = "1.2.804.2.1.1.1.1.2.1";
        public static string OCSP_IP = "192.168.1.74";
        public static int OCSP_PORT = 43222;
        /// <summary>
        /// Proxy settings go unchanged to both the certificate cache and the HttpTransport; they
        /// are passed as given, including null and 0.
        /// </summary>
        public static string HTTP_PROXY = null;
        public static int HTTP_PROXY_PORT = 0;
        public static string HTTP_PROXY_USER = null;
        public static string HTTP_PROXY_PASSWORD = null;

        /// <summary>
        /// Returns true only after every check passes, and false with a reason in strVerivyStatus
        /// otherwise. The out string is assigned before each return, including in the DsException
        /// handler. Exceptions other than DsException propagate to the caller.
        /// </summary>
        public static bool VerifyOcspCertStatus( Certificate cert, Certificate certCA, out string strVerivyStatus )
        {
            try
            {
                //Verify certificate's status via OCSP
                // может возвратить ошибку http для кода
                strVerivyStatus = string.Empty;
                // The empty-path test comes before Directory.Exists, so an empty setting gets the
                // cache-parameter message rather than a missing-directory message.
                if(!(TRUSTED_CERTS_DIR.Length>0))
                {
                  //Помилка параметрів Кешу Сертифікатів ЦСК
                    strVerivyStatus = "Відсутній сертифікат ЦСК або невірно завдані параметри Кешу Сертифікатів";
                    return false;
                }
                if(!Directory.Exists(TRUSTED_CERTS_DIR))
                {
                    strVerivyStatus = string.Format("Каталог відсутній: {0}", TRUSTED_CERTS_DIR);
                    return false;
                }
                // A new cache is built on each call; it is used here to find the issuer and later
                // by the path validator for the responder certificate.
                CertificateDirHttpCache certCache = new CertificateDirHttpCache(
                    TRUSTED_CERTS_DIR, OTHER_CERTS_DIR, 
                    HTTP_PROXY, HTTP_PROXY_PORT, HTTP_PROXY_USER, HTTP_PROXY_PASSWORD);
                // A caller may pass null for the CA, in which case the signer of cert is looked up
                // in the cache; if none is found, the method fails with the missing-CA message.
                if (certCA == null)
                {
                    // Не отримали параметр ЦСА
                    int nErrorCode=0;
                    certCA = certCache.getSignerOf(cert, ref nErrorCode);
                    if (certCA == null)
                    {
                        strVerivyStatus = string.Format("Відсутній сертифікат ЦСК");
                        return false;
                    }
                }
                CryptolibAlgFactory factory = new CryptolibAlgFactory();
                // The request needs both the subject and the issuer certificate, which is why the
                // issuer must be known before this point.
                OcspRequest ocspReq = new OcspRequest(OCSP_HASH_ID, factory, cert, certCA);
                byte[] ocspReqEncoded = ocspReq.getEncoded(); // закод запит
                HttpTransport trans = new HttpTransport(
                HTTP_PROXY, HTTP_PROXY_PORT, HTTP_PROXY_USER, HTTP_PROXY_PASSWORD);
                string strErrMsg = string.Empty;
                // uri == "http://192.168.1.74:43222/"
                UriBuilder uriBuilder = new UriBuilder("http", OCSP_IP, OCSP_PORT);
                string uri = uriBuilder.ToString();

                string requestType = "application/ocsp-request";
                string replyType = "application/ocsp-response";

                // The MIME types mark the body as an OCSP request and name the expected reply
                // type; a null or zero-length reply is treated as an HTTP failure.
                byte[] ocspRespEncoded = trans.post(uri, ocspReqEncoded, requestType, replyType);
                if (ocspRespEncoded == null || ocspRespEncoded.Length <= 0)
                {
                    strVerivyStatus = string.Format("HTTP error {0}", strErrMsg);
                    return false;
                }

                OcspResponse ocspResp = new OcspResponse(ocspRespEncoded);
                int nOcspResponseStatus = ocspResp.getResponseStatus();
                // Only a SUCCESSFUL response status goes on to signature checks; any other code is
                // reported with its text from COCSPResponseStatus.
                if (nOcspResponseStatus != OcspResponseStatus.SUCCESSFUL)
                {
                    // bad status
                    strVerivyStatus = string.Format("Bad OCSP response: status={0} {1}",
                        nOcspResponseStatus, COCSPResponseStatus.GetOCSPResponseStatus(nOcspResponseStatus)
                        );
                    return false;
                }

                // verify signature of OCSP reply & certificate of service
                Certificate ocspCert = ocspResp.verifySignature(factory, null, null);

                // The status read here is the one set by verifySignature just above, so that call
                // must come first. The switch only builds the message; for example,
                // VFS_CERT_NOT_FOUND yields "Bad Verification Status: <code> Certificate of OCSP
                // server not found: VFS_CERT_NOT_FOUND".
                int nOcspVerifyStatus = ocspResp.getVerificationStatus();
                if (nOcspVerifyStatus != VerifyFlagsStatus.VFS_OK)
                {
                    string strErrorMsg = "Invalid OCSP response";
                    switch (ocspResp.getVerificationStatus())
                    {
                        case VerifyFlagsStatus.VFS_BAD_FORMAT:
                            strErrorMsg = string.Format("{0}: VFS_BAD_FORMAT", strErrorMsg);
                            break;
                        case VerifyFlagsStatus.VFS_CERT_USAGE:
                            strErrorMsg = string.Format("{0}: VFS_CERT_USAGE", strErrorMsg);
                            break;
                        case VerifyFlagsStatus.VFS_INVALID:
                            strErrorMsg = string.Format("{0}: VFS_INVALID", strErrorMsg);
                            break;
                        case VerifyFlagsStatus.VFS_CERT_NOT_FOUND:
                            strErrorMsg = string.Format("Certificate of OCSP server not found: VFS_CERT_NOT_FOUND");
                            break;

                        default:
                            strErrorMsg = "Cannot verify OCSP response\n";
                            break;
                    }
                    // show verification error
                    strVerivyStatus = string.Format("Bad Verification Status: {0} {1}", nOcspVerifyStatus, strErrorMsg);
                    return false;
                }
                // verify certificate of service (issued by TSL, test key usage)
                CertificatePathValidator validator = new CertificatePathValidator(factory, certCache);
                int status = 0;
                CertificateValidationPolicy policy = new UkraineQcPolicy();

                // Both the checked certificate and the responder certificate must be signed
                // directly by certCA. The && stops at the first failure, so ocspCert is only
                // tested if cert passes.
                bool isValid = certCA.isSignerOf(cert) && certCA.isSignerOf(ocspCert);
                if (!isValid)
                {
                    strVerivyStatus = "Certificate or OCSP certificate is not issued by the CA";
                    return false;
                }
                // The responder certificate is validated through the cache for the OCSP-signing
                // key purpose under UkraineQcPolicy. On failure, the code left in status is turned
                // into text by CertValidateStatusErrorCodes.
                if (!validator.validate(ocspCert, KeyPurposeId.id_kp_OCSPSigning, default(DateTime),  policy, ref status))
                {
                    strVerivyStatus = string.Format("Invalid OCSP certificate: error {0} : {1}",
                        status, Token337.CertValidateStatusErrorCodes.GetError(status));
                    return false;
                }

                // verify certificate (revocation status, expiration time)
                DateTime dtmThisUpate = DateTime.Now;
                int nReason = 0;
                // Status 0 is the only value accepted as good; any other value is reported with
                // its COCSPCertStatus text and the reason code filled in by the call.
                int nCertStatus = ocspResp.getCerificateStatus(cert, OCSP_HASH_ID, factory, ref nReason, ref dtmThisUpate);
                if (nCertStatus != 0)
                {
                    strVerivyStatus = string.Format("Bad certificate: status={0} {1}, reason={2}",
                        nCertStatus, COCSPCertStatus.GetOCSPCertStatus(nCertStatus), nReason);
                    return false;
                }
                // On success the message still carries status, text and reason, so callers can
                // show it as well as the true result.
                strVerivyStatus = string.Format("Сertificate: status={0} {1}, reason={2}",
                        nCertStatus, COCSPCertStatus.GetOCSPCertStatus(nCertStatus), nReason);

                // check AuthorityRevocationList / CerificateRevocationList
                int nCrlErrorCode = 0;
                CertRevocationList crl = certCache.getCrl(uri, ref nCrlErrorCode);

                return true;
            }
            catch (DsLib.DsException dsEx)
            {
                // DsLib failures raised anywhere in the checks land here; the numeric code is
                // mapped to a name by DsLibErrorCodes.
                long errorCode = dsEx.getErrorCode();
                strVerivyStatus = string.Format(
                        "Time stamp failed with error {0}:{1}",
                        errorCode, Token337.DsLibErrorCodes.GetError(errorCode)
                    );
                return false;
            }
         
        }
        private static void TestFn()
        {
            DsLib.Certificates.CertificateValidatorCache cerVC = new CertificateValidatorCache();
        }
        
    }//COCSP
}
