// Written from its caller (TimeBase.SetSystemClock): sets the machine's clock (needs the right to do so: root on Linux,
// the system-time privilege on Windows); lagni.rcruk.xwgkm tells the platforms where it cannot.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Rebex.Net
{
	internal static class SystemClock
	{
		/// <summary>
		/// Sets the system clock to the given time (a time of unspecified kind is taken as local).
		/// </summary>
		public static void SetClock(DateTime time)
		{
			DateTime utc = time.ToUniversalTime();
			if (OperatingSystem.IsWindows())
			{
				var systemTime = new SystemTime
				{
					Year = (ushort)utc.Year, Month = (ushort)utc.Month, DayOfWeek = (ushort)utc.DayOfWeek, Day = (ushort)utc.Day,
					Hour = (ushort)utc.Hour, Minute = (ushort)utc.Minute, Second = (ushort)utc.Second, Milliseconds = (ushort)utc.Millisecond,
				};
				if (!SetSystemTime(ref systemTime))
					throw new TimeException("Unable to set the system clock.", new Win32Exception(Marshal.GetLastPInvokeError()));
				return;
			}

			long ticks = utc.Ticks - DateTime.UnixEpoch.Ticks;
			var value = new TimeSpec { Seconds = ticks / TimeSpan.TicksPerSecond, Nanoseconds = ticks % TimeSpan.TicksPerSecond * 100 };
			if (clock_settime(ClockRealtime, ref value) != 0)
				throw new TimeException("Unable to set the system clock.", new Win32Exception(Marshal.GetLastPInvokeError()));
		}

		private const int ClockRealtime = 0;

		[StructLayout(LayoutKind.Sequential)]
		private struct TimeSpec
		{
			public long Seconds;
			public long Nanoseconds;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct SystemTime
		{
			public ushort Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds;
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int clock_settime(int clockId, ref TimeSpec time);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetSystemTime(ref SystemTime time);
	}
}
