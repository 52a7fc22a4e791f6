using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// номер договора
    /// </summary>
    [Serializable]
    public class cNum
    {
    }
}
