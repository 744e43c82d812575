using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace przdo
{

	/// <summary>
	/// ASN.1: UTCTime.
	/// </summary>
	internal class lwaal : spzaq
	{
		/// <summary>
		/// Creates a new UTC time instance.
		/// </summary>
		public lwaal()
			: base()
		{
		}

		/// <summary>
		/// Creates a new UTC time instance from the given DateTime.
		/// Uses the 2-digit year if possible.
		/// </summary>
		/// <param name="value">DateTime value.</param>
		public lwaal(DateTime value)
			: this(value, GetDefaultResolution(value))
		{
		}

		/// <summary>
		/// Creates a new UTC time instance with correct resolution from the given DateTime.
		/// </summary>
		/// <param name="value">DateTime value.</param>
		/// <param name="resolution">Resolution.</param>
		public lwaal(DateTime value, ydwri resolution)
			: base(resolution, EncodeTime(value, resolution))
		{
		}

		/// <summary>
		/// Years 1950 to 2049 take the two-digit form (dxjpw); other years need the four-digit
		/// form (zthhr), since two digits only reach 1950 to 2049.
		/// </summary>
		private static ydwri GetDefaultResolution(DateTime value)
		{
			DateTime utc = value.ToUniversalTime();
			return utc.Year >= 1950 && utc.Year < 2050 ? ydwri.dxjpw : ydwri.zthhr;
		}

		private static byte[] EncodeTime(DateTime value, ydwri resolution)
		{
			// Converting to UTC first makes the trailing 'Z' appended below correct whatever the
			// Kind of the input.
			DateTime utc = value.ToUniversalTime();
			StringBuilder sb = new StringBuilder();
			switch (resolution)
			{
				case ydwri.dxjpw:
					xfhbf.tizkm(sb, bg.ck(37486), utc);
					break;
				default:
					xfhbf.tizkm(sb, bg.ck(37407), utc);
					break;
			}
			sb.Append('Z');
			// No possible error
			return qhzro.evpra.GetBytes(sb.ToString());
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			// Rejects any resolution other than the one fcgca.jkthr permits for UTC times, before
			// base clears the stored content.
			fcgca.jkthr(ydwri.cuwze, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Returns a DateTime representation of this instance.
		/// </summary>
		/// <returns>Decoded DateTime or exceotion on fail.</returns>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Invalid format of UtcTime date.</exception>
		public DateTime wcfpd()
		{
			// The content is decoded as text, and the first 'Z', '+' or '-' marks where the date
			// digits end.
			string s = qhzro.evpra.GetString(ihtaf, 0, ihtaf.Length);
			int offset;
			string tmp;
			do
			{
				tmp = s;
				offset = tmp.IndexOfAny(new char[] { 'Z', '+', '-' });
			} while (false);
			TimeZoneKind type;
			// With no zone marker the whole string is digits and the result keeps
			// DateTimeKind.Unspecified.
			if (offset < 0)
			{
				offset = tmp.Length;
				type = TimeZoneKind.Unspecified;
			}
			else
			{
				switch (tmp[offset])
				{
					case '+':
						type = TimeZoneKind.Positive;
						break;
					case '-':
						type = TimeZoneKind.Negative;
						break;
					case 'Z':
						type = TimeZoneKind.Utc;
						break;
					default:
						throw new InvalidOperationException(bg.ck(37424));
				}
			}
			do
			{
				int[] items = new int[9];
				// A numeric offset must be exactly five characters, for example "+0130".
				if ((type == TimeZoneKind.Positive || type == TimeZoneKind.Negative) && tmp.Length != (offset + 5))
				{
					break;
				}
				// The two-digit form allows YYMMDDhh (10) or YYMMDDhhmm (12); seconds are never
				// read here, so items[5] stays 0.
				if (ogkpd != ydwri.zthhr)
				{
					if (offset != 10 && offset != 12)
					{
						// Invalid format
						break;
					}
					try
					{
						int index = 0;
						for (int i = 0; i < offset; i += 2)
						{
							items[index++] = int.Parse(
								tmp.Substring(i, 2),
								CultureInfo.InvariantCulture);
						}
					}
					catch (FormatException)
					{
						// Not an integer -> invalid format
						break;
					}
					// UTC times after 2050 are encoded with a century
					if (items[0] < 50)
					{
						// Pivot at 50: "49" becomes 2049 and "50" becomes 1950.
						items[0] += 2000;
					}
					else
					{
						items[0] += 1900;
					}
				}
				else
				{
					// YYYYMMDDhh  = 10
					// YYYYMMDDhhmm = 12
					// YYYYMMDDhhmmss = 14
					// YYYYMMDDhhmmss.mmm = 18
					if (offset != 10 && offset != 12 && offset != 14 && offset != 18)
					{
						// Invalid format
						break;
					}
					// In the 18-character form the fraction must follow a dot at index 14, for
					// example "20240101120000.123".
					if (offset == 18 && tmp[14] != '.')
					{
						// Invalid format
						break;
					}
					try
					{
						items[0] = int.Parse(tmp.Substring(0, 4), CultureInfo.InvariantCulture);
						int index = 1;
						for (int i = 4; i < 14 && i < offset; i += 2)
						{
							items[index++] = int.Parse(tmp.Substring(i, 2), CultureInfo.InvariantCulture);
						}
						if (offset == 18)
						{
							items[6] = int.Parse(tmp.Substring(15, 3), CultureInfo.InvariantCulture);
						}
					}
					catch (FormatException)
					{
						// Not an integer -> invalid format
						break;
					}
				}
				// Parse timezone
				if (type == TimeZoneKind.Positive || type == TimeZoneKind.Negative)
				{
					try
					{
						items[7] = int.Parse(tmp.Substring(offset + 1, 2), CultureInfo.InvariantCulture);
						items[8] = int.Parse(tmp.Substring(offset + 3, 2), CultureInfo.InvariantCulture);
					}
					catch (FormatException)
					{
						// Not an integer -> invalid format
						break;
					}
				}
				//
				// Generate DateTime from the given fields.
				//
				bool leapSecond = false;
				// Seconds of 60 are parsed as 0 and one minute is added afterwards, so 23:59:60
				// becomes 00:00:00 of the next day.
				if (items[5] == 60)
				{
					// According to X.690:1997, leap second is represented by seconds=60.
					// According to X.509:2000 seconds=60 is invalid for X.509.
					// Windows doesn't accept seconds=60 -> use the same limitation as
					// for Windows.
					items[5] = 0;
					leapSecond = true;
				}
				try
				{

					DateTime value = new DateTime(
						items[0],
						items[1],
						items[2],
						items[3],
						items[4],
						items[5],
						items[6],
						type == TimeZoneKind.Unspecified ? DateTimeKind.Unspecified : DateTimeKind.Utc);
					if (leapSecond)
					{
						value = value.AddMinutes(1);
					}
					switch (type)
					{
						case TimeZoneKind.Unspecified:
							return value;
						case TimeZoneKind.Utc:
							return value.ToLocalTime();
						// A positive offset means local time is ahead of UTC, so it is subtracted;
						// for example 10:00+0130 gives 08:30 UTC.
						case TimeZoneKind.Positive:
							{
								DateTime result;
								result = value.AddHours(-items[7]);
								result = result.AddMinutes(-items[8]);

								return result.ToLocalTime();
							}
						case TimeZoneKind.Negative:
							{
								DateTime result;
								result = value.AddHours(items[7]);
								result = result.AddMinutes(items[8]);

								return result.ToLocalTime();
							}
						default:
							throw new InvalidOperationException(bg.ck(37424));
					}
				}
				catch (ArgumentException)
				{
					// Invalid date time component -> invalid format
				}
			} while (false);
			// The message thrown depends on whether the two-digit or the four-digit form was being
			// parsed.
			if (ogkpd != ydwri.zthhr)
			{
				throw new CryptographicException(bg.ck(37415));
			}
			throw new CryptographicException(bg.ck(37574));
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>Decoded DateTime or exceotion on fail.</returns>
		public override string ToString()
		{
			return wcfpd().ToString(bg.ck(37426));
		}

		/// <summary>
		/// Creates a new primitive instance of UtcTime.
		/// </summary>
		/// <param name="ber">Byte array to decode value from.</param>
		/// <returns>Primitive instance of <see cref="lwaal"/>.</returns>
		public static lwaal hrakl(byte[] ber)
		{
			lwaal value = new lwaal();
			// Decodes the whole array into the empty instance; content stays unset until that
			// decode runs.
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}

		private enum TimeZoneKind
		{
			Unspecified,
			Utc,
			Positive,
			Negative
		}
	}
}
