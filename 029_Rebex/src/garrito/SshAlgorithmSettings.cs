/*
 * Holds eight lists of SSH algorithm names: key exchange, server host key, and encryption, MAC and
 * compression for each direction. Instances are built internally, either from eight arrays passed
 * in or by copying the arrays of an lxcvh, and outside code can read the lists but not reassign
 * them.
 */
using System;

namespace garrito
{
	[Serializable]
	public class SshAlgorithmSettings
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
		/// Each getter returns the stored array itself, so a caller can still overwrite its
		/// elements even though the private setter blocks replacing the array.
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
		/// Stores the given arrays by reference with no copy or null check, so later changes a
		/// caller makes to these arrays show through the properties, and a null argument leaves
		/// that property null.
		/// </summary>
		internal SshAlgorithmSettings(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
		/// Clone makes a new array per field, so later edits to the source arrays do not reach this
		/// instance; a null source field makes that Clone call throw NullReferenceException.
		/// </summary>
		internal SshAlgorithmSettings(lxcvh source)
		{
			CompressionClientToServer = (string[])source.bxdsa.Clone();
			CompressionServerToClient = (string[])source.aoaos.Clone();
			EncryptionClientToServer = (string[])source.igwid.Clone();
			EncryptionServerToClient = (string[])source.hggrw.Clone();
			KexAlgorithms = (string[])source.dviuh.Clone();
			MacClientToServer = (string[])source.khkmd.Clone();
			MacServerToClient = (string[])source.jtcra.Clone();
			ServerHostKeyAlgorithms = (string[])source.inlrn.Clone();
		}
	}
}
