/*
 * Holds SSH algorithm name lists as eight string arrays behind read-only properties: key exchange,
 * host key, and encryption, MAC and compression for each direction. One constructor keeps the
 * caller's arrays; the other copies each list from a tiubm, so later changes to that source do not
 * reach this object. Two flags test the key exchange list for particular entries.
 */
using vqulh;

namespace rhrog {
	public class SshAlgorithmLists {
		/// <summary>
		/// Stores each array by reference, with no copy or null check, so later changes the caller
		/// makes to these arrays show through the properties.
		/// </summary>
		internal SshAlgorithmLists(string[] keyExchange, string[] hostKey, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
			KeyExchangeAlgorithms = keyExchange;
			HostKeyAlgorithms = hostKey;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Array.Clone gives a shallow copy, which is enough to detach the lists because strings
		/// are immutable; a null field on source throws here.
		/// </summary>
		internal SshAlgorithmLists(tiubm source) {
			CompressionClientToServer = (string[]) source.waowf.Clone();
			CompressionServerToClient = (string[]) source.pvfnf.Clone();
			EncryptionClientToServer = (string[]) source.ouwpe.Clone();
			EncryptionServerToClient = (string[]) source.fauys.Clone();
			KeyExchangeAlgorithms = (string[]) source.pmntm.Clone();
			MacClientToServer = (string[]) source.edjwi.Clone();
			MacServerToClient = (string[]) source.oeofr.Clone();
			HostKeyAlgorithms = (string[]) source.akpzq.Clone();
		}

		public string[] CompressionClientToServer {
			get {
				// Returns the stored array itself, not a copy, so a caller writing to its elements
				// changes this object's list; the same holds for every property below.
				return _compressionClientToServer;
			}
			private set {
				_compressionClientToServer = value;
			}
		}

		public string[] CompressionServerToClient {
			get {
				return _compressionServerToClient;
			}
			private set {
				_compressionServerToClient = value;
			}
		}

		public string[] EncryptionClientToServer {
			get {
				return _encryptionClientToServer;
			}
			private set {
				_encryptionClientToServer = value;
			}
		}

		public string[] EncryptionServerToClient {
			get {
				return _encryptionServerToClient;
			}
			private set {
				_encryptionServerToClient = value;
			}
		}

		public string[] KeyExchangeAlgorithms {
			get {
				return _keyExchangeAlgorithms;
			}
			private set {
				_keyExchangeAlgorithms = value;
			}
		}

		public string[] MacClientToServer {
			get {
				return _macClientToServer;
			}
			private set {
				_macClientToServer = value;
			}
		}

		public string[] MacServerToClient {
			get {
				return _macServerToClient;
			}
			private set {
				_macServerToClient = value;
			}
		}

		public string[] HostKeyAlgorithms {
			get {
				return _hostKeyAlgorithms;
			}
			private set {
				_hostKeyAlgorithms = value;
			}
		}

		public bool HasFirstKeyExchangeMarker {
			get {
				// Linear, case-sensitive exact match over the key exchange list; Array.IndexOf
				// throws if that list is null, which only the first constructor can produce.
				return System.Array.IndexOf<string>(KeyExchangeAlgorithms, global::go.hd(51393)) >= 0;
			}
		}

		public bool HasSecondKeyExchangeMarker {
			get {
				// Same search as the flag above, for a different entry.
				return System.Array.IndexOf<string>(KeyExchangeAlgorithms, global::go.hd(51375)) >= 0;
			}
		}

		private string[] _compressionClientToServer;
		private string[] _compressionServerToClient;
		private string[] _encryptionClientToServer;
		private string[] _encryptionServerToClient;
		private string[] _keyExchangeAlgorithms;
		private string[] _macClientToServer;
		private string[] _macServerToClient;
		private string[] _hostKeyAlgorithms;
	}
}
