using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// операция с клиентом брокера
    /// </summary>
    [Serializable]
    public class cBrokerClient
    {
    }
}
