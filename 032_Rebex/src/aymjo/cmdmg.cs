/*
 * Holds fixed message strings under short constant names, and the private constructor means the
 * class is never instantiated, so its members are used only as constants.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;

	internal class cmdmg {
		public const string turhu = "Either private key or password must be specified.";
		public const string sznvl = "Not connected to the server.";
		public const string xemdw = "Not authenticated to the server.";
		public const string cnewq = "Already connecting to the server.";
		public const string yvtea = "Already connected to the server.";
		public const string mojgp = "Already authenticated to the server.";
		public const string xfhdz = "Already initializing a session.";
		public const string esbbv = "Target host name needs to be specified for GSSAPI authentication.";
		public const string pihyv = "Ssh object was disposed while an operation was in progress.";
		public const string xoitv = "AuthenticationRequest event must be registered first.";
		public const string gfvta = "Unable to initialize incoming tunnel because a custom ForwardingRequest event handler has been registered.";
		/// <summary>
		/// Private so no instance can be made; callers use the constants directly.
		/// </summary>
		private cmdmg() : base() { }
	}
}
