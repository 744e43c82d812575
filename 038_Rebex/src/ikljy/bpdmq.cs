/*
 * Describes attribute types by identifier, name, aliases and default string type, and turns text
 * values into encoded values. A static table of known attributes is indexed once by identifier and
 * by lower-cased name and alias. sblel and ewrsu look entries up there, and sblel makes a fresh
 * descriptor for an unknown identifier. hsdya parses a value either as a '#'-prefixed encoded form
 * or by unescaping it, with UnescapeValue and UpdateType choosing the string type that decides the
 * byte encoding.
 */
using System;
using System.Globalization;
using System.Text;
using Rebex;

namespace ikljy
{
	internal class bpdmq
	{
		private vzntz currentType;

		private const string OidPrefix = "OID.";

		private string attributeOid;

		private string attributeName;

		private vzntz defaultType;

		private string[] attributeAliases;

		private static bpdmq[] knownAttributes = new bpdmq[]
		{
			new bpdmq(bc.cg(3294), bc.cg(3287)),
			new bpdmq(bc.cg(3296), bc.cg(3320)),
			new bpdmq(bc.cg(2993), bc.cg(3322)),
			new bpdmq(bc.cg(3317), bc.cg(3224), vzntz.blqqw),
			new bpdmq(bc.cg(3227), bc.cg(3244)),
			new bpdmq(bc.cg(3232), bc.cg(3257)),
			new bpdmq(bc.cg(3910), bc.cg(3935)),
			new bpdmq(bc.cg(3923), bc.cg(3940)),
			new bpdmq(bc.cg(3853), bc.cg(3846)),
			new bpdmq(bc.cg(3858), bc.cg(3883), bc.cg(3877)),
			new bpdmq(bc.cg(3903), bc.cg(3888)),
			new bpdmq(bc.cg(4032), bc.cg(4057), bc.cg(4059)),
			new bpdmq(bc.cg(4076), bc.cg(4069)),
			new bpdmq(bc.cg(3981), bc.cg(3973)),
			new bpdmq(bc.cg(3975), bc.cg(3992)),
			new bpdmq(bc.cg(3989), bc.cg(4014)),
			new bpdmq(bc.cg(4008), bc.cg(4001)),
			new bpdmq(bc.cg(4028), bc.cg(4021)),
			new bpdmq(bc.cg(3672), bc.cg(3665)),
			new bpdmq(bc.cg(3687), bc.cg(3704)),
			new bpdmq(bc.cg(3699), bc.cg(3588), bc.cg(3586)),
			new bpdmq(bc.cg(3600), bc.cg(3625)),
			new bpdmq(bc.cg(3633), bc.cg(3786)),
			new bpdmq(bc.cg(3796), bc.cg(3821)),
			new bpdmq(bc.cg(3810), bc.cg(3835)),
			new bpdmq(bc.cg(3727), bc.cg(3712)),
			new bpdmq(bc.cg(3736), bc.cg(3728)),
			new bpdmq(bc.cg(3749), bc.cg(3773)),
			new bpdmq(bc.cg(3768), bc.cg(3760), bc.cg(3762)),
			new bpdmq(bc.cg(333), bc.cg(325)),
			new bpdmq(bc.cg(348), bc.cg(341), bc.cg(339)),
			new bpdmq(bc.cg(355), bc.cg(372)),
			new bpdmq(bc.cg(286), bc.cg(279)),
			new bpdmq(bc.cg(299), bc.cg(316), bc.cg(318)),
			new bpdmq(bc.cg(308), bc.cg(478)),
			new bpdmq(bc.cg(474), bc.cg(467)),
			new bpdmq(bc.cg(480), bc.cg(505)),
			new bpdmq(bc.cg(398), bc.cg(391), bc.cg(410)),
			new bpdmq(bc.cg(2633), bc.cg(430), vzntz.blqqw)
		};

		private static System.Collections.Generic.Dictionary<string, bpdmq> attributesByOid = new System.Collections.Generic.Dictionary<string, bpdmq>();

