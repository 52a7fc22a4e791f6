using System;
using System.IO;
using DsLib;
using ElveRel.OCSP;
using ElveRel.TimeStamp;
using ElveRel.Token337;
using ElveRel.TokenCommon;

namespace ElveRelExample
{
    /// <summary>
    /// ElveRel's public calls: a certificate's OCSP status, a time stamp for a data file and its check, and
    /// the token driver's slot and token names. The OCSP responder and the time-stamp authority are those of
    /// stubs/start-responders.sh on this machine; the software token's slots are in SOFT_TOKEN_FOLDER.
    /// Usage: ElveRelExample.exe CERTIFICATE CA_CERTIFICATE DATA_FILE
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: ElveRelExample.exe CERTIFICATE CA_CERTIFICATE DATA_FILE");
                return 2;
            }
            COCSP.OCSP_IP = CTimeStamp.TSP_SERVER_IP = "127.0.0.1";
            // the CA's folder is the trusted one; the certificate's folder holds the others (the responders')
            COCSP.TRUSTED_CERTS_DIR = Path.GetDirectoryName(Path.GetFullPath(args[1]));
            COCSP.OTHER_CERTS_DIR = Path.GetDirectoryName(Path.GetFullPath(args[0]));

            string strStatus;
            bool bValid = COCSP.VerifyOcspCertStatus(new Certificate(File.ReadAllBytes(args[0])), new Certificate(File.ReadAllBytes(args[1])), out strStatus);
            Console.WriteLine("OCSP: {0}: {1}", bValid ? "valid" : "not valid", strStatus);

            byte[] data = File.ReadAllBytes(args[2]);
            byte[] stamp = CTimeStamp.GetTimeStamp(data);
            if (stamp == null)
                Console.WriteLine("Time stamp: not received");
            else
            {
                GenerationTimeStamp ts = CTimeStamp.VerifyTimeStamp(data, stamp);
                Console.WriteLine(ts.IsValid ? "Time stamp: verified, made {0:dd.MM.yyyy HH:mm:ss}" : "Time stamp: not verified: {1}", ts.dtGenerationTime, ts.strTsState);
            }

            string strError;
            foreach (DeviceInfo device in Av337Token.Instance.GetDeviceList(out strError) ?? new System.Collections.Generic.List<DeviceInfo>())
                Console.WriteLine("Slot {0}: {1}, token {2}", device.SlotID,
                    AvDeviceToken337.GetSlotName(device.SlotID).Trim(' ', '\0'), AvDeviceToken337.GetTokenName(device.SlotID).Trim(' ', '\0'));
            if (strError.Length > 0)
                Console.WriteLine("Slots: {0}", strError);
            return 0;
        }
    }
}
