using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// номер договора
    /// </summary>
    [Serializable]
    public class cNum
    {
        /// <summary>
        /// JournalID is int, the same type as the JournalID column of tblJournalContracts.
        /// </summary>
        public int JournalID;
        public string Num;//пусто - номер назначает сервер
    }
}
