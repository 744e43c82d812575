using System;

namespace soewi
{
	/// <summary>
	/// Represents the SSH algorithm support for a particular SSH endpoint participating in a key exchange algorithm.
	/// </summary>
	public class SshAlgorithmSupport
	{
		private string[] clientToServerEncryption;
		private string[] serverToClientEncryption;

		private string[] clientToServerMac;
		private string[] serverToClientMac;

		private string[] keyExchange;
		private string[] hostKey;

		private string[] clientToServerCompression;
		private string[] serverToClientCompression;

		/// <summary>
		/// Stores the arrays exactly as passed, without copying, so later changes by the caller
		/// show through here. The parameter order differs from the property order, so positional
		/// arguments must follow this signature.
		/// </summary>
		internal SshAlgorithmSupport(string[] keyExchangeAlgorithms, string[] serverToClientCompressionAlgorithms, string[] clientToServerMacAlgorithms, string[] serverToClientMacAlgorithms, string[] hostKeyAlgorithms, string[] clientToServerCompressionAlgorithms, string[] clientToServerEncryptionAlgorithms, string[] serverToClientEncryptionAlgorithms)
		{
			KeyExchangeAlgorithms = keyExchangeAlgorithms;
			ServerToClientCompressionAlgorithms = serverToClientCompressionAlgorithms;
			ClientToServerMacAlgorithms = clientToServerMacAlgorithms;
			ServerToClientMacAlgorithms = serverToClientMacAlgorithms;
			HostKeyAlgorithms = hostKeyAlgorithms;
			ClientToServerCompressionAlgorithms = clientToServerCompressionAlgorithms;
			ClientToServerEncryptionAlgorithms = clientToServerEncryptionAlgorithms;
			ServerToClientEncryptionAlgorithms = serverToClientEncryptionAlgorithms;
		}

		/// <summary>
		/// Takes a snapshot of the settings. Each list is cloned so later edits to the settings do
		/// not change this instance. A shallow copy is enough because strings are immutable. A null
		/// list in the settings throws here.
		/// </summary>
		internal SshAlgorithmSupport(rwxpp settings)
		{
			ClientToServerEncryptionAlgorithms = (string[])settings.iwfpa.Clone();
			ServerToClientEncryptionAlgorithms = (string[])settings.gucpi.Clone();
			ClientToServerMacAlgorithms = (string[])settings.pccxg.Clone();
			ServerToClientMacAlgorithms = (string[])settings.qwale.Clone();
			KeyExchangeAlgorithms = (string[])settings.rtyvy.Clone();
			HostKeyAlgorithms = (string[])settings.xsqpu.Clone();
			ClientToServerCompressionAlgorithms = (string[])settings.zhhuh.Clone();
			ServerToClientCompressionAlgorithms = (string[])settings.drjbo.Clone();
		}

		/// <summary>
		/// Returns client to server encryption algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ClientToServerEncryptionAlgorithms
		{
			// Getters hand out the stored array itself, so a caller that writes into it changes
			// what this instance reports.
			get { return clientToServerEncryption; }
			private set { clientToServerEncryption = value; }
		}

		/// <summary>
		/// Returns server to client encryption algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ServerToClientEncryptionAlgorithms
		{
			get { return serverToClientEncryption; }
			private set { serverToClientEncryption = value; }
		}

		/// <summary>
		/// Returns client to server mac algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ClientToServerMacAlgorithms
		{
			get { return clientToServerMac; }
			private set { clientToServerMac = value; }
		}

		/// <summary>
		/// Returns server to client mac algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ServerToClientMacAlgorithms
		{
			get { return serverToClientMac; }
			private set { serverToClientMac = value; }
		}

		/// <summary>
		/// Returns mutually supported key-exchange algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] KeyExchangeAlgorithms
		{
			get { return keyExchange; }
			private set { keyExchange = value; }
		}

		/// <summary>
		/// Returns mutually supported host key algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] HostKeyAlgorithms
		{
			get { return hostKey; }
			private set { hostKey = value; }
		}

		/// <summary>
		/// Returns client to server compression algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ClientToServerCompressionAlgorithms
		{
			get { return clientToServerCompression; }
			private set { clientToServerCompression = value; }
		}

		/// <summary>
		/// Returns server to client compression algorithms. If it is empty, no mutually supported algorithms were found.
		/// </summary>
		public string[] ServerToClientCompressionAlgorithms
		{
			get { return serverToClientCompression; }
			private set { serverToClientCompression = value; }
		}

		/// <summary>
		/// Gets whether the key-exchange algorithms contain the client-side marker.
		/// </summary>
		public bool ClientMarkerPresent
		{
			// Array.IndexOf compares with string equality, so only an exact, case-sensitive entry
			// counts. A null KeyExchangeAlgorithms makes this throw ArgumentNullException rather
			// than return false.
			get { return Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(55366)) >= 0; }
		}

		/// <summary>
		/// Gets whether the key-exchange algorithms contain the server-side marker.
		/// </summary>
		public bool ServerMarkerPresent
		{
			// Same exact-match rule and null behaviour as ClientMarkerPresent, using a different
			// marker string.
			get { return Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(55472)) >= 0; }
		}
	}
}
