using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace BITTemplateWork
{
	/// <summary>
	/// cTemplateWork.cs
	/// </summary>
	public static class cTemplateWork
	{
		/// <summary>
		/// Returns the window's creating thread id and writes the owning process id out.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
		private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

		/// <summary>
		/// Заполняет шаблон: пишет в strOutFile текст файла strTemplateFile, где каждый маркер словаря
		/// заменен значением своего столбца строки dr. Для .rtf значения экранируются по правилам RTF.
		/// </summary>
		public static void FillTemplate(string strTemplateFile, string strOutFile, DataRow dr, Dictionary<string, cItem> dict)
		{
			bool isRtf = string.Equals(Path.GetExtension(strTemplateFile), ".rtf", StringComparison.OrdinalIgnoreCase);
			// RTF is 7-bit text (non-ASCII is written as \u escapes), so Latin-1 keeps every byte as it is.
			Encoding enc = isRtf ? Encoding.GetEncoding(28591) : Encoding.UTF8;
			string text = File.ReadAllText(strTemplateFile, enc);
			File.WriteAllText(strOutFile, FillText(text, dr, dict, isRtf), enc);
		}

		/// <summary>
		/// Заменяет маркеры в тексте. Длинные маркеры заменяются первыми, так что "#ContractDateTime"
		/// не читается как "#ContractDate" с хвостом "Time".
		/// </summary>
		public static string FillText(string text, DataRow dr, Dictionary<string, cItem> dict, bool isRtf)
		{
			StringBuilder sb = new StringBuilder(text);
			foreach (KeyValuePair<string, cItem> pair in dict.OrderByDescending(p => p.Key.Length))
			{
				string value = pair.Value.GetValue(dr);
				sb.Replace(pair.Key, isRtf ? EscapeRtf(value) : value);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Экранирует текст для RTF: \, { и } с обратной чертой, символы вне ASCII как \uN?.
		/// </summary>
		private static string EscapeRtf(string value)
		{
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char ch in value)
			{
				if (ch == '\\' || ch == '{' || ch == '}')
					sb.Append('\\').Append(ch);
				else if (ch > 127)
					sb.Append("\\u").Append((int)(short)ch).Append('?');
				else
					sb.Append(ch);
			}
			return sb.ToString();
		}
	}
}
