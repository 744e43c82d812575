namespace Rebex.Networking.Ssh
{
	/// <summary>
	/// Provides information about negotiated - current SSH session parameters supported by both client and server, such as encryption, key-exchange or mac algorithms.
	/// </summary>
	/// <remarks>
	/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
	/// </remarks>
	public class SshNegotiationInfo
	{
		/// <summary>
		/// Unlike the copying constructor, this one stores the given arrays by reference. A caller
		/// that later changes one of these arrays also changes what this object reports. Null
		/// arrays are accepted and come back as null from the properties.
		/// </summary>
		internal SshNegotiationInfo(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			KexAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Assignment order has no effect, since each property is set from an independent field of
		/// the source. The properties have private setters, but the getters return the stored
		/// arrays, so their elements can still be replaced by any caller.
		/// </summary>
		internal SshNegotiationInfo(edizl source)
		{
			// Each array is cloned so this object never shares storage with the source settings,
			// and later edits to either side do not reach the other. Clone makes a shallow copy,
			// which is enough because strings are immutable. A null array in the source throws
			// NullReferenceException here.
			CompressionClientToServer = (string[])source.udywx.Clone();
			CompressionServerToClient = (string[])source.btsvq.Clone();
			EncryptionClientToServer = (string[])source.eavfj.Clone();
			EncryptionServerToClient = (string[])source.cppqj.Clone();
			// The key-exchange and host-key lists are copied like the others, so all eight lists
			// in this object come from the same moment of the source.
			KexAlgorithms = (string[])source.shula.Clone();
			MacClientToServer = (string[])source.ltlrk.Clone();
			MacServerToClient = (string[])source.fxxpo.Clone();
			ServerHostKeyAlgorithms = (string[])source.crxgg.Clone();
		}

		/// <summary>
		/// Gets compression algorithms supported by client.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets compression algorithms supported by server.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets encryption algorithms supported by client.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets encryption algorithms supported by server.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets key-exchange (KEX) algorithms supported by client and server.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] KexAlgorithms { get; private set; }

		/// <summary>
		/// Gets message authentication code (MAC) algorithms supported by client.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets message authentication code (MAC) algorithms supported by server.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets host key algorithms supported by client and server.
		/// </summary>
		/// <remarks>
		/// For more details about the terminology used (kex, mac, compression, etc.), see the <a href="https://datatracker.ietf.org/doc/html/rfc4253">SSH-Trans RFC</a> document.
		/// </remarks>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
