using Rebex;
using ynitz;

namespace Rebex.Net
{
	/// <summary>
	/// Represents algorithm set which client offers to server in key-exchange.
	/// </summary>
	public class SshAlgorithmSet
	{
		/// <summary>
		/// Stores the given arrays as they are, with no copy and no null check. A caller that later
		/// changes one of these arrays also changes what this set reports.
		/// </summary>
		internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient,
						 string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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

		internal SshAlgorithmSet(qaqze keyExchangeInfo)
		{
			// Each list is cloned, so later edits to this set's arrays leave the negotiation
			// description's arrays untouched, and the reverse. Clone is shallow, but the strings
			// themselves are immutable, so that is enough.
			CompressionClientToServer = (string[])keyExchangeInfo.orzto.Clone();
			CompressionServerToClient = (string[])keyExchangeInfo.gnzxe.Clone();

			EncryptionClientToServer = (string[])keyExchangeInfo.qembi.Clone();
			EncryptionServerToClient = (string[])keyExchangeInfo.xffbs.Clone();

			KexAlgorithms = (string[])keyExchangeInfo.gsdgg.Clone();
			MacClientToServer = (string[])keyExchangeInfo.dpncc.Clone();
			MacServerToClient = (string[])keyExchangeInfo.fvser.Clone();

			// The source arrays must be non-null, or Clone throws a NullReferenceException while
			// the set is being built.
			ServerHostKeyAlgorithms = (string[])keyExchangeInfo.brlbz.Clone();
		}

		/// <summary>
		/// Gets compression algorithms offered to server by client.
		/// </summary>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets compression algorithms offered to client by server.
		/// </summary>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets encryption algorithms offered to server by client.
		/// </summary>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets encryption algorithms offered to client by server.
		/// </summary>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets key-exchange algorithms offered to server by client.
		/// </summary>
		public string[] KexAlgorithms { get; private set; }

		/// <summary>
		/// Gets mac algorithms offered to server by client.
		/// </summary>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets mac algorithms offered to client by server.
		/// </summary>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets server host key algorithms offered to client by server.
		/// </summary>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
