using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security;
using DsLib;
using DsLib.Algorithms;
using DsLib.Certificates;
using DsLib.PrivateKeys;
using DsLib.Pkcs11.Wrapper;
using ElveRel.Token318;
using ElveRel.Token337;
using ElveRel.TokenCommon;

namespace ElveRel
{
    /// <summary>
    /// Сервіс роботи з ЕЦП.
    /// Для роботи з ЕЦП зчитуються реквізити, ініціалізуються об'єкти,
    /// що обробляють САМС, створюється об'єкт Токена, асоційований відповідно з Носієм або замовчувань в ДСТУ
    /// </summary>
    public static class CryptoService
    {
        /// <summary>
        /// Defaults used by the parameterless overloads (DecryptData(byte[]), SignData(byte[]),
        /// GenerateSessionKeyB) until Init or the setters replace them.
        /// </summary>
        private static TokenMediaType tkMediaType = TokenMediaType.Avtor337chip;
        private static string strPinCode = "12345678";
        private static int nTokenSlotID = 1;
		
        /// <summary>
        /// Stays null until set; SignData(byte[]) throws and SignData(byte[], out string) returns
        /// null while it is null.
        /// </summary>
        private static Certificate certUser = null;

        public static TokenMediaType TokenType
        {
            set { tkMediaType = value; }
        }
        public static string PinCode
        {
            set { strPinCode = value; }
        }
        public static int TokenSlotID
        {
            set { nTokenSlotID = value; }
        }
		public static Certificate UserCert
        {
            get { return certUser; }
            set { certUser = value; }
      	}
        /// <summary>
        /// Sets the shared static state for every later call that omits explicit token parameters;
        /// the class holds one static configuration, so concurrent callers with different tokens
        /// overwrite each other.
        /// </summary>
        public static void Init(TokenMediaType tkMediaType, string strPIN, int nSlotID, Certificate cert)
        {
            TokenType = tkMediaType;
            PinCode = strPIN;
            TokenSlotID = nSlotID;
            UserCert = cert;
        }
        /// <summary>
        /// Отримати публічний ключ з сертифікату
        /// </summary>
        /// <param name="rawCertificate">Сертифікат в форматі DER</param>
        /// <returns>Закодований бінарний масив публічного ключа за алгоритмом кодування ASN.1 та формою кодування DER</returns>
        public static byte[] GetPublicKeyFromCertificate(byte[] rawCertificate)
        {
            // Any parse or extraction failure turns into a null return, so callers must check for
            // null rather than catch.
            try
            {
                Certificate cert = new Certificate(rawCertificate);
                return cert.getPublicKey();
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Перевірити правильність введення PIN-коду
        /// </summary>
        /// <returns>Результат перевірки PIN-коду</returns>
        public static bool CheckPin(TokenMediaType tkMediaType, string strPIN, int nSlotID, out string strError)
        {
            strError = string.Empty; 
            // Only the three listed media types are accepted; anything else returns false with a
            // message before a token session is opened.
            if (tkMediaType != TokenMediaType.Avtor318 && tkMediaType != TokenMediaType.Avtor337chip
              && tkMediaType != TokenMediaType.Avtor337prog	)
            {
                strError = @"Тип устройства не поддерживается";
                return false;
            }
            TokenSession tkSession = null;
            try
            {
                // The session is disposed after the check, so it never stays open past this call.
                using (tkSession = new TokenSession(tkMediaType, strPIN, nSlotID))
                {
                    return tkSession.CheckPin(strPIN, out strError);
                }
            }
            catch (DsException dEx)
            {
                // Library errors are mapped to readable text through the error code table; other
                // exceptions pass their message through.
                strError = Token337.DsLibErrorCodes.GetError(dEx.getErrorCode());
                return false;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Вибрати схему шифрування у залежності від сертифікату отримувача
        /// </summary>
        public static int ChoiceSchemaByTargetCert(Certificate cert)
        {
            // Certificates issued by the named CA always get schema 0; a failure while reading the
            // issuer CN is ignored and the decision falls through to the key parameter checks.
            try
            {
                string strIssuerCN = string.Empty;
                cert.getIssuerName("CN", ref strIssuerCN);
                if (strIssuerCN.Trim().ToUpper().Contains(@"ЦСК ПАТ ""Розрахунковий центр""".ToUpper()))
                {
                    return 0;
                }
            }
            catch
            {
            }
            // Parameters shorter than 17 bytes, or not starting with an ASN.1 SEQUENCE tag (0x30),
            // get schema 0; the length check also keeps the fixed indexes below (up to 16) within
            // bounds.
            byte[] parameters = cert.getPublicKeyAlgParams();
            if (parameters.Length < 17 || parameters[0] != (byte)0x30)
                return 0;
            // Each of these three byte patterns in the DER key parameters selects schema 1;
            // everything else falls back to 0.
            if (parameters[2] == 6 && parameters[3] == 13 && parameters[16] == 4)
                return 1;
            if (parameters[3] == 0x30 && parameters[9] == 0x00 && parameters[10] == 0xbf)
                return 1;
            if (parameters[2] == 0x30 && parameters[8] == 0x00 && parameters[9] == 0xbf)
                return 1;
            return 0;    
            
            } 
        /// <summary>
        /// Зашифрoвати дані
        /// </summary>
        /// <param name="certTarget">Сертифікат отримувача, для якого зашифровується повідомлення</param>
        /// <param name="rawData">Дані, що бінарно будуть зашифровані</param>
        /// <returns>Шифроване повідомлення в форматі CMS</returns>
        public static byte[] EncryptData(Certificate certTarget, byte[] rawData)
        {
           // Get CryptoAlgorithmFactory instance
            CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();
            // Create new CmsEnveloped object
            CmsEnveloped cmsEncryptor = new CmsEnveloped(true);
            // The schema passed to addRecipient must match the recipient certificate, so it is
            // chosen from that certificate first.
            int schema = CryptoService.ChoiceSchemaByTargetCert(certTarget);
            cmsEncryptor.addRecipient(certTarget.getEncoded(), schema);//certTarget обрати версію алгоритму шифрування   

            cmsEncryptor.update(rawData);
            return cmsEncryptor.getEncoded(cryptoAlgFactory);
        }

        /// <summary>
        /// Дешифрувати повідомлення
        /// </summary>
        /// <param name="rawCmsEnv">Повідомленн в форматі CMS</param>
        /// <returns>Бінарні дані</returns>
        public static byte[] DecryptData(byte[] rawCmsEnv)
        {
            return DecryptData(tkMediaType, certUser, strPinCode, nTokenSlotID, rawCmsEnv);
        }
        public static byte[] DecryptData(TokenMediaType tokenMediaType, Certificate certTarget, string strPIN, int nSlotID, byte[] rawCmsEnv)
        {
            // Unsupported media types throw here rather than returning null, unlike CheckPin and
            // SignData.
            if (tokenMediaType!=TokenMediaType.Avtor318 && tokenMediaType!=TokenMediaType.Avtor337chip
              && tokenMediaType!=TokenMediaType.Avtor337prog	)
              {
                throw(new Exception("Токен (засіб КЗІ) не підтримується."));
              }
            // Get CryptoAlgorithmFactory instance
            CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();
            // Create new CmsEnveloped object
            {
                // Parsing the envelope happens before the token session opens, so malformed input
                // fails without touching the token.
                CmsEnveloped cmsDecryptor = new CmsEnveloped(rawCmsEnv);
                int numOfRecipients = cmsDecryptor.getRecipientCount();
                using (TokenSession tkSession = new TokenSession(tokenMediaType, strPIN, nSlotID))
                {
                    //Get associated with public key certificates private key object PrivateKey
                    PrivateKey privKey = tkSession.GetCertPrivKey(certTarget);

                    //Recipient index, corresponded with certificate
                    int recipientIndexForCert = cmsDecryptor.getRecipientIndex(certTarget.getEncoded());
                    // A negative index means the certificate is not among the recipients;
                    // decryption is not attempted.
                    if (recipientIndexForCert < 0) throw new Exception("Ви не належете до переліку отрумувачів повідомлення.");
                    
                    return cmsDecryptor.decrypt(recipientIndexForCert,
                    privKey,
                    cryptoAlgFactory);
                }
              }

        }
        ///<summary>
        ///создание подписи
        ///</summary>
        ///<parparam name="rawData">data subject to signing</parparam>
        ///<return>byte array containing cms (advanced) message</return>
        public static byte[] SignData(byte[] rawData)
        {
            // This overload reports failure by throwing, with the text from the out-parameter
            // overload or a generic message when that text is empty.
            if (certUser == null) { throw (new Exception("Сертифікит пидписувача відсутній.")); }
            List<Certificate> lstSignresCert = new List<Certificate> { certUser };
            bool bIsDataAttached = true;
            string strSignResult=string.Empty;
            byte[] bRes = SignData(lstSignresCert, nTokenSlotID, strPinCode, bIsDataAttached, rawData, out strSignResult);
            if (bRes == null||bRes.Length<=0) 
            {
                if(strSignResult.Length<=0) strSignResult="Помилка операції підпису даних.";
                throw (new Exception(strSignResult));
            }
            return bRes;
			}
			/// <summary>
        /// signing of data for currently selected sertificate of digital signature
        /// </summary>
        /// <param name="rawData">data for signing</param>
        /// <param name="strSignResult">result of signing, if failed</param>
        /// <returns>byte array that is an CMS (Advanced) message</returns>
        public static byte[] SignData(byte[] rawData, out string strSignResult)
        {
            if (  certUser == null) 
            { 
                strSignResult = "Сертифікит пидписувача відсутній."; 
                return null; 
            }
            List<Certificate> lstSignresCert = new List<Certificate> { certUser };
            bool bIsDataAttached = true;
          
            return SignData(lstSignresCert, nTokenSlotID, strPinCode, bIsDataAttached, rawData,out strSignResult);
        }
				/// <summary>
        /// specified parameters for signing
        /// </summary>
        /// <param name="bIsDataAttached">is data included inside resulting CMS (Advanced) message</param>
        /// <param name="rawData">data for signing</param>
        /// <param name="strSignResult">result of signing operation in case of failure</param>
        /// <returns>byte array that is an CMS (Advanced) message</returns>
        public static byte[] SignData(bool bIsDataAttached, byte[] rawData, out string strSignResult)
        {
            // certUser is not checked here; a null certificate is put into the list and fails
            // later inside the signing overload.
            return SignData(new List<Certificate> { certUser }, nTokenSlotID, strPinCode, bIsDataAttached, rawData, out strSignResult);
        }
				/// <summary>
        /// specified parameters for signing
        /// </summary>
       /// <param name="Cert">certificate of current digital signature</param>
        /// <param name="bIsDataAttached">is data included inside resulting CMS (Advanced) message</param>
        /// <param name="rawData">data for signing</param>
        /// <param name="strSignResult">result of signing operation in case of failure</param>
        /// <returns>byte array that is an CMS (Advanced) message</returns>
        public static byte[] SignData(Certificate Cert, bool bIsDataAttached, byte[] rawData, out string strSignResult)
        {
            return SignData(new List<Certificate> { Cert }, nTokenSlotID, strPinCode, bIsDataAttached, rawData, out strSignResult);
        }

        /// <summary>
        /// specified parameters for signing
        /// </summary>
        public static byte[] SignData(Certificate Cert, int nSlotID, string strPIN, bool bIsDataAttached, byte[] rawData, out string strSignResult)
        {
            return SignData(new List<Certificate> { Cert }, nSlotID, strPIN, bIsDataAttached, rawData, out strSignResult);
        }
        /// <summary>
        /// specified parameters for signing
        /// </summary>
        /// <param name="lstSignresCert">list of signers' certificates</param>
        /// <param name="nSlotID">TokenID</param>
        /// <param name="strPIN">token PIN-code</param>
        /// <param name="bIsDataAttached">is data atatched into message</param>
        /// <param name="rawData">data for signing</param>
        /// <param name="strSignResult">result of signing operation</param>
        public static byte[] SignData(List<Certificate> lstSignresCert, int nSlotID, string strPIN, bool bIsDataAttached, byte[] rawData,out string strSignResult)
        {
            strSignResult = string.Empty;
            TokenSession tkSession = null;
            // Missing signers are reported ahead of missing data when both are absent.
            if (rawData == null || rawData.Length <= 0 || lstSignresCert == null || lstSignresCert.Count <= 0)
            {
                strSignResult = lstSignresCert == null || lstSignresCert.Count <= 0 ? "Сертифікат пидписувача відсутній" : "Дані на підпис відсутні";
                return null;
            }
            try
            {
                //create Token session
                tkSession = new TokenSession(tkMediaType, strPIN, nSlotID);

                CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();
        
                CmsAdvanced cmsSigner = new CmsAdvanced(bIsDataAttached, cryptoAlgFactory);          
                // All signers must be reachable through the single session opened on nSlotID.
                foreach (Certificate certSigner in lstSignresCert)
                {
                    PrivateKey privKey = tkSession.GetCertPrivKey(certSigner);   
                    cmsSigner.addSigner(certSigner.getEncoded(), privKey);
                    cmsSigner.addCertificate(certSigner.getEncoded());
                }
                // Content is fed once, after all signers are added, so every signer covers the
                // same data.
                cmsSigner.update(rawData);
                return cmsSigner.getEncoded();
            }
            catch (DsException dEx)
            {
               strSignResult = string.Format(@"Помилка підпису даних: {0}",DsLibErrorCodes.GetError(dEx.getErrorCode()));
               return null;
            }
            catch (Exception exc)
            {
                strSignResult = string.Format("Signing failed with unknown error{0} {1}", Environment.NewLine, exc.Message);
                return null;
            }
            finally // закрыть соединение с токеном после окончания операций
            {
                // The session is disposed on success and failure alike.
                if (tkSession != null) tkSession.Dispose();
            }
        }
				/// <summary>
        /// verification of CMS (Advanced) message otained after signing data specified
        /// </summary>
        /// <param name="rawCmsAdvanced">CMS (Advanced) message to verify (operation&#58; unwrapping data from the message)</param>
        /// <returns>byte array - data extracted</returns>
        public static byte[] SignVerify(byte[] rawCmsAdvanced)
        {
            byte[] resultData = null;
            string strVerifyResult=string.Empty;
            bool bRes= SignVerify(rawCmsAdvanced,ref resultData, out  strVerifyResult);
            if (!bRes || resultData == null || resultData.Length <= 0)
            {
                if (strVerifyResult.Length <= 0) strVerifyResult = "Помилка операції перевірки підпису.";
                throw (new Exception(strVerifyResult));
            }
            return resultData;
        }
		/// <summary>
        /// verification of CMS (Advanced) message otained after signing data specified
        /// </summary>
        /// <param name="rawCmsAdvanced">CMS (Advanced) message to verify (operation&#58; unwrapping data from the message)</param>
        /// <param name="strVerifyResult">verification result if failed</param>
        /// <returns>byte array - data extracted or null</returns>
        public static byte[] SignVerify(byte[] rawCmsAdvanced,  out string strVerifyResult)
        {
            byte[] resultData = null;
            if (!SignVerify(rawCmsAdvanced,ref resultData,out strVerifyResult)) return null;
            return resultData;
        }
				/// <summary>
        /// verification of CMS (Advanced) message otained after signing data specified
        /// </summary>
        /// <param name="rawCmsAdvanced">CMS (Advanced) message to verify (operation&#58; unwrapping data from the message)</param>
        /// <param name="rawData">data that were copyed into the message</param>
        /// <param name="strVerifyResult">verification result</param>
        /// <returns>true when the message was verified successfuly</returns>
        public static bool SignVerify(byte[] rawCmsAdvanced, ref byte[] rawData, out string strVerifyResult)
        {
            return SignVerify(rawCmsAdvanced, null, ref rawData, out strVerifyResult);
        }
		/// <summary>
        /// verification of CMS (Advanced) message otained after signing data specified
        /// </summary>
        /// <param name="rawCmsAdvanced">CMS (Advanced) message to verify (operation&#58; unwrapping data from the message)</param>
        /// <param name="certIncluded">sertificate included</param>
        /// <param name="rawData">data that were copyed into the message</param>
        /// <param name="strVerifyResult">verification result</param>
        /// <returns>true when the message was verified successfuly and the certificate was found in the message</returns>
        public static bool SignVerifyWCert(byte[] rawCmsAdvanced, byte[] certIncluded, ref byte[] rawData, out string strVerifyResult)
        {
            Certificate certInc = null;
            if (certIncluded != null)
            {
                try
                {
                    certInc = new Certificate(certIncluded);
                }
                catch
                {
                    strVerifyResult = @"Не вдалося розпізнати сертифікат підпису"; 
                    return false;
                }
             }
            return  SignVerify(rawCmsAdvanced, certInc, ref rawData,out strVerifyResult);
        }
        public static bool SignVerify(byte[] rawCmsAdvanced, Certificate certIncluded, ref byte[] rawData, out string strVerifyResult)
        {
            strVerifyResult = string.Empty;
            // True when no certificate is required, so the presence check at the end passes; false
            // until the required certificate is found among the signers.
            bool bIsCertPresented = certIncluded != null ? false : true;           
            if (rawCmsAdvanced == null || rawCmsAdvanced.Length <= 0 || rawCmsAdvanced.Length <= 0) return false;
            try
            {
                //create CryptolibCryptoAlgorithmFactory object
                CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();

                //create CMS object
                CmsSigned cmsVerifyier = new CmsSigned(rawCmsAdvanced);
                //begin verification,  cause we want to verify it
                cmsVerifyier.verifyBegin(cryptoAlgFactory, null /*use default CertificateFinder*/);
                //check if data attached
                if (!cmsVerifyier.isContentAttached())
                {
                    // Detached signatures need the original data from the caller; without it the
                    // method returns false with an empty message.
                    if (rawData != null && rawData.Length > 0)
                        cmsVerifyier.verifyUpdate(rawData);
                    else 
                        return false;
                }
                else rawData = cmsVerifyier.getContent();
                //getting all signers (all sign infos)
                int signersCount = cmsVerifyier.getSignerCount();
                StringBuilder strResult = new StringBuilder();

                //verify all signers and certificates with all chains
                bool isSignValid = cmsVerifyier.verifyAll();
                // On failure the message lists each signer's status code, OU and CN to show which
                // signer failed.
                if (!isSignValid) //if not all signers verified
                {   //not all signers are valid
                    strResult.AppendLine("Error: invalid signature:");
                    //getting info about all signers
                    for (int i = 0; i < signersCount; i++)
                    {
                        SignerInfo signerInfo = cmsVerifyier.verifySigner(i);
                        int verificationStatus = signerInfo.verificationStatus;
                        //logging it
                        Certificate cert = cmsVerifyier.getSigner(i).getCertificate();
                        string strCertCN = string.Empty;
                        string strOU = string.Empty;
                        cert.getSubjectName("CN", ref strCertCN);
                        cert.getSubjectName("OU", ref strOU);
                        strResult.AppendLine(string.Format("{0} {1} {2}", verificationStatus,strOU, strCertCN));
                    }
                    strVerifyResult = strResult.ToString();
                    return false;
                }
                //logging it
                for (int i = 0; i < signersCount; i++)
                {
                    Certificate cert = cmsVerifyier.getSigner(i).getCertificate();
                    if (certIncluded != null && cert.isEqualTo(certIncluded)) bIsCertPresented = true;
                    string strCertCN = string.Empty;
                    string strOU = string.Empty;
                    cert.getSubjectName("CN", ref strCertCN);
                    cert.getSubjectName("OU", ref strOU);
                    strResult.AppendLine(string.Format("{0} {1}", strOU, strCertCN));
                }
                strVerifyResult = strResult.ToString();
                // A valid signature still fails when the required certificate is not among the
                // signers.
                if (certIncluded != null && !bIsCertPresented)
                {
                    strVerifyResult = string.Format(@"Повідомлення не містить сертифікат отримувача.{0}{1}", Environment.NewLine, strVerifyResult); 
                    return false;
                }
                return true;
            }
            catch (DsException ex)
            {  //errors processing and reporting
                strVerifyResult = string.Format("Verification failed with error {0}", ex.getErrorCode());
                return false;
            }
            catch (Exception ex)
            {
                strVerifyResult = string.Format("Verification failed with unknown error{0}{1}", Environment.NewLine, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// sign data
        /// </summary>
        /// <param name="lstSigners">list of signers</param>                
        /// <param name="bIsDataAttached">true - data must be attached</param>
        /// <param name="rawData">sign data</param>
        /// <param name="strSignResult">output string - result ot signing</param>
        /// <returns>bnary cms data contains prepared single or multisign informatin or null</returns>
        public static byte[] SignDataBySignersList(List<DataSigner> lstSigners, bool bIsDataAttached, byte[] rawData, out string strSignResult)
        {
            byte[] result = null; 
            strSignResult = string.Empty;          
            TokenSession tkSession = null;
            if (rawData == null || rawData.Length <= 0 || lstSigners == null || lstSigners.Count <= 0)
            {
                strSignResult = lstSigners == null || lstSigners.Count <= 0 ? "Сертифікат пидписувача відсутній" : "Дані на підпис відсутні";
                return null;
            }
            try
            {
                CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();

                CmsAdvanced cmsSigner = new CmsAdvanced(bIsDataAttached, cryptoAlgFactory);
                bool bIsUpdateComplideted = false;
                foreach (DataSigner signer in lstSigners)
                {
                    // Each signer opens its own token session, so signers may sit on different
                    // tokens and slots.
                    using (tkSession = new TokenSession(signer.tkType, signer.strPIN, signer.nSlotID))
                    {
                        PrivateKey privKey = tkSession.GetCertPrivKey(signer.certSigner);
                        cmsSigner.addSigner(signer.certSigner.getEncoded(), privKey);
                        cmsSigner.addCertificate(signer.certSigner.getEncoded()); 
                        // The content is fed only once, on the first signer; later signers reuse
                        // it.
                        if (!bIsUpdateComplideted)
                        {
                            cmsSigner.update(rawData);
                            bIsUpdateComplideted = true;
                        }
                        // Encoded after every signer; the value from the last iteration is the one
                        // returned.
                        result=cmsSigner.getEncoded();
                        tkSession.logout();
                    }
                }
                return result;
            }
            catch (Pkcs11Exception pEx)
            {
                strSignResult = string.Format(@"Помилка підпису даних: {0}", ElveRel.Token337.DsLibPkcs11ErrorCodes.GetError(pEx.getErrorCode()));
                return null;
            }
            catch (DsException dEx)
            {
                strSignResult = string.Format(@"Помилка підпису даних: {0}", ElveRel.Token337.DsLibErrorCodes.GetError(dEx.getErrorCode()));
                return null;
            }
            catch (Exception exc)
            {
                strSignResult = string.Format("Signing failed with unknown error{0} {1}", Environment.NewLine, exc.Message);
                return null;
            }
            finally
            {
             
            }
        }
        /// <summary>
        /// операция подписания данных с addsign
        /// </summary>
        /// <param name="rawCmsForAddSign">cms с подписью</param>               
        /// <param name="rawData">данные для подписи, если она должна быть атачед</param>
        /// <param name="strSignResult">результат операции</param>
        public static byte[] AddSigner(DataSigner signer, byte[] rawCmsForAddSign, byte[] rawData, out string strSignResult)
        {
            strSignResult = string.Empty;            
            TokenSession tkSession = null;
            if (rawCmsForAddSign == null || rawCmsForAddSign.Length <= 0 || signer == null)
            {
                strSignResult = signer == null ? "Сертифікат пидписувача відсутній" : "Повідомлення на додавання підпису відсутнє";
                return null;
            }
            try
            {
                //создание алгоритмов
                CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();

                //создание сообщения
                CmsAdvanced cmsSigner = new CmsAdvanced(rawCmsForAddSign, cryptoAlgFactory);
                // A detached message needs the original data to add a signature; it is checked
                // before the token is opened.
                if (!cmsSigner.isContentAttached())
                {
                    if (rawData == null || rawData.Length <= 0)
                    {
                        strSignResult = signer == null ? "Сертифікат пидписувача відсутній" : "Дані на підпис відсутні";
                      return null;
                    }
                }
                using (tkSession = new TokenSession(signer.tkType, signer.strPIN, signer.nSlotID))
                {
                    PrivateKey privKey = tkSession.GetCertPrivKey(signer.certSigner);
                    cmsSigner.addSigner(signer.certSigner.getEncoded(), privKey);
                    cmsSigner.addCertificate(signer.certSigner.getEncoded());
                    // Data is fed only for detached messages; attached ones already carry their
                    // content.
                    if (!cmsSigner.isContentAttached())
                        cmsSigner.update(rawData);                         
                    // Forces the new signature to be computed before logout, while the private key
                    // is still reachable.
                    cmsSigner.ensureSigned(); 
                    tkSession.logout();
                } 
                return cmsSigner.getEncoded();
            }
            catch (Pkcs11Exception pEx)
            {
                strSignResult = string.Format(@"Помилка підпису даних: {0}", Token337.DsLibPkcs11ErrorCodes.GetError(pEx.getErrorCode()));
                return null;
            }
            catch (DsException dEx)
            {
                strSignResult = string.Format(@"Помилка підпису даних: {0}", ElveRel.Token337.DsLibErrorCodes.GetError(dEx.getErrorCode()));
                return null;
            }
            catch (Exception exc)
            {
                strSignResult = string.Format("Signing failed with unknown error{0} {1}", Environment.NewLine, exc.Message);
                return null;
            }
            finally
            {
            }
        }
        //Функция генерации сессионого ключа для диффи-хелмана
        public static byte[] GenerateSessionKeyA(Certificate certRecipient, out byte[] rawMessageForRecipient)
        {
            //Get CryptoAlgorithmFactory instance
            CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();

            //Create new CmsEnveloped object
            CmsEnveloped cmsEncryptor = new CmsEnveloped(false);
            // The envelope carries no content (constructor flag false); the message only
            // transports the key to the recipient.
            int schema = CryptoService.ChoiceSchemaByTargetCert(certRecipient);
            cmsEncryptor.addRecipient(certRecipient.getEncoded(), schema);

            //generate and return message
            rawMessageForRecipient = cmsEncryptor.getEncoded(cryptoAlgFactory);

            //generate and return key from message
            ContentEncryptionAlg encryptor = cmsEncryptor.newContentEncryptor();

            //Return octets of encryption key
            return encryptor.getKeyOctets();
        }

        //Функция генерации ключа с учетом фактора синхропосылки
        public static byte[] GenerateSessionKeyA_CF_KeyInPacket(Certificate certRecipient, bool bwithCF, out byte[] rawMessageForRecipient)
        {
            //Get CryptoAlgorithmFactory instance
            CryptolibAlgFactory_BCF cryptoAlgFactory = new CryptolibAlgFactory_BCF(bwithCF);

            //Create new CmsEnveloped object
            CmsEnveloped cmsEncryptor = new CmsEnveloped(true);
            int schema = CryptoService.ChoiceSchemaByTargetCert(certRecipient);

            cmsEncryptor.addRecipient(certRecipient.getEncoded(), schema);


            //Setting the mask for ciphering content
            byte[] mask = {0x30 ,0x4c ,0x04 ,0x08 ,0x41 ,0x42 ,0x43 ,0x44 ,0x45 ,0x46 ,0x47 ,0x48 ,0x04 ,0x40 ,0xa9 ,0xd6 ,0xeb
                  ,0x45 ,0xf1 ,0x3c ,0x70 ,0x82 ,0x80 ,0xc4 ,0x96 ,0x7b 
                 ,0x23 ,0x1f ,0x5e ,0xad ,0xf6 ,0x58 ,0xeb ,0xa4 ,0xc0 ,0x37 ,0x29 ,0x1d ,0x38 ,0xd9 ,0x6b ,0xf0 ,0x25,
                  0xca,0x4e ,0x17 ,0xf8 ,0xe9,0x72 ,0x0d,0xc6 ,0x15 ,0xb4 ,0x3a,0x28 ,0x97,0x5f ,0x0b ,0xc1 ,0xde,0xa3,0x64,
                  0x38 ,0xb5 ,0x64 ,0xea,0x2c,0x17 ,0x9f,0xd0 ,0x12 ,0x3e ,0x6d,
                 0xb8 ,0xfa,0xc5 ,0x79 ,0x04 };

            cmsEncryptor.setContentEncryptionAlg("1.2.804.2.1.1.1.1.1.1.2",
            mask);
            //Setting the content
            byte[] content = new byte[32];
            // The 32 random bytes are the shared key: they are encrypted to the recipient and also
            // returned to the caller.
            cryptoAlgFactory.generateRandom(content);
            cmsEncryptor.update(content);
            //generate and return message
            rawMessageForRecipient = cmsEncryptor.getEncoded(cryptoAlgFactory);

            return content;
        }
        /// <summary>
        /// Функция генерации общего ключа с допом
        /// </summary>
        /// <param name="rawCmsEnv">Полученное сообщение</param>
        /// <param name="certRecipient">Сертификат получателя</param>
        public static byte[] GenerateSessionKeyB(byte[] rawCmsEnv, Certificate certRecipient)
        {
             // Checks the static media type, since this overload takes its token parameters from
             // the static configuration.
             if (tkMediaType != TokenMediaType.Avtor318 && tkMediaType != TokenMediaType.Avtor337chip
              && tkMediaType != TokenMediaType.Avtor337prog)
              {
                throw (new Exception("Токен (засіб КЗІ) не підтримується."));
              }
            //Get CryptoAlgorithmFactory instance
            CryptolibAlgFactory cryptoAlgFactory = new CryptolibAlgFactory();

            //Create CmsEnveloped object to parse enveloped data
            CmsEnveloped cmsDecryptor = new CmsEnveloped(rawCmsEnv);
            int numOfRecipients = cmsDecryptor.getRecipientCount();
            using (TokenSession tkSession = new TokenSession(tkMediaType, strPinCode, nTokenSlotID))
            {
                //Get associated with public key certificates private key object PrivateKey
                PrivateKey privKey = tkSession.GetCertPrivKey(certRecipient == null ? certUser : certRecipient);

                //Recipient index, corresponded with certificate
                int recipientIndexForCert = cmsDecryptor.getRecipientIndex((certRecipient == null ? certUser : certRecipient).getEncoded());
                if (recipientIndexForCert < 0) throw new Exception("Ви не належете до переліку отрумувачів повідомлення.");
                // Only the content key is recovered; no content is decrypted.
                ContentEncryptionAlg decryptor = cmsDecryptor.newContentDecryptor(recipientIndexForCert, privKey, cryptoAlgFactory);
                return decryptor.getKeyOctets();
            }
        }
    }
}
