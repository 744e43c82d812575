#region Using directives

using System;
using System.Text;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEXINIT (0x14)
	/// </summary>
	internal class TransportKexInit : Packet
	{
		#region Properties

		internal string[] KexAlgorithms { get; private set; }
		internal string[] ServerHostKeyAlgorithms { get; private set; }
		internal string[] EncryptionAlgorithmsClientToServer { get; private set; }
		internal string[] EncryptionAlgorithmsServerToClient { get; private set; }
		internal string[] MacAlgorithmsClientToServer { get; private set; }
		internal string[] MacAlgorithmsServerToClient { get; private set; }
		internal string[] CompressionAlgorithmsClientToServer { get; private set; }
		internal string[] CompressionAlgorithmsServerToClient { get; private set; }

		public bool FirstKexPacketFollows => _firstKexPacketFollows;

		#endregion

		public bool IsExtensionNegotiationSupported(TransportKexInit clientKexInit)
		{
			// Extension negotiation needs the server's "ext-info-s" marker and the client's
			// "ext-info-c" marker, both carried as pseudo-algorithms in the kex lists.
			return Array.IndexOf(KexAlgorithms, "ext-info-s") >= 0 && Array.IndexOf(clientKexInit.KexAlgorithms, "ext-info-c") >= 0;
		}

		public bool IsServerSideStrictKexSupported()
		{
			// Only the server list is checked; the client side of strict kex is decided elsewhere.
			return Array.IndexOf(KexAlgorithms, "kex-strict-s-v00@openssh.com") >= 0;
		}

		public bool WasCorrectGuess(TransportKexInit clientKex)
		{
			// A guess is correct only when both sides share the first kex algorithm and the first
			// host key algorithm. Empty lists never count as correct.
			if(this.KexAlgorithms.Length == 0 || clientKex.KexAlgorithms.Length == 0) return false;
			if(this.ServerHostKeyAlgorithms.Length == 0 || clientKex.ServerHostKeyAlgorithms.Length == 0) return false;
			if(this.KexAlgorithms[0] != clientKex.KexAlgorithms[0]) return false;
			if(this.ServerHostKeyAlgorithms[0] != clientKex.ServerHostKeyAlgorithms[0]) return false;
			return true;
		}

		/// <summary>
		/// Gets next first available <paramref name="serverList"/> algorithm on the client list (RFC 4253, chp.7.1).
		/// </summary>
		/// <param name="clientList">Client algorithm list.</param>
		/// <param name="serverList">Server algorithm list.</param>
		/// <returns>Algorithm name, or <b>null</b> if there is no common algorithm.</returns>
		private static string GetAlgorithm(string[] clientList, string[] serverList)
		{

			// Client preference wins: with client {a,b} and server {b,a}, the result is a.
			for(int i = 0; i < clientList.Length; i++) {
				for(int j = 0; j < serverList.Length; j++) {
					if(clientList[i] == serverList[j]) return serverList[j];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns negotiation object for further processing.
		/// </summary>
		public SshNegotiation GetNegotiation(TransportKexInit clientKex, out SshKeyExchangeAlgorithm kex, out string kexAlg, out SshHostKeyAlgorithm hostKey, out string hostKeyAlg)
		{

			// select on server's criteria
			kexAlg = GetAlgorithm(clientKex.KexAlgorithms, this.KexAlgorithms);

			HashingAlgorithmId hashAlgId;
			int groupIndex;
			int curveBitLength;
			string curveName;
			kex = SshCipher.GetKeyExchangeAlgorithm(kexAlg, out hashAlgId, out groupIndex, out curveBitLength, out curveName);

			hostKeyAlg = GetAlgorithm(clientKex.ServerHostKeyAlgorithms, this.ServerHostKeyAlgorithms);
			hostKey = SshCipher.GetHostKeyAlgorithm(hostKeyAlg);

			// No common algorithm, or an unknown one, means null and no negotiation.
			if(kex == SshKeyExchangeAlgorithm.None || hostKey == SshHostKeyAlgorithm.None) return null;

			// group exchange
			if(groupIndex == 0) {
				return new SshDiffieHellmanGroupExchangeNegotiation(hostKeyAlg, hashAlgId);
			}

			// elliptic curve
			if(groupIndex != -1) {
				return new SshDiffieHellmanOakleyNegotiation(groupIndex, hostKeyAlg, hashAlgId);
			}

			return new SshEllipticCurveDiffieHellmanNegotiation(hostKeyAlg, curveName, hashAlgId, curveBitLength);
		}

		/// <summary>
		/// Gets encryption used in channel from client to server.
		/// </summary>
		public SshSymmetricAlgorithm GetClientToServerEncryption(TransportKexInit clientKex, SshParameters parameters)
		{

			var result = new SshSymmetricAlgorithm(GetAlgorithm(clientKex.EncryptionAlgorithmsClientToServer, this.EncryptionAlgorithmsClientToServer), true, parameters);
			// A null CipherId means no usable cipher was agreed.
			if(result.CipherId == null) return null;

			return result;
		}

		/// <summary>
		/// Gets encryption used in channel from server to client.
		/// </summary>
		public SshSymmetricAlgorithm GetServerToClientEncryption(TransportKexInit clientKex, SshParameters parameters)
		{
			var result = new SshSymmetricAlgorithm(GetAlgorithm(clientKex.EncryptionAlgorithmsServerToClient, this.EncryptionAlgorithmsServerToClient), false, parameters);
			if(result.CipherId == null) return null;

			return result;
		}

		/// <summary>
		/// Gets hash/MAC used in channel from client to server.
		/// </summary>
		public SshHashAlgorithm GetClientToServerMac(TransportKexInit clientKex)
		{
			return SshHashAlgorithm.FromCipherName(GetAlgorithm(clientKex.MacAlgorithmsClientToServer, this.MacAlgorithmsClientToServer));
		}

		/// <summary>
		/// Gets hash/MAC used in channel from server to client.
		/// </summary>
		public SshHashAlgorithm GetServerToClientMac(TransportKexInit clientKex)
		{
			return SshHashAlgorithm.FromCipherName(GetAlgorithm(clientKex.MacAlgorithmsServerToClient, this.MacAlgorithmsServerToClient));
		}

		/// <summary>
		/// Gets compression used in channel from client to server.
		/// </summary>
		public string GetClientToServerCompression(TransportKexInit clientKex)
		{
			return GetCompressionAlgorithm(GetAlgorithm(clientKex.CompressionAlgorithmsClientToServer, this.CompressionAlgorithmsClientToServer));
		}

		/// <summary>
		/// Gets compression used in channel from server to client.
		/// </summary>
		public string GetServerToClientCompression(TransportKexInit clientKex)
		{
			return GetCompressionAlgorithm(GetAlgorithm(clientKex.CompressionAlgorithmsServerToClient, this.CompressionAlgorithmsServerToClient));
		}

		private static string GetCompressionAlgorithm(string alg)
		{
			// Only the two zlib names turn compression on; "none" or no match gives null.
			return alg == "zlib" || alg == "zlib@openssh.com" ? alg : null;
		}

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type         
			Write(output, (byte)PacketType.KexInit);

			// cookie           
			Write(output, _cookie, true);

			// key exchange algorithm
			Write(output, KexAlgorithms);

			// Server host key algorithm          
			Write(output, ServerHostKeyAlgorithms);

			// encryption algorithm client to server          
			Write(output, EncryptionAlgorithmsClientToServer);

			// encryption algorithm server to client          
			Write(output, EncryptionAlgorithmsServerToClient);

			// MAC client to server     
			Write(output, MacAlgorithmsClientToServer);

			// MAC server to client          
			Write(output, MacAlgorithmsServerToClient);

			// compression algorithm client to server            
			Write(output, CompressionAlgorithmsClientToServer);

			// compression algorithm server to client            
			Write(output, CompressionAlgorithmsServerToClient);

			// languages client to server            
			Write(output, _languagesClientToServer);

			// languages server to client            
			Write(output, _languagesServerToClient);

			// first kex packet follows           
			Write(output, _firstKexPacketFollows);

			// reserved           
			Write(output, (uint)0);

		}

		#endregion

		#region Construction

		public TransportKexInit(SshParameters parameters, string welcome)
		{

			// The 16-byte random cookie makes each KEXINIT, and so the exchange hash, unique.
			_cookie = new byte[16];
			Rebex.Helpers.ArrayUtils.RandomFill(_cookie, 0, _cookie.Length);

			ServerHostKeyAlgorithms = parameters.GetEnabledHostKeyAlgorithms(SshHostKeyAlgorithm.Any, SshHostKeyAlgorithm.Any, 4096);
			KexAlgorithms = parameters.GetEnabledKeyExchangeAlgorithmsClient();

			// The same lists are offered in both directions.
			EncryptionAlgorithmsClientToServer = EncryptionAlgorithmsServerToClient = parameters.GetEnabledEncryptionAlgoritms(welcome);
			MacAlgorithmsClientToServer = MacAlgorithmsServerToClient = parameters.GetEnabledMacAlgorithms(welcome);

			CompressionAlgorithmsClientToServer = CompressionAlgorithmsServerToClient = parameters.GetEnabledCompressionAlgorithms();

			// Language lists are always empty name-lists.
			_languagesClientToServer = _languagesServerToClient = new string[0];

		}

		public TransportKexInit(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)PacketType.KexInit) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// cookie
			this._cookie = parser.ReadBytes(16);

			// key exchange algorithm
			this.KexAlgorithms = parser.ReadNameList();

			// Server host key algorithm
			this.ServerHostKeyAlgorithms = parser.ReadNameList();

			// encryption algorithm client to server
			this.EncryptionAlgorithmsClientToServer = parser.ReadNameList();

			// encryption algorithm server to client
			this.EncryptionAlgorithmsServerToClient = parser.ReadNameList();

			// MAC client to server
			this.MacAlgorithmsClientToServer = parser.ReadNameList();

			// MAC server to client
			this.MacAlgorithmsServerToClient = parser.ReadNameList();

			// compression algorithm client to server
			this.CompressionAlgorithmsClientToServer = parser.ReadNameList();

			// compression algorithm server to client
			this.CompressionAlgorithmsServerToClient = parser.ReadNameList();

			// languages client to server
			this._languagesClientToServer = parser.ReadNameList();

			// languages server to client
			this._languagesServerToClient = parser.ReadNameList();

			// first kex packet follows
			this._firstKexPacketFollows = parser.ReadBoolean();

			// reserved
			parser.ReadUInt32();

		}

		#endregion

		#region Fields

		private byte[] _cookie;
		private string[] _languagesClientToServer;
		private string[] _languagesServerToClient;
		private bool _firstKexPacketFollows;

		#endregion

	}

}
