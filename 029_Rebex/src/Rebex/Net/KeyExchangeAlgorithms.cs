namespace Rebex.Net
{
	/// <summary>
	/// Describes list of algorithms supported by Rebex.Net.Ssh.SshParameters class.
	/// </summary>
	public class KeyExchangeAlgorithms
	{
		/// <summary>
		/// Constructor that uses defined algorithms.
		/// </summary>
		internal KeyExchangeAlgorithms(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			// The arrays are stored as given, not copied, so later changes the caller makes to
			// them show through here. No null check is made, so a property can end up null.
			this.KexAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Constructor takes list of algorithm from <see cref="SshParameters"/>.
		/// </summary>
		/// <param name="parameters">
		/// Instance containing list of algorithm.
		/// </param>
		internal KeyExchangeAlgorithms(SshParameters parameters)
		{
			// Each array is cloned so that later changes to the parameters' lists don't affect
			// this instance. The copy is shallow, but string elements can't be changed in place.
			// If any source array is null, Clone throws NullReferenceException. The private
			// setters stop reassignment, but callers can still change elements of the returned
			// arrays.
			this.CompressionClientToServer = (string[])parameters.tsadk.Clone();
			this.CompressionServerToClient = (string[])parameters.orybt.Clone();
			this.EncryptionClientToServer = (string[])parameters.snqtz.Clone();
			this.EncryptionServerToClient = (string[])parameters.krhod.Clone();
			this.KexAlgorithms = (string[])parameters.ifzdo.Clone();
			this.MacClientToServer = (string[])parameters.jyjvj.Clone();
			this.MacServerToClient = (string[])parameters.yyanf.Clone();
			this.ServerHostKeyAlgorithms = (string[])parameters.xpsfa.Clone();
		}

		#region Properties

		/// <summary>
		/// Gets a list of compression algorithms from client to server.
		/// </summary>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets a list of compression algorithms from server to client.
		/// </summary>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of symmetric encryption algorithms from client to server.
		/// </summary>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets a list of symmetric encryption algorithms from server to client.
		/// </summary>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of key exchange algorithms.
		/// </summary>
		public string[] KexAlgorithms { get; private set; }

		/// <summary>
		/// Gets a list of MAC algorithms from client to server.
		/// </summary>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets a list of MAC algorithms from server to client.
		/// </summary>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of types to used for server authentication.
		/// </summary>
		public string[] ServerHostKeyAlgorithms { get; private set; }

		#endregion
	}
}
