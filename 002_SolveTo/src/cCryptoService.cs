using System.Security.Cryptography;

namespace SolveTo
{
    /// <summary>
    /// Ключ RSA сеанса программы: открытая часть уходит серверу при входе и выходе,
    /// закрытой расшифровывается сессионный ключ из ответа на вход.
    /// </summary>
    static class cCryptoService
    {
        public static readonly RSACryptoServiceProvider RSAprov = new RSACryptoServiceProvider(2048);
    }
}
