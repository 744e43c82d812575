/*
 * Maps attribute types to their identifier, display name, preferred string type and aliases, and
 * turns a text value into an encoded element for that type. A static table of 39 known entries is
 * indexed by identifier and by lowercased name and alias. irknq and vilfq look entries up, and
 * irknq creates a new one for an unknown identifier. lihsk parses a value with ParseValue, which
 * picks the string type while unescaping, then encodes the text by that type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace brjca
{
	internal class zojsp {
		/// <summary>
		/// Scratch state for ParseValue, reset to xbbfl at the start of each parse.
		/// </summary>
		private igzvh currentStringType;

		private static readonly zojsp[] knownAttributes;

		private static readonly Dictionary<string, zojsp> byOid;

		private static readonly Dictionary<string, zojsp> byName;

		private const string OidPrefix = "OID.";

		private string objectId;

		private string displayName;

		private igzvh stringType;

		private string[] aliases;

		public string cknrq {
			get {
				return objectId;
			}
			private set {
				objectId = value;
			}
		}

		public string jnsqu {
			get {
				return displayName;
			}
			private set {
				displayName = value;
			}
		}

		public igzvh xbbfl {
			get {
				return stringType;
			}
			// Table entries are shared, so changing this on one returned by irknq or vilfq affects
			// every later lookup.
			set {
				stringType = value;
			}
		}

		public string[] eeopa {
			get {
				return aliases;
			}
			private set {
				aliases = value;
			}
		}

		public static zojsp irknq(string attributeType) {
			// The prefix is searched for anywhere, ignoring case. When it is found, that many
			// leading characters are cut and the input is kept as the name; otherwise the prefix
			// is added to form the name. An identifier with no table entry yields a new instance
			// with the default string type.
			int index = attributeType.IndexOf(ay.bs(211), StringComparison.OrdinalIgnoreCase);
			string name;
			if (index < 0) {
				name = ay.bs(211) + attributeType;
			}
			else {
				name = attributeType;
				attributeType = attributeType.Substring(ay.bs(211).Length);
			}
			if (byOid.ContainsKey(attributeType)) {
				return byOid[attributeType];
			}
			return new zojsp(attributeType, name);
		}

		public static zojsp vilfq(string name) {
			// Names and aliases are stored lowercased with the invariant culture, so lookup
			// ignores case, and an unknown name throws ajxbf.
			if (byName.TryGetValue(name.ToLower(CultureInfo.InvariantCulture), out var value)) {
				return value;
			}
			throw new ajxbf(hlsgg.imtez(ay.bs(778), name));
		}

		static zojsp() {
			knownAttributes = new zojsp[39]
			{
				new zojsp(ay.bs(212), ay.bs(195), new string[0]),
				new zojsp(ay.bs(50), ay.bs(58), new string[0]),
				new zojsp(ay.bs(1377), ay.bs(56), new string[0]),
				new zojsp(ay.bs(61), ay.bs(26), igzvh.fqhwf, new string[0]),
				new zojsp(ay.bs(31), ay.bs(6), new string[0]),
				new zojsp(ay.bs(114), ay.bs(121), new string[0]),
				new zojsp(ay.bs(108), ay.bs(91), new string[0]),
				new zojsp(ay.bs(71), ay.bs(78), new string[0]),
				new zojsp(ay.bs(421), ay.bs(428), new string[0]),
				new zojsp(ay.bs(384), ay.bs(399), new string[1]
				{
					ay.bs(397)
				}),
				new zojsp(ay.bs(507), ay.bs(482), new string[0]),
				new zojsp(ay.bs(466), ay.bs(473), new string[1]
				{
					ay.bs(479)
				}),
				new zojsp(ay.bs(454), ay.bs(461), new string[0]),
				new zojsp(ay.bs(293), ay.bs(301), new string[0]),
				new zojsp(ay.bs(275), ay.bs(282), new string[0]),
				new zojsp(ay.bs(285), ay.bs(260), new string[0]),
				new zojsp(ay.bs(266), ay.bs(369), new string[0]),
				new zojsp(ay.bs(374), ay.bs(381), new string[0]),
				new zojsp(ay.bs(346), ay.bs(321), new string[0]),
				new zojsp(ay.bs(691), ay.bs(698), new string[0]),
				new zojsp(ay.bs(679), ay.bs(686), new string[1]
				{
					ay.bs(656)
				}),
				new zojsp(ay.bs(642), ay.bs(649), new string[0]),
				new zojsp(ay.bs(737), ay.bs(744), new string[0]),
				new zojsp(ay.bs(734), ay.bs(709), new string[0]),
				new zojsp(ay.bs(560), ay.bs(575), new string[0]),
				new zojsp(ay.bs(555), ay.bs(530), new string[0]),
				new zojsp(ay.bs(538), ay.bs(514), new string[0]),
				new zojsp(ay.bs(525), ay.bs(629), new string[0]),
				new zojsp(ay.bs(634), ay.bs(610), new string[1]
				{
					ay.bs(608)
				}),
				new zojsp(ay.bs(613), ay.bs(621), new string[0]),
				new zojsp(ay.bs(598), ay.bs(605), new string[1]
				{
					ay.bs(583)
				}),
				new zojsp(ay.bs(951), ay.bs(958), new string[0]),
				new zojsp(ay.bs(916), ay.bs(899), new string[0]),
				new zojsp(ay.bs(911), ay.bs(1014), new string[1]
				{
					ay.bs(1012)
				}),
				new zojsp(ay.bs(1022), ay.bs(980), new string[0]),
				new zojsp(ay.bs(984), ay.bs(967), new string[0]),
				new zojsp(ay.bs(818), ay.bs(825), new string[0]),
				new zojsp(ay.bs(804), ay.bs(787), new string[1]
				{
					ay.bs(792)
				}),
				new zojsp(ay.bs(1385), ay.bs(772), igzvh.fqhwf, new string[0])
			};
			// Dictionary.Add throws on a repeated key. Each identifier, and each name or alias
			// after lowercasing, must therefore be unique across the table, or type initialization
			// fails.
			byOid = new Dictionary<string, zojsp>();
			for (int i = 0; i < knownAttributes.Length; i++)
			{
				byOid.Add(knownAttributes[i].cknrq, knownAttributes[i]);
			}
			byName = new Dictionary<string, zojsp>();
			for (int j = 0; j < knownAttributes.Length; j++)
			{
				byName.Add(knownAttributes[j].jnsqu.ToLower(CultureInfo.InvariantCulture), knownAttributes[j]);
				string[] array = knownAttributes[j].eeopa;
				foreach (string key in array)
				{
					byName.Add(key.ToLower(CultureInfo.InvariantCulture), knownAttributes[j]);
				}
			}
		}

		public zojsp(string oid, string friendlyName, params string[] alternateNames)
			: this(oid, friendlyName, igzvh.azwyo, alternateNames)
		{
		}

		public zojsp(string oid, string friendlyName, igzvh preferredStringType, params string[] alternateNames)
		{
			cknrq = oid;
			jnsqu = friendlyName;
			xbbfl = preferredStringType;
			// Null aliases become an empty array, so the static constructor can enumerate them.
			eeopa = alternateNames ?? new string[0];
		}

		public ykcyj lihsk(string value)
		{
			// An empty value is rejected. A value starting with '#' becomes raw bytes from
			// hlsgg.fgvil applied to the rest, and a bare '#' is rejected.
			if (value.Length == 0)
			{
				throw new ajxbf(ay.bs(844));
			}
			if (value[0] == '#')
			{
				if (value.Length == 1)
				{
					throw new ajxbf(ay.bs(3283));
				}
				return new eqxqc(hlsgg.fgvil(value.Substring(1)));
			}
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			igzvh resultType = ParseValue(value, stringBuilder);
			byte[] b;
			// The wide string type is written as UTF-16 big-endian; the hex-escape type keeps each
			// char as one byte; every other type is written as UTF-8.
			if (resultType == igzvh.imyvn)
			{
				b = System.Text.Encoding.BigEndianUnicode.GetBytes(stringBuilder.ToString());
			}
			else if (resultType == igzvh.mjzdl)
			{
				b = System.Text.Encoding.Latin1.GetBytes(stringBuilder.ToString());
			}
			else
			{
				b = System.Text.Encoding.UTF8.GetBytes(stringBuilder.ToString());
			}
			return new cejrb(resultType, b);
		}

		private igzvh ParseValue(string value, System.Text.StringBuilder output)
		{
			// Surrounding double quotes are stripped only when both the first and the last
			// characters are quotes.
			if (value[0] == '"' && value[value.Length - 1] == '"')
			{
				value = value.Substring(1, value.Length - 2);
			}
			currentStringType = xbbfl;
			for (int i = 0; i < value.Length; i++)
			{
				// Characters at or above 0x7F, and '&' or '_', move the type to imyvn. Other
				// characters outside ASCII letters, digits and the dgnru set move it to fqhwf.
				// Example: with azwyo preferred, "a b" stays azwyo, "a*b" gives fqhwf and "a&b"
				// gives imyvn.
				if (value[i] >= '\u007f')
				{
					UpdateStringType(igzvh.imyvn);
					output.Append(value[i]);
				}
				else if (value[i] != '\\')
				{
					// An unescaped quote is dropped, and the character after it is appended
					// without any type check.
					if (value[i] == '"')
					{
						output.Append(value[++i]);
					}
					else
					{
						if (sscxs(value[i]))
						{
							UpdateStringType(igzvh.imyvn);
						}
						else if (!IsLetter(value[i]) && !IsDigit(value[i]) && !dgnru(value[i]))
						{
							UpdateStringType(igzvh.fqhwf);
						}
						output.Append(value[i]);
					}
				}
				else
				{
					// After a backslash, a listed special character is appended as is. Anything
					// else starts a two-character pair passed to hlsgg.fgvil; its first byte is
					// appended as a char and sets mjzdl. A trailing backslash throws ajxbf.
					switch (i + 1 < value.Length ? value[i + 1] : '\0')
					{
					case ' ':
					case '"':
					case '#':
					case '+':
					case ',':
					case ';':
					case '<':
					case '=':
					case '>':
					case '\\':
						if (i + 1 >= value.Length)
						{
							throw new ajxbf(ay.bs(3075));
						}
						output.Append(value[++i]);
						break;
					default:
						if (i + 1 >= value.Length)
						{
							throw new ajxbf(ay.bs(3513));
						}
						UpdateStringType(igzvh.mjzdl);
						output.Append((char)hlsgg.fgvil(value.Substring(i + 1, 2))[0]);
						// i moves to the second character of the pair, and the loop increment
						// steps past it. For "x\41y" the pair is "41" and parsing resumes at 'y'.
						i += 2;
						break;
					}
				}
			}
			return currentStringType;
		}

		private static bool IsLetter(char c)
		{
			if (97 <= c && c <= 122)
			{
				return true;
			}
			if (65 <= c && c <= 90)
			{
				return true;
			}
			return false;
		}

		private static bool IsDigit(char c)
		{
			if (48 <= c)
			{
				return c <= '9';
			}
			return false;
		}

		public static bool dgnru(char c)
		{
			switch (c)
			{
			case ' ':
			case '\'':
			case '(':
			case ')':
			case '+':
			case ',':
			case '-':
			case '.':
			case '/':
			case ':':
			case '=':
			case '?':
				return true;
			default:
				return false;
			}
		}

		public static bool sscxs(char c)
		{
			switch (c)
			{
			case '&':
			case '_':
				return true;
			default:
				return false;
			}
		}

		private void UpdateStringType(igzvh type)
		{
			// Once imyvn is set, it is never replaced. fqhwf and mjzdl overwrite each other, so
			// the last one seen wins.
			if (currentStringType != igzvh.imyvn)
			{
				currentStringType = type;
			}
		}
	}
}
