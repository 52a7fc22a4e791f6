using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// график выплат по облигации
    /// </summary>
    [Serializable]
    public class cObligationDetails
    {
        public SydaRix.OTCData.dsIOTC.tblPaymentsDataTable tblPayments;
    }
}
