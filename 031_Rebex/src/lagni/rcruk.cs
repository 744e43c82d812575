// Written from its callers (TimeBase, Daytime and 013's Imap): whether this platform lacks the system calls that
// those methods need; SystemClock sets the clock on Windows and Linux only.
using System;

namespace lagni
{
	internal static class rcruk
	{
		public static bool xwgkm => !(OperatingSystem.IsWindows() || OperatingSystem.IsLinux());
	}
}
