/*
 * Holds the SSH algorithm name lists for each negotiation category: key exchange, server host key,
 * and cipher, MAC and compression for each direction. The properties have private setters, so only
 * the two internal constructors assign them, and the class is marked serializable.
 */
using System;

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Type_or_Member'

namespace kmiva {
	[Serializable]
	public class SshAlgorithmSet {
		/// <summary>
		/// Stores the given arrays by reference. If the caller later changes their elements, those
		/// changes show through the properties.
		/// </summary>
		internal SshAlgorithmSet(
			string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {

			this.KeyExchangeAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		} //ctor

		/// <summary>
		/// Clones each array field of qcrop, which is a shallow copy of the names. Changing those
		/// arrays afterwards leaves this set unchanged, and a null field throws here.
		/// </summary>
		internal SshAlgorithmSet(qcrop parameters) {
			this.CompressionClientToServer = (string[])parameters.lebje.Clone();
			this.CompressionServerToClient = (string[])parameters.jkuwm.Clone();
			this.EncryptionClientToServer = (string[])parameters.txbms.Clone();
			this.EncryptionServerToClient = (string[])parameters.qnxig.Clone();
			this.KeyExchangeAlgorithms = (string[])parameters.kobaf.Clone();
			this.MacClientToServer = (string[])parameters.faloc.Clone();
			this.MacServerToClient = (string[])parameters.dpnim.Clone();
			this.ServerHostKeyAlgorithms = (string[])parameters.tyhte.Clone();
		} //ctor

		// compression

		public string[] CompressionClientToServer { get; private set; }

		public string[] CompressionServerToClient { get; private set; }

		// encryption

		public string[] EncryptionClientToServer { get; private set; }

		public string[] EncryptionServerToClient { get; private set; }

		// key exchange

		public string[] KeyExchangeAlgorithms { get; private set; }

		// message authentication

		public string[] MacClientToServer { get; private set; }

		public string[] MacServerToClient { get; private set; }

		// server host keys

		public string[] ServerHostKeyAlgorithms { get; private set; }

	} //class SshAlgorithmSet
} //ns
