using System;

namespace przdo
{
	internal static class wzsol
	{
		public static bool iqpdx(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				return name.StartsWith("PBKDF2", StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}

		public static bool rkara(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				return name.StartsWith("BCRYPT", StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}

		public static bool wizlp(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				return name.StartsWith("CAPI", StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}
	}
}
