using System;

namespace SydaRix
{
    /// <summary>
    /// данные входа: АРМ, брокер и сессионный ключ (в ответе Login зашифрован открытым ключом RSA клиента)
    /// </summary>
    [Serializable]
    public struct LoginData
    {
        public string ID_Arm_OTC;
        public string ID_Broker_OTC;
        public string BrokerName;
        public byte[] SessionKey;
    }
}
