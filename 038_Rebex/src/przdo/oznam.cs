/*
 * Maps object identifiers to names through static lookup tables and turns attribute-value text
 * into encoded value objects. wtakf looks up by value and builds an unlisted instance if none
 * matches, and brono looks up by name or translation regardless of case. wmubv parses a value
 * either from its '#' form or through ParseValue. ParseValue keeps the chosen string encoding in
 * the instance field encoding, starting each call from uzuhh and raising it with UpgradeEncoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using bg = global::bg;

namespace przdo
{
	/// <summary>
	/// Represents an identifier of an ASN.1 object and its name.
	/// </summary>
	internal class oznam
	{
		private const string OidPrefix = "OID.";
		private static oznam[] knownIds;
		private static Dictionary<string, oznam> idsByValue;
		private static Dictionary<string, oznam> idsByName;	// case-insensitive! ("OID." is upper case in every OID, but translations could be in lower case)

		public string fbvgy { get; private set; }

		public string uovch { get; private set; }

		/// <summary>
		/// Default string encoding for values parsed by wmubv; constructors that take no encoding
		/// set ydwri.sxjef.
		/// </summary>
		public ydwri uzuhh { get; set; }

		/// <summary>
		/// Gets the available translations. Cannot be <c>null</c>.
		/// </summary>
		public string[] exbeq { get; private set; }

		/// <summary>
		/// Both tables are filled with Dictionary.Add, so a repeated value, or a name or
		/// translation that repeats another after lowercasing, throws during type initialization,
		/// and every later use of the class then fails too.
		/// </summary>
		static oznam()
		{
			// Entries given enc start their parsed values in that encoding instead of the default.
			const ydwri enc = ydwri.qlwdv;
			knownIds = new oznam[]
			{
				new oznam(bg.ck(25386),bg.ck(25555), System.Array.Empty<string>()),
				new oznam(bg.ck(25536),bg.ck(25544), System.Array.Empty<string>()),
				new oznam(bg.ck(25777),bg.ck(25550), System.Array.Empty<string>()),
				new oznam(bg.ck(25549),bg.ck(25576), enc, System.Array.Empty<string>()),
				new oznam(bg.ck(25583),bg.ck(25492), System.Array.Empty<string>()),
				new oznam(bg.ck(25472),bg.ck(25481), System.Array.Empty<string>()),
				new oznam(bg.ck(25506),bg.ck(25515), System.Array.Empty<string>()),
				new oznam(bg.ck(24663),bg.ck(24668), System.Array.Empty<string>()),
				new oznam(bg.ck(24693),bg.ck(24674), System.Array.Empty<string>()),
				new oznam(bg.ck(24598),bg.ck(24607), bg.ck(24605)),
				new oznam(bg.ck(24587),bg.ck(24624), System.Array.Empty<string>()),
				new oznam(bg.ck(24608),bg.ck(24617), bg.ck(24623)),
				new oznam(bg.ck(24788),bg.ck(24797), System.Array.Empty<string>()),
				new oznam(bg.ck(24821),bg.ck(24829), System.Array.Empty<string>()),
				new oznam(bg.ck(24803),bg.ck(24808), System.Array.Empty<string>()),
				new oznam(bg.ck(24813),bg.ck(24730), System.Array.Empty<string>()),
				new oznam(bg.ck(24728),bg.ck(24705), System.Array.Empty<string>()),
				new oznam(bg.ck(24708),bg.ck(24717), System.Array.Empty<string>()),
				new oznam(bg.ck(24744),bg.ck(24913), System.Array.Empty<string>()),
				new oznam(bg.ck(24899),bg.ck(24904), System.Array.Empty<string>()),
				new oznam(bg.ck(24951),bg.ck(24956), bg.ck(24934)),
				new oznam(bg.ck(24848),bg.ck(24857), System.Array.Empty<string>()),
				new oznam(bg.ck(24881),bg.ck(24894), System.Array.Empty<string>()),
				new oznam(bg.ck(24876),bg.ck(25045), System.Array.Empty<string>()),
				new oznam(bg.ck(25030),bg.ck(25039), System.Array.Empty<string>()),
				new oznam(bg.ck(25083),bg.ck(25056), System.Array.Empty<string>()),
				new oznam(bg.ck(25064),bg.ck(24976), System.Array.Empty<string>()),
				new oznam(bg.ck(24989),bg.ck(24965), System.Array.Empty<string>()),
				new oznam(bg.ck(24968),bg.ck(25008), bg.ck(25014)),
				new oznam(bg.ck(25013),bg.ck(25021), System.Array.Empty<string>()),
				new oznam(bg.ck(24996),bg.ck(25005), bg.ck(28247)),
				new oznam(bg.ck(28231),bg.ck(28236), System.Array.Empty<string>()),
				new oznam(bg.ck(28266),bg.ck(28179), System.Array.Empty<string>()),
				new oznam(bg.ck(28191),bg.ck(28164), bg.ck(28170)),
				new oznam(bg.ck(28172),bg.ck(28202), System.Array.Empty<string>()),
				new oznam(bg.ck(28206),bg.ck(28375), System.Array.Empty<string>()),
				new oznam(bg.ck(28352),bg.ck(28361), System.Array.Empty<string>()),
				new oznam(bg.ck(28410),bg.ck(28387), bg.ck(28398)),
				new oznam(bg.ck(25785),bg.ck(28314), enc, System.Array.Empty<string>()),
			};

			idsByValue = new Dictionary<string, oznam>();
			int i;
			for (i = 0; i < knownIds.Length; i++)
				idsByValue.Add(knownIds[i].fbvgy, knownIds[i]);

			idsByName = new Dictionary<string, oznam>();
			for (i = 0; i < knownIds.Length; i++)
			{
				// Keys are lowercased with the invariant culture, the same way brono lowers its
				// query, which is how name lookup ignores case.
				idsByName.Add(knownIds[i].uovch.ToLower(CultureInfo.InvariantCulture), knownIds[i]);
				var tt = knownIds[i].exbeq;
				for (var j = 0; j < tt.Length; j++)
					idsByName.Add(tt[j].ToLower(CultureInfo.InvariantCulture), knownIds[i]);
			}
		}

		/// <summary>
		/// If the prefix occurs in the input, the input is kept as the name and the value is the
		/// input minus its first prefix-length characters; otherwise the input is the value and the
		/// name is the prefix plus the input. A listed value returns the shared table instance, and
		/// any other value returns a new instance with the default encoding and no translations.
		/// </summary>
		public static oznam wtakf(string p0)
		{
			var a = p0.IndexOf(bg.ck(25379), StringComparison.OrdinalIgnoreCase);
			string str;

			if (a >= 0)
			{
				str = p0;
				p0 = p0.Substring(bg.ck(25379).Length);
			}
			else
				str = bg.ck(25379) + p0;

			if (idsByValue.ContainsKey(p0))
				return idsByValue[p0];

			return new oznam(p0, str);
		}

		/// <summary>
		/// Gets an ObjectId object from an OID name or one of its translations (case does not matter).
		/// </summary>
		/// <param name="p0">OID name</param>
		/// <returns>ObjectId that represents the queried OID</returns>
		public static oznam brono(string p0)
		{
			oznam rr;

			// A null name throws NullReferenceException from ToLower, and an unknown name throws
			// svdze carrying that name.
			if (idsByName.TryGetValue(p0.ToLower(CultureInfo.InvariantCulture), out rr) == false)
				throw new svdze(roihn.ihwnc(bg.ck(28312), p0));

			return rr;
		}

		/// <summary>
		/// Initializes an ObjectId object.
		/// </summary>
		/// <param name="p2">string translations</param>
		public oznam(string p0, string p1, params string[] p2 ) : this( p0, p1, ydwri.sxjef, p2)
		{
		}

		/// <summary>
		/// Initializes an ObjectId object.
		/// </summary>
		/// <param name="p3">string translations</param>
		public oznam(string p0, string p1, ydwri p2, params string[] p3 )
		{
			fbvgy = p0;
			uovch = p1;
			uzuhh = p2;
			// A null translation array becomes empty, so the static constructor can loop over
			// exbeq without a check.
			exbeq = p3 ?? new string[0];
		}

		public xhzls wmubv(string p0)
		{
			#region parsing of attribute value
			// https://tools.ietf.org/html/rfc4514#section-3

			if (p0.Length == 0)
				throw new svdze(bg.ck(28482));

			// check whether to create octet string
			if (p0[0] == '#')
			{
				// A lone '#' has nothing after it to decode and is rejected.
				if (p0.Length == 1)
					throw new svdze(bg.ck(28451));
				return new iwlcz(roihn.qzwtp(p0.Substring(1)));
			}
			else
			{
				// parse value string
				var sb = new StringBuilder();
				ydwri enc = ParseValue(p0, sb);

				byte[] bytes;
				// Values needing the widest encoding are stored as big-endian UTF-16; T61String
				// keeps each char as one byte; all others as UTF-8.
				if (enc == ydwri.vgyha)
					bytes = Encoding.BigEndianUnicode.GetBytes(sb.ToString());
				else if (enc == ydwri.noles)
					bytes = qhzro.cnqpz.GetBytes(sb.ToString());
				else
					bytes = Encoding.UTF8.GetBytes(sb.ToString());

				// return string value object
				return new pkoif(enc, bytes);
			}
			#endregion
		}

		// decodes string value and determines the encoding of the string
		private ydwri ParseValue(string p0, StringBuilder p1)
		{
			var ch = p0[0];
			if (ch == '\"')
			{
				var q = p0[p0.Length - 1];
				if (q == '\"')
					p0 = p0.Substring(1, p0.Length - 2); // strip enclosing quotes
			}

			// encoding is reset here so the result of an earlier call on the same instance does
			// not carry into this one.
			encoding = uzuhh;

			// decode
			for (var i = 0; i < p0.Length; i++)
			{
				// Any char at or above 127, DEL included, moves to vgyha, which UpgradeEncoding
				// never leaves once set.
				if (p0[i] >= 127)
				{	// non-ascii char
					UpgradeEncoding(ydwri.vgyha);
					p1.Append(p0[i]);
					continue;
				}
				else if (p0[i] == '\\')
				{	// escaped char
					if (i + 1 >= p0.Length)
						throw new svdze(bg.ck(28563));
					switch (p0[i + 1])
					{
						// These special characters are taken literally after a backslash, and ++i
						// steps past the escaped one.
						case '\x20':
						case '\"':
						case '#':
						case '+':
						case ',':
						case ';':
						case '<':
						case '=':
						case '>':
						case '\\':
							p1.Append(p0[++i]);
							break;
						// Otherwise two characters follow the backslash and are decoded together
						// by roihn.qzwtp; for "\41x" with i = 0, the chars at 1 and 2 are decoded,
						// i becomes 2, and the loop resumes at 'x' at index 3.
						default:
							if (i + 2 >= p0.Length)
								throw new svdze(bg.ck(27721));
							UpgradeEncoding(ydwri.noles);
							p1.Append((char)roihn.qzwtp(p0.Substring(i + 1, 2))[0]);
							i += 2;
							break;
					}
					continue;
				}
				else if (p0[i] == '\"')
				{	// quoted char
					p1.Append(p0[++i]);
					continue;
				}
				else if (jelcn(p0[i]))
					UpgradeEncoding(ydwri.vgyha);
				else if (!IsLetter(p0[i]) && !IsDigit(p0[i]) && !dsoes(p0[i]))
					UpgradeEncoding(ydwri.qlwdv);

				p1.Append(p0[i]);
			}
			return encoding;
		}

		private static bool IsLetter(char p0)
		{
			return ('a' <= p0 && p0 <= 'z') || ('A' <= p0 && p0 <= 'Z');
		}

		private static bool IsDigit(char p0)
		{
			return ('0' <= p0 && p0 <= '9');
		}

		/// <summary>
		/// Accepts exactly the punctuation that PrintableString allows besides letters and digits.
		/// </summary>
		public static bool dsoes(char p0)
		{
			switch (p0)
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

		public static bool jelcn(char p0)
		{
			switch (p0)
			{
				case '&':
				case '_':
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Only vgyha is kept once set; any other level simply replaces the current one, so a later
		/// noles call can overwrite qlwdv and the reverse.
		/// </summary>
		private void UpgradeEncoding(ydwri p0)
		{
			if (encoding == ydwri.vgyha)
				return;
			encoding = p0;
		}

		private ydwri encoding;
	}
}
