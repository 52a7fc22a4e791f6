/*
 * Exposes the user-scoped LoginName setting, whose default is an empty string, through one shared
 * default instance.
 */
namespace BITUserAuthentication.Properties
{
	/// <summary>
	/// Налаштування користувача вікна входу: ім'я останнього входу.
	/// </summary>
	internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes from different threads are
		/// serialized.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string LoginName
		{
			get { return ((string)(this["LoginName"])); }
			set { this["LoginName"] = value; }
		}
	}
}
