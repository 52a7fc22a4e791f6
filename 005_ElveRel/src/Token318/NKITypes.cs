/*
 * Declares byte-exact layouts for a token descriptor and an elliptic-curve parameter block that
 * are exchanged with native code through marshalling, plus a callback type that receives error
 * text.
 */
using ElveRel;
using System.Runtime.InteropServices;
using ElveRel.TokenCommon;

namespace ElveRel.Token318
{
  [StructLayout(LayoutKind.Explicit, Size = 48)]
  public struct NKIinfo
  {
    [FieldOffset(0)] public byte nkiclass;
    /// <summary>
    /// Explicit offsets leave no padding, so this 8-byte id sits unaligned at offset 1, and the
    /// last field ends at 44 + 4 = 48, matching Size.
    /// </summary>
    [FieldOffset(1)] public long uid;
    [FieldOffset(9)] public byte OIDcipher;
    [FieldOffset(10)] public byte OIDhash;
    [FieldOffset(11)] public byte OIDsign;
    [FieldOffset(12)] public byte OIDrng;
    [FieldOffset(13)] public ushort state;
    [FieldOffset(15)] public byte modes;

    [FieldOffset(16)] public int skeysize;
    [FieldOffset(20)] public int syncsize;
    [FieldOffset(24)] public int privkeysize;
    [FieldOffset(28)] public int pubkeysize;
    [FieldOffset(32)] public int macsize;

    [FieldOffset(36)] public int hashivsize;
    [FieldOffset(40)] public int hashsize;
    [FieldOffset(44)] public int dssize;
  };

  public delegate void ProcessErrorDelegate(string strError);

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
  public struct TEcParams
  {
    public int m;
    public int k;
    public int j;
    public int l;
    public int EcA;
    /// <summary>
    /// With Pack = 1 the block marshals as 5 ints (20 bytes), then five 64-byte arrays and one
    /// 32-byte array, for 372 bytes; each array must hold exactly its SizeConst bytes to marshal.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 2)] public byte[] EcB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 2)] public byte[] EcN;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 2)] public byte[] EcPx;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 2)] public byte[] EcPy;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] hashIV;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 2)] public byte[] hashUZ;
  }
}
