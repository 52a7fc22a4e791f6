// Stand-in for the vendor library DsLib: the PKCS#11 info structures that the token driver fills.
// Layout as in the Windows cryptoki headers: packed to 1 byte, CK_ULONG 32 bits.
using System.Runtime.InteropServices;

namespace DsLib.Pkcs11.Wrapper
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CK_VERSION
    {
        public byte major;
        public byte minor;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CK_SLOT_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public byte[] slotDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] manufacturerID;
        public uint flags;
        public CK_VERSION hardwareVersion;
        public CK_VERSION firmwareVersion;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CK_TOKEN_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] label;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] manufacturerID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] model;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] serialNumber;
        public uint flags;
        public uint ulMaxSessionCount;
        public uint ulSessionCount;
        public uint ulMaxRwSessionCount;
        public uint ulRwSessionCount;
        public uint ulMaxPinLen;
        public uint ulMinPinLen;
        public uint ulTotalPublicMemory;
        public uint ulFreePublicMemory;
        public uint ulTotalPrivateMemory;
        public uint ulFreePrivateMemory;
        public CK_VERSION hardwareVersion;
        public CK_VERSION firmwareVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] utcTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CK_SESSION_INFO
    {
        public uint slotID;
        public uint state;
        public uint flags;
        public uint ulDeviceError;
    }
}
