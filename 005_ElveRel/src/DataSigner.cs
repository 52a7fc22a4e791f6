using DsLib;
using ElveRel.TokenCommon;

namespace ElveRel
{
    /// <summary>
    /// Підписувач: сертифікат і носій (тип, слот, PIN) його особистого ключа.
    /// </summary>
    public class DataSigner
    {
        public TokenMediaType tkType;
        public string strPIN;
        public int nSlotID;
        public Certificate certSigner;

        public DataSigner(TokenMediaType tkType, string strPIN, int nSlotID, Certificate certSigner)
        {
            this.tkType = tkType;
            this.strPIN = strPIN;
            this.nSlotID = nSlotID;
            this.certSigner = certSigner;
        }
    }
}
