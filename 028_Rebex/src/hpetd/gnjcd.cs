using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

namespace hpetd {
	/// <summary>
	/// Contains information about FTP command and its parameter.
	/// </summary>
	struct atqwa {

		/// <summary>
		/// The command, i.e. 'USER'.
		/// </summary>
		public string sjqbn;
		/// <summary>
		/// Command's parameters, i.e. user name. May be empty if command has no parameters.
		/// </summary>
		public string kxocl;

		/// <summary>
		/// Definition of the command.
		/// </summary>
		private ebgvg info;

		/// <summary>
		/// Get full name of current command and its parameter including parameter description (if any).
		/// </summary>
		/// <returns>Full name string.</returns>
		public string xwzcj {
			get {
				return info.uydmr;
			}
		}

		/// <summary>
		/// Get flag indicating whether command has a response.
		/// </summary>
		public bool jtnze {
			get {
				return info.hzuks;
			}
		}

		/// <summary>
		/// Get flag indicating whether command and its parameters contain sensitive information 
		/// like password etc.
		/// </summary>
		public bool ffxxa {
			get {
				return info.hkyuy;
			}
		}

		/// <summary>
		/// Get flag indicating whether command is not standard.
		/// </summary>
		public bool aoorw {
			get {
				return info.rbajn;
			}
		}

		/// <summary>
		/// Get flag indicating whether struct is empty.
		/// </summary>
		public bool drfab {
			get {
				// True only for a default(atqwa); any value built by the constructor has a
				// definition.
				return info == null;
			}
		}

		/// <summary>
		/// Get flag indicating whether command is unknown.
		/// </summary>
		public bool pgurm {
			get {
				// Compared by reference against the shared fallback instance, not by content.
				return info == gnjcd.jnufj;
			}
		}

		/// <summary>
		/// Parses command and its parameter.
		/// </summary>
		/// <param name="txt">Command string.</param>
		public atqwa(string txt) {

			// Only the first space splits command from parameter, so a parameter keeps any later
			// spaces; "CWD a b" gives command "CWD" and parameter "a b".
			int i = txt.IndexOf(' ');
			if (i >= 0) {
				sjqbn = txt.Substring(0, i);
				// A trailing space with nothing after it gives an empty parameter rather than
				// throwing from Substring.
				kxocl = (i + 1 < txt.Length) ? txt.Substring(i + 1) : String.Empty;
			}
			else {
				sjqbn = txt;
				kxocl = String.Empty;
			}

			// if the command is known, get its definition
			if (gnjcd.ahggn.TryGetValue(sjqbn, out info)) {
				// The lookup ignores case, so the stored spelling from the table replaces whatever
				// case the client sent.
				sjqbn = info.tytww;
				return;
			}

			// Unknown commands are upper-cased so the unknown-command handler always sees one
			// spelling.
			sjqbn = sjqbn.ToUpperInvariant();
			// Every parsed command gets a definition, so only a default-constructed struct has a
			// null info.
			info = gnjcd.jnufj;
		}

		/// <summary>
		/// Processes the command represented by current structure.
		/// </summary>
		/// <param name="s">The server instance to which the command should be applied.</param>
		/// <returns>Awaitable <see cref="Task"/>.</returns>
		public Task rdcyp(gukau s) {
			// Guards a default-constructed struct, which has no handler to call.
			if (info == null) throw new InvalidOperationException (ca.cp(25113));
			// The handler receives the normalized command text, so handlers shared by several
			// entries can tell them apart.
			return info.emiea (s, sjqbn, kxocl);
		}

	}

	/// <summary>
	/// FTP command info. Immutable for thread safety.
	/// </summary>
	class ebgvg {

		/// <summary>
		/// Fields have only private setters and are set once in the constructor, which keeps
		/// instances immutable once built.
		/// </summary>
		private string commandText;
		private Func<gukau, string, string, Task> handler;
		private string fullName;
		private bool hasResponse;
		private bool sensitiveInfo;
		private bool notStandard;

		/// <summary>
		/// Command text.
		/// </summary>
		public string tytww {
			get { return commandText; }
			private set { commandText = value; }
		}

		/// <summary>
		/// Async method to be called. The parameters of the delegate are: <see cref="gukau"/> instance, command text and command arguments.
		/// </summary>
		public Func<gukau, string, string, Task> emiea {
			get { return handler; }
			private set { handler = value; }
		}

		/// <summary>
		/// Full name with argument description.
		/// </summary>
		public string uydmr {
			get { return fullName; }
			private set { fullName = value; }
		}

