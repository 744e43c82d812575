/*
 * Holds eight lists of algorithm names: key exchange, host key, and encryption, MAC and
 * compression for each direction. It also reports whether the key exchange list contains either of
 * two specific names. The lists are set only by the constructors, which either take the arrays as
 * given or clone them from a jzyws, and the private setters keep them from being replaced
 * afterwards. The getters return the stored arrays themselves, not copies.
 */
using System;
namespace ifmzl
{
	public class uvnsf
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] keyExchange;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] hostKey;

		/// <summary>
		/// Keeps the passed arrays without copying, so if the caller later changes their elements,
		/// the properties show those changes; null arrays are stored as they are.
		/// </summary>
		internal uvnsf(string[] keyExchangeAlgorithms, string[] hostKeyAlgorithms, string[] encryptionAlgorithmsClientToServer, string[] encryptionAlgorithmsServerToClient, string[] macAlgorithmsClientToServer, string[] macAlgorithmsServerToClient, string[] compressionAlgorithmsClientToServer, string[] compressionAlgorithmsServerToClient)
		{
			KeyExchangeAlgorithms = keyExchangeAlgorithms;
			HostKeyAlgorithms = hostKeyAlgorithms;
			EncryptionAlgorithmsClientToServer = encryptionAlgorithmsClientToServer;
			EncryptionAlgorithmsServerToClient = encryptionAlgorithmsServerToClient;
			MacAlgorithmsClientToServer = macAlgorithmsClientToServer;
			MacAlgorithmsServerToClient = macAlgorithmsServerToClient;
			CompressionAlgorithmsClientToServer = compressionAlgorithmsClientToServer;
			CompressionAlgorithmsServerToClient = compressionAlgorithmsServerToClient;
		}

		/// <summary>
		/// Clones each of the source's arrays, so later edits to the source's arrays do not reach
		/// this instance; the clone is shallow, which is enough because string elements cannot be
		/// changed.
		/// </summary>
		internal uvnsf(jzyws source)
		{
			CompressionAlgorithmsClientToServer = (string[])source.yrzdg.Clone();
			CompressionAlgorithmsServerToClient = (string[])source.fbrjj.Clone();
			EncryptionAlgorithmsClientToServer = (string[])source.froiy.Clone();
			EncryptionAlgorithmsServerToClient = (string[])source.shglz.Clone();
			KeyExchangeAlgorithms = (string[])source.lnlzp.Clone();
			MacAlgorithmsClientToServer = (string[])source.yyedb.Clone();
			MacAlgorithmsServerToClient = (string[])source.wrtst.Clone();
			HostKeyAlgorithms = (string[])source.rjqtu.Clone();
		}

		public string[] CompressionAlgorithmsClientToServer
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

		public string[] CompressionAlgorithmsServerToClient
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

		public string[] EncryptionAlgorithmsClientToServer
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

		public string[] EncryptionAlgorithmsServerToClient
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

		public string[] KeyExchangeAlgorithms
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

		public string[] MacAlgorithmsClientToServer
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

		public string[] MacAlgorithmsServerToClient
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

		public string[] HostKeyAlgorithms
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
		/// Array.IndexOf returns -1 when the name is absent, hence the &gt;= 0 test; it throws if
		/// KeyExchangeAlgorithms is null. Matching is exact, case-sensitive string equality.
		/// </summary>
		public bool OffersFirstKeyExchangeExtension => Array.IndexOf(KeyExchangeAlgorithms, go.hd(9230)) >= 0;

		/// <summary>
		/// Same check for a second name; the list may contain both names, so both properties can be
		/// true at once.
		/// </summary>
		public bool OffersSecondKeyExchangeExtension => Array.IndexOf(KeyExchangeAlgorithms, go.hd(9252)) >= 0;
	}
}
