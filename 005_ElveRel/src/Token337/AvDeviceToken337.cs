using System;
using System.Text;
using System.Runtime.InteropServices;
using DsLib;
using DsLib.Pkcs11.Wrapper;
namespace ElveRel.Token337
{
    public static class AvDeviceToken337
    {
        /// <summary>
        /// Relative path, resolved against the process's DLL search path at first call.
        /// </summary>
        public const string DllPathCryptokiD = @"DLL\Av337CryptokiD.dll";
        #region methods deinitions
        /// <param name="slotID">slot identifier</param>
        /// <param name="slotInfo">slot info structure</param>
        /// <returns>0-success</returns>
        [DllImport(DllPathCryptokiD, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern byte C_GetSlotInfo(UInt32 slotID, [MarshalAs(UnmanagedType.Struct)] ref CK_SLOT_INFO slotInfo);
        /// <param name="slotID">slot identifier</param>
        /// <param name="tokenInfo">token info structure</param>
        /// <returns>0-success</returns>
        [DllImport(DllPathCryptokiD, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern byte C_GetTokenInfo(UInt32 slotID, [MarshalAs(UnmanagedType.Struct)] ref CK_TOKEN_INFO tokenInfo);
        /// <param name="hSession">session identifier</param>
        /// <param name="sessionInfo">session info structure</param>
        /// <returns>0-success</returns>    
        [DllImport(DllPathCryptokiD, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern byte C_GetSessionInfo(UInt64 hSession, [MarshalAs(UnmanagedType.Struct)] ref CK_SESSION_INFO sessionInfo);
        /// <param name="flags">0-blocked,1-nonblocked</param>
        /// <param name="pSlot">slotID</param>
        /// <param name="pRserved">reserved NULL</param>
        /// <returns>0-success</returns>
        [DllImport(DllPathCryptokiD, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern byte C_WaitForSlotEvent(UInt64 flags, ref UInt64 pSlot, ref UInt64 pRserved);
        #endregion
        /// <summary>
        /// Вернуть имя токена
        /// </summary>
        /// <param name="nSlotID"> id of physical device</param>
        public static string GetTokenName(uint nSlotID)
        {
            CK_TOKEN_INFO tokenInfo = GetTokenInfo(nSlotID);
            // Empty or null model text gives an empty name; other text is decoded as UTF-8 and may
            // keep the fixed-width field's padding.
            if (tokenInfo.model == null || tokenInfo.model.Length <= 0) return string.Empty;
            return Encoding.UTF8.GetString(tokenInfo.model);
        }
        /// <summary>
        /// Возвращает информацию о токене по указанному слоту
        /// </summary>
        /// <param name="nSlotID">id of physical device</param>
        public static CK_TOKEN_INFO GetTokenInfo(uint nSlotID)
        {
            CK_TOKEN_INFO result = new CK_TOKEN_INFO();
            /*
             вызов функции C_GetTokenInfo(слот,результат), 
            где слот - номер слота, результат - заполняемая структура информации о токене,
             
            // возвращает 0 в случае успешного выполнения.            
             */
            C_GetTokenInfo(nSlotID, ref result);
            return result;
        }
        /// <summary>
        /// Возвращает имя слота
        /// </summary>
        /// <param name="nSlotID"> id of physical device</param>
        public static string GetSlotName(uint nSlotID)
        {
            CK_SLOT_INFO slotInfo = GetSlotInfo(nSlotID);
            if (slotInfo.slotDescription == null || slotInfo.slotDescription.Length <= 0) return string.Empty;
            return Encoding.UTF8.GetString(slotInfo.slotDescription);
        }
        /// <summary>
        /// Get slot information
        /// </summary>
        /// <param name="nSlotID">id of physical device</param>
        public static CK_SLOT_INFO GetSlotInfo(uint nSlotID)
        {
            CK_SLOT_INFO result = new CK_SLOT_INFO();
            /*
             вызов функции C_GetSlotInfo(слот,результат), 
             где слот - номер слота, результат - заполняемая структура информации о слоте
             */
            C_GetSlotInfo(nSlotID, ref result);
            return result;
        }
    }
}
