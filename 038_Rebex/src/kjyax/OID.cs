using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using kjyax;

namespace kjyax {

	/// <summary>
	/// Represents an object identifier (OID) with alternate names and naming preferences.
	/// </summary>
	internal class agvqb {
		/// <summary>
		/// Gets an <see cref="agvqb"/> instance corresponding to some string.
		/// </summary>
		/// <param name="p0">Name to check.</param>
		/// <returns>Instance corresponding to <paramref name="p0" />.</returns>
		public static agvqb plnmf(string p0) {
			// When the name contains the prefix, as many characters as the prefix is long are cut
			// from the front and the input is kept as the prefixed form. Otherwise the prefix is
			// added to build that form.
			int start = p0.IndexOf(ax.bn(7611), StringComparison.OrdinalIgnoreCase);
			string value;
			if (start >= 0) {
				value = p0;
				p0 = p0.Substring(ax.bn(7611).Length);
			} else {
				value = ax.bn(7611) + p0;
			}
			if (vmehr.ContainsKey(p0)) {
				return vmehr[p0];
			}
			// An identifier not in the registry gets a new instance each call, and that instance
			// is not added to the registry.
			return new agvqb(p0, value);
		}

		/// <summary>
		/// Gets an <see cref="agvqb"/> instance corresponding to some friendly name.
		/// </summary>
		/// <param name="p0">Friendly name to check.</param>
		/// <returns>Instance corresponding to <paramref name="p0" />.</returns>
		public static agvqb noums(string p0) {
			// Friendly names and alternate names are matched case-insensitively through invariant
			// lower case. An unknown name throws rather than returning null.
			if (!clpxa.TryGetValue(p0.ToLower(CultureInfo.InvariantCulture), out var oid)) {
				throw new zreip(tcgcg.rmzte(ax.bn(274), p0));
			}
			return oid;
		}

		/// <summary>
		/// Parses a string to create a value suitable for use in a Distinguished Name.
		/// </summary>
		/// <param name="p0">String to be parsed.</param>
		/// <returns>Parsed value.</returns>
		public tmybg zelda(string p0) {
			if (p0.Length == 0) {
				throw new zreip(ax.bn(348));
			}
			// A leading '#' means the rest is hex and becomes a raw value, with no string type
			// chosen. A lone '#' is rejected.
			if (p0[0] == '#') {
				if (p0.Length == 1) {
					throw new zreip(ax.bn(443));
				}
				return new jebgo(tcgcg.shdyl(p0.Substring(1)));
			}
			StringBuilder stringBuilder = new StringBuilder();
			hnjjy stringType = saobf(p0, stringBuilder);
			byte[] rawValue;
			// lgtxi is encoded as big-endian UTF-16, ioubt keeps each char as one byte. Every other
			// string type is encoded as UTF-8.
			if (stringType == hnjjy.lgtxi) {
				rawValue = Encoding.BigEndianUnicode.GetBytes(stringBuilder.ToString());
			} else if (stringType == hnjjy.ioubt) {
				rawValue = Encoding.Latin1.GetBytes(stringBuilder.ToString());
			} else {
				rawValue = Encoding.UTF8.GetBytes(stringBuilder.ToString());
			}
			return new pgxfa(stringType, rawValue);
		}

		/// <summary>
		/// Gets or sets the dotted-decimal object identifier.
		/// </summary>
		/// <value>An object identifier string, such as "1.3.14.3.2.26".</value>
		public string skipp {
			get {
				return cyxvx;
			}
			private set {
				cyxvx = value;
			}
		}

		/// <summary>
		/// Gets or sets the friendly name of the <see cref="agvqb"/>.
		/// </summary>
		/// <value>The friendly name of the <see cref="agvqb"/>. The default value is a <see langword="null" /> reference.</value>
		public string tlkuw {
			get {
				return xfsaq;
			}
			private set {
				xfsaq = value;
			}
		}

		/// <summary>
		/// Gets or sets the string preference for the <see cref="agvqb"/>.
		/// </summary>
		/// <value>One of the <see cref="F:hnjjy.iadgf" />, <see cref="F:hnjjy.ioubt" />, or <see cref="F:hnjjy.lgtxi" />values.</value>
		/// <seealso cref="hnjjy"/>
		public hnjjy bxifm {
			get {
				return cwgat;
			}
			set {
				cwgat = value;
			}
		}

		/// <summary>
		/// Gets or sets the alternate names of the <see cref="agvqb"/>.
		/// </summary>
		/// <value>The alternate names of the <see cref="agvqb"/>.</value>
		public string[] vonxc {
			get {
				return veeza;
			}
			private set {
				veeza = value;
			}
		}

