/*
 * Builds a new kilvs from fixed arguments, including "SshShell", on each ihjxc call.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;
	using Rebex;
	using Rebex.IO;

	internal static class ndjpl {
		public static kilvs ihjxc() {
			return new kilvs(gzzli.vmdptg, "SshShell", 8816, "7.0.8816", ".NET Framework 4.6-4.8", default(knejg));
		}
	}
}
