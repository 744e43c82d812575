/*
 * Describes the attribute types that can appear in one component of a distinguished name, and
 * turns their text values into encoded values. The static constructor builds a table of known
 * attributes once and indexes it by OID and by lowercased friendly and alternate names. FromOid
 * and FromName return the shared table entries, and FromOid builds a new unregistered attribute
 * for an unknown OID. CreateValue then parses a value, picks a string type from its characters,
 * and encodes it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
namespace ysbfw
{
	internal class RdnAttribute
	{
		/// <summary>
		/// Scratch state for ParseString: it starts at PreferredStringType and UpgradeStringType
		/// raises it as characters are scanned.
		/// </summary>
		private xaiur currentStringType;
		private const string OidPrefix = "OID.";
		private string oid;
		private string friendlyName;
		private xaiur preferredStringType;
		private string[] alternateNames;
		private static RdnAttribute[] knownAttributes;
		/// <summary>
		/// byName keys are invariant-lowercased, so lookups by name ignore case and lookups by OID
		/// do not.
		/// </summary>
		private static Dictionary<string, RdnAttribute> byOid;
		private static Dictionary<string, RdnAttribute> byName;
		public string Oid
		{
			get
			{
				return oid;
			}
			private set
			{
				oid = value;
			}
		}
		public string FriendlyName
		{
			get
			{
				return friendlyName;
			}
			private set
			{
				friendlyName = value;
			}
		}
		/// <summary>
		/// The setter is public, so changing it on a table entry affects every later caller that
		/// gets that shared entry.
		/// </summary>
		public xaiur PreferredStringType
		{
			get
			{
				return preferredStringType;
			}
			set
			{
				preferredStringType = value;
			}
		}
		public string[] AlternateNames
		{
			get
			{
				return alternateNames;
			}
			private set
			{
				alternateNames = value;
			}
		}
		static RdnAttribute()
		{
			knownAttributes = new RdnAttribute[]
			{
				new RdnAttribute(az.bp(831), az.bp(774), new string[0]),
				new RdnAttribute(az.bp(789), az.bp(797), new string[0]),
				new RdnAttribute(az.bp(1700), az.bp(995), new string[0]),
				new RdnAttribute(az.bp(992), az.bp(1021), xaiur.ohpfj, new string[0]),
				new RdnAttribute(az.bp(962), az.bp(969), new string[0]),
				new RdnAttribute(az.bp(981), az.bp(988), new string[0]),
				new RdnAttribute(az.bp(951), az.bp(958), new string[0]),
				new RdnAttribute(az.bp(906), az.bp(913), new string[0]),
				new RdnAttribute(az.bp(616), az.bp(631), new string[0]),
				new RdnAttribute(az.bp(587), az.bp(594), new string[]
				{
					az.bp(592)
				}),
				new RdnAttribute(az.bp(606), az.bp(549), new string[0]),
				new RdnAttribute(az.bp(565), az.bp(572), new string[]
				{
					az.bp(514)
				}),
				new RdnAttribute(az.bp(521), az.bp(528), new string[0]),
				new RdnAttribute(az.bp(744), az.bp(752), new string[0]),
				new RdnAttribute(az.bp(758), az.bp(765), new string[0]),
				new RdnAttribute(az.bp(704), az.bp(719), new string[0]),
				new RdnAttribute(az.bp(717), az.bp(724), new string[0]),
				new RdnAttribute(az.bp(729), az.bp(672), new string[0]),
				new RdnAttribute(az.bp(701), az.bp(644), new string[0]),
				new RdnAttribute(az.bp(662), az.bp(669), new string[0]),
				new RdnAttribute(az.bp(7530), az.bp(7537), new string[]
				{
					az.bp(7547)
				}),
				new RdnAttribute(az.bp(7493), az.bp(7500), new string[0]),
				new RdnAttribute(az.bp(7460), az.bp(7475), new string[0]),
				new RdnAttribute(az.bp(7425), az.bp(7432), new string[0]),
				new RdnAttribute(az.bp(7451), az.bp(7650), new string[0]),
				new RdnAttribute(az.bp(7662), az.bp(7669), new string[0]),
				new RdnAttribute(az.bp(7677), az.bp(7621), new string[0]),
				new RdnAttribute(az.bp(7632), az.bp(7640), new string[0]),
				new RdnAttribute(az.bp(7645), az.bp(7589), new string[]
				{
					az.bp(7595)
				}),
				new RdnAttribute(az.bp(7592), az.bp(7600), new string[0]),
				new RdnAttribute(az.bp(7609), az.bp(7552), new string[]
				{
					az.bp(7562)
				}),
				new RdnAttribute(az.bp(7578), az.bp(7265), new string[0]),
				new RdnAttribute(az.bp(7295), az.bp(7238), new string[0]),
				new RdnAttribute(az.bp(7250), az.bp(7257), new string[]
				{
					az.bp(7263)
				}),
				new RdnAttribute(az.bp(7201), az.bp(7231), new string[0]),
				new RdnAttribute(az.bp(7171), az.bp(7178), new string[0]),
				new RdnAttribute(az.bp(7189), az.bp(7196), new string[0]),
				new RdnAttribute(az.bp(7407), az.bp(7414), new string[]
				{
					az.bp(7363)
				}),
				new RdnAttribute(az.bp(1708), az.bp(7375), xaiur.ohpfj, new string[0])
			};
			// Dictionary.Add throws on a duplicate key, so a repeated OID, or a name that repeats
			// another name in any case, makes type initialization fail.
			byOid = new Dictionary<string, RdnAttribute>();
			for (int i = 0; i < RdnAttribute.knownAttributes.Length; i++)
			{
				byOid.Add(RdnAttribute.knownAttributes[i].Oid, RdnAttribute.knownAttributes[i]);
			}
			byName = new Dictionary<string, RdnAttribute>();
			for (int j = 0; j < RdnAttribute.knownAttributes.Length; j++)
			{
				byName.Add(RdnAttribute.knownAttributes[j].FriendlyName.ToLower(CultureInfo.InvariantCulture), RdnAttribute.knownAttributes[j]);
				string[] names = RdnAttribute.knownAttributes[j].AlternateNames;
				for (int k = 0; k < names.Length; k++)
				{
					string name = names[k];
					byName.Add(name.ToLower(CultureInfo.InvariantCulture), RdnAttribute.knownAttributes[j]);
				}
			}
		}
		/// <summary>
		/// The prefix string is searched case-insensitively. Without the prefix, the prefixed text
		/// becomes the friendly name of a new attribute; with it, the prefix's length is cut from
		/// the front before lookup.
		/// </summary>
		public static RdnAttribute FromOid(string value)
		{
			int index = value.IndexOf(az.bp(822), StringComparison.OrdinalIgnoreCase);
			string text;
			if (index < 0)
			{
				text = az.bp(822) + value;
			}
			else
			{
				text = value;
				value = value.Substring(az.bp(822).Length);
			}
			if (RdnAttribute.byOid.ContainsKey(value))
			{
				return RdnAttribute.byOid[value];
			}
			// An unknown OID yields a fresh attribute that is not added to the maps, with the
			// default preferred string type and no alternate names.
			return new RdnAttribute(value, text, new string[0]);
		}
		/// <summary>
		/// An unknown name throws qthzk rather than returning null.
		/// </summary>
		public static RdnAttribute FromName(string name)
		{
			RdnAttribute result;
			if (RdnAttribute.byName.TryGetValue(name.ToLower(CultureInfo.InvariantCulture), out result))
			{
				return result;
			}
			throw new qthzk(nyxkk.uidko(az.bp(7373), new object[]
			{
				name
			}));
		}
		public RdnAttribute(string oid, string friendlyName, params string[] alternateNames) : this(oid, friendlyName, xaiur.kzeqv, alternateNames)
		{
		}
		public RdnAttribute(string oid, string friendlyName, xaiur preferredStringType, params string[] alternateNames)
		{
			this.Oid = oid;
			this.FriendlyName = friendlyName;
			this.PreferredStringType = preferredStringType;
			// A null alternate-name array becomes empty, so the static constructor's loops can
			// iterate it.
			this.AlternateNames = (alternateNames ?? new string[0]);
		}
		/// <summary>
		/// Empty input throws. A leading '#' sends the rest to nyxkk.jlpyk and wraps the result in
		/// lrdmn with no string-type detection, and a lone '#' throws because nothing follows it.
		/// </summary>
		public qohcl CreateValue(string value)
		{
			if (value.Length == 0)
			{
				throw new qthzk(az.bp(7319));
			}
			if (value[0] == '#')
			{
				if (value.Length == 1)
				{
					throw new qthzk(az.bp(7990));
				}
				return new lrdmn(nyxkk.jlpyk(value.Substring(1)));
			}
			else
			{
				StringBuilder stringBuilder = new StringBuilder();
				xaiur stringType = this.ParseString(value, stringBuilder);
				byte[] bytes;
				// The widest string type is stored as big-endian UTF-16. The hex-escape type keeps
				// each char as one byte. Every other type is stored as UTF-8.
				if (stringType == xaiur.xnmnd)
				{
					bytes = Encoding.BigEndianUnicode.GetBytes(stringBuilder.ToString());
				}
				else if (stringType == xaiur.khfbv)
				{
					bytes = Encoding.Latin1.GetBytes(stringBuilder.ToString());
				}
				else
				{
					bytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
				}
				return new xhoqa(stringType, bytes);
			}
		}
		private xaiur ParseString(string value, StringBuilder output)
		{
			// Surrounding double quotes are removed only when both the first and the last char are
			// quotes.
			if (value[0] == '"' && value[value.Length - 1] == '"')
			{
				value = value.Substring(1, value.Length - 2);
			}
			this.currentStringType = this.PreferredStringType;
			for (int i = 0; i < value.Length; i++)
			{
				// Any char from 127 upward forces xaiur.xnmnd, which UpgradeStringType never
				// lowers.
				if (value[i] >= 127)
				{
					this.UpgradeStringType(xaiur.xnmnd);
					output.Append(value[i]);
				}
				else if (value[i] == '\\')
				{
					// Past the end the next char is '\0', which falls to the default branch, whose
					// length check then throws for a trailing backslash.
					char next = (i + 1 < value.Length) ? value[i + 1] : '\0';
					switch (next)
					{
					// These special chars are taken literally and the backslash is dropped; for
					// example, "\," yields a single comma.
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
							throw new qthzk(az.bp(8134));
						}
						output.Append(value[++i]);
						break;
					default:
						// Two chars must follow the backslash: for "\41" at i = 0, i + 2 = 2 is
						// less than 3. Both chars go through nyxkk.jlpyk, the first element of the
						// result becomes one char, and i moves past them.
						if (i + 2 >= value.Length)
						{
							throw new qthzk(az.bp(8092));
						}
						this.UpgradeStringType(xaiur.khfbv);
						output.Append((char)nyxkk.jlpyk(value.Substring(i + 1, 2))[0]);
						i += 2;
						break;
					}
				}
				else if (value[i] == '"')
				{
					// An unpaired quote is dropped, and the char after it is copied without any
					// type check.
					output.Append(value[++i]);
				}
				else
				{
					// '&' and '_' force xaiur.xnmnd. Other chars that are not letters, digits or
					// printable symbols raise the type to xaiur.ohpfj.
					if (RdnAttribute.IsNonPrintableSymbol(value[i]))
					{
						this.UpgradeStringType(xaiur.xnmnd);
					}
					else if (!RdnAttribute.IsLetter(value[i]) && !RdnAttribute.IsDigit(value[i]) && !RdnAttribute.IsPrintableSymbol(value[i]))
					{
						this.UpgradeStringType(xaiur.ohpfj);
					}
					output.Append(value[i]);
				}
			}
			return this.currentStringType;
		}
		private static bool IsLetter(char c)
		{
			return ('A' <= c && c <= 'Z') || ('a' <= c && c <= 'z');
		}
		private static bool IsDigit(char c)
		{
			return '0' <= c && c <= '9';
		}
		/// <summary>
		/// Letters, digits and these symbols together form the character set of the ASN.1
		/// PrintableString type.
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
		public static bool IsNonPrintableSymbol(char c)
		{
			return c == '&' || c == '_';
		}
		/// <summary>
		/// Once xaiur.xnmnd is reached it stays. Otherwise the latest request wins, so a later
		/// escape can replace xaiur.ohpfj and the reverse, and either can replace the preferred
		/// type.
		/// </summary>
		private void UpgradeStringType(xaiur stringType)
		{
			if (this.currentStringType == xaiur.xnmnd)
			{
				return;
			}
			this.currentStringType = stringType;
		}
	}
}