		private hnjjy wmeft;

		private const string uzmrh = "OID.";

		private string cyxvx;

		private string xfsaq;

		private hnjjy cwgat;

		private string[] veeza;

		private static agvqb[] doltu = new agvqb[]
		{
			new agvqb(ax.bn(7588), ax.bn(7595)),
			new agvqb(ax.bn(7642), ax.bn(7618)),
			new agvqb(ax.bn(7945), ax.bn(7616)),
			new agvqb(ax.bn(7629), ax.bn(7650), hnjjy.iadgf),
			new agvqb(ax.bn(7663), ax.bn(7190)),
			new agvqb(ax.bn(7194), ax.bn(7169)),
			new agvqb(ax.bn(7228), ax.bn(7203)),
			new agvqb(ax.bn(7255), ax.bn(7262)),
			new agvqb(ax.bn(7285), ax.bn(7292)),
			new agvqb(ax.bn(7272), ax.bn(7327), ax.bn(7325)),
			new agvqb(ax.bn(7299), ax.bn(7306)),
			new agvqb(ax.bn(7354), ax.bn(7329), ax.bn(7343)),
			new agvqb(ax.bn(7382), ax.bn(7389)),
			new agvqb(ax.bn(7413), ax.bn(7421)),
			new agvqb(ax.bn(7419), ax.bn(7394)),
			new agvqb(ax.bn(7405), ax.bn(788)),
			new agvqb(ax.bn(786), ax.bn(793)),
			new agvqb(ax.bn(774), ax.bn(781)),
			new agvqb(ax.bn(802), ax.bn(809)),
			new agvqb(ax.bn(859), ax.bn(834)),
			new agvqb(ax.bn(887), ax.bn(894), ax.bn(888)),
			new agvqb(ax.bn(874), ax.bn(913)),
			new agvqb(ax.bn(905), ax.bn(944)),
			new agvqb(ax.bn(942), ax.bn(981)),
			new agvqb(ax.bn(984), ax.bn(975)),
			new agvqb(ax.bn(1011), ax.bn(1018)),
			new agvqb(ax.bn(994), ax.bn(1002)),
			new agvqb(ax.bn(541), ax.bn(517)),
			new agvqb(ax.bn(514), ax.bn(522), ax.bn(520)),
			new agvqb(ax.bn(565), ax.bn(573)),
			new agvqb(ax.bn(550), ax.bn(557), ax.bn(599)),
			new agvqb(ax.bn(583), ax.bn(590)),
			new agvqb(ax.bn(612), ax.bn(619)),
			new agvqb(ax.bn(671), ax.bn(646), ax.bn(644)),
			new agvqb(ax.bn(654), ax.bn(676)),
			new agvqb(ax.bn(672), ax.bn(727)),
			new agvqb(ax.bn(730), ax.bn(705)),
			new agvqb(ax.bn(756), ax.bn(763), ax.bn(736)),
			new agvqb(ax.bn(7985), ax.bn(276), hnjjy.iadgf)
		};

		private static Dictionary<string, agvqb> vmehr;

		private static Dictionary<string, agvqb> clpxa;

		/// <summary>
		/// Dictionary.Add throws on a duplicate key. If two entries share an identifier, or any
		/// friendly or alternate names collide after lower-casing, the type initializer fails and
		/// the class cannot be used.
		/// </summary>
		static agvqb() {
			vmehr = new Dictionary<string, agvqb>();
			agvqb[] array = doltu;
			foreach (agvqb oid in array) {
				vmehr.Add(oid.skipp, oid);
			}
			clpxa = new Dictionary<string, agvqb>();
			agvqb[] array2 = doltu;
			foreach (agvqb oid2 in array2) {
				clpxa.Add(oid2.tlkuw.ToLower(CultureInfo.InvariantCulture), oid2);
				string[] alternateNames = oid2.vonxc;
				foreach (string key in alternateNames) {
					clpxa.Add(key.ToLower(CultureInfo.InvariantCulture), oid2);
				}
			}
		}

		public agvqb(string oid, string friendlyName, params string[] alternateNames)
			: this(oid, friendlyName, hnjjy.dhnxn, alternateNames) {
		}

		public agvqb(string oid, string friendlyName, hnjjy preferredStringType, params string[] alternateNames) {
			skipp = oid;
			tlkuw = friendlyName;
			bxifm = preferredStringType;
			// A null alternate-name array becomes empty so the registry loop in the static
			// constructor can iterate it.
			vonxc = alternateNames ?? new string[0];
		}

