// Stand-in for the vendor library DsLib: its exceptions and error codes.
using System;

namespace DsLib
{
    public static class Const
    {
        public const int ERR_ALG_NOT_FOUND = 1;
        public const int ERR_DATA_CORRUPTED = 2;
        public const int ERR_DATA_NOT_FOUND = 3;
        public const int ERR_INVALID_FUNCTION = 4;
        public const int ERR_INVALID_OPERATION = 5;
        public const int ERR_INVALID_PARAM = 6;
        public const int ERR_TRANSPORT_STATUS = 7;
        public const int ERR_TSP_STATUS = 8;
    }

    public class DsException : Exception
    {
        private readonly int errorCode;
        public DsException(int errorCode, string message) : base(message) { this.errorCode = errorCode; }
        public int getErrorCode() { return errorCode; }
    }

    /// <summary>An algorithm that the key or message does not support.</summary>
    public class DsAlgorithmException : DsException
    {
        public DsAlgorithmException() : base(Const.ERR_ALG_NOT_FOUND, "Algorithm not supported") { }
    }
}

namespace DsLib.PKCS11
{
    public static class Const
    {
        public const int ERR_ALG_NOT_FOUND = DsLib.Const.ERR_ALG_NOT_FOUND;
        public const int ERR_DATA_CORRUPTED = DsLib.Const.ERR_DATA_CORRUPTED;
        public const int ERR_DATA_NOT_FOUND = DsLib.Const.ERR_DATA_NOT_FOUND;
        public const int ERR_INVALID_FUNCTION = DsLib.Const.ERR_INVALID_FUNCTION;
        public const int ERR_INVALID_OPERATION = DsLib.Const.ERR_INVALID_OPERATION;
        public const int ERR_INVALID_PARAM = DsLib.Const.ERR_INVALID_PARAM;
        public const int ERR_TRANSPORT_STATUS = DsLib.Const.ERR_TRANSPORT_STATUS;
        public const int ERR_TSP_STATUS = DsLib.Const.ERR_TSP_STATUS;
    }
}

namespace DsLib.Pkcs11.Wrapper
{
    /// <summary>A token call that failed with a PKCS#11 return value (CKR_*).</summary>
    public class Pkcs11Exception : Exception
    {
        public const uint CKR_PIN_INCORRECT = 0xA0;
        public const uint CKR_SLOT_ID_INVALID = 0x03;
        public const uint CKR_KEY_HANDLE_INVALID = 0x60;
        private readonly uint errorCode;
        public Pkcs11Exception(uint errorCode, string message) : base(message) { this.errorCode = errorCode; }
        public uint getErrorCode() { return errorCode; }
    }
}
