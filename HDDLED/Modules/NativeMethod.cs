/*
 * Exposes the user32 PostMessage and RegisterWindowMessage calls, a message ID registered under a
 * fixed name, and the broadcast window handle value.
 */
using System;
using System.Runtime.InteropServices;

namespace HDDLED
{
    internal class NativeMethod
	{
		/// <summary>
		/// Registered once when the type is first used; every process that registers the same
		/// string gets the same ID.
		/// </summary>
		public static int WM_SHOWME { get; } = RegisterWindowMessage("WM_SHOWME");

		[DllImport("user32", EntryPoint = "PostMessage")]
		public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

		[DllImport("user32", EntryPoint = "RegisterWindowMessage")]
		public static extern int RegisterWindowMessage(string message);

		private const int BROADCAST = 65535;
		public static int HWND_BROADCAST { get { return BROADCAST; } }

	}
}
