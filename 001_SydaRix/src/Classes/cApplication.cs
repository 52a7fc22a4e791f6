using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// заявка (поручение) по принятому тикету
    /// </summary>
    [Serializable]
    public class cApplication
    {
    }
}
