using System;
using System.Linq;
using System.Data;

namespace BITTemplateWork
{
	/// <summary>
	/// cItem.cs
	/// </summary>
	public class cItem

	{

		/// <summary>
		/// Название столбца источника
		/// </summary>
		public string strColumnName = null;
		/// <summary>
		/// Формат вывода
		/// </summary>
		public string FormatString = string.Empty;
		/// <summary>
		/// Конструктор класса
		/// </summary>
		public cItem()
			: base()
		{
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="strcolumnName">Название столбца</param>
		/// <param name="formatString">Формат вывода</param>
		public cItem(string strcolumnName, string formatString)
		{
			strColumnName = strcolumnName;
			FormatString = formatString;
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="strcolumnName">Название столбца</param>
		public cItem(string strcolumnName)
			: this(strcolumnName, null)
		{
		}
		/// <summary>
		/// Возвращает значение искомого столбца
		/// </summary>
		/// <param name="dr">Строка-источник</param>
		public string GetValue(DataRow dr)
		{
			// A null row or a column missing from its table gives an empty string, not an
			// exception.
			if (dr == null || !dr.Table.Columns.Contains(strColumnName))
				return string.Empty;
			object obj = dr[strColumnName];
			if (obj == null || obj == DBNull.Value)
				return string.Empty;
			try
			{
				// A null or empty format skips formatting; the one-argument constructor passes
				// null.
				if (!string.IsNullOrEmpty(this.FormatString))
				{
					// Values that are not IFormattable, such as strings, ignore the format.
					IFormattable iFormattable = obj as IFormattable;
					if (iFormattable != null)
					{
						try
						{
							// uk-UA uses a comma decimal separator, so 1234.5 with "F2" gives
							// "1234,50".
							return iFormattable.ToString(this.FormatString, new System.Globalization.CultureInfo("uk-UA"));
						}
						catch
						{
							// An invalid format string falls back to the plain text of the value.
							return obj.ToString();
						}
					}
					return obj.ToString();
				}
				return obj.ToString();
			}
			catch
			{
				if (obj != null)
					return obj.ToString();
			}
			return string.Empty;
		}
	}
}
