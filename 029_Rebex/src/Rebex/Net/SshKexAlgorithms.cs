/*
 * Holds the eight name lists of an SSH key exchange offer: key exchange, server host key, and
 * per-direction encryption, MAC and compression algorithms. Instances are built only through the
 * two internal constructors, either from separate arrays or from a KexInitInfo, and are read
 * through the public getters. Each getter returns the stored array itself, so changes to its
 * elements are seen by every holder of the instance.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Algorithm lists offered during SSH key exchange.
	/// </summary>
	[Serializable]
	public class SshKexAlgorithms
	{
		private string[] _kexAlgorithms;
		private string[] _serverHostKeyAlgorithms;
		private string[] _encryptionClientToServer;
		private string[] _encryptionServerToClient;
		private string[] _macClientToServer;
		private string[] _macServerToClient;
		private string[] _compressionClientToServer;
		private string[] _compressionServerToClient;

		/// <summary>
		/// Stores each argument as given, without copying, so the caller and this instance share
		/// the same arrays; null arguments stay null.
		/// </summary>
		internal SshKexAlgorithms(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			_kexAlgorithms = kexAlgorithms;
			_serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			_encryptionClientToServer = encryptionClientToServer;
			_encryptionServerToClient = encryptionServerToClient;
			_macClientToServer = macClientToServer;
			_macServerToClient = macServerToClient;
			_compressionClientToServer = compressionClientToServer;
			_compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Clones each list so that later changes to the arrays held by info do not reach this
		/// instance. Clone on a string array copies only the element references, which is enough
		/// because strings are immutable. If any list in info is null, a NullReferenceException is
		/// thrown here.
		/// </summary>
		internal SshKexAlgorithms(KexInitInfo info)
		{
			_compressionClientToServer = (string[])info.CompressionClientToServer.Clone();
			_compressionServerToClient = (string[])info.CompressionServerToClient.Clone();
			_encryptionClientToServer = (string[])info.EncryptionClientToServer.Clone();
			_encryptionServerToClient = (string[])info.EncryptionServerToClient.Clone();
			_kexAlgorithms = (string[])info.KexAlgorithms.Clone();
			_macClientToServer = (string[])info.MacClientToServer.Clone();
			_macServerToClient = (string[])info.MacServerToClient.Clone();
			_serverHostKeyAlgorithms = (string[])info.ServerHostKeyAlgorithms.Clone();
		}

		public string[] CompressionClientToServer
		{
			get { return _compressionClientToServer; }
			private set { _compressionClientToServer = value; }
		}

		public string[] CompressionServerToClient
		{
			get { return _compressionServerToClient; }
			private set { _compressionServerToClient = value; }
		}

		public string[] EncryptionClientToServer
		{
			get { return _encryptionClientToServer; }
			private set { _encryptionClientToServer = value; }
		}

		public string[] EncryptionServerToClient
		{
			get { return _encryptionServerToClient; }
			private set { _encryptionServerToClient = value; }
		}

		public string[] KexAlgorithms
		{
			get { return _kexAlgorithms; }
			private set { _kexAlgorithms = value; }
		}

		public string[] MacClientToServer
		{
			get { return _macClientToServer; }
			private set { _macClientToServer = value; }
		}

		public string[] MacServerToClient
		{
			get { return _macServerToClient; }
			private set { _macServerToClient = value; }
		}

		public string[] ServerHostKeyAlgorithms
		{
			get { return _serverHostKeyAlgorithms; }
			private set { _serverHostKeyAlgorithms = value; }
		}
	}
}