		/// <summary>
		/// The caller guarantees a non-empty string. Surrounding quotes are dropped, and the type
		/// starts from the preference and is raised by erxbw as characters are scanned.
		/// </summary>
		private hnjjy saobf(string p0, StringBuilder p1) {
			if (p0[0] == '"' && p0[p0.Length - 1] == '"') {
				p0 = p0.Substring(1, p0.Length - 2);
			}
			wmeft = bxifm;
			for (int i = 0; i < p0.Length; i++) {
				// Any character at or above 127 forces lgtxi, and the character is copied
				// unchanged.
				if (p0[i] >= 127) {
					erxbw(hnjjy.lgtxi);
					p1.Append(p0[i]);
					continue;
				}
				if (p0[i] == '\\') {
					switch (p0[i + 1]) {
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
						if (i + 1 >= p0.Length) {
							throw new zreip(ax.bn(491));
						}
						p1.Append(p0[++i]);
						continue;
					}
					if (i + 1 >= p0.Length) {
						throw new zreip(ax.bn(65));
					}
					// A backslash followed by two hex digits becomes one character, so "\41"
					// yields 'A'. Adding 2 to i skips both digits.
					erxbw(hnjjy.ioubt);
					string s2 = p0.Substring(i + 1, 2);
					p1.Append((char)tcgcg.shdyl(s2)[0]);
					i += 2;
					continue;
				}
				// A quote copies the character after it literally, with no effect on the string
				// type.
				if (p0[i] == '"') {
					p1.Append(p0[++i]);
					continue;
				}
				// '&' and '_' force lgtxi. Any other character outside letters, digits and the
				// cxhec set asks for iadgf.
				if (hxwkc(p0[i])) {
					erxbw(hnjjy.lgtxi);
				} else if (!vmmqr(p0[i]) && !hqjbm(p0[i]) && !cxhec(p0[i])) {
					erxbw(hnjjy.iadgf);
				}
				p1.Append(p0[i]);
			}
			return wmeft;
		}

		private static bool vmmqr(char p0) {
			return p0 >= 'a' && p0 <= 'z' || (p0 >= 'A' && p0 <= 'Z');
		}

		private static bool hqjbm(char p0) {
			return p0 >= '0' && p0 <= '9';
		}

		public static bool cxhec(char p0) {
			switch (p0) {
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

		public static bool hxwkc(char p0) {
			if (p0 != '&') {
				return p0 == '_';
			}
			return true;
		}

		/// <summary>
		/// Once lgtxi is set it is never replaced. Below it the most recent request wins, so iadgf
		/// can replace ioubt and the reverse.
		/// </summary>
		private void erxbw(hnjjy p0) {
			if (wmeft != hnjjy.lgtxi) {
				wmeft = p0;
			}
		}
	}

	/// <summary>
	/// Represents the error code and status.
	/// </summary>
	[Serializable]
	public class pouof {
		/// <summary>
		/// Gets the status and error code.
		/// </summary>
		/// <value>The common status and error code.</value>
		public ndbfh xgqhq => (ndbfh)cbfgj;

		/// <summary>
		/// Gets a value indicating whether all operations succeeded.
		/// </summary>
		/// <value>
		/// <see langword="true" /> if all operations succeeded; <see langword="false" /> otherwise.
		/// </value>
		public bool qgziz => baqhb;

		/// <summary>
		/// This property has been deprecated. Use NativeErrorCode property instead.
		/// </summary>
		[Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int ngkbt => 0;

		/// <summary>
		/// Gets the native, operating system specific error code.
		/// </summary>
		/// <value>Error code returned by operating system operation that caused the failure.</value>
		public int ouddw => frvgv;

		private long cbfgj;

		private bool baqhb;

		private int frvgv;

		internal pouof(bool valid, long status, int errorCode) {
			baqhb = valid;
			cbfgj = status;
			frvgv = errorCode;
		}

		/// <summary>
		/// Initializes a new <see cref="T:pouof" /> instance with the specified status.
		/// </summary>
		/// <param name="status">Error code.</param>
		public pouof(ndbfh status)
			: this(status == (ndbfh)0, (long)status, 0) {
		}

		internal void ylczl(bool p0, long p1) {
			// This merges another result. The instance stays valid only if every merged result was
			// valid, and status flags are combined bitwise.
			baqhb &= p0;
			cbfgj |= p1;
		}
	}
}
