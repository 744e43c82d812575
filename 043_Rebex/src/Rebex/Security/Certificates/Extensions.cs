/*
 * Case-insensitive ordinal string helpers used to match URI parameter names, issuer and subject
 * names, and thumbprints.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Security.Certificates
{
	internal static class Extensions
	{
		public static bool EqualsIgnoreCase(this string text, string value)
		{
			return text.Equals(value, StringComparison.OrdinalIgnoreCase);
		}

		public static bool StartsWithIgnoreCase(this string text, string value)
		{
			return text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// True for exactly 40 hex digits in either case, so a subject name made of 40 hex digits
		/// is also tried as a thumbprint.
		/// </summary>
		public static bool MaybeThumbprint(this string text)
		{
			return text.Length == 40 && text.IsHexString();
		}

		/// <summary>
		/// An empty string returns true, and MaybeThumbprint avoids that case by requiring a length
		/// of 40.
		/// </summary>
		public static bool IsHexString(this string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch < '0' || ch > '9')
				{
					if (ch < 'A' || ch > 'F')
					{
						if (ch < 'a' || ch > 'f')
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		public static bool ContainsIgnoreCase(this IList<string> array, string value)
		{
			for (int i = 0; i < array.Count; i++)
			{
				if (array[i].EqualsIgnoreCase(value))
				{
					return true;
				}
			}
			return false;
		}
	}
}
