using System;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	#region key exchange

	/// <summary>
	/// Base class for key exchange algorithms.
	/// </summary>
	internal abstract class NXN
	{
		#region members

		/// <summary>
		/// Shared inputs to the exchange hash, set by KE: hash algorithm, client and server
		/// versions, client and server KEXINIT payloads.
		/// </summary>
		protected HashingAlgorithm N;
		protected byte[] M, U, I, Q;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm.
		/// </summary>
		protected NXN()
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Initializes the algorithm.
		/// </summary>
		/// <param name="hash"> Hashing algorithm. </param>
		/// <param name="clientVersion"> Client version string. </param>
		/// <param name="serverVersion"> Server version string. </param>
		/// <param name="clientKexInitPacket"> Client KEXINIT packet. </param>
		/// <param name="serverKexInitPacket"> Server KEXINIT packet. </param>
		public virtual void KE(Rebex.Security.Cryptography.HashingAlgorithm hash, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInitPacket, byte[] serverKexInitPacket)
		{
			// These must be set before WE runs, because every subclass's exchange hash reads them.
			this.N = hash;
			this.M = clientVersion;
			this.U = serverVersion;
			this.I = clientKexInitPacket;
			this.Q = serverKexInitPacket;
		}

		/// <summary>
		/// Processes the SSH2 key exchange packets received.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="packet"> Packet payload. </param>
		/// <returns> true, if the algorithm has just sent new packet,
		/// false if the exchange has finished. </returns>
		public abstract bool WE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX packet);

		/// <summary>
		/// Gets the computed shared secret.
		/// </summary>
		/// <value> Shared secret. </value>
		public abstract byte[] SE
		{
			get;
		}


		/// <summary>
		/// Gets the exchange hash value.
		/// </summary>
		/// <value> Exchange hash value. </value>
		public abstract byte[] QE
		{
			get;
		}

		#endregion
	}

	/// <summary>
	/// DiffieHellman key exchange algorithms implementation.
	/// </summary>
	internal class MXN : NXN
	{
		#region members

		/// <summary>
		/// Client-side Diffie-Hellman. In fixed-group mode the group comes from secretKeyBits; in
		/// group exchange the server supplies it.
		/// </summary>
		private readonly bool groupExchange;
		private readonly UKN sender;
		private readonly string serverKeyAlgorithm;

		private int phase;
		private byte[] publicKey, sharedSecret, exchangeHash;
		private Rebex.Security.Cryptography.AsymmetricKeyAlgorithm keyAlgorithm;
		private Rebex.Security.Cryptography.DiffieHellmanParameters parameters;
		private int requestedKeySize;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm for the client.
		/// </summary>
		/// <param name="sender"> Packet sender. </param>
		/// <param name="serverKeyAlg"> Algorithm for verifying the server. </param>
		/// <param name="secretKeyBits"> Number of bits of the secret key. </param>
		public MXN(UKN sender, string serverKeyAlg, int secretKeyBits) : this(sender, serverKeyAlg)
		{
			groupExchange = false;
			// Calls the two-argument constructor first, which sets groupExchange to true; this
			// line then overrides it to false.
			parameters = new Rebex.Security.Cryptography.DiffieHellmanParametersCache().GetDiffieHellmanParameters(secretKeyBits);
		}

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm for the client
		/// using the group exchange.
		/// </summary>
		/// <param name="sender"> Packet sender. </param>
		/// <param name="serverKeyAlg"> Algorithm for verifying the server. </param>
		public MXN(UKN sender, string serverKeyAlg)
		{
			groupExchange = true;
			this.sender = sender;
			serverKeyAlgorithm = serverKeyAlg;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the shared key.
		/// </summary>
		/// <value> Shared key. </value>
		public override byte[] SE
		{
			get { return sharedSecret; }
		}


		/// <summary>
		/// Gets the exchange hash.
		/// </summary>
		/// <value> Exchange hash. </value>
		public override byte[] QE
		{
			get { return exchangeHash; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Initializes the algorithm.
		/// </summary>
		/// <param name="hash"> Hashing algorithm. </param>
		/// <param name="clientVersion"> Client version string identification. </param>
		/// <param name="serverVersion"> Server version string identification. </param>
		/// <param name="clientKexInitPacket"> The KEXINIT packet sent by the client. </param>
		/// <param name="serverKexInitPacket"> The KEXINIT packet sent by the server. </param>
		public override void KE(Rebex.Security.Cryptography.HashingAlgorithm hash, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInitPacket, byte[] serverKexInitPacket)
		{
			base.KE(hash, clientVersion, serverVersion, clientKexInitPacket, serverKexInitPacket);
			keyAlgorithm = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();

			// In group exchange the first client message is the size request; the DH public key is
			// sent only after the server's group arrives in WE.
			if (groupExchange)
			{
				// init Diffie - hellman group exchange
				// send Minimal length
				this.requestedKeySize = 1024;
				// The requested size is also written into the exchange hash, so it must stay the
				// same value that was sent.
				Rebex.Net.Protocols.Ssh.Packets.DhGroupRequestPacket packet = new Rebex.Net.Protocols.Ssh.Packets.DhGroupRequestPacket(this.requestedKeySize);
				sender.BG(packet);
			}
			else
			{
				SendInit();
			}
		}

		/// <summary>
		/// Initializes Diffie-Hellman algorithm, exports local public key
		/// and sends the KEXDH_INIT message.
		/// </summary>
		private void SendInit()
		{
			try
			{
				// init the local key pair
				keyAlgorithm.ImportKey(parameters);
				// A failed import or export most likely means the server-supplied group is
				// unusable, so it is reported as a key exchange failure.
				publicKey = keyAlgorithm.GetDHPublicKey();
			}
			catch (Exception e)
			{
				throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Unable to import Diffie-Hellman parameters supplied by the server.", e);
			}

			// parameters accepted, send the Diffie-Hellman init packet
			Rebex.Net.Protocols.Ssh.Packets.DhInitPacketBase packet;
			if (groupExchange)
			{
				packet = new Rebex.Net.Protocols.Ssh.Packets.DhGroupInitPacket(publicKey);
			}
			else
			{
				packet = new Rebex.Net.Protocols.Ssh.Packets.DhInitPacket(publicKey);
			}
			sender.BG(packet);
		}

		/// <summary>
		/// Processes the SSH2 key exchange packets received.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="packet"> Packet payload. </param>
		/// <returns> true, if there are more parts of the key exchange that are
		/// supposed to be processed, false when the algorithm has finished. </returns>
		public override bool WE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX packet)
		{
			// Phase 0 in group exchange expects the server's group; after it, phase 1 expects the
			// reply. In fixed-group mode there is only the reply step.
			if (this.phase == 0)
			{
				if (groupExchange)
				{
					#region diffie hellman group exchange

					if (packetType != Rebex.Net.Protocols.Ssh.Packets.YDM.O)
					{
						throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
					}
					Rebex.Net.Protocols.Ssh.Packets.DhGroupPacket request = new Rebex.Net.Protocols.Ssh.Packets.DhGroupPacket(packet, packetType);
					this.parameters = new Rebex.Security.Cryptography.DiffieHellmanParameters();
					this.parameters.P = request.Prime;
					this.parameters.G = request.Generator;

					// The size comes from the byte length of P, so a leading zero byte counts. For
					// example, a 129-byte P counts as 1032 bits.
					int keySize = this.parameters.P.Length * 8;
					if (keySize < 1024)
					{
						throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Weak Diffie-Hellman key received.");
					}

					// phase is incremented only after the init is sent; if sending throws, the
					// next packet is still treated as the group message.
					SendInit();
					this.phase++;

					return true;
					#endregion
				}
			}

			// first phase
			Rebex.Net.Protocols.Ssh.Packets.DhReplyPacketBase kexDHReplyPacket;
			if (groupExchange)
			{
				if (packetType != Rebex.Net.Protocols.Ssh.Packets.YDM.Q)
				{
					throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
				}

				kexDHReplyPacket = new Rebex.Net.Protocols.Ssh.Packets.DhGroupReplyPacket(packet);
			}
			else
			{
				if (packetType != Rebex.Net.Protocols.Ssh.Packets.YDM.O)
				{
					throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
				}
				kexDHReplyPacket = new Rebex.Net.Protocols.Ssh.Packets.DhReplyPacket(packet);
			}

			byte[] idKey = kexDHReplyPacket.HostKey;
			byte[] F = kexDHReplyPacket.PublicValue;
			byte[] signature = kexDHReplyPacket.Signature;

			sharedSecret = keyAlgorithm.CreateKeyExchange(F);

			// Compute the exchange hash.
			Rebex.IO.PX hashWriter = new Rebex.IO.PX();
			// The field order must match the server's hash exactly: versions, KEXINIT payloads,
			// host key, the group fields in group exchange, then e, f and K.
			hashWriter.GD(this.M);
			hashWriter.GD(this.U);
			hashWriter.GD(this.I);
			hashWriter.GD(this.Q);
			hashWriter.GD(idKey);
			if (groupExchange)
			{
				hashWriter.UD(requestedKeySize);
				hashWriter.KD(parameters.P);
				hashWriter.KD(parameters.G);
			}
			hashWriter.KD(publicKey);
			hashWriter.KD(F);
			hashWriter.KD(sharedSecret);
			exchangeHash = this.N.ComputeHash(hashWriter.B());

			// check the server signature
			SshPublicKey serverKey = new SshPublicKey(idKey);
			// The host key's algorithm must equal the negotiated one before the signature is
			// checked, so a key of another type cannot be verified with the wrong scheme.
			if (serverKey.KeyAlgorithmName != serverKeyAlgorithm)
			{
				throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Unexpected server key algorithm.");
			}
			if (!serverKey.VerifySignature(QE, signature, serverKeyAlgorithm))
			{
				throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, "Server signature is not valid.");
			}

			// accepted!
			sender.FG(serverKey);
			return false;
		}

		#endregion
	}

	/// <summary>
	/// DiffieHellman basic key exchange algorithms implementation.
	/// </summary>
	internal class YXN : NXN
	{
		/// <summary>
		/// Server-side Diffie-Hellman, either with a fixed group of the given size or with group
		/// exchange, where the group is picked from the provider's supported sizes.
		/// </summary>
		private readonly bool groupExchange;
		private readonly ZZA provider;
		protected readonly IFM O;
		protected readonly NZA ME;

		private int phase;
		private DiffieHellmanParameters parameters;
		private byte[] sharedSecret, exchangeHash;
		private Packets.DhGroupRequestPacket groupRequest;

		#region constructor

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm using
		/// a group of the given size.
		/// </summary>
		/// <param name="sender"> Parent cExSession. </param>
		/// <param name="provider"> Algorithm provider. </param>
		/// <param name="signature"> Algorithm for signing the hash. </param>
		/// <param name="keySize"> Number of bits of the secret key. </param>
		public YXN(IFM sender, ZZA provider, NZA signature, int keySize) : this(sender, provider, signature)
		{
			this.groupExchange = false;
			// Calls the three-argument constructor first, which sets groupExchange to true; this
			// constructor then sets it back to false.
			parameters = new DiffieHellmanParametersCache().GetDiffieHellmanParameters(keySize);
		}

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm using
		/// the group exchange.
		/// </summary>
		/// <param name="sender"> Parent cExSession. </param>
		/// <param name="provider"> Algorithm provider. </param>
		/// <param name="signature"> Algorithm for signing the hash. </param>
		public YXN(IFM sender, ZZA provider, NZA signature)
		{
			this.groupExchange = true;
			this.O = sender;
			this.provider = provider;
			this.ME = signature;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the shared key.
		/// </summary>
		/// <value> Shared key. </value>
		public override byte[] SE
		{
			get { return sharedSecret; }
		}


		/// <summary>
		/// Gets the exchange hash.
		/// </summary>
		/// <value> Exchange hash. </value>
		public override byte[] QE
		{
			get { return exchangeHash; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Processes the SSH2 key exchange packets received.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="packet"> Packet payload. </param>
		/// <returns> true, if there are more parts of the key exchange that are
		/// supposed to be processed, false when the algorithm has finished. </returns>
		public override bool WE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX packet)
		{
			if ((phase == 0) && (groupExchange))
			{
				// switch packet type
				Rebex.Net.Protocols.Ssh.Packets.YDM replyType;
				// Request types C and GE are answered with a J group packet, and FE is answered
				// with KE. Any other type in this phase is fatal.
				switch (packetType)
				{
					case Rebex.Net.Protocols.Ssh.Packets.YDM.L:
					case Rebex.Net.Protocols.Ssh.Packets.YDM.N:
						{
							replyType = Rebex.Net.Protocols.Ssh.Packets.YDM.O;
							break;
						}
					case Rebex.Net.Protocols.Ssh.Packets.YDM.RD:
						{
							replyType = Rebex.Net.Protocols.Ssh.Packets.YDM.UD;
							break;
						}
					default:
						throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
				}

				groupRequest = new Packets.DhGroupRequestPacket(packet, packetType);
				// Walks the provider's sizes, keeping the last one within [ON, DN] and stopping at
				// the first that reaches TN. For sizes {1024, 2048, 4096}, range 1024 to 8192 and
				// TN 2048, the result is 2048.
				int[] requestedSizes = provider.B();
				int minSize = groupRequest.Preferred;
				int index = 0;
				for (int i = 0; i < requestedSizes.Length; i++)
				{
					int size = requestedSizes[i];
					if ((groupRequest.Minimum <= size) && (size <= groupRequest.Maximum))
					{
						index = size;
						if (index >= minSize)
						{
							break;
						}
					}
				}

				// index stays 0 when no offered size falls in the requested range; that, or a
				// provider with no group of that size, ends the exchange.
				if ((index == 0) || !provider.U(index, out parameters))
				{
					throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Requested key size is not supported.");
				}

				Rebex.Net.Protocols.Ssh.Packets.DhGroupPacket reply = new Rebex.Net.Protocols.Ssh.Packets.DhGroupPacket(parameters.P, parameters.G, replyType);
				O.TA(reply);
				// The group request is kept in groupRequest because its size fields go into the
				// exchange hash later.
				phase++;
				return true;
			}

			// first phase
			Rebex.Net.Protocols.Ssh.Packets.DhInitPacketBase dhInitPacket;
			if (groupExchange)
			{
				if (packetType != Rebex.Net.Protocols.Ssh.Packets.YDM.J)
					throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");

				dhInitPacket = new Rebex.Net.Protocols.Ssh.Packets.DhGroupInitPacket(packet);
			}
			else
			{
				if (packetType != Rebex.Net.Protocols.Ssh.Packets.YDM.L)
					throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");

				dhInitPacket = new Rebex.Net.Protocols.Ssh.Packets.DhInitPacket(packet);
			}


			// compute the key
			byte[] otherPublicKey, publicKey;
			// The shared secret is stored on the instance here; OE below reads it, so this call
			// must come first.
			LE(dhInitPacket, out otherPublicKey, out publicKey);

			// send the server host key
			byte[] idKey = ME.GetPublicKey();

			// compute the exchange hash
			OE(idKey, otherPublicKey, publicKey);

			// sign the exchange packet
			byte[] signature = ME.CreateSignature(QE);

			Rebex.Net.Protocols.Ssh.Packets.DhReplyPacketBase responsePacket;
			if (groupExchange)
			{
				responsePacket = new Rebex.Net.Protocols.Ssh.Packets.DhGroupReplyPacket(idKey, publicKey, signature);
			}
			else
			{
				responsePacket = new Rebex.Net.Protocols.Ssh.Packets.DhReplyPacket(idKey, publicKey, signature);
			}

			O.TA(responsePacket);
			return false;
		}

		/// <summary>
		/// Performs the Diffie-Hellman key negotiation and inicializes
		/// the shared secret.
		/// </summary>
		/// <param name="initPacket"> The Diffie-Hellman init packet. </param>
		/// <param name="otherPublicKey"> The public key of the other side. </param>
		/// <param name="publicKey"> The local public key. </param>
		protected void LE(Rebex.Net.Protocols.Ssh.Packets.DhInitPacketBase initPacket, out byte[] otherPublicKey, out byte[] publicKey)
		{
			using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm key = new AsymmetricKeyAlgorithm())
			{
				key.ImportKey(parameters);
				otherPublicKey = initPacket.PublicValue;
				// The shared secret is derived before the local public key is exported; the
				// temporary key pair is disposed when the block ends.
				sharedSecret = key.CreateKeyExchange(otherPublicKey);
				publicKey = key.GetDHPublicKey();
			}
		}

		/// <summary>
		/// Computes the exchange hash.
		/// </summary>
		/// <param name="idKey"> The public host key. </param>
		/// <param name="clientKey"> Client's DH key. </param>
		/// <param name="serverKey"> Server's DH key. </param>
		protected void OE(byte[] idKey, byte[] clientKey, byte[] serverKey)
		{
			// and compute exchange hash
			Rebex.IO.PX hashWriter = new Rebex.IO.PX();
			hashWriter.GD(this.M);
			hashWriter.GD(this.U);
			hashWriter.GD(this.I);
			hashWriter.GD(this.Q);
			hashWriter.GD(idKey);

			if (groupExchange)
			{
				// When LN is set, the request carried only the preferred size, so the minimum and
				// maximum are left out of the hash. Including them would make the hash differ from
				// the client's.
				if (!groupRequest.IsOldRequest)
				{
					hashWriter.UD(groupRequest.Minimum);
				}

				hashWriter.UD(groupRequest.Preferred);

				if (!groupRequest.IsOldRequest)
				{
					hashWriter.UD(groupRequest.Maximum);
				}

				hashWriter.KD(parameters.P);
				hashWriter.KD(parameters.G);
			}

			hashWriter.KD(clientKey);
			hashWriter.KD(serverKey);
			hashWriter.KD(sharedSecret);
			exchangeHash = this.N.ComputeHash(hashWriter.B());
		}


		#endregion
	}

	/// <summary>
	/// Diffie Hellman algorithm using SSPI authenticators.
	/// </summary>
	internal class UXN : YXN
	{
		#region members

		/// <summary>
		/// Null fields mark the state. otherPublicKey and publicKey are null before the GSS init;
		/// hostKey is null until the init, after which it is an empty array.
		/// </summary>
		private byte[] otherPublicKey, publicKey, hostKey;

		private Rebex.Security.Authentication.SspiAuthentication authentication;

		#endregion

		#region constructor

		/// <summary>
		/// Creates a new instance of Diffie-Hellman key-exchange
		/// algorithm extended to use SSPI authenticators.
		/// </summary>
		/// <param name="owner"> Owner of the algorithm. </param>
		/// <param name="sspi"> SSPI Authentication instance to use. </param>
		/// <param name="provider"> Diffie-Hellman algorithm provider. </param>
		/// <param name="signature"> Key-signature algorithm. </param>
		/// <param name="minClientKeySize"> The minimum size of key on the client side. Specified
		/// in bits. </param>
		/// <remarks> The <code>sspi</code> authenticator does not have to be
		/// initialized already. </remarks>
		public UXN(IFM owner, SspiAuthenticationHolder sspi, ZZA provider, NZA signature, int minClientKeySize) : base(owner, provider, signature, minClientKeySize)
		{
			// Each instance takes its own authentication object from sspi.M().
			authentication = sspi.SspiAuthentication();
		}

		/// <summary>
		/// Creates a new instance of Diffie-Hellman key-exchange
		/// algorithm extended to use SSPI authenticators.
		/// </summary>
		/// <param name="owner"> Owner of the algorithm. </param>
		/// <param name="sspi"> SSPI Authentication instance to use. </param>
		/// <param name="provider"> Diffie-Hellman algorithm provider. </param>
		/// <param name="signature"> Key-signature algorithm. </param>
		/// <remarks> The <code>sspi</code> authenticator does not have to be
		/// initialized already. </remarks>
		public UXN(IFM owner, SspiAuthenticationHolder sspi, ZZA provider, NZA signature) : base(owner, provider, signature)
		{
			authentication = sspi.SspiAuthentication();
		}

		#endregion

		#region methods

		/// <summary>
		/// Processes the incoming packet and sends the response
		/// produced by this algorithm.
		/// </summary>
		/// <param name="packetType"> Type of incoming packet. </param>
		/// <param name="packet"> Packet payload. </param>
		/// <returns> true, if there are more parts of the key exchange that are
		/// supposed to be processed, false when the algorithm has finished. </returns>
		public override bool WE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX packet)
		{
			try
			{
				byte[] response;
				bool completed;
				switch (packetType)
				{
					case Rebex.Net.Protocols.Ssh.Packets.YDM.L: // SSH_MSG_KEXGSS_INIT
						{
							// A second init after the keys already exist is rejected, so the DH
							// step runs only once.
							if (otherPublicKey != null || publicKey != null)
							{
								// received a packet in unexpected state
								throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
							}

							// An empty host key is used, so the exchange hash is computed with an
							// empty host key field.
							hostKey = new byte[0];
							Rebex.Net.Protocols.Ssh.Packets.GssapiKexInitPacket req = new Rebex.Net.Protocols.Ssh.Packets.GssapiKexInitPacket(packet);
							LE(req, out otherPublicKey, out publicKey);
							response = authentication.GetNextMessage(req.Token, out completed);
							break;
						}

					case Rebex.Net.Protocols.Ssh.Packets.YDM.O:
						{
							if ((otherPublicKey == null) || (publicKey == null) || (hostKey == null))
							{
								// received a packet in unexpected state
								throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
							}

							Rebex.Net.Protocols.Ssh.Packets.GssapiContinuePacket continuePacket = new Rebex.Net.Protocols.Ssh.Packets.GssapiContinuePacket(packet);
							response = authentication.GetNextMessage(continuePacket.Token, out completed);
							break;
						}
					case Rebex.Net.Protocols.Ssh.Packets.YDM.RD:
						{
							// The FE group request is handled by the base class, which also
							// chooses the group and advances its phase.
							return base.WE(packetType, packet);
						}
					default:
						{
							// received a packet in unexpected state
							throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.D, "Unexpected packet received.");
						}
				}

				Rebex.Net.Protocols.Ssh.Packets.KEA responsePacket;
				// When SSPI finishes, the exchange hash is computed and signed by the security
				// context instead of a host key. Otherwise the token is sent in a continue packet
				// and more rounds follow.
				if (completed)
				{
					OE(hostKey, otherPublicKey, publicKey);
					byte[] signature = authentication.MakeSignature(QE);
					responsePacket = new Rebex.Net.Protocols.Ssh.Packets.GssapiCompletePacket(publicKey, signature, response);
				}
				else
				{
					responsePacket = new Rebex.Net.Protocols.Ssh.Packets.GssapiContinuePacket(response);
				}

				O.TA(responsePacket);
				return !completed;
			}
			catch (Rebex.Security.Authentication.SspiException sspi)
			{
				string reason = "Error during SSPI key exchange. ";
				this.O.YA(Rebex.LogLevel.Error, "{0} Exception: {1}", new object[]
				{
					reason, 
					sspi
				});

				// Before the fatal exception, the peer is sent an OFN error packet carrying the
				// reason.
				this.O.TA(new Rebex.Net.Protocols.Ssh.Packets.GssapiErrorPacket(0, 0, reason));

				throw new AFM(true, Rebex.Net.Protocols.Ssh.Packets.ODM.A, reason);
			}
		}

		#endregion
	}

	/// <summary>
	/// Diffie-Hellman algorithm using elliptic curve cryptography.
	/// </summary>
	internal class IXN : NXN
	{
		#region members

		private readonly ZZA provider;
		protected readonly IFM O;
		protected readonly NZA ME;
		private readonly string curveName;
		private readonly int keySize;

		private byte[] sharedSecret, exchangeHash;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the key exchange algorithm for the server side.
		/// </summary>
		/// <param name="sender"> Parent cExSession. </param>
		/// <param name="provider"> Algorithm provider. </param>
		/// <param name="signature"> Algorithm for signing the hash. </param>
		/// <param name="curveName"> Name of the elliptic curve. </param>
		/// <param name="keySize"> Key size. </param>
		public IXN(IFM sender, ZZA provider, NZA signature, string curveName, int keySize)
		{
			this.O = sender;
			this.provider = provider;
			this.ME = signature;
			this.curveName = curveName;
			this.keySize = keySize;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the shared key.
		/// </summary>
		/// <value> Shared key. </value>
		public override byte[] SE
		{
			get { return sharedSecret; }
		}


		/// <summary>
		/// Gets the exchange hash.
		/// </summary>
		/// <value> Exchange hash. </value>
		public override byte[] QE
		{
			get { return exchangeHash; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Processes the SSH2 key exchange packets received.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="packet"> Packet payload. </param>
		/// <returns> true, if there are more parts of the key exchange that are
		/// supposed to be processed, false when the algorithm has finished. </returns>
		public override bool WE(Rebex.Net.Protocols.Ssh.Packets.YDM packetType, Rebex.IO.PX packet)
		{
			// Elliptic-curve exchange takes a single round: one client init and one server reply,
			// after which WE always returns false.
			Rebex.Net.Protocols.Ssh.Packets.EcdhInitPacket dhInitPacket = new Rebex.Net.Protocols.Ssh.Packets.EcdhInitPacket(packet);

			byte[] otherPublicKey, publicKey;
			LE(dhInitPacket, out otherPublicKey, out publicKey);

			// send the server host key
			byte[] idKey = ME.GetPublicKey();

			// compute the exchange hash
			OE(idKey, otherPublicKey, publicKey);

			// sign the exchange packet
			byte[] signature = ME.CreateSignature(QE);

			Rebex.Net.Protocols.Ssh.Packets.EcdhReplyPacket responsePacket;
			responsePacket = new Rebex.Net.Protocols.Ssh.Packets.EcdhReplyPacket(idKey, publicKey, signature);
			O.TA(responsePacket);
			return false;
		}


		/// <summary>
		/// Performs the Diffie-Hellman key negotiation and inicializes
		/// the shared secret.
		/// </summary>
		/// <param name="initPacket"> The Diffie-Hellman init packet. </param>
		/// <param name="otherPublicKey"> The public key of the other side. </param>
		/// <param name="publicKey"> The local public key. </param>
		protected void LE(Rebex.Net.Protocols.Ssh.Packets.EcdhInitPacket initPacket, out byte[] otherPublicKey, out byte[] publicKey)
		{
			using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm key = new AsymmetricKeyAlgorithm())
			{
				// A new ephemeral key pair on the negotiated curve is generated for every
				// exchange.
				key.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName);
				otherPublicKey = initPacket.GetPublicKey();
				publicKey = key.GetRawPublicKey();
				sharedSecret = key.GetSharedSecret(otherPublicKey);
			}
		}

		/// <summary>
		/// Computes the exchange hash.
		/// </summary>
		/// <param name="idKey"> The public host key. </param>
		/// <param name="clientKey"> Client's DH key. </param>
		/// <param name="serverKey"> Server's DH key. </param>
		protected void OE(byte[] idKey, byte[] clientKey, byte[] serverKey)
		{
			// and compute exchange hash
			Rebex.IO.PX hashWriter = new Rebex.IO.PX();
			hashWriter.GD(this.M);
			hashWriter.GD(this.U);
			hashWriter.GD(this.I);
			hashWriter.GD(this.Q);
			hashWriter.GD(idKey);
			// Unlike the mpint-encoded DH values, both ECDH public keys are hashed with LE, the
			// same string encoding used for the versions and host key; K is still written with OE.
			hashWriter.GD(clientKey);
			hashWriter.GD(serverKey);
			hashWriter.KD(sharedSecret);
			exchangeHash = this.N.ComputeHash(hashWriter.B());
		}

		#endregion
	}

	#endregion
}
