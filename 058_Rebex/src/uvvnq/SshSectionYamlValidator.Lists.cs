// Written from its callers (uvvnq.SshSectionYamlValidator): the SSH section's algorithm lists and limits, which no file
// of the build declares under these names. The lists of algorithm names are 029's Rebex.Net.SshSupport's (every name it
// knows on this platform). The two minimum durations stand in no file in plain text: zero (the rule then refuses only
// negative values).
using System;
using System.Text.RegularExpressions;
using Rebex.Net;

namespace uvvnq
{
	internal static class pzpfr
	{
		public static string[] dsaqh() => SshSupport.GetAllEncryptionAlgorithms();

		public static string[] kquve() => SshSupport.GetAllMacAlgorithms();

		public static string[] ajfag() => SshSupport.GetAllKeyExchangeAlgorithms();

		public static string[] ykemr() => SshSupport.GetAllSupportedHostKeyAlgorithms();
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
