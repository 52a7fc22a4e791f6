/*
 * A serializable request that names an application by ApplicationID and broker, with a message
 * text.
 */
using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// снятие заявки
    /// </summary>
    [Serializable]
    public class cRemoveApplication
    {
        public long ApplicationID;
        public string ID_BrokerOTC;
        public string strMessage;
    }
}
