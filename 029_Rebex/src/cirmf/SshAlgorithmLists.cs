/*
 * Holds the eight algorithm name lists used by an SSH connection: key exchange, host key, and, for
 * each direction, encryption, MAC and compression. They are filled once by one of two internal
 * constructors and cannot be reassigned afterward, because every setter is private. Two marker
 * properties report whether the key exchange list contains particular entries.
 */
namespace cirmf
{
	using System;
	using System.Formats.Asn1;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using cirmf;

	public class SshAlgorithmLists
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] keyExchangeAlgorithms;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] hostKeyAlgorithms;

		/// <summary>
		/// Each getter returns the stored array itself, so element changes made through it are seen
		/// by every later reader of this object.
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

		public string[] KeyExchangeAlgorithms
		{
			get
			{
				return keyExchangeAlgorithms;
			}
			private set
			{
				keyExchangeAlgorithms = value;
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

		public string[] HostKeyAlgorithms
		{
			get
			{
				return hostKeyAlgorithms;
			}
			private set
			{
				hostKeyAlgorithms = value;
			}
		}

		/// <summary>
		/// Array.IndexOf compares with string equality, which is exact and case-sensitive, and
		/// returns -1 when the entry is absent. It throws ArgumentNullException if
		/// KeyExchangeAlgorithms was built as null.
		/// </summary>
		public bool HasFirstKeyExchangeMarker => Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(6449)) >= 0;

		public bool HasSecondKeyExchangeMarker => Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(6479)) >= 0;

		/// <summary>
		/// Keeps the caller's arrays by reference, so the caller and this object share the same
		/// arrays. Null arguments are accepted here.
		/// </summary>
		internal SshAlgorithmLists(string[] keyExchange, string[] hostKey, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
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
		/// Each list is a shallow Clone, so later changes to the source's arrays do not reach this
		/// object. A null list in the source throws NullReferenceException at that step.
		/// </summary>
		internal SshAlgorithmLists(xayuy source)
		{
			CompressionClientToServer = (string[])source.cidmv.Clone();
			CompressionServerToClient = (string[])source.uuznj.Clone();
			EncryptionClientToServer = (string[])source.fdajc.Clone();
			EncryptionServerToClient = (string[])source.cooli.Clone();
			KeyExchangeAlgorithms = (string[])source.aemgz.Clone();
			MacClientToServer = (string[])source.vrkfm.Clone();
			MacServerToClient = (string[])source.mioue.Clone();
			HostKeyAlgorithms = (string[])source.ndcnq.Clone();
		}
	}
}
