/*
 * Maps name attribute types between object identifiers and friendly names, and turns a textual
 * attribute value into an encoded string object. A static table of known types feeds two lookup
 * dictionaries, one keyed by identifier and one keyed by lowercased friendly or alternate name.
 * EncodeValue either takes a '#'-prefixed value as raw bytes or runs ParseValue, which unescapes
 * the text and picks a string type, starting from the type's preferred one. The chosen type then
 * decides the byte encoding. Because ParseValue keeps its running choice in an instance field, one
 * instance must not encode two values at the same time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace srzqn
{
	internal class NameAttributeType
	{
		/// <summary>
		/// Working state of ParseValue. It is reset to PreferredStringType at the start of each
		/// parse and is changed only through UpgradeStringType.
		/// </summary>
		private qjhlm currentStringType;
		private const string OidPrefix = "OID.";

		private string oid;
		private string friendlyName;
		private qjhlm preferredStringType;

		private string[] alternateNames;

		private static NameAttributeType[] knownTypes;

		private static Dictionary<string, NameAttributeType> byOid;
		/// <summary>
		/// Keys are lowercased with the invariant culture, which makes lookups in FromName
		/// case-insensitive.
		/// </summary>
		private static Dictionary<string, NameAttributeType> byName;

		public string Oid
		{
			get { return oid; }
			private set { oid = value; }
		}

		public string FriendlyName
		{
			get { return friendlyName; }
			private set { friendlyName = value; }
		}

		public qjhlm PreferredStringType
		{
			get { return preferredStringType; }
			set { preferredStringType = value; }
		}

		public string[] AlternateNames
		{
			get { return alternateNames; }
			private set { alternateNames = value; }
		}

		static NameAttributeType()
		{

			knownTypes = new NameAttributeType[]
			{
				new NameAttributeType(az.br(1626), az.br(1635)),
				new NameAttributeType(az.br(1648), az.br(1656)),
				new NameAttributeType(az.br(6593), az.br(1670)),
				new NameAttributeType(az.br(1669), az.br(1688), qjhlm.oizlz),
				new NameAttributeType(az.br(1703), az.br(1708)),
				new NameAttributeType(az.br(1712), az.br(1721)),
				new NameAttributeType(az.br(1746), az.br(1755)),
				new NameAttributeType(az.br(1775), az.br(1780)),
				new NameAttributeType(az.br(1293), az.br(1298)),
				new NameAttributeType(az.br(1326), az.br(1335), new string [] {az.br(1333)}),
				new NameAttributeType(az.br(1339), az.br(1344)),
				new NameAttributeType(az.br(1360), az.br(1369), new string [] {az.br(1383)}),
				new NameAttributeType(az.br(1388), az.br(1397)),
				new NameAttributeType(az.br(1421), az.br(1429)),
				new NameAttributeType(az.br(1427), az.br(1432)),
				new NameAttributeType(az.br(1445), az.br(1450)),
				new NameAttributeType(az.br(1448), az.br(1457)),
				new NameAttributeType(az.br(1468), az.br(1477)),
				new NameAttributeType(az.br(1496), az.br(1505)),
				new NameAttributeType(az.br(1523), az.br(1528)),
				new NameAttributeType(az.br(1039), az.br(1044), new string [] {az.br(1054)}),
				new NameAttributeType(az.br(1056), az.br(1065)),
				new NameAttributeType(az.br(1089), az.br(1110)),
				new NameAttributeType(az.br(1124), az.br(1133)),
				new NameAttributeType(az.br(1150), az.br(1159)),
				new NameAttributeType(az.br(1163), az.br(1168)),
				new NameAttributeType(az.br(1176), az.br(1184)),
				new NameAttributeType(az.br(1205), az.br(1213)),
				new NameAttributeType(az.br(1208), az.br(1216), new string [] {az.br(1230)}),
				new NameAttributeType(az.br(1229), az.br(1237)),
				new NameAttributeType(az.br(1244), az.br(1253), new string [] {az.br(1263)}),
				new NameAttributeType(az.br(1279), az.br(772)),
				new NameAttributeType(az.br(794), az.br(803)),
				new NameAttributeType(az.br(823), az.br(828), new string [] {az.br(826)}),
				new NameAttributeType(az.br(836), az.br(858)),
				new NameAttributeType(az.br(870), az.br(879)),
				new NameAttributeType(az.br(880), az.br(889)),
				new NameAttributeType(az.br(906), az.br(915), new string [] {az.br(934)}),
				new NameAttributeType(az.br(6601), az.br(938), qjhlm.oizlz)
			};

			// Dictionary.Add throws on a duplicate key. So two entries with the same identifier,
			// or two names that lowercase to the same text, would make the type initializer fail,
			// and every later use of this class would throw TypeInitializationException.
			byOid = new Dictionary<string, NameAttributeType>();
			for (int i = 0; i < knownTypes.Length; i++)
				byOid.Add(knownTypes[i].Oid, knownTypes[i]);
			byName = new Dictionary<string, NameAttributeType>();
			for (int j = 0; j < knownTypes.Length; j++)
			{
				byName.Add(knownTypes[j].FriendlyName.ToLower(CultureInfo.InvariantCulture), knownTypes[j]);
				foreach (string item in knownTypes[j].AlternateNames)
					byName.Add(item.ToLower(CultureInfo.InvariantCulture), knownTypes[j]);
			}
		}

		public static NameAttributeType FromOid(string value)
		{
			string displayName;
			// The prefix is searched anywhere in the value, ignoring case, but when found the
			// first prefix-length characters are cut off. With the prefix in front, the display
			// name keeps the whole value and the lookup uses the rest. Without the prefix, the
			// display name gets it prepended and the lookup uses the value as given.
			int prefixIndex = value.IndexOf(az.br(1619), StringComparison.OrdinalIgnoreCase);
			if (prefixIndex < 0)
			{
				displayName = string.Concat(az.br(1619), value);
			}
			else
			{
				displayName = value;
				value = value.Substring(az.br(1619).Length);
			}
			if (byOid.ContainsKey(value))
				return byOid[value];
			// An unknown identifier yields a new instance that is not cached. It has the prefixed
			// form as friendly name, the default preferred type and no alternate names.
			return new NameAttributeType(value, displayName);
		}

		public static NameAttributeType FromName(string name)
		{
			NameAttributeType found;
			// A null name fails on ToLower before the lookup. An unknown name is not retried as an
			// identifier; it throws mhcmc.
			if (byName.TryGetValue(name.ToLower(CultureInfo.InvariantCulture), out found))
				return found;
			string message = dlhfn.ibcnq(az.br(936), name);
			throw new mhcmc(message);
		}

		/// <summary>
		/// Entries built through this constructor start parsing with qjhlm.jmbpz as their string
		/// type.
		/// </summary>
		public NameAttributeType(string oid, string friendlyName, params string[] alternateNames)
			 : this(oid, friendlyName, qjhlm.jmbpz, alternateNames)
		{

		}

		public NameAttributeType(string oid, string friendlyName, qjhlm preferredStringType, params string[] alternateNames)
		{
			Oid = oid;
			FriendlyName = friendlyName;
			PreferredStringType = preferredStringType;
			// A null params array is stored as an empty array, so the static initializer can
			// enumerate AlternateNames without a null check.
			AlternateNames = alternateNames ?? new string[0];
		}

		public xfymm EncodeValue(string value)
		{
			// An empty value is rejected, and so is a lone '#', which leaves nothing to convert.
			if (value.Length == 0)
				throw new mhcmc(az.br(1010));
			if (value[0] == '#')
			{
				if (value.Length == 1)
					throw new mhcmc(az.br(595));
				// Text after '#' is converted by dlhfn.dszwi and wrapped unchanged in zwmfz. This
				// skips ParseValue and any choice of string type.
				return new zwmfz(dlhfn.dszwi(value.Substring(1)));
			}

			StringBuilder text = new StringBuilder();
			qjhlm stringType = ParseValue(value, text);
			byte[] encoded;
			// Only this type is written as big-endian UTF-16; the hex-escape type keeps each char
			// as one byte; every other chosen type is emitted as UTF-8 bytes.
			if (stringType == qjhlm.nnqje)
				encoded = Encoding.BigEndianUnicode.GetBytes(text.ToString());
			else if (stringType == qjhlm.linsn)
				encoded = Encoding.Latin1.GetBytes(text.ToString());
			else
				encoded = Encoding.UTF8.GetBytes(text.ToString());

			// The result pairs the chosen string type with the bytes, so what is written later
			// follows the choice made by ParseValue.
			return new rdwxc(stringType, encoded);
		}

		private qjhlm ParseValue(string value, StringBuilder output)
		{
			// Surrounding double quotes are stripped only when both the first and the last
			// character are quotes.
			if (value[0] == '"' && value[value.Length - 1] == '"')
				value = value.Substring(1, value.Length - 2);

			currentStringType = PreferredStringType;
			for (int i = 0; i < value.Length; i++)
			{
				// Any char at or above 0x7f forces qjhlm.nnqje, which UpgradeStringType never
				// leaves afterwards.
				if (value[i] >= 0x7f)
				{
					UpgradeStringType(qjhlm.nnqje);
					output.Append(value[i]);
				}
				else
				{
					if (value[i] == '\\')
					{
						if (i + 1 >= value.Length)
							throw new mhcmc(az.br(675));
						switch (value[i + 1])
						{
							// An escaped special character is copied literally and the loop steps
							// past it. For example, a backslash before a comma in 'a,b' yields
							// 'a,b' with no type change.
							case ',':
							case '=':
							case '+':
							case '<':
							case '>':
							case ';':
							case '\\':
							case '#':
							case ' ':
							case '"':
								output.Append(value[++i]);
								continue;
							default:
								// Any other escape must be followed by two characters. dlhfn.dszwi
								// converts them, and the first byte of the result is appended as
								// one char in 0 to 255. The type moves to qjhlm.linsn and i
								// advances by 2, so a backslash followed by 'C3' adds a single
								// char.
								if (i + 2 >= value.Length)
									throw new mhcmc(az.br(761));
								UpgradeStringType(qjhlm.linsn);
								output.Append((char)dlhfn.dszwi(value.Substring(i + 1, 2))[0]);
								i += 2;
								continue;
						}
					}

					// An unescaped quote inside the text is dropped, and the next character is
					// appended without any type check.
					if (value[i] == '"')
					{
						output.Append(value[++i]);
						continue;
					}

					// Letters, digits and the listed printable symbols keep the current type. '&'
					// and '_' move it to nnqje, and every other ASCII char, including control
					// characters, moves it to oizlz.
					if (IsNonPrintableSymbol(value[i]))
						UpgradeStringType(qjhlm.nnqje);
					else if (!IsLetter(value[i]) && !IsDigit(value[i]) &&
						 !IsPrintableSymbol(value[i]))
						UpgradeStringType(qjhlm.oizlz);

					output.Append(value[i]);
				}
			}

			return currentStringType;
		}

		private static bool IsLetter(char c) => 'a' <= c && c <= 'z' || 'A' <= c && c <= 'Z';
		private static bool IsDigit(char c) => '0' <= c && c <= '9';

		/// <summary>
		/// The fixed set of non-alphanumeric characters that leave the string type unchanged in
		/// ParseValue.
		/// </summary>
		public static bool IsPrintableSymbol(char c)
		{
			switch (c)
			{
				case ' ':
				case '\'':
				case '(':
				case ')':
				case '+':
				case ':':
				case ',':
				case '=':
				case '-':
				case '.':
				case '/':
				case '?':
					return true;
				default:
					return false;
			}
		}

		public static bool IsNonPrintableSymbol(char c)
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

		/// <summary>
		/// Only nnqje is sticky, and any other call overwrites the current type. For example, 'A'
		/// then a hex escape then '!' goes linsn and then oizlz, ending as oizlz.
		/// </summary>
		private void UpgradeStringType(qjhlm stringType)
		{
			if (currentStringType == qjhlm.nnqje)
				return;
			currentStringType = stringType;
		}
	}
}
