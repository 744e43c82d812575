/*
 * Holds the algorithm name lists for an SSH connection: key exchange, server host key, and
 * encryption, MAC and compression for each direction. One constructor stores the arrays it is
 * given, while the other copies them from an svsyj source. The public getters return the stored
 * arrays themselves.
 */
namespace uvsbr {
	public class SshAlgorithmLists {
		/// <summary>
		/// The arrays are stored by reference and not copied, so later changes the caller makes to
		/// their elements show through the properties. Null arguments are accepted as they are.
		/// </summary>
		internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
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
		/// Each array is copied with Clone, a shallow copy, so replacing elements in the source's
		/// arrays afterwards does not affect this instance. A null source array throws
		/// NullReferenceException here.
		/// </summary>
		internal SshAlgorithmLists(svsyj source) {
			CompressionClientToServer = (string[])source.sazcr.Clone();
			CompressionServerToClient = (string[])source.luhvw.Clone();
			EncryptionClientToServer = (string[])source.bbbaq.Clone();
			EncryptionServerToClient = (string[])source.ssweh.Clone();
			KexAlgorithms = (string[])source.yqcnx.Clone();
			MacClientToServer = (string[])source.okkiy.Clone();
			MacServerToClient = (string[])source.ebpjw.Clone();
			ServerHostKeyAlgorithms = (string[])source.zcpkl.Clone();
		}

		/// <summary>
		/// Each field is set only by the constructors, through the private property setters.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] kexAlgorithms;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// The getter returns the stored array without copying, so callers can change its elements
		/// in place.
		/// </summary>
		public string[] CompressionClientToServer
		{
			get { return compressionClientToServer; }
			private set { compressionClientToServer = value; }
		}
		public string[] CompressionServerToClient
		{
			get { return compressionServerToClient; }
			private set { compressionServerToClient = value; }
		}
		public string[] EncryptionClientToServer
		{
			get { return encryptionClientToServer; }
			private set { encryptionClientToServer = value; }
		}
		public string[] EncryptionServerToClient
		{
			get { return encryptionServerToClient; }
			private set { encryptionServerToClient = value; }
		}
		public string[] KexAlgorithms
		{
			get { return kexAlgorithms; }
			private set { kexAlgorithms = value; }
		}
		public string[] MacClientToServer
		{
			get { return macClientToServer; }
			private set { macClientToServer = value; }
		}
		public string[] MacServerToClient
		{
			get { return macServerToClient; }
			private set { macServerToClient = value; }
		}
		public string[] ServerHostKeyAlgorithms
		{
			get { return serverHostKeyAlgorithms; }
			private set { serverHostKeyAlgorithms = value; }
		}
	}
}
