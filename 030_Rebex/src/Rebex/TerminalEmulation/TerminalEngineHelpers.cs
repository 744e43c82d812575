using System;
using System.Drawing;

namespace Rebex.TerminalEmulation
{
	/// <summary>A run of cells of a screen line (array, offset, count), as the screen engine hands it out.</summary>
	internal struct TerminalCellArraySegment
	{
		public TerminalCellArraySegment(TerminalCell[] array, int offset, int count)
		{
			Array = array;
			Offset = offset;
			Count = count;
		}

		public TerminalCell[] Array { get; private set; }

		public int Offset { get; private set; }

		public int Count { get; private set; }
	}

	internal static class GeometryHelper
	{
		/// <summary>Gets the last point (inclusive) of an area that starts at location.</summary>
		public static Point GetEndPoint(Point location, Size size)
		{
			return new Point(location.X + size.Width - 1, location.Y + size.Height - 1);
		}
	}

	internal static class ExceptionHelper
	{
		public static ArgumentOutOfRangeException CreateArgumentOutOfRange(string paramName, object actualValue, string message)
		{
			return new ArgumentOutOfRangeException(paramName, actualValue, message);
		}
	}

	/// <summary>The platform the screen engine runs on.</summary>
	internal static class PlatformInfo
	{
		private static bool? isWindows;

		public static void Initialize()
		{
			if (!isWindows.HasValue)
				isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
		}

		public static bool IsWindows
		{
			get
			{
				Initialize();
				return isWindows.Value;
			}
		}
	}
}
