using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace tzguv
{
	/// <summary>
	/// ASN.1: UTCTime or GeneralizedTime. Without a type given, times from 1950 to 2049 are written
	/// as UTCTime and other ones as GeneralizedTime.
	/// </summary>
	internal class teyad : Asn1Primitive
	{
		private xkjxt type;

		public teyad()
		{
		}

		public teyad(DateTime value)
			: this(value, value.ToUniversalTime().Year is >= 1950 and < 2050
				? xkjxt.hkskl : xkjxt.xprgp)
		{
		}

		public teyad(DateTime value, xkjxt type)
			: base(type, Encode(value, type))
		{
			this.type = type;
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			if (tag != xkjxt.hkskl && tag != xkjxt.xprgp)
			{
				throw new CryptographicException("Unexpected ASN.1 type.");
			}
			base.nilog(tag, constructed, index);
			type = tag;
		}

		/// <summary>
		/// Returns the time (UTC).
		/// </summary>
		public DateTime puahu()
		{
			string text = Encoding.ASCII.GetString(egvkl);
			string[] formats = type == xkjxt.hkskl
				? new string[] { "yyMMddHHmmss'Z'", "yyMMddHHmm'Z'", "yyMMddHHmmsszzz", "yyMMddHHmmzzz" }
				: new string[] { "yyyyMMddHHmmss'Z'", "yyyyMMddHHmmss.FFFFFFF'Z'", "yyyyMMddHHmmss", "yyyyMMddHHmmss.FFFFFFF", "yyyyMMddHHmmsszzz", "yyyyMMddHHmmss.FFFFFFFzzz" };
			DateTime result;
			if (!DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out result))
			{
				throw new CryptographicException("Invalid ASN.1 time.");
			}
			if (type == xkjxt.hkskl)
			{
				// two-digit years from 50 on are 19xx (RFC 5280)
				int year = result.Year % 100;
				result = result.AddYears((year >= 50 ? 1900 + year : 2000 + year) - result.Year);
			}
			return DateTime.SpecifyKind(result, DateTimeKind.Utc);
		}

		private static byte[] Encode(DateTime value, xkjxt type)
		{
			DateTime utc = value.ToUniversalTime();
			string format = type == xkjxt.hkskl ? "yyMMddHHmmss" : "yyyyMMddHHmmss";
			return Encoding.ASCII.GetBytes(utc.ToString(format, CultureInfo.InvariantCulture) + "Z");
		}
	}
}