		private static System.Collections.Generic.Dictionary<string, bpdmq> attributesByName = new System.Collections.Generic.Dictionary<string, bpdmq>();

		public string minol
		{
			get
			{
				return attributeOid;
			}
			private set
			{
				attributeOid = value;
			}
		}

		public string eeiic
		{
			get
			{
				return attributeName;
			}
			private set
			{
				attributeName = value;
			}
		}

		public vzntz uuugu
		{
			get
			{
				return defaultType;
			}
			set
			{
				defaultType = value;
			}
		}

		public string[] eqgfo
		{
			get
			{
				return attributeAliases;
			}
			private set
			{
				attributeAliases = value;
			}
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so a duplicate identifier, or a name or alias
		/// that lower-cases to one already stored, makes the type fail to initialize. Keys are
		/// lower-cased with the invariant culture so ewrsu can match names regardless of case.
		/// </summary>
		static bpdmq()
		{
			int index = 0;
			while (index < knownAttributes.Length)
			{
				bpdmq.attributesByOid.Add(bpdmq.knownAttributes[index].minol, bpdmq.knownAttributes[index]);
				index++;
			}
			index = 0;
			while (index < knownAttributes.Length)
			{
				bpdmq.attributesByName.Add(bpdmq.knownAttributes[index].eeiic.ToLower(System.Globalization.CultureInfo.InvariantCulture), bpdmq.knownAttributes[index]);
				string[] aliases = bpdmq.knownAttributes[index].eqgfo;
				int i = 0;
				while (i < aliases.Length)
				{
					string alias = aliases[i];
					bpdmq.attributesByName.Add(alias.ToLower(System.Globalization.CultureInfo.InvariantCulture), bpdmq.knownAttributes[index]);
					i++;
				}
				index++;
			}
		}

		/// <summary>
		/// Accepts an identifier with or without the prefix, matched ignoring case. Without the
		/// prefix, it is added to form the name; with it, that many leading characters are cut off
		/// to get the bare identifier. A known bare identifier returns the shared table entry.
		/// Otherwise each call returns a new descriptor named by the prefixed form, with no
		/// aliases, and that descriptor is not added to the lookup tables.
		/// </summary>
		public static bpdmq sblel(string oid)
		{
			int index = oid.IndexOf(bc.cg(3271), System.StringComparison.OrdinalIgnoreCase);
			string fullName;
			if (index < 0)
			{
				fullName = string.Concat(bc.cg(3271), oid);
			}
			else
			{
				fullName = oid;
				oid = oid.Substring(bc.cg(3271).Length);
			}
			if (bpdmq.attributesByOid.ContainsKey(oid))
			{
				return bpdmq.attributesByOid[oid];
			}
			return new bpdmq(oid, fullName, new string[0]);
		}

		/// <summary>
		/// Lookup by name or alias, case-insensitive through the lower-cased keys; an unknown name
		/// throws trptb rather than returning null.
		/// </summary>
		public static bpdmq ewrsu(string name)
		{
			bpdmq result;
			if (bpdmq.attributesByName.TryGetValue(name.ToLower(System.Globalization.CultureInfo.InvariantCulture), out result))
			{
				return result;
			}
			throw new trptb(sfgqn.qmvus(bc.cg(424), name));
		}

		public bpdmq(string oid, string name, params string[] aliases)
			: this(oid, name, vzntz.aobmn, aliases)
		{
		}

		/// <summary>
		/// A null alias array, which can occur when null is passed explicitly for the params
		/// argument, is replaced by an empty one so the static constructor can loop over aliases
		/// unchecked.
		/// </summary>
		public bpdmq(string oid, string name, vzntz stringType, params string[] aliases)
		{
			minol = oid;
			eeiic = name;
			uuugu = stringType;
			eqgfo = (aliases ?? new string[0]);
		}

		/// <summary>
		/// After a leading '#', the rest is decoded by sfgqn.sobvw into raw bytes, which are kept
		/// as is in iqcww. Any other text is unescaped into a string whose bytes and chosen type go
		/// into dshrc. Empty input and a lone '#' both throw trptb.
		/// </summary>
		public nsmvg hsdya(string value)
		{
			if (value.Length == 0)
			{
				throw new trptb(bc.cg(102));
			}
			if (value[0] == '#')
			{
				if (value.Length == 1)
				{
					throw new trptb(bc.cg(199));
				}
				return new iqcww(sfgqn.sobvw(value.Substring(1)));
			}
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			vzntz type = UnescapeValue(value, stringBuilder);
			byte[] data;
			// The string type picked while unescaping decides the byte encoding: big-endian UTF-16
			// for one type, one byte per char for the hex-escape type, UTF-8 for all others.
			if (type == vzntz.jiauw)
			{
				data = System.Text.Encoding.BigEndianUnicode.GetBytes(stringBuilder.ToString());
			}
			else if (type == vzntz.voqob)
			{
				data = System.Text.Encoding.Latin1.GetBytes(stringBuilder.ToString());
			}
			else
			{
				data = System.Text.Encoding.UTF8.GetBytes(stringBuilder.ToString());
			}
			return new dshrc(type, data);
		}

		private vzntz UnescapeValue(string value, System.Text.StringBuilder output)
		{
			if (value[0] == '"' && value[value.Length - 1] == '"')
			{
				value = value.Substring(1, value.Length - 2);
			}
			this.currentType = uuugu;
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (c >= '\u007f')
				{
					UpdateType(vzntz.jiauw);
					output.Append(c);
				}
				else if (c == '\\')
				{
					// A trailing backslash yields a NUL here, which falls to the default branch
					// and throws there because two more characters are missing.
					char next = (i + 1 < value.Length) ? value[i + 1] : '\0';
					switch (next)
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
							throw new trptb(bc.cg(151));
						}
						output.Append(value[++i]);
						break;
					default:
						// Any other escape takes the next two characters as one encoded byte, so i
						// + 2 must lie inside the string: a backslash followed by two characters
						// at the start of a three-character value passes (2 < 3), while a
						// backslash with only one character after it throws.
						if (i + 2 >= value.Length)
						{
							throw new trptb(bc.cg(889));
						}
						// The byte is appended as a char and later written with Latin1, one byte
						// per char. A later jiauw character switches the whole value to UTF-16,
						// and a later blqqw trigger replaces voqob so the value is encoded as
						// UTF-8.
						UpdateType(vzntz.voqob);
						output.Append((char)sfgqn.sobvw(value.Substring(i + 1, 2))[0]);
						i += 2;
						break;
					}
				}
				else if (c == '"')
				{
					// An unescaped quote inside the value is dropped, and the character after it
					// is copied without any type check.
					output.Append(value[++i]);
				}
				else
				{
					if (aeceh(c))
					{
						UpdateType(vzntz.jiauw);
					}
					else if (!IsLetter(c) && !IsDigit(c) && !zpkaf(c))
					{
						UpdateType(vzntz.blqqw);
					}
					output.Append(c);
				}
			}
			return this.currentType;
		}

		private static bool IsLetter(char c)
		{
			return ('a' <= c && 'z' >= c) || ('A' <= c && 'Z' >= c);
		}

		private static bool IsDigit(char c)
		{
			return '0' <= c && '9' >= c;
		}

		public static bool zpkaf(char c)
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

		public static bool aeceh(char c)
		{
			return c == '_' || c == '&';
		}

		/// <summary>
		/// jiauw is sticky: once set, it is never replaced. Any other type overwrites the current
		/// one, so the last non-jiauw trigger wins; for example, a '*' after an escape turns voqob
		/// into blqqw.
		/// </summary>
		private void UpdateType(vzntz type)
		{
			if (this.currentType == vzntz.jiauw)
			{
				return;
			}
			this.currentType = type;
		}
	}
}
