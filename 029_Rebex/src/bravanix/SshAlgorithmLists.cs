/*
 * Holds the algorithm name lists negotiated in an SSH key exchange: key exchange, server host key,
 * and separate client-to-server and server-to-client lists for encryption, MAC and compression.
 * The lists are public to read, and only the two constructors set them. One constructor takes the
 * arrays directly and the other copies them from a njbpc object.
 */
using System;
using bravanix;

namespace bravanix
{
	[Serializable]
	public class SshAlgorithmLists
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] kexAlgorithms;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// The getter returns the stored array itself, not a copy, so a caller can change its
		/// elements even though the setter is private; the other seven properties behave the same
		/// way.
		/// </summary>
		public string[] CompressionClientToServer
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

		public string[] CompressionServerToClient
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

		public string[] EncryptionClientToServer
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

		public string[] EncryptionServerToClient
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

		public string[] KexAlgorithms
		{
			get
			{
				return kexAlgorithms;
			}
			private set
			{
				kexAlgorithms = value;
			}
		}

		public string[] MacClientToServer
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

		public string[] MacServerToClient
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

		public string[] ServerHostKeyAlgorithms
		{
			get
			{
				return serverHostKeyAlgorithms;
			}
			private set
			{
				serverHostKeyAlgorithms = value;
			}
		}

		/// <summary>
		/// Each array reference is stored as given, with no copy and no null check, so later
		/// changes the caller makes to these arrays show through the properties.
		/// </summary>
		internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
		/// Each array is cloned, so later changes to keyExchangeInit's arrays do not reach this
		/// object; Array.Clone copies only the array, which is enough because strings are
		/// immutable. A null keyExchangeInit, or any null array in it, throws
		/// NullReferenceException.
		/// </summary>
		internal SshAlgorithmLists(njbpc keyExchangeInit)
		{
			CompressionClientToServer = (string[])keyExchangeInit.fmkkf.Clone();
			CompressionServerToClient = (string[])keyExchangeInit.leqdu.Clone();
			EncryptionClientToServer = (string[])keyExchangeInit.elohq.Clone();
			EncryptionServerToClient = (string[])keyExchangeInit.kdejm.Clone();
			KexAlgorithms = (string[])keyExchangeInit.nwyhi.Clone();
			MacClientToServer = (string[])keyExchangeInit.kmiju.Clone();
			MacServerToClient = (string[])keyExchangeInit.uifbs.Clone();
			ServerHostKeyAlgorithms = (string[])keyExchangeInit.fycfq.Clone();
		}
	}
}
