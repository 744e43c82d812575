/*
 * Static big-integer helpers for the curve code: powers by repeated multiplication, a low-bit
 * test, reversed byte export into a caller's buffer, decimal parsing and text formatting.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;


namespace swhhl
{
	[nrxir]
	[SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	internal static class hvyec
	{
		/// <summary>
		/// https://stackoverflow.com/questions/383587/how-do-you-do-integer-exponentiation-in-c
		/// </summary>
		[nrxir]
		public static drafs nmpmx(drafs value, drafs exponent)
		{
			// A zero base returns 0 even for exponent 0. Otherwise the loop multiplies exponent
			// times, e.g. (2,3) gives 2, 4, 8.
			if (value == 0)
				return 0;
			if (exponent == 0)
				return 1;

			drafs q = 1;

			for (; ; )
			{
				q *= value;

				if (exponent == 1)
					return q;

				exponent -= 1;
			}
		}

		[nrxir]
		public static bool wswah(drafs value)
		{
			return (!value.yanbh);
		}

		[nrxir]
		public static void idcfa(drafs value, byte[] buffer)
		{
			yqftc(value, buffer, 0);
		}

		[nrxir]
		public static void yqftc(drafs value, byte[] buffer, int offset)
		{
			// Bytes are copied last-to-first starting at offset, and nothing beyond them is
			// written, so the caller must supply a zeroed buffer of sufficient length.
			byte[] w = value.tdiwb(false);

			int k = w.Length - 1;
			int n = offset;

			while (k >= 0)
			{
				buffer[n++] = w[k--];
			}
		}

		public static drafs oeiff(string text)
		{
			drafs q = 0;

			foreach (char c in text)
			{
				if (c < '0' || c > '9')
					throw new FormatException("Not a base10 number.");

				// "493" builds 4, then 49, then 493; an empty string gives 0.
				q = q * 10 + (c - '0');
			}

			return q;
		}

		[nrxir]
		public static string pbiwk(drafs value, string format)
		{
			switch (format)
			{
				case "x":
					return value.ToString().ToLowerInvariant();
				case "X":
					return value.ToString().ToUpperInvariant();
				case "d":
				case "D":
					return ToDecimalString(value);
				default:
					return value.ToString();
			}
		}

		[nrxir]
		private static string ToDecimalString(drafs z)
		{
			if (z == 0)
				return "0";

			StringBuilder sb = new StringBuilder();
			drafs r;
			bool neg = (z < 0);

			if (neg)
				z = z.qndqw();

			// Each division by 10 prepends the remainder, so 123 yields "3", then "23", then
			// "123".
			while (z > 0)
			{
				drafs.kisbe(z, 10, out z, out r);

				sb.Insert(0, r.ToString());
			}

			if (neg)
				sb.Insert(0, "-");

			return sb.ToString();
		}
	}
}
