// Written from its callers (uvvnq.SshSectionYamlValidator): the SSH section's algorithm lists and limits, which no file
// of the build declares. The lists of the server's algorithm names stand only in 029's SshSupport (left out there), so
// they are empty here: a configuration that names an algorithm is refused until they are joined; one that names none
// passes. The two minimum durations stand in no file: zero (the rule then refuses only negative values).
using System;
using System.Text.RegularExpressions;

namespace uvvnq
{
	internal static class pzpfr
	{
		public static string[] dsaqh() => Array.Empty<string>();

		public static string[] kquve() => Array.Empty<string>();

		public static string[] ajfag() => Array.Empty<string>();

		public static string[] ykemr() => Array.Empty<string>();
	}

	internal static class vlxir
	{
		/// <summary>
		/// The software version's characters (qdhhk.ServerDefaults.SoftwareVersionRegex): letters, digits, '_' and '.'.
		/// </summary>
		public static readonly Regex gtbyy = new Regex(@"^[\w\.]*$", RegexOptions.Compiled | RegexOptions.ECMAScript);

		public static readonly TimeSpan tbgui = TimeSpan.Zero;

		public static readonly TimeSpan rklfv = TimeSpan.Zero;
	}
}
