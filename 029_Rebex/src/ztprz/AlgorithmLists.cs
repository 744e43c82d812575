/*
 * Holds eight lists of algorithm names, one for each category and direction: key exchange, host
 * key, and client-to-server and server-to-client encryption, MAC and compression. One constructor
 * keeps the arrays it is given, and the other copies the arrays held by a bdikw. After
 * construction the lists are read-only from outside.
 */
using System;

namespace ztprz
{
	public class AlgorithmLists
	{
		private String[] compressionClientToServer;
		private String[] compressionServerToClient;
		private String[] encryptionClientToServer;
		private String[] encryptionServerToClient;
		private String[] keyExchange;
		private String[] macClientToServer;
		private String[] macServerToClient;
		private String[] hostKey;

		/// <summary>
		/// Stores the caller's arrays as given, with no copy or null check, so later changes to
		/// those arrays show through the properties.
		/// </summary>
		internal AlgorithmLists(String[] keyExchangeAlgorithms, String[] hostKeyAlgorithms, String[] encryptionClientToServerAlgorithms, String[] encryptionServerToClientAlgorithms, String[] macClientToServerAlgorithms, String[] macServerToClientAlgorithms, String[] compressionClientToServerAlgorithms, String[] compressionServerToClientAlgorithms)
		{
			KeyExchange = keyExchangeAlgorithms;
			HostKey = hostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServerAlgorithms;
			EncryptionServerToClient = encryptionServerToClientAlgorithms;
			MacClientToServer = macClientToServerAlgorithms;
			MacServerToClient = macServerToClientAlgorithms;
			CompressionClientToServer = compressionClientToServerAlgorithms;
			CompressionServerToClient = compressionServerToClientAlgorithms;
		}

		/// <summary>
		/// Clone makes a shallow copy of each array, so later changes to the source's arrays do not
		/// alter these lists, though the name strings are shared.
		/// </summary>
		internal AlgorithmLists(bdikw source)
		{
			CompressionClientToServer = (String[])source.ilfux.Clone();
			CompressionServerToClient = (String[])source.fpmlv.Clone();
			EncryptionClientToServer = (String[])source.oyyih.Clone();
			EncryptionServerToClient = (String[])source.emokk.Clone();
			KeyExchange = (String[])source.kyizv.Clone();
			MacClientToServer = (String[])source.dkfoc.Clone();
			MacServerToClient = (String[])source.kioqw.Clone();
			HostKey = (String[])source.ymxbr.Clone();
		}

		/// <summary>
		/// Each getter returns the stored array itself, so a caller can still overwrite its
		/// elements even though the setter is private.
		/// </summary>
		public String[] CompressionClientToServer
		{
			get
			{
				return compressionClientToServer;
			}
			private set
			{
				compressionClientToServer = value;
			}
		}

		public String[] CompressionServerToClient
		{
			get
			{
				return compressionServerToClient;
			}
			private set
			{
				compressionServerToClient = value;
			}
		}

		public String[] EncryptionClientToServer
		{
			get
			{
				return encryptionClientToServer;
			}
			private set
			{
				encryptionClientToServer = value;
			}
		}

		public String[] EncryptionServerToClient
		{
			get
			{
				return encryptionServerToClient;
			}
			private set
			{
				encryptionServerToClient = value;
			}
		}

		public String[] KeyExchange
		{
			get
			{
				return keyExchange;
			}
			private set
			{
				keyExchange = value;
			}
		}

		public String[] MacClientToServer
		{
			get
			{
				return macClientToServer;
			}
			private set
			{
				macClientToServer = value;
			}
		}

		public String[] MacServerToClient
		{
			get
			{
				return macServerToClient;
			}
			private set
			{
				macServerToClient = value;
			}
		}

		public String[] HostKey
		{
			get
			{
				return hostKey;
			}
			private set
			{
				hostKey = value;
			}
		}

		/// <summary>
		/// True when the entry from go.hd(5076) appears anywhere in KeyExchange. Array.IndexOf uses
		/// equality, so the match is exact, and a null KeyExchange throws ArgumentNullException.
		/// </summary>
		public bool HasFirstSpecialKeyExchangeEntry
		{
			get
			{
				return Array.IndexOf(KeyExchange, global::go.hd(5076)) >= 0;
			}
		}

		/// <summary>
		/// Same membership test with the entry from go.hd(5026). The two flags are checked
		/// independently, so both can be true.
		/// </summary>
		public bool HasSecondSpecialKeyExchangeEntry
		{
			get
			{
				return Array.IndexOf(KeyExchange, global::go.hd(5026)) >= 0;
			}
		}
	}
}