		/// <summary>
		/// Command has a response (if not, the server must not respond).
		/// </summary>
		public bool hzuks {
			get { return hasResponse; }
			private set { hasResponse = value; }
		}

		/// <summary>
		/// Command contains sensitive information.
		/// </summary>
		public bool hkyuy {
			get { return sensitiveInfo; }
			private set { sensitiveInfo = value; }
		}

		/// <summary>
		/// Command is not standard.
		/// </summary>
		public bool rbajn {
			get { return notStandard; }
			private set { notStandard = value; }
		}

		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="command_text">Command text.</param>
		/// <param name="emit">Async method to be called. The parameter of the delegate are: <see cref="gukau"/> instance, command text and command arguments.</param>
		/// <param name="full_name">Full name with description of argument(s).</param>
		/// <param name="has_response">Command has a response.</param>
		/// <param name="contains_private_info">Command contains sensitive information.</param>
		/// <param name="not_standard">Command is not standard.</param>
		public ebgvg(string command_text, Func<gukau, string, string, Task> emit, string full_name, bool has_response = true, bool contains_private_info = false, bool not_standard = false) {
			tytww = command_text;
			emiea = emit;
			uydmr = full_name;
			hzuks = has_response;
			hkyuy = contains_private_info;
			rbajn = not_standard;
		}

	}

	/// <summary>
	/// List of known FTP and FTPS commands.
	/// </summary>
	static class gnjcd {

		/// <summary>
		/// Known FTP commands.
		/// </summary>
		public static readonly ReadOnlyDictionary<string, ebgvg> ahggn;

		/// <summary>
		/// Used when the given command key is not found in <see cref="ahggn"/>.
		/// </summary>
		public static readonly ebgvg jnufj;

