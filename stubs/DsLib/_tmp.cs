namespace DsLib.Certificates { class TmpX {} } namespace DsLib.Transport { class TmpY {} }
