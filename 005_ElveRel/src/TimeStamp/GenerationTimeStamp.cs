/*
 * Holds the result of VerifyTimeStamp: validity flag, stamp time, status text and signer
 * certificate.
 */
using System;
using DsLib;

namespace ElveRel.TimeStamp
{
    public class GenerationTimeStamp
    {
        public bool IsValid = false;
        public DateTime dtGenerationTime;
        public string strTsState = string.Empty;
        public Certificate tspCert = null;
    }//GenerationTimeStamp
}
