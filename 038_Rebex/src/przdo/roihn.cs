using System;
using System.Collections.Generic;
using System.Globalization;

namespace przdo
{
	/// <summary>
	/// String helpers: formatting with the invariant culture, hex conversion, and the small tests
	/// and lookups that the parsers share.
	/// </summary>
	internal static class roihn
	{
		public static string ihwnc(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		public static string ozcij(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		public static string dtqqj(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		public static string vqpak(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		/// Returns the index of the last separator in the string, or -1 when there is none.
		/// </summary>
		public static int kjmud(string value, char[] separators)
		{
			return value.LastIndexOfAny(separators);
		}

		public static bool kdmfw(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		public static bool lmrca(char value)
		{
			return value >= '0' && value <= '9';
		}

		public static bool onrvj(char value)
		{
			return (value >= 'a' && value <= 'z') || (value >= 'A' && value <= 'Z');
		}

		public static bool ovskg(string value, out int result)
		{
			return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
		}

		/// <summary>
		/// Returns the offset of a time zone given by name (RFC 5322 obsolete zones); an unknown
		/// name gives zero, as "-0000" does.
		/// </summary>
		public static TimeSpan glgwj(string zone)
		{
			switch (zone.ToUpperInvariant())
			{
				case "EDT": return TimeSpan.FromHours(-4);
				case "EST": case "CDT": return TimeSpan.FromHours(-5);
				case "CST": case "MDT": return TimeSpan.FromHours(-6);
				case "MST": case "PDT": return TimeSpan.FromHours(-7);
				case "PST": return TimeSpan.FromHours(-8);
				default: return TimeSpan.Zero;
			}
		}

		public static string spkpf(byte[] value)
		{
			return Convert.ToHexString(value);
		}

		public static byte[] qzwtp(string value)
		{
			return Convert.FromHexString(value);
		}

		public static string jyxcu(string[] values)
		{
			return string.Concat(values);
		}

		public static string uieog<T>(string separator, IEnumerable<T> values)
		{
			return string.Join(separator, values);
		}

		public static string igsda<T>(string separator, IEnumerable<T> values)
		{
			return string.Join(separator, values);
		}
	}
}
