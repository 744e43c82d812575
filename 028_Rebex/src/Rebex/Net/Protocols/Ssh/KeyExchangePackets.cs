using System.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
	#region key exchange

	/// <summary>
	/// Base class for accepting a particular host key algorithm.
	/// </summary>
	internal abstract class HXN
	{
		/// <summary>
		/// Checks whether the host key is acceptable.
		/// </summary>
		/// <param name="key"> Public host key. </param>
		/// <returns> True, if the key is acceptable, false otherwise. </returns>
		public abstract bool N(SshPublicKey key);
	}

	/// <summary>
	/// Represents an object that negotiates keys used for SSH2 session.
	/// </summary>
	internal class XXN
	{
		#region fields

		private readonly ZZA selector;
		private readonly IFM session;
		/// <summary>
		/// Determines which side this end plays; JEA.D is treated as the server role throughout.
		/// </summary>
		private readonly JEA direction;
		private byte[] clientVersion;
		private byte[] serverVersion;
		private byte[] serverKexInit;
		private byte[] clientKexInit;
		private string encryptorDescription;
		private string decryptorDescription;
		private OGM outCipher;
		private OGM inCipher;
		private Rebex.Security.Cryptography.HashingAlgorithm outMac;
		private Rebex.Security.Cryptography.HashingAlgorithm inMac;
		private int outMacKeySize;
		private int inMacKeySize;
		private string outCompression;
		private string inCompression;
		private NXN keyExchange;
		private Rebex.Security.Cryptography.HashingAlgorithm keyExchangeHash;
		private bool newKeysSent;
		/// <summary>
		/// Set when the peer has sent a guessed key exchange packet that the negotiated algorithms
		/// do not match, so that packet must be dropped.
		/// </summary>
		private bool ignoreNextPacket;
		private Rebex.Security.Cryptography.HashingAlgorithm incomingMac;
		private System.Security.Cryptography.ICryptoTransform incomingDecryptor;
		private string incomingCompression;
		private byte[] exchangeHash;
		/// <summary>
		/// Set on the server's first exchange when the client offers ext-info-c: SSH_MSG_EXT_INFO follows NEWKEYS.
		/// </summary>
		private bool sendExtensionInfo;

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the cKeyNegotiator
		/// class.
		/// </summary>
		/// <param name="selector"> algorithm selector. </param>
		/// <param name="session"> Parent session. </param>
		/// <param name="direction"> Local designated direction. </param>
		public XXN(ZZA selector, IFM session, JEA direction)
		{
			this.selector = selector;
			this.session = session;
			this.direction = direction;
		}

		#endregion

		#region methods

		/// <summary>
		/// Generates payload for SSH_MSG_KEXINIT message.
		/// </summary>
		/// <returns> SSH_MSG_KEXINIT payload. </returns>
		public Rebex.Net.Protocols.Ssh.Packets.NDM WE()
		{
			// get possibilities
			string[] keyExArray = selector.V();
			string[] hostKeyalgArray = selector.L();
			string[] encAlgC2SArray = selector.C();
			string[] encAlgS2CArray = selector.J();
			string[] compMACArray = selector.N();
			// the server offers ext-info-s on its first exchange only
			if (direction == JEA.D && session.RA == null)
				keyExArray = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(keyExArray, "ext-info-s"));

			return new Rebex.Net.Protocols.Ssh.Packets.NDM(keyExArray, hostKeyalgArray, encAlgC2SArray, encAlgS2CArray, compMACArray);
		}

		/// <summary>
		/// Initializes the key negotiation by storing the relevant values locally
		/// and selecting algorithms.
		/// </summary>
		/// <param name="localVersion"> Local version string. </param>
		/// <param name="remoteVersion"> Remote version string.</param>
		/// <param name="localKexInit"> SSH_MSG_KEXINIT packet
		/// sent from the local side. </param>
		/// <param name="remoteKexInit"> SSH_MSG_KEXINIT packet
		/// sent from the remote side. </param>
		public void AE(byte[] localVersion, byte[] remoteVersion, Rebex.Net.Protocols.Ssh.Packets.NDM localKexInit, Rebex.Net.Protocols.Ssh.Packets.NDM remoteKexInit)
		{
			#region local init variables

			Rebex.Net.Protocols.Ssh.Packets.NDM clientInit, serverInit;

			// server and client customization, there is code with parameters:
			// clientVersion, serverVersion, clientInit, serverInit as if the
			// current side was server
			if (direction == JEA.D)
			{
				// set server role
				clientVersion = remoteVersion;
				serverVersion = localVersion;
				// set role parameters  
				clientInit = remoteKexInit;
				serverInit = localKexInit;
			}
			else
			{
				// set client role
				clientVersion = localVersion;
				serverVersion = remoteVersion;
				// change parameters as if it was the server
				clientInit = localKexInit;
				serverInit = remoteKexInit;
			}

			// compute payload for exchange hash computation
			Rebex.IO.PX writer = new Rebex.IO.PX();

			// compute server kex init packet payload
			((Rebex.IO.QX)serverInit).EF(writer);
			// The same writer is reused, so O() must clear it between the two payloads.
			serverKexInit = writer.B();
			writer.O();

			// compute client kex init payload
			((Rebex.IO.QX)clientInit).EF(writer);
			clientKexInit = writer.B();
			writer.O();

			// key exchange
			string keyExAlg = serverInit.UM(clientInit);
			string hostKeyAlg = serverInit.IM(clientInit);
			sendExtensionInfo = direction == JEA.D && session.RA == null
				&& new Rebex.Net.Protocols.Ssh.Packets.NDM(new string[] { "ext-info-c" }, null, null, null, null).UM(clientInit) != null;

			// keyExchange is created only when both algorithms were agreed; the missing ones are
			// reported below, after every choice has been computed.
			if (hostKeyAlg != null && keyExAlg != null)
				keyExchange = session.PF(keyExAlg, hostKeyAlg);


			// encryption algorithm
			string outAlgName = serverInit.HM(clientInit);
			string inAlgName = serverInit.XM(clientInit);
			string outHashAlgName = serverInit.FM(clientInit);
			string inHashAlgName = serverInit.KM(clientInit);

			// The second argument tells the cipher whether it encrypts in this role, so the out
			// and in choices are built oppositely on server and client.
			outCipher = selector.T(outAlgName, direction != JEA.D);
			inCipher = selector.T(inAlgName, direction == JEA.D);

			outMac = selector.Q(outHashAlgName, out outMacKeySize);
			inMac = selector.Q(inHashAlgName, out inMacKeySize);

			// compression
			outCompression = serverInit.SM(clientInit);
			inCompression = serverInit.QM(clientInit);
			#endregion

			#region local post-init actions

			if (hostKeyAlg == null)
				throw new AFM(true, true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "No common host key algorithms.");

			if (keyExAlg == null || keyExchange == null)
				throw new AFM(true, true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "No common key exchange algorithms.");

			if (outCipher == null || inCipher == null)
				throw new AFM(true, true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "No common cipher algorithms.");

			if (outMac == null || inMac == null)
				throw new AFM(true, true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "No common MAC algorithms.");

			if (outCompression == null || inCompression == null)
				throw new AFM(true, true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "No common compression algorithms.");

			// should we ignore the following packet?
			bool kexPacketMismatch = (serverInit.NM != clientInit.NM) || (serverInit.MM != clientInit.MM);
			ignoreNextPacket = (remoteKexInit.GM && kexPacketMismatch);
			keyExchangeHash = selector.R(keyExAlg);
			if (keyExchangeHash == null)
			{
				// This check is reached only after keyExAlg was found non-null above, so a null
				// hash means the selector has no hash for that algorithm.
				throw new AFM(false, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Wrong key exchange algorithms.");
			}

			// log the cipherinfo
			string inDesignation = string.Format("{0}/{1}", inAlgName, inHashAlgName);
			string outDesignation = string.Format("{0}/{1}", outAlgName, outHashAlgName);

			if (direction == JEA.D)
			{
				encryptorDescription = inDesignation;
				decryptorDescription = outDesignation;
			}
			else
			{
				encryptorDescription = outDesignation;
				decryptorDescription = inDesignation;
			}
			session.CipherInfo = encryptorDescription;

			session.YA(Rebex.LogLevel.Debug, "Performing key exchange using {0} with {1}.", new object[] { keyExAlg, hostKeyAlg });
			// For the server role this call may send nothing; the exchange then proceeds as the
			// client's packets arrive.
			keyExchange.KE(keyExchangeHash, clientVersion, serverVersion, clientKexInit, serverKexInit);
			#endregion

		}

		/// <summary>
		/// Derives the keys, sends the SSH_MSG_NEWKEYS message and initializes
		/// outgoing encryption.
		/// </summary>
		private void SendNewKeys()
		{
			byte[] sharedSecret = keyExchange.SE;
			exchangeHash = keyExchange.QE;
			byte[] sessionId = session.RA;
			// The first exchange hash becomes the session id. A later rekey keeps that id while K
			// and H change.
			if (sessionId == null)
			{
				sessionId = exchangeHash;
			}

			// generate the keys
			GXN generator = new GXN(keyExchangeHash, sharedSecret, exchangeHash, sessionId);
			// Letters A to F give the client-to-server IV, server-to-client IV, the two encryption
			// keys and the two MAC keys. "out" here follows the client-to-server direction, not
			// the local side.
			outCipher.ME(generator.I('A', outCipher.IVSize));
			inCipher.ME(generator.I('B', inCipher.IVSize));
			outCipher.NE(generator.I('C', outCipher.KeySize));
			inCipher.NE(generator.I('D', inCipher.KeySize));
			outMac.SetKey(generator.I('E', outMacKeySize));
			inMac.SetKey(generator.I('F', inMacKeySize));

			Rebex.Security.Cryptography.HashingAlgorithm encryptMac;
			OGM encryptCipher;
			Rebex.Security.Cryptography.HashingAlgorithm decryptMac;
			OGM decryptCipher;
			string decryptCompression, encryptCompression;
			// For the server, the client-to-server keys are used to decrypt, so the in and out
			// sets are swapped.
			if (direction == JEA.D)
			{
				encryptCompression = inCompression;
				decryptCompression = outCompression;
				encryptCipher = inCipher;
				decryptCipher = outCipher;
				encryptMac = inMac;
				decryptMac = outMac;
			}
			else
			{
				encryptCompression = outCompression;
				decryptCompression = inCompression;
				encryptCipher = outCipher;
				decryptCipher = inCipher;
				encryptMac = outMac;
				decryptMac = inMac;
			}

			// send new keys
			Rebex.Net.Protocols.Ssh.Packets.GKN packet = new Rebex.Net.Protocols.Ssh.Packets.GKN();
			// NEWKEYS is sent before the outgoing transform is replaced, so NEWKEYS itself still
			// goes out under the old keys; both happen under the send lock, so a packet sent by
			// another thread cannot fall between them.
			EZA compression;
			lock (session.SendLock)
			{
				session.TA(packet);

				// initialize outgoing encryption
				compression = selector.Z(encryptCompression, true);
				session.OA(encryptMac, encryptCipher.YE(), compression);

				// tell the client which signature algorithms its user keys may use
				if (sendExtensionInfo)
				{
					Rebex.Net.Servers.ExtensionInfo info = new Rebex.Net.Servers.ExtensionInfo();
					info.SetAlgorithms(new string[] { "rsa-sha2-256", "rsa-sha2-512", "ssh-rsa", "ecdsa-sha2-nistp256", "ecdsa-sha2-nistp384", "ecdsa-sha2-nistp521", "ssh-dss" });
					session.TA(info);
				}
			}

			// log the algorithms
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(string.Format("Current encryptor is {0}", encryptorDescription));
			if (compression != null)
			{
				sb.Append(string.Format(" with {0} compression", encryptCompression));
			}

			sb.Append('.');
			session.YA(Rebex.LogLevel.Debug, sb.ToString());

			// remember the incoming algorithms until SSH_MSG_NEWKEYS is received
			incomingMac = decryptMac;
			// Incoming keys are kept pending until the peer's NEWKEYS arrives; packets before it
			// are still read with the old keys.
			incomingDecryptor = decryptCipher.YE();
			incomingCompression = decryptCompression;
			newKeysSent = true;
		}


		/// <summary>
		/// Processes and incoming packet for key exchange procedure.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="reader"> Packet reader. </param>
		internal void OE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX reader)
		{
			try
			{
				switch (packetType)
				{
					case Rebex.Net.Protocols.Ssh.Packets.YDM.B: // SSH_MSG_NEWKEYS
						{
							// NEWKEYS is accepted only after this side has sent its own; an
							// earlier one falls through to the unexpected-packet error.
							if (newKeysSent)
							{
								// wait for new keys
								Rebex.Net.Protocols.Ssh.Packets.GKN packet = new Rebex.Net.Protocols.Ssh.Packets.GKN(reader);

								// initialize incoming encryption
								EZA compression = selector.Z(incomingCompression, false);
								session.HA(incomingMac, incomingDecryptor, compression);

								// log the algorithms
								System.Text.StringBuilder sb = new System.Text.StringBuilder();
								sb.Append(string.Format("Current decryptor is {0}", decryptorDescription));
								if (compression != null)
								{
									sb.Append(string.Format(" with {0} compression", incomingCompression));
								}

								sb.Append('.');
								session.YA(Rebex.LogLevel.Debug, sb.ToString());
								return;
							}

							break;
						}
					default:
						{
							// Message numbers 30 to 49 are key-exchange-specific. They are
							// processed only until this side sends NEWKEYS; after that they count
							// as unexpected.
							if ((!newKeysSent) && ((int)packetType >= 30 && (int)packetType <= 49))
							{
								// ignore the spurious packet
								if (ignoreNextPacket)
								{
									// Only one packet is dropped, the peer's wrong first guess;
									// the flag is cleared so the next one is processed.
									ignoreNextPacket = false;
								}
								else
								{
									// pass the packet to the concrete algorithm for processing
									if (!keyExchange.WE(packetType, reader))
									{
										// SendNewKeys after we got signal from the algorithm
										SendNewKeys();
									}
								}
								return;
							}

							break;
						}
				}
			}
			catch (AFM e)
			{
				// Protocol errors are rewrapped as they are, while any other exception becomes a
				// generic key exchange failure with the first flag false.
				throw new AFM(e);
			}
			catch (System.Exception e)
			{
				throw new AFM(false, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Key exchange failed.", e);
			}

			// received a packet in unexpected state
			throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets a value indicating whether the computed session id. 
		/// </summary>
		/// <value> session id. </value>
		public byte[] QE
		{
			get { return exchangeHash; }
		}
		#endregion
	}

	/// <summary>
	/// Base class for all SSH2 algorithms. Contains common members and functions.
	/// </summary>
	internal abstract class FXN
	{
		#region members

		/// <summary>
		/// Packet sequence number.
		/// </summary>
		protected readonly byte[] N;
		/// <summary>
		/// Packet sequence number.
		/// </summary>
		protected uint M;

		/// <summary>
		/// Symmetric encrypter.
		/// </summary>
		protected readonly System.Security.Cryptography.ICryptoTransform U;

		/// <summary>
		/// Size of the input encryption block.
		/// </summary>
		protected readonly int I;
		/// <summary>
		/// Length of the block the encrypter processes.
		/// </summary>
		protected readonly int Q;
		/// <summary>
		/// MAC hasher.
		/// </summary>
		protected readonly Rebex.Security.Cryptography.IHashTransform L;
		/// <summary>
		/// MAC size in bytes.
		/// </summary>
		protected readonly int O;

		/// <summary>
		/// MAC signature of the current packet.
		/// </summary>
		protected byte[] D;
		/// <summary>
		/// MAC signature data length.
		/// </summary>
		protected int C;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the Transform class.
		/// </summary>
		public FXN()
		{
			// N holds the sequence number M as 4 big-endian bytes, ready for the MAC input; EE
			// keeps the two in step.
			N = new byte[4];
			D = new byte[0];
			Q = 8;
			// Before encryption is enabled, an 8-byte block size is used for padding.
			I = 8;
		}

		/// <summary>
		/// Initializes a new instance of the Transform class.
		/// </summary>
		/// <param name="transform"> Base transform. </param>
		/// <param name="hash"> MAC hashing algorithm. </param>
		/// <param name="encryptor"> Packet encrypter. </param>
		public FXN(FXN transform, Rebex.Security.Cryptography.HashingAlgorithm hash, System.Security.Cryptography.ICryptoTransform encryptor)
		{
			// The sequence number continues across a rekey; N and D are the same array instances
			// as the previous transform's, not copies.
			N = transform.N;
			M = transform.M;
			D = transform.D;

			U = encryptor;
			I = encryptor.InputBlockSize;
			// Block length is never below 8, even for ciphers with smaller input blocks.
			Q = System.Math.Max(I, 8);

			L = hash.CreateTransform();
			O = L.HashSize / 8;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets a value indicating whether no encryption is used.
		/// </summary>
		/// <value>
		/// true if no encryption is used, false otherwise.
		/// </value>
		public bool J
		{
			get
			{
				// A null transform or one with a 1-byte input block is reported as no encryption.
				return U == null || U.InputBlockSize == 1;
			}
		}


		/// <summary>
		/// Gets the encryption block length.
		/// </summary>
		/// <value> Encryption block length. </value>
		public int B
		{
			get { return Q; }
		}

		/// <summary>
		/// Gets the packet sequence number of the next packet.
		/// </summary>
		/// <value> Packet sequence number of the next packet. </value>
		public uint PE
		{
			get { return this.M; }
		}
		#endregion

		#region methods

		/// <summary>
		/// Increments the sequence number. It wraps itself when it
		/// overflows an uint.
		/// </summary>
		protected void EE()
		{
			this.M++;
			// The carry runs from the low byte upward. For example, 0x000000FF becomes 0x00000100.
			// At 0xFFFFFFFF all bytes and M wrap to 0 together, because uint arithmetic is
			// unchecked by default.
			if (++this.N[3] == 0 &&
				++this.N[2] == 0 &&
				++this.N[1] == 0)
				this.N[0]++;
		}
		#endregion
	}
	#endregion
}
