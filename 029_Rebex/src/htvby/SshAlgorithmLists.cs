/*
 * Holds the eight algorithm-name lists used in SSH negotiation: key exchange, server host key, and
 * per-direction encryption, MAC and compression. Both constructors set every list through the
 * private setters, so once construction finishes the public surface offers only getters. The first
 * constructor keeps the arrays it is handed, while the second copies each array from a mujia
 * instance.
 */
namespace htvby
{
	public class SshAlgorithmLists
	{
		private string[] _compressionClientToServer;

		private string[] _compressionServerToClient;

		private string[] _encryptionClientToServer;

		private string[] _encryptionServerToClient;

		private string[] _kexAlgorithms;

		private string[] _macClientToServer;

		private string[] _macServerToClient;

		private string[] _serverHostKeyAlgorithms;

		/// <summary>
		/// Stores each array reference as given, with no copying or null checks, so later edits the
		/// caller makes to these arrays show through the getters.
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
		/// Clones each array so later changes to the source's arrays do not reach this object; a
		/// null array on the source makes its Clone call throw NullReferenceException.
		/// </summary>
		internal SshAlgorithmLists(mujia source)
		{
			CompressionClientToServer = (string[])source.wrtow.Clone();
			CompressionServerToClient = (string[])source.gndle.Clone();
			EncryptionClientToServer = (string[])source.xbsqw.Clone();
			EncryptionServerToClient = (string[])source.euxaw.Clone();
			KexAlgorithms = (string[])source.qossp.Clone();
			MacClientToServer = (string[])source.ewoje.Clone();
			MacServerToClient = (string[])source.nehwe.Clone();
			ServerHostKeyAlgorithms = (string[])source.itkaf.Clone();
		}

		/// <summary>
		/// Each getter returns the stored array itself, not a copy, so element changes made through
		/// it persist in this object.
		/// </summary>
		public string[] CompressionClientToServer
		{
			get
			{
				return _compressionClientToServer;
			}
			private set
			{
				_compressionClientToServer = value;
			}
		}

		public string[] CompressionServerToClient
		{
			get
			{
				return _compressionServerToClient;
			}
			private set
			{
				_compressionServerToClient = value;
			}
		}

		public string[] EncryptionClientToServer
		{
			get
			{
				return _encryptionClientToServer;
			}
			private set
			{
				_encryptionClientToServer = value;
			}
		}

		public string[] EncryptionServerToClient
		{
			get
			{
				return _encryptionServerToClient;
			}
			private set
			{
				_encryptionServerToClient = value;
			}
		}

		public string[] KexAlgorithms
		{
			get
			{
				return _kexAlgorithms;
			}
			private set
			{
				_kexAlgorithms = value;
			}
		}

		public string[] MacClientToServer
		{
			get
			{
				return _macClientToServer;
			}
			private set
			{
				_macClientToServer = value;
			}
		}

		public string[] MacServerToClient
		{
			get
			{
				return _macServerToClient;
			}
			private set
			{
				_macServerToClient = value;
			}
		}

		public string[] ServerHostKeyAlgorithms
		{
			get
			{
				return _serverHostKeyAlgorithms;
			}
			private set
			{
				_serverHostKeyAlgorithms = value;
			}
		}
	}
}
