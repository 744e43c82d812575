using System.Buffers;
using System.Buffers.Text;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

namespace srzqn {
	/// <summary>
	///  Session security settings agreed with the server.
	/// </summary>
	public class SshAgreedAlgorithms
	{
		/// <summary>
		/// Each direction keeps its own list because client to server and server to client may
		/// agree on different algorithms.
		/// </summary>
		string[] compressionClientToServer_val;
		string[] compressionServerToClient_val;
		string[] encryptionClientToServer_val;
		string[] encryptionServerToClient_val;
		/// <summary>
		/// Key exchange and host key lists apply to the whole session, so they have no
		/// per-direction pair.
		/// </summary>
		string[] keyExchangeAlgorithms_val;
		string[] macClientToServer_val;
		string[] macServerToClient_val;
		string[] serverHostKeyAlgorithms_val;

		/// <summary>
		/// Stores the given arrays as they are, with no copy and no null check, so a caller that
		/// keeps and later changes an array changes what these properties return.
		/// </summary>
		internal SshAgreedAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
			this.KeyExchangeAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copies each list out of the agreement so later changes to that agreement's arrays do not
		/// show through these properties; each source array must be non-null or Clone throws
		/// NullReferenceException.
		/// </summary>
		internal SshAgreedAlgorithms(ntfyd agreement) {
			// Assignment order here differs from the other constructor but has no effect, since
			// each property only stores its own field.
			CompressionClientToServer = (string[]) agreement.fqbnr.Clone();
			CompressionServerToClient = (string[]) agreement.wtzoa.Clone();
			EncryptionClientToServer = (string[]) agreement.wylkf.Clone();
			EncryptionServerToClient = (string[]) agreement.lbemf.Clone();
			KeyExchangeAlgorithms = (string[]) agreement.piaqv.Clone();
			MacClientToServer = (string[]) agreement.pxfbj.Clone();
			MacServerToClient = (string[]) agreement.tulpx.Clone();
			ServerHostKeyAlgorithms = (string[]) agreement.cqjvm.Clone();
		}

		/// <summary>
		///  Gets the compression algorithms agreed with server for client to server communication.
		/// </summary>
		public string[] CompressionClientToServer {
			// Getters return the stored array itself, not a copy, so a caller can change its
			// elements in place even though the setter is private.
			get { return compressionClientToServer_val; }
			private set { compressionClientToServer_val = value; }
		}

		/// <summary>
		///  Gets the compression algorithms agreed with server for server to client communication.
		/// </summary>
		public string[] CompressionServerToClient {
			get { return compressionServerToClient_val; }
			private set { compressionServerToClient_val = value; }
		}

		/// <summary>
		///  Gets the encryption algorithms agreed with server for client to server communication.
		/// </summary>
		public string[] EncryptionClientToServer {
			get { return encryptionClientToServer_val; }
			private set { encryptionClientToServer_val = value; }
		}

		/// <summary>
		///  Gets the encryption algorithms agreed with server for server to client communication.
		/// </summary>
		public string[] EncryptionServerToClient {
			get { return encryptionServerToClient_val; }
			private set { encryptionServerToClient_val = value; }
		}

		/// <summary>
		///  Gets the key exchange algorithms agreed with server for session.
		/// </summary>
		public string[] KeyExchangeAlgorithms {
			get { return keyExchangeAlgorithms_val; }
			private set { keyExchangeAlgorithms_val = value; }
		}

		/// <summary>
		///  Gets the MAC algorithms agreed with server for client to server communication.
		/// </summary>
		public string[] MacClientToServer {
			get { return macClientToServer_val; }
			private set { macClientToServer_val = value; }
		}

		/// <summary>
		///  Gets the MAC algorithms agreed with server for server to client communication.
		/// </summary>
		public string[] MacServerToClient {
			get { return macServerToClient_val; }
			private set { macServerToClient_val = value; }
		}

		/// <summary>
		///  Gets the server host key algorithms agreed with server for session.
		/// </summary>
		public string[] ServerHostKeyAlgorithms {
			get { return serverHostKeyAlgorithms_val; }
			private set { serverHostKeyAlgorithms_val = value; }
		}
	}
}
