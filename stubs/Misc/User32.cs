// Stand-in for user32.dll's GetActiveWindow, which Mono lacks; the real one is used where it exists.
using System;
using System.Runtime.InteropServices;

public static class User32
{
	[DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
	private static extern IntPtr NativeGetActiveWindow();

	/// <summary>
	/// The active window's handle, or IntPtr.Zero (no owner) where there is no user32.
	/// </summary>
	public static IntPtr GetActiveWindow()
	{
		try { return NativeGetActiveWindow(); }
		catch (DllNotFoundException) { return IntPtr.Zero; }
		catch (EntryPointNotFoundException) { return IntPtr.Zero; }
	}
}
