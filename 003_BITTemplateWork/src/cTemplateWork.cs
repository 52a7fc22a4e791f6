using System;
using System.Runtime.InteropServices;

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
	}
}
