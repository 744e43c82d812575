/*
 * Turns an encoded distinguished name into text. RDNs are written last-encoded first and joined by
 * ", ", and attributes inside one RDN are joined by " + ". Each attribute becomes label=value,
 * with the label taken from yfgjn.obpci. Values are written as decoded text when possible and as
 * '#' plus hex otherwise.
 */
using System;
using System.Text;

using Rebex.Security.Certificates;

namespace tzguv
{
	internal class rnkoy
	{
		private const string OidPrefix = "OID.";

		private const string EqualsSign = "=";

		private const string RdnSeparator = ", ";

		private const string AttributeSeparator = " + ";

		public static string egxab(byte[] raw)
		{
			if (raw == null || raw.Length == 0)
			{
				// Null or empty input gives an empty string, not an exception.
				return string.Empty;
			}
			dxlua dxlua = new dxlua();
			tsujt.oofeq(dxlua, raw);
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = true;
			for (int num = dxlua.Count - 1; num >= 0; num--)
			{
				if (flag)
				{
					flag = false;
				}
				else
				{
					stringBuilder.Append(RdnSeparator);
				}
				jkqao sequence = dxlua[num];
				stringBuilder.Append(FormatRdn(sequence));
			}
			return stringBuilder.ToString();
		}

		private static string FormatRdn(jkqao rdn)
		{
			if (rdn.Count == 0)
			{
				throw new DnFormatterException("Distinguished name in binary format is not correct. Missing 'Attribute Type and Value' part in Relative Distinguished Name.");
			}
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = true;
			for (int i = 0; i < rdn.Count; i++)
			{
				if (flag)
				{
					flag = false;
				}
				else
				{
					stringBuilder.Append(AttributeSeparator);
				}
				stringBuilder.Append(FormatAttribute(rdn[i]));
			}
			return stringBuilder.ToString();
		}

		private static string FormatAttribute(vcomq attribute)
		{
			StringBuilder stringBuilder = new StringBuilder();
			yfgjn yfgjn = yfgjn.obpci(attribute.sbped.xtwrs);
			stringBuilder.Append(yfgjn.wsjue);
			stringBuilder.Append(EqualsSign);
			// Labels containing "OID." always get the hex form, even when the value could be
			// decoded.
			if (yfgjn.wsjue.IndexOf(OidPrefix, StringComparison.OrdinalIgnoreCase) >= 0)
			{
				AppendHex(attribute, stringBuilder);
			}
			else
			{
				string text = nhjnz.stcku(attribute.qyaai).prsat;
				if (text == null)
				{
					AppendHex(attribute, stringBuilder);
				}
				else
				{
					stringBuilder.Append(QuoteIfNeeded(text));
				}
			}
			return stringBuilder.ToString();
		}

		private static void AppendHex(vcomq attribute, StringBuilder builder)
		{
			builder.Append('#');
			// Example: value bytes 0x0C, 0x02 become #0C02.
			builder.Append(BitConverter.ToString(attribute.qyaai).Replace("-", ""));
		}

		private static string QuoteIfNeeded(string text)
		{
			bool flag = true;
			bool flag2 = false;
			for (int i = 0; i < text.Length; i++)
			{
				switch (text[i])
				{
				default:
					continue;
				case '\\':
				case ',':
				case '"':
					break;
				}
				// flag never changes, so any backslash, comma or double quote marks the text for
				// quoting; the characters inside are not escaped, so Smith, J is returned wrapped
				// in a pair of double quotes.
				flag2 |= flag;
			}
			if (flag2)
			{
				return "\"" + text + "\"";
			}
			return text;
		}
	}
}
