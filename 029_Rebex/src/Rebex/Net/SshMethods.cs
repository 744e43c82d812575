/*
 * Holds eight lists of SSH algorithm names: key exchange, server host keys, and encryption, MAC
 * and compression for each direction. Only code in the same assembly can create one, either from
 * given arrays or by copying an SshMethodsIds.
 */
namespace Rebex.Net
{
	/// <summary>
	/// SSH method collection.
	/// </summary>
	#pragma warning disable 1591
	public class SshMethods
	{
		/// <summary>
		/// Stores the given arrays without copying them, so later changes the caller makes to them
		/// show here; null arrays are accepted.
		/// </summary>
		internal SshMethods(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			this.kexAlgorithms = kexAlgorithms;
			this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.encryptionClientToServer = encryptionClientToServer;
			this.encryptionServerToClient = encryptionServerToClient;
			this.macClientToServer = macClientToServer;
			this.macServerToClient = macServerToClient;
			this.compressionClientToServer = compressionClientToServer;
			this.compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Clones each array so this object shares none of them with mids; a null array in mids
		/// makes this throw.
		/// </summary>
		internal SshMethods(SshMethodsIds mids)
		{
			this.compressionClientToServer = (string[])mids.compressionClientToServer.Clone();
			this.compressionServerToClient = (string[])mids.compressionServerToClient.Clone();
			this.encryptionClientToServer = (string[])mids.encryptionClientToServer.Clone();
			this.encryptionServerToClient = (string[])mids.encryptionServerToClient.Clone();
			this.kexAlgorithms = (string[])mids.kexAlgorithms.Clone();
			this.macClientToServer = (string[])mids.macClientToServer.Clone();
			this.macServerToClient = (string[])mids.macServerToClient.Clone();
			this.serverHostKeyAlgorithms = (string[])mids.serverHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// The setters are private, but callers can still change the elements of the returned
		/// arrays.
		/// </summary>
		public string[] compressionClientToServer { get; private set; }
		public string[] compressionServerToClient { get; private set; }
		public string[] encryptionClientToServer { get; private set; }
		public string[] encryptionServerToClient { get; private set; }
		public string[] kexAlgorithms { get; private set; }
		public string[] macClientToServer { get; private set; }
		public string[] macServerToClient { get; private set; }
		public string[] serverHostKeyAlgorithms { get; private set; }
		
	}
}
