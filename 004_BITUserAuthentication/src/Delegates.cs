using System.Windows.Forms;
using DsLib;
using TokenCommon = ElveRel.TokenCommon;

namespace BITUserAuthentication
{
	/// <summary>
	/// Показати діалог налаштувань (з'єднання, проксі) поверх вікна входу.
	/// </summary>
	public delegate void ShowSettingDialogDelegate(Form frmOwner);

	/// <summary>
	/// Перевірити з'єднання з сервером; false закриває діалог як Cancel.
	/// </summary>
	public delegate bool TestConnectionDelegate(Form frmOwner);

	/// <summary>
	/// Знайти проксі-сервер перед входом.
	/// </summary>
	public delegate void FindProxyDelegate();

	/// <summary>
	/// Передати ідентифікатор робочого місця (OU сертифіката).
	/// </summary>
	public delegate void SetCertificateIdentDelegate(string strCertificateIdent);

	/// <summary>
	/// Вхід: носій (слот, тип, ім'я, PIN), сертифікат, логін і пароль. При успіху strError несе
	/// текст для користувача (ім'я брокера), при невдачі - помилку.
	/// </summary>
	public delegate bool LoginDelegate(int nSlot, TokenCommon.TokenMediaType tkMediaType, Certificate cert
										, string strCardName, string strCardPin
										, string strLogin, string strPassword
										, out string strError);

	/// <summary>
	/// Записати повідомлення до журналу.
	/// </summary>
	public delegate void WriteToLogDelegate(string strMessage);
}
