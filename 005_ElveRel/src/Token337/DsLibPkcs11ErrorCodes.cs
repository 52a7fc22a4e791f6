/*
 * Maps error codes from DsLib.PKCS11.Const, the PKCS11 layer's own constant set, to their names.
 * It uses the same names as DsLibErrorCodes, but the values come from that separate class, so
 * codes from the two layers should be decoded with the matching helper.
 */
namespace ElveRel.Token337
{
  public static class DsLibPkcs11ErrorCodes
  {
    public static string GetError(long nErrorCode)
    {
        switch (nErrorCode)
        {
            case DsLib.PKCS11.Const.ERR_ALG_NOT_FOUND: return "ERR_ALG_NOT_FOUND";
            case DsLib.PKCS11.Const.ERR_DATA_CORRUPTED: return "ERR_DATA_CORRUPTED";
            case DsLib.PKCS11.Const.ERR_DATA_NOT_FOUND: return "ERR_DATA_NOT_FOUND";
            case DsLib.PKCS11.Const.ERR_INVALID_FUNCTION: return "ERR_INVALID_FUNCTION";
            case DsLib.PKCS11.Const.ERR_INVALID_OPERATION: return "ERR_INVALID_OPERATION";
            case DsLib.PKCS11.Const.ERR_INVALID_PARAM: return "ERR_INVALID_PARAM";
            case DsLib.PKCS11.Const.ERR_TRANSPORT_STATUS: return "ERR_TRANSPORT_STATUS";
            case DsLib.PKCS11.Const.ERR_TSP_STATUS: return "ERR_TSP_STATUS";
            default:
                return string.Format("Unknown error code {0}", nErrorCode);
        }

    }
  }
}
