namespace SolveTo.Classes
{
    /// <summary>
    /// Коды справочников, с которыми сравнивает код.
    /// </summary>
    public static class cListsCoder
    {
        /// <summary>вид тикета (OrderTypeID): 1 - котировка, 2 - акцепт, 3 - встречная котировка</summary>
        public enum enOrderType
        {
            enOrderTypeTrade = 1
        }

        /// <summary>рынок (MarketPlaceID, tblMarketPlaces): 3 - рынок РЕПО</summary>
        public enum enMarketPlace
        {
            enMarketRepo = 3
        }
    }
}