		/// <summary>
		/// Adds known commands.
		/// </summary>
		static gnjcd() {

			// Keys compare ordinally and ignoring case, so lookups from client input match any
			// letter case.
			Dictionary<string, ebgvg> dict = new Dictionary<string, ebgvg>(StringComparer.OrdinalIgnoreCase);

			// Positional flags after the full name are, in order: has response, sensitive, not
			// standard.
			AddCommand(dict, ca.cp(25204), (s, x, y) => s.sgiwp(), ca.cp(25211), true, true);
			AddCommand(dict, ca.cp(25174), (s, x, y) => s.ppzsj(x, y, true), ca.cp(25181), true, false, false);
			AddCommand(dict, ca.cp(25160), (s, x, y) => s.lqkft(y), ca.cp(25167), false, false, false);
			AddCommand(dict, ca.cp(7587), (s, x, y) => s.opxlc(), ca.cp(7590));
			AddCommand(dict, ca.cp(7566), (s, x, y) => s.bmhxw(y), ca.cp(7669), false, false, false);
			AddCommand(dict, ca.cp(7637), (s, x, y) => s.uurkr(y), ca.cp(7640), false, false, false);
			AddCommand(dict, ca.cp(7478), (s, x, y) => s.krhkb(y), ca.cp(7482));
			AddCommand(dict, ca.cp(7444), (s, x, y) => s.xfcso(y), ca.cp(7451));
			// Several handlers are shared by two entries and differ only by the trailing flag or
			// by receiving the command text.
			AddCommand(dict, ca.cp(7430), (s, x, y) => s.yyhys(x, y, true), ca.cp(7437));
			AddCommand(dict, ca.cp(7515), (s, x, y) => s.rpvmu(x, y, true), ca.cp(7518));
			AddCommand(dict, ca.cp(7341), (s, x, y) => s.ngwfy(), ca.cp(7312), false, false, false);
			AddCommand(dict, ca.cp(7297), (s, x, y) => s.evrpc(y), ca.cp(7300), false, false, false);
			AddCommand(dict, ca.cp(7408), (s, x, y) => s.jahlp(x, y, azztl.agsex), ca.cp(7415));
			AddCommand(dict, ca.cp(7218), (s, x, y) => s.eomli(y, false), ca.cp(7225));
			AddCommand(dict, ca.cp(7177), (s, x, y) => s.eomli(y, true), ca.cp(7180));
			AddCommand(dict, ca.cp(7254), (s, x, y) => s.nzkgo(y), ca.cp(7258));
			AddCommand(dict, ca.cp(7244), (s, x, y) => s.jahlp(x, y, azztl.zylmr), ca.cp(8115));
			AddCommand(dict, ca.cp(8094), (s, x, y) => s.cqavr(y), ca.cp(8069));
			AddCommand(dict, ca.cp(8156), (s, x, y) => s.wyggg(y), ca.cp(8131));
			AddCommand(dict, ca.cp(7995), (s, x, y) => s.jahlp(x, y, azztl.ikvuq), ca.cp(7998));
			AddCommand(dict, ca.cp(7936), (s, x, y) => s.oiwec(), ca.cp(7943), false, true, false);
			AddCommand(dict, ca.cp(8053), (s, x, y) => s.qrnln(y), ca.cp(8056), false, false, false);
			AddCommand(dict, ca.cp(8039), (s, x, y) => s.zwhqb(y), ca.cp(8042), false, false, false);
			AddCommand(dict, ca.cp(8027), (s, x, y) => s.yyhys(x, y, false), ca.cp(8030));
			AddCommand(dict, ca.cp(7864), (s, x, y) => s.dimal(y), ca.cp(7871));
			AddCommand(dict, ca.cp(7831), (s, x, y) => s.rpvmu(x, y, false), ca.cp(7834));
			AddCommand(dict, ca.cp(7925), (s, x, y) => s.htduq(x, y), ca.cp(7928));
			AddCommand(dict, ca.cp(21213), (s, x, y) => s.mvqok(), ca.cp(7890));
			// This entry is marked both sensitive and not standard.
			AddCommand(dict, ca.cp(7885), (s, x, y) => s.huiyj(), ca.cp(7728), false, true, true); // not a standard
			AddCommand(dict, ca.cp(7713), (s, x, y) => s.ugddw(y), ca.cp(7716));
			AddCommand(dict, ca.cp(7695), (s, x, y) => s.rmdsn(y), ca.cp(7794));
			AddCommand(dict, ca.cp(7779), (s, x, y) => s.lksmr(y), ca.cp(7783));
			AddCommand(dict, ca.cp(7769), (s, x, y) => s.wzrea(y), ca.cp(7772));
			AddCommand(dict, ca.cp(6568), (s, x, y) => s.wwlrb(y), ca.cp(6575));
			AddCommand(dict, ca.cp(6648), (s, x, y) => s.tzxhz(y), ca.cp(6655), false);
			AddCommand(dict, ca.cp(6638), (s, x, y) => s.uvgnt(y), ca.cp(6613));
			AddCommand(dict, ca.cp(6596), (s, x, y) => s.ppzsj(x, y, false), ca.cp(6603));
			AddCommand(dict, ca.cp(6454), (s, x, y) => s.pkvof(y), ca.cp(6461));
			AddCommand(dict, ca.cp(6420), (s, x, y) => s.chxws(y), ca.cp(6427), false);
			AddCommand(dict, ca.cp(6412), (s, x, y) => s.ornyu(y), ca.cp(6515));
			AddCommand(dict, ca.cp(21218), (s, x, y) => s.qtleo(y), ca.cp(6481), false, false, false);
			AddCommand(dict, ca.cp(6490), (s, x, y) => s.opxlc(), ca.cp(6465));
			AddCommand(dict, ca.cp(6328), (s, x, y) => s.krhkb(y), ca.cp(6335));
			AddCommand(dict, ca.cp(6295), (s, x, y) => s.nzkgo(y), ca.cp(6298));
			AddCommand(dict, ca.cp(6386), (s, x, y) => s.mvqok(), ca.cp(6393));
			AddCommand(dict, ca.cp(6353), (s, x, y) => s.lksmr(y), ca.cp(6356));

			// Wrapped read-only after filling so the shared table cannot change once other threads
			// read it.
			ahggn = new ReadOnlyDictionary<string, ebgvg>(dict);
			// The fallback is not in the table and has no response flag set; its handler gets the
			// command text, which is the upper-cased unknown word.
			jnufj = new ebgvg(String.Empty, (s, x, y) => s.xmwpk(x), String.Empty, false);

		}


		/// <summary>
		/// Adds <see cref="ebgvg"/> into the specified dictionary.
		/// </summary>
		private static void AddCommand(Dictionary<string, ebgvg> dict, string cmd_text, Func<gukau, string, string, Task> emit, string full_name, bool has_response = true, bool sensitive_info = false, bool not_standard = false) {
			// Dictionary.Add throws on a duplicate key, ignoring case, so a repeated entry fails
			// the static constructor and makes the whole class unusable.
			dict.Add(cmd_text, new ebgvg(cmd_text, emit, full_name, has_response, sensitive_info, not_standard));
		}

	}
}
