// Written from its callers (uvvnq.SshSectionYamlValidator): the SSH section's algorithm lists and limits, which no file
// of the build declares under these names. The lists of algorithm names are 029's Rebex.Net.SshSupport's (every name it
// knows on this platform). The two minimum durations stand in no file in plain text: zero (the rule then refuses only
// negative values).
using System;
using System.Text.RegularExpressions;
using Rebex.Net;

namespace uvvnq
{
	internal static class SupportedSshAlgorithms
	{
		public static string[] GetEncryptionAlgorithms() => SshSupport.GetAllEncryptionAlgorithms();

		public static string[] GetMacAlgorithms() => SshSupport.GetAllMacAlgorithms();

		public static string[] GetKeyExchangeAlgorithms() => SshSupport.GetAllKeyExchangeAlgorithms();

		public static string[] GetHostKeyAlgorithms() => SshSupport.GetAllSupportedHostKeyAlgorithms();
	}

	internal static class SshSectionDefaults
	{
		/// <summary>
		/// The software version's characters (qdhhk.ServerDefaults.SoftwareVersionRegex): letters, digits, '_' and '.'.
		/// </summary>
		public static readonly Regex SoftwareVersionRegex = new Regex(@"^[\w\.]*$", RegexOptions.Compiled | RegexOptions.ECMAScript);

		public static readonly TimeSpan MinIdleDuration = TimeSpan.Zero;

		public static readonly TimeSpan MinSessionDuration = TimeSpan.Zero;
	}
}
