/*
 * Returns login-window message texts in Russian or Ukrainian, chosen by the static FormLanguage
 * that all callers share. Each property picks its text at the moment it is read, so changing
 * FormLanguage affects every message read afterwards.
 */
namespace BITUserAuthentication
{
	/// <summary>
	/// Тексти повідомлень вікна входу мовою форми (ru-RU або uk-UA; інша мова - ru-RU).
	/// </summary>
	public static class TranslateAuthMsg
	{
		/// <summary>
		/// Only the exact value "uk-UA" selects Ukrainian; any other value, including null or "uk",
		/// gives Russian.
		/// </summary>
		private static string strFormLanguage = "ru-RU";
		public static string FormLanguage
		{
			get { return strFormLanguage; }
			set { strFormLanguage = value; }
		}

		private static bool IsUkr
		{
			get { return strFormLanguage == "uk-UA"; }
		}

		/// <summary>
		/// The first argument is the Russian text and the second the Ukrainian; every message
		/// property below passes them in that order.
		/// </summary>
		private static string Msg(string strRu, string strUa)
		{
			return IsUkr ? strUa : strRu;
		}

		public static string FormTitle
		{
			get { return Msg("Аутентификация пользователя", "Автентифікація користувача"); }
		}

		public static string DeviceUnknown
		{
			get { return Msg("Неизвестный тип устройства.", "Невідомий тип пристрою."); }
		}

		public static string OperationNotPossible
		{
			get { return Msg("Операция невозможна.", "Операція неможлива."); }
		}

		public static string NotCertIdent
		{
			get { return Msg("Сертификат не содержит идентификатора рабочего места.", "Сертифікат не містить ідентифікатора робочого місця."); }
		}

		public static string NotToken
		{
			get { return Msg("Не выбран носитель ключа.", "Не обрано носій ключа."); }
		}

		public static string NotCertificate
		{
			get { return Msg("Не выбран сертификат.", "Не обрано сертифікат."); }
		}

		public static string DataError
		{
			get { return Msg("Ошибка данных", "Помилка даних"); }
		}

		public static string ProxyAuthNeeded
		{
			get { return Msg("требуется аутентификация на прокси-сервере.", "потрібна автентифікація на проксі-сервері."); }
		}

		public static string NotConnection
		{
			get { return Msg("Нет соединения с сервером.", "Немає з'єднання з сервером."); }
		}
	}
}
