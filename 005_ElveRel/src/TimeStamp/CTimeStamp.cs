/*
 * Requests RFC 3161-style time stamps over HTTP and verifies them. GetTimeStamp hashes the
 * caller's data into a TimeStampRequest, asks for the service certificate, posts the request and
 * returns the raw reply bytes. VerifyTimeStamp takes those bytes back with the same data. It
 * requires a GRANTED status, recomputes the document hash, checks the CMS signature, and packs
 * time, certificate and message into a GenerationTimeStamp. Both methods read the shared static
 * settings, and the hash OID must match in both for verification to succeed.
 */
using System;
using DsLib;
using DsLib.Transport;
using DsLib.Algorithms; 



namespace ElveRel.TimeStamp
{
  public static class CTimeStamp
  {
      /// <summary>
      /// The hash OID is used both when the request is built and when the reply's hash is
      /// recomputed in VerifyTimeStamp.
      /// </summary>
      public static string TSP_HASH_ID = "1.2.804.2.1.1.1.1.2.1";
      public static string TSP_SERVER_IP = "192.168.1.74";
      public static int    TSP_SERVER_PORT = 43221;

      public static string HTTP_PROXY = null;
      public static int    HTTP_PROXY_PORT = 0;
      public static string HTTP_PROXY_USER = null;
      public static string HTTP_PROXY_PASSWORD = null;

      /// <summary>
      /// Null or empty input throws a plain Exception before any work. A DsException during request
      /// building or transport makes the method return null, so callers must test for null and get
      /// no error text.
      /// </summary>
      public static byte[]/*возвращает сам таймстамп*/ GetTimeStamp( byte[] rawData )
    {
          //input: raw data
          if ((rawData == null) || (rawData.Length <= 0))
          {
              throw new Exception("GetTimeStamp : Data is missing or empty");
          }

          try
          {
              //create request object
              InternationalAlgFactory factory = new InternationalAlgFactory();
              TimeStampRequest request = new TimeStampRequest(TSP_HASH_ID, null, factory);

              //process doc data
              request.update(rawData);

              //request TSP to return it's certificate as well
              request.reqCertificate(true);

              // encode timestamp request
              byte[] pEncodedRequest = request.getEncoded();

              //send request and get response
              HttpTransport trans = new HttpTransport(HTTP_PROXY, HTTP_PROXY_PORT, HTTP_PROXY_USER, HTTP_PROXY_PASSWORD);
              UriBuilder uriBuilder = new UriBuilder("http", TSP_SERVER_IP, TSP_SERVER_PORT);
              string uri = uriBuilder.ToString();

              // возвращает нам байты таймстампа
              return trans.post(uri, pEncodedRequest, "application/timestamp-query", "application/timestamp-reply");
          }
          catch (DsLib.DsException dsEx)
          {
              long errorCode = dsEx.getErrorCode();
              string errorMsg = string.Format(
                      "Time stamp failed with error {0}:{1}", 
                      errorCode, Token337.DsLibErrorCodes.GetError(errorCode)
                  );

              return null;
          }
    }
      /// <summary>
      /// Throws on null or empty input. Other failures give a GenerationTimeStamp with IsValid
      /// false and the reason in strTsState. A non-GRANTED status throws a plain Exception inside
      /// the try; the handler only catches DsException, so that one reaches the caller.
      /// </summary>
      public static GenerationTimeStamp VerifyTimeStamp(byte[]/*маркаваный документ*/ rawDataMarkedByTS, byte[]/*сам таймстамп*/ rawTimeStamp)
      {
          //Проверить штамп. Получить дату и качество подписи TSP. Сравнить с датой показанной пользователю. 
          GenerationTimeStamp retval = new GenerationTimeStamp();
          // IsValid starts false and is set to true only at the very end, after every check
          // passes.
          retval.IsValid = false;
          //input: raw data
          if ((rawDataMarkedByTS == null) || (rawDataMarkedByTS.Length <= 0))
          {
              throw new Exception("Error: Data marked by TimeStamp is missing or empty");
          }
          if ((rawTimeStamp == null) || (rawTimeStamp.Length <= 0))
          {
              throw new Exception("Error: TimeStamp is missing or empty");
          }

        try
        {
            //create response object
            TimeStampResponse response = new TimeStampResponse(rawTimeStamp);

            // process timestamp status
            if (response.getStatus() != DsLib.TimeStamp.TimeStampStatus.GRANTED)
            {
                throw new Exception(
                    string.Format(
                        "TSP error {0}.{1}", response.getStatus(), response.getFailureInfo()
                    )
                );
            }

            // search timestamp certificate - skip

            // calculate service's hash of document and compare with timestamp
            InternationalAlgFactory factory = new InternationalAlgFactory();
            // Begin, update and final must run in this order: begin sets the hash algorithm,
            // update feeds the marked data, and final compares the result with the hash inside the
            // stamp.
            response.compareWithDocBegin(TSP_HASH_ID, factory);
            response.compareWithDocUpdate(rawDataMarkedByTS);
            bool bHashCorrect = response.compareWithDocFinal();

            if (!bHashCorrect)
            {
                retval.strTsState = "Timestamp doesn't correspond the data";
                return retval;
            }

            //check signature of service
            CmsSigned cmspkcs7 = new CmsSigned(response.getCms());
            cmspkcs7.verifyBegin(factory, null);
            if (!cmspkcs7.verifyAll())
            {
                retval.strTsState = "Timestamp is corrupted";
                return retval;
            }

            // view verification state and signer's certificate
            Certificate tsCert = cmspkcs7.getSigner(0).getCertificate();
            if (tsCert == null)
            {
                retval.strTsState = "TSP server certificate is missing\n";
                return retval;
            }

            // show generation time - viewing as is
            DateTime tsTime = response.getGenerationTime();
            retval.strTsState = string.Format("Stamped time: {0}", tsTime);
            retval.dtGenerationTime = tsTime;
            retval.tspCert = tsCert;
            retval.IsValid = true;
            return retval;
        }
        catch (DsLib.DsException dsEx)
        {
            // A DsLib failure during parsing or verification is reported in strTsState, with the
            // code mapped to a name by DsLibErrorCodes.
            long errorCode = dsEx.getErrorCode();
            retval.strTsState = string.Format(
                    "Verification failed with error {0}:{1}",
                    errorCode, Token337.DsLibErrorCodes.GetError(errorCode)
                );
            return retval;
        }

      }
  }
}
