/*
 * Runs the server side of an SSH connection. diase routes incoming connection-layer packets to
 * channels, and accepts, tunnels or rejects channel-open requests. The idiyr subclasses implement
 * key-exchange methods: Diffie-Hellman with a fixed or negotiated group, an SSPI variant of it,
 * and elliptic-curve Diffie-Hellman. Each produces a shared secret and an exchange hash. gvcvl
 * negotiates algorithms from the two proposals and creates the key-exchange object, then feeds it
 * packets. When the exchange ends, gvcvl derives the keys and installs the new encryptor and
 * decryptor on the shared session object. bteli must run before eytxt, because hashing reads the
 * versions, KEXINIT bytes and hash algorithm that bteli stores.
 */
using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace jikdl
{
	/// <summary>
	/// Connection-layer dispatcher for one session; koxwf must be called before sloim, because
	/// sloim and the helpers below use the session field.
	/// </summary>
	internal class diase : ltddw
	{
		
		private wptet session;

		
		public diase(dmsjh provider)
			: base(provider)
		{
		}

		/// <summary>
		/// The value is kept both in the base class and locally, so a later call replaces the
		/// session that every reply goes to.
		/// </summary>
		protected internal override void koxwf(wptet value)
		{
			base.koxwf(value);
			session = value;
		}

		/// <summary>
		/// Each packet type is either handled here, forwarded to the channel named in the packet,
		/// rejected as unexpected, or answered with ymruc.
		/// </summary>
		protected internal override void sloim(npbov packetType, klvla packet, int sequenceNumber)
		{
			switch (packetType)
			{
			case npbov.zfjpv:
			{
				lbkcu request = new lbkcu(packet);
				// A reply is sent only when ztrlv is set; otherwise the packet is consumed with no
				// answer.
				if (request.ztrlv)
				{
					aubah sender = new aubah();
					session.gjuqk(sender, null);
				}
				break;
			}
			case npbov.uimkj:
			case npbov.ncaka:
			case npbov.csmzy:
			case npbov.oppqz:
				throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
			case npbov.xphnk:
			{
				dnyue request = new dnyue(packet);
				// A missing channel type and an unknown one get the same cuxsd rejection, so only
				// "session" and "direct-tcpip" ever open a channel.
				if (request.iaaok != null)
				{
					if (request.iaaok == "session")
					{
						AcceptChannel(request);
					}
					else if (request.iaaok == "direct-tcpip")
					{
						OpenTunnel(request);
					}
					else
					{
						RejectChannel(request, dtobu.cuxsd, "Unsupported channel type.");
					}
				}
				else
				{
					RejectChannel(request, dtobu.cuxsd, "Unsupported channel type.");
				}
				break;
			}
			case npbov.ovyqg:
			case npbov.ymata:
			case npbov.atokk:
			case npbov.nphkx:
			case npbov.kgvzc:
			case npbov.jtoxc:
			case npbov.bswhy:
			case npbov.zingl:
			{
				int channelId;
				try
				{
					// The channel id is read before anything else, so a malformed packet fails
					// here as a non-internal error that wraps the parse exception.
					channelId = packet.nufhy();
				}
				catch (Exception exception)
				{
					throw new iowsr(isInternal: false, egtpw.tqtqj, "Error while parsing packet.", exception);
				}
				qqfwh channel = becgl(channelId);
				channel.xtlao(packetType, packet, sequenceNumber);
				// The channel sees the kgvzc packet first; only then is its id passed to dpovq,
				// the call AcceptChannel uses to undo a registration.
				if (packetType == npbov.kgvzc)
				{
					dpovq(channelId);
				}
				break;
			}
			default:
				session.gjuqk(new ymruc(sequenceNumber), null);
				break;
			}
		}

		/// <summary>
		/// A false result from yygrn means the tunnel could not start, so the request is rejected
		/// at once with xrzna. On true, the callback decides later: a null ar rejects with frsak,
		/// anything else accepts the channel and links it with ar both ways.
		/// </summary>
		private void OpenTunnel(dnyue request)
		{
			if (yygrn(request.vkidl, request.rzcfi, delegate(ewzvy ar)
			{
				if (ar == null)
				{
					RejectChannel(request, dtobu.frsak, "Unable to start tunnel.");
				}
				else
				{
					qqfwh channel = AcceptChannel(request);
					ar.sjbwg(channel, null);
					channel.uzkhj(ar);
				}
			}))
			{
				return;
			}
			RejectChannel(request, dtobu.xrzna, "Unable to start tunnel.");
		}

		/// <summary>
		/// Takes a new id from xpnad and registers the channel before the confirmation goes out. If
		/// construction, registration or sending throws, the finally block passes the id to dpovq
		/// and the exception still propagates. The third confirmation field is 1 when session.hpfar
		/// is set, else 0.
		/// </summary>
		private qqfwh AcceptChannel(dnyue request)
		{
			int channelId = xpnad();
			bool accepted = false;
			try
			{
				qnkto confirmation = new qnkto(request.qoeww, channelId, (uint)(session.hpfar ? 1 : 0));
				qqfwh channel = new qqfwh(session, this, request, confirmation, isOutgoing: false);
				jvrdh(channelId, channel);
				session.gjuqk(confirmation, null);
				accepted = true;
				return channel;
			}
			finally
			{
				if (!accepted)
				{
					dpovq(channelId);
				}
			}
		}

		private void RejectChannel(dnyue request, dtobu reason, string message)
		{
			// request.qoeww is the requester's own channel id; both the confirmation and the
			// failure reply echo it.
			gipaz sender = new gipaz(request.qoeww, reason, message);
			session.gjuqk(sender, null);
		}
	}
	/// <summary>
	/// Holds one of two mutually exclusive settings: a provider, or a non-empty list of extra
	/// authentication methods. ymzgw is true only for the second. The private setters make the
	/// object unchangeable after construction.
	/// </summary>
	internal class jhoxj
	{
		
		private dmsjh provider;
		
		private bool hasAdditionalMethods;
		
		private string[] additionalMethods;

		
		public dmsjh sevdo
		{
			get
			{
				return provider;
			}
			private set
			{
				provider = value;
			}
		}

		
		public bool ymzgw
		{
			get
			{
				return hasAdditionalMethods;
			}
			private set
			{
				hasAdditionalMethods = value;
			}
		}

		
		public string[] sijar
		{
			get
			{
				return additionalMethods;
			}
			private set
			{
				additionalMethods = value;
			}
		}

		
		public jhoxj(dmsjh provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException("provider");
			}
			sevdo = provider;
		}

		
		public jhoxj(string[] additionalAuthenticationMethods)
		{
			if (additionalAuthenticationMethods == null)
			{
				throw new ArgumentNullException("additionalAuthenticationMethods");
			}
			// An empty array is rejected, so when ymzgw is true, sijar has at least one entry.
			if (additionalAuthenticationMethods.Length == 0)
			{
				throw new ArgumentException("No additional authentication method specified.");
			}
			sijar = additionalAuthenticationMethods;
			ymzgw = true;
		}
	}
	/// <summary>
	/// Base for one key-exchange method. eytxt returns true while more packets are expected and
	/// false once the reply is sent. gvcvl then reads ycdgc and mregr, which stay null until that
	/// point.
	/// </summary>
	internal abstract class idiyr
	{
		
		protected HashingAlgorithm ojcdj;
		
		protected byte[] kakcw;
		
		protected byte[] tzuos;
		
		protected byte[] khhzk;
		
		protected byte[] swpdp;

		
		public abstract byte[] ycdgc { get; }
		public abstract byte[] mregr { get; }

		
		public abstract bool eytxt(npbov packetType, klvla packet);

		
		/// <summary>
		/// Only stores its arguments; the subclasses' hash builders read these fields later, so
		/// this must run before the first eytxt.
		/// </summary>
		public virtual void bteli(HashingAlgorithm hashAlgorithm, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			ojcdj = hashAlgorithm;
			kakcw = clientVersion;
			tzuos = serverVersion;
			khhzk = clientKexInit;
			swpdp = serverKexInit;
		}
	}
	/// <summary>
	/// Diffie-Hellman exchange. The four-argument constructor uses a fixed numbered group; the
	/// three-argument one negotiates a group with the client first.
	/// </summary>
	internal class xlbzy : idiyr
	{
		
		private readonly bool isGroupExchange;
		
		private readonly tsmdu algorithmProvider;
		
		protected readonly gfwvu qzeqp;
		
		protected readonly ewexx zydfc;
		
		private int requestCount;
		
		private DiffieHellmanParameters groupParameters;
		
		private byte[] sharedSecret;
		
		private byte[] exchangeHash;
		
		private fcnph groupRequest;

		public override byte[] ycdgc
		{
			get
			{
				return sharedSecret;
			}
		}

		public override byte[] mregr
		{
			get
			{
				return exchangeHash;
			}
		}

		public xlbzy(gfwvu session, tsmdu algorithmProvider, ewexx serverKey, int group)
			: this(session, algorithmProvider, serverKey)
		{
			// The chained constructor has already set group-exchange mode; this overwrite is what
			// selects fixed-group mode.
			isGroupExchange = false;
			groupParameters = AsymmetricKeyAlgorithm.ekabl(group);
		}

		public xlbzy(gfwvu session, tsmdu algorithmProvider, ewexx serverKey)
		{
			isGroupExchange = true;
			qzeqp = session;
			this.algorithmProvider = algorithmProvider;
			zydfc = serverKey;
		}

		public override bool eytxt(npbov packetType, klvla packet)
		{
			// In group-exchange mode the first call handles the client's group request.
			// requestCount then becomes 1, so every later call takes the init path below.
			if (requestCount == 0 && isGroupExchange)
			{
				npbov replyType;
				switch (packetType)
				{
				case npbov.uwjmw:
				case npbov.xngyk:
					replyType = npbov.znnaj;
					break;
				case npbov.voeap:
					replyType = npbov.dnxfs;
					break;
				default:
					throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
				}
				groupRequest = new fcnph(packet, packetType);
				int[] keySizes = algorithmProvider.rqncf();
				int preferredSize = groupRequest.bppjx;
				// Caps the preferred size at 2048 when the client's minimum allows it. Example:
				// min 1024, preferred 4096, max 8192 gives 2048. With min 3072 the preference
				// stays 4096.
				if (preferredSize > 2048 && groupRequest.hqoxu <= 2048)
				{
					preferredSize = 2048;
				}
				int keySize = 0;
				// Keeps the last in-range size from rqncf, stopping at the first one at or above
				// the preferred size, so the result depends on the order rqncf returns. Example:
				// sizes {1024, 2048, 3072}, min 1024, preferred 2048, max 8192: 1024 is kept, then
				// 2048 matches and ends the loop. If no size reaches the preference, the last
				// in-range one wins.
				foreach (int size in keySizes)
				{
					if (groupRequest.hqoxu <= size && size <= groupRequest.vrhcu)
					{
						keySize = size;
						if (keySize >= preferredSize)
						{
							break;
						}
					}
				}
				// No size in range leaves keySize at 0; that case and an fpyup failure to supply
				// parameters both end the exchange.
				if (keySize == 0 || !algorithmProvider.fpyup(keySize, out groupParameters))
				{
					throw new iowsr(isInternal: true, egtpw.tqtqj, "Requested key size is not supported.");
				}
				gadtd sender = new gadtd(groupParameters.P, groupParameters.G, replyType);
				qzeqp.gjuqk(sender, null);
				requestCount++;
				return true;
			}
			byte[] clientValue;
			byte[] serverValue;
			injgn init;
			// After negotiation, init must arrive as jkfol; in fixed-group mode it must arrive as
			// uwjmw.
			if (isGroupExchange)
			{
				if (packetType != npbov.jkfol)
				{
					throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
				}
				init = new yvjzh(packet);
			}
			else
			{
				if (packetType != npbov.uwjmw)
				{
					throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
				}
				init = new aefqe(packet);
			}
			frmil(init, out clientValue, out serverValue);
			// The hash must be built before dbkav signs mregr with the host key; returning false
			// tells gvcvl the exchange is finished.
			byte[] hostKey = zydfc.qqvuz();
			hlpxa(hostKey, clientValue, serverValue);
			byte[] signature = zydfc.dbkav(mregr);
			rynou reply;
			if (isGroupExchange)
			{
				reply = new ufkko(hostKey, serverValue, signature);
			}
			else
			{
				reply = new rwvyc(hostKey, serverValue, signature);
			}
			qzeqp.gjuqk(reply, null);
			return false;
		}

		/// <summary>
		/// Uses the stored group, derives the shared secret from the client's public value and
		/// returns this side's public value. It sets sharedSecret as a side effect, which hlpxa
		/// needs.
		/// </summary>
		protected void frmil(injgn init, out byte[] clientValue, out byte[] serverValue)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				asymmetricKeyAlgorithm.ImportKey(groupParameters);
				clientValue = init.emrfh;
				sharedSecret = asymmetricKeyAlgorithm.rvbjy(clientValue);
				serverValue = asymmetricKeyAlgorithm.gbepr();
			}
		}

		/// <summary>
		/// The field order must match the peer's computation exactly, or the signature over the
		/// hash will not verify. When tnmft is set, only bppjx is written; otherwise the minimum,
		/// preferred and maximum sizes are.
		/// </summary>
		protected void hlpxa(byte[] hostKey, byte[] clientValue, byte[] serverValue)
		{
			klvla buffer = new klvla();
			buffer.ptyph(kakcw);
			buffer.ptyph(tzuos);
			buffer.ptyph(khhzk);
			buffer.ptyph(swpdp);
			buffer.ptyph(hostKey);
			if (isGroupExchange)
			{
				if (!groupRequest.tnmft)
				{
					buffer.xrpmw(groupRequest.hqoxu);
				}
				buffer.xrpmw(groupRequest.bppjx);
				if (!groupRequest.tnmft)
				{
					buffer.xrpmw(groupRequest.vrhcu);
				}
				buffer.afvns(groupParameters.P);
				buffer.afvns(groupParameters.G);
			}
			buffer.afvns(clientValue);
			buffer.afvns(serverValue);
			buffer.afvns(sharedSecret);
			exchangeHash = ojcdj.ComputeHash(buffer.uvabi());
		}
	}
	/// <summary>
	/// Diffie-Hellman in which SSPI authenticates the exchange instead of a host key. Tokens go
	/// back and forth until SSPI reports completion, and the exchange hash is signed by SSPI.
	/// </summary>
	internal class qrcdd : xlbzy
	{
		
		private byte[] clientValue;
		
		private byte[] serverValue;
		
		private byte[] hostKeyBlob;
		
		private Rebex.Security.Authentication.SspiAuthentication sspi;

		
		public qrcdd(gfwvu session, hnoyr context, tsmdu algorithmProvider, ewexx serverKey, int group)
			: base(session, algorithmProvider, serverKey, group)
		{
			sspi = context.ottas();
		}

		
		public qrcdd(gfwvu session, hnoyr context, tsmdu algorithmProvider, ewexx serverKey)
			: base(session, algorithmProvider, serverKey)
		{
			sspi = context.ottas();
		}

		public override bool eytxt(npbov packetType, klvla packet)
		{
			try
			{
				byte[] token;
				bool isCompleted;
				switch (packetType)
				{
				case npbov.uwjmw:
				{
					// A second uwjmw is refused, because the client and server values are already
					// set.
					if (clientValue != null || serverValue != null)
					{
						throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
					}
					// An empty host key blob is what enters the exchange hash in this variant.
					hostKeyBlob = new byte[0];
					xpbjs init = new xpbjs(packet);
					frmil(init, out clientValue, out serverValue);
					token = sspi.GetNextMessage(init.uvqho, out isCompleted);
					break;
				}
				case npbov.znnaj:
				{
					// A continuation token before the initial uwjmw is refused.
					if (clientValue == null || serverValue == null || hostKeyBlob == null)
					{
						throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
					}
					kixvy continuation = new kixvy(packet);
					token = sspi.GetNextMessage(continuation.cfsib, out isCompleted);
					break;
				}
				case npbov.voeap:
					// voeap is a group request, so it is handed to the base negotiation.
					return base.eytxt(packetType, packet);
				default:
					throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
				}
				biplf reply;
				if (isCompleted)
				{
					hlpxa(hostKeyBlob, clientValue, serverValue);
					byte[] signature = sspi.MakeSignature(mregr);
					reply = new fujga(serverValue, signature, token);
				}
				else
				{
					reply = new kixvy(token);
				}
				qzeqp.gjuqk(reply, null);
				return !isCompleted;
			}
			catch (Rebex.Security.Authentication.SspiException ex)
			{
				string text = "Error during SSPI key exchange. ";
				qzeqp.ggitb(LogLevel.Error, "{0} Exception: {1}", new object[2] { text, ex });
				qzeqp.gjuqk(new uvoks(0, 0, text), null);
				throw new iowsr(isInternal: true, egtpw.phhtf, text);
			}
		}
	}
	/// <summary>
	/// Elliptic-curve Diffie-Hellman; a single client packet finishes it, so eytxt always returns
	/// false and does not check the packet type.
	/// </summary>
	internal class ftzlk : idiyr
	{
		
		private readonly tsmdu algorithmProvider;
		
		protected readonly gfwvu xfcuy;
		
		protected readonly ewexx zubtd;
		
		private readonly string curve;
		
		private readonly int keySize;
		
		private byte[] sharedSecret;
		
		private byte[] exchangeHash;

		public override byte[] ycdgc
		{
			get
			{
				return sharedSecret;
			}
		}

		public override byte[] mregr
		{
			get
			{
				return exchangeHash;
			}
		}

		public ftzlk(gfwvu session, tsmdu algorithmProvider, ewexx serverKey, string curve, int keySize)
		{
			xfcuy = session;
			this.algorithmProvider = algorithmProvider;
			zubtd = serverKey;
			this.curve = curve;
			this.keySize = keySize;
		}

		public override bool eytxt(npbov packetType, klvla packet)
		{
			whudj init = new whudj(packet);
			sxjvb(init, out var clientValue, out var serverValue);
			byte[] hostKey = zubtd.qqvuz();
			jwhpq(hostKey, clientValue, serverValue);
			byte[] signature = zubtd.dbkav(mregr);
			gcofk sender = new gcofk(hostKey, serverValue, signature);
			xfcuy.gjuqk(sender, null);
			return false;
		}

		/// <summary>
		/// Generates a fresh key pair on the named curve on every call, then derives the shared
		/// secret from the client's point.
		/// </summary>
		protected void sxjvb(whudj init, out byte[] clientValue, out byte[] serverValue)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				asymmetricKeyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curve);
				clientValue = init.zgwhb();
				serverValue = asymmetricKeyAlgorithm.gbepr();
				sharedSecret = asymmetricKeyAlgorithm.rvbjy(clientValue);
			}
		}

		protected void jwhpq(byte[] hostKey, byte[] clientValue, byte[] serverValue)
		{
			klvla buffer = new klvla();
			buffer.ptyph(kakcw);
			buffer.ptyph(tzuos);
			buffer.ptyph(khhzk);
			buffer.ptyph(swpdp);
			buffer.ptyph(hostKey);
			// Unlike the finite-field hash, both public values here are written with ptyph rather
			// than afvns.
			buffer.ptyph(clientValue);
			buffer.ptyph(serverValue);
			buffer.afvns(sharedSecret);
			exchangeHash = ojcdj.ComputeHash(buffer.uvabi());
		}
	}
	/// <summary>
	/// Abstract yes/no check on a public key; subclasses supply the rule.
	/// </summary>
	internal abstract class tdqct
	{
		
		public abstract bool lwxvo(Rebex.Net.SshPublicKey key);
	}
	/// <summary>
	/// Drives one key exchange. Call order is nuuaz for the local proposal, then ocnuc with both
	/// proposals, then mxwyk for each incoming packet. CompleteKeyExchange installs the outgoing
	/// keys, and the peer's uygdt activates the incoming ones.
	/// </summary>
	internal class gvcvl
	{
		
		private readonly tsmdu algorithmProvider;
		
		private readonly wptet session;
		
		private readonly qtmky kind;
		
		private byte[] clientVersion;
		
		private byte[] serverVersion;
		
		private byte[] serverKexInit;
		
		private byte[] clientKexInit;
		
		private Rebex.Net.SshCipher cipher;
		
		private xydsg clientToServerCipher;
		
		private xydsg serverToClientCipher;
		
		private etbyi clientToServerMac;
		
		private etbyi serverToClientMac;
		
		private string clientToServerCompression;
		
		private string serverToClientCompression;
		
		private bool strictKeyExchange;
		
		private idiyr keyExchange;
		
		private HashingAlgorithm hashAlgorithm;
		
		private bool keysReady;
		
		private bool ignoreGuessedPacket;
		
		private Action activateIncoming;
		
		private byte[] exchangeHash;

		
		public byte[] eocyq
		{
			get
			{
				return exchangeHash;
			}
		}

		
		public bool mdytg
		{
			get
			{
				return strictKeyExchange;
			}
		}

		
		public gvcvl(tsmdu algorithmProvider, wptet session, qtmky kind, bool forceStrictKeyExchange)
		{
			this.algorithmProvider = algorithmProvider;
			this.session = session;
			this.kind = kind;
			strictKeyExchange = forceStrictKeyExchange;
		}

		public mkdfd nuuaz(string hostKeyName)
		{
			string[] keyExchanges = algorithmProvider.pzxob();
			string[] ciphers = algorithmProvider.zlwrg();
			string[] macs = algorithmProvider.xexzn();
			string[] hostKeys = algorithmProvider.rzhyl(hostKeyName);
			string[] compressions = algorithmProvider.xldtc();
			return new mkdfd(keyExchanges, ciphers, macs, hostKeys, compressions);
		}

		public Rebex.Net.SshCipher ocnuc(byte[] localVersion, byte[] remoteVersion, mkdfd localProposal, mkdfd remoteProposal)
		{
			mkdfd clientProposal;
			mkdfd serverProposal;
			// qtmky.nrvav means this side is the server, so the remote version and proposal are
			// the client's.
			if (kind == qtmky.nrvav)
			{
				clientVersion = remoteVersion;
				serverVersion = localVersion;
				clientProposal = remoteProposal;
				serverProposal = localProposal;
			}
			else
			{
				clientVersion = localVersion;
				serverVersion = remoteVersion;
				clientProposal = localProposal;
				serverProposal = remoteProposal;
			}
			// Both proposals are serialized once here; the resulting bytes feed the exchange hash.
			// lrmcm clears the buffer between them.
			klvla buffer = new klvla();
			buffer.zohea(serverProposal);
			serverKexInit = buffer.uvabi();
			buffer.lrmcm();
			buffer.zohea(clientProposal);
			clientKexInit = buffer.uvabi();
			buffer.lrmcm();
			// Strict mode is decided only when the session has no id yet, which means the first
			// exchange. The negotiated value overrides forceStrictKeyExchange, and later exchanges
			// keep it.
			if (session.kqqdt == null)
			{
				strictKeyExchange = serverProposal.dnnbb(clientProposal);
			}
			string keyExchangeName = serverProposal.bqopp(clientProposal);
			string hostKeyName = serverProposal.nxxte(clientProposal);
			if (hostKeyName != null && keyExchangeName != null)
			{
				keyExchange = session.kyjtq(keyExchangeName, hostKeyName);
			}
			string clientToServerCipherName = serverProposal.fhzgn(clientProposal);
			string serverToClientCipherName = serverProposal.jmohl(clientProposal);
			string clientToServerMacName = serverProposal.xralk(clientProposal);
			string serverToClientMacName = serverProposal.onenq(clientProposal);
			// The second argument is true exactly for the direction this side sends in.
			clientToServerCipher = algorithmProvider.woqpb(clientToServerCipherName, kind != qtmky.nrvav);
			serverToClientCipher = algorithmProvider.woqpb(serverToClientCipherName, kind == qtmky.nrvav);
			// A MAC is looked up only when the cipher lacks uzbyz; with uzbyz that direction has
			// no MAC.
			clientToServerMac = ((clientToServerCipher == null || !clientToServerCipher.uzbyz) ? algorithmProvider.arbnj(clientToServerMacName) : null);
			serverToClientMac = ((serverToClientCipher == null || !serverToClientCipher.uzbyz) ? algorithmProvider.arbnj(serverToClientMacName) : null);
			clientToServerCompression = serverProposal.hxcve(clientProposal);
			serverToClientCompression = serverProposal.vrmrg(clientProposal);
			// The checks run in a fixed order, so the error names the first category that has no
			// common algorithm.
			if (hostKeyName == null)
			{
				throw new iowsr(isInternal: true, isOperationDenied: true, egtpw.cfxkh, "No common host key algorithms.");
			}
			if (keyExchangeName == null || keyExchange == null)
			{
				throw new iowsr(isInternal: true, isOperationDenied: true, egtpw.cfxkh, "No common key exchange algorithms.");
			}
			if (clientToServerCipher == null || serverToClientCipher == null)
			{
				throw new iowsr(isInternal: true, isOperationDenied: true, egtpw.cfxkh, "No common cipher algorithms.");
			}
			if ((clientToServerMac == null && !clientToServerCipher.uzbyz) || (serverToClientMac == null && !serverToClientCipher.uzbyz))
			{
				throw new iowsr(isInternal: true, isOperationDenied: true, egtpw.cfxkh, "No common MAC algorithms.");
			}
			if (clientToServerCompression == null || serverToClientCompression == null)
			{
				throw new iowsr(isInternal: true, isOperationDenied: true, egtpw.cfxkh, "No common compression algorithms.");
			}
			// The remote's guessed packet is skipped once when its vcvsf flag is set and the first
			// key-exchange or host-key entries differ.
			bool guessMismatch = serverProposal.gexbn != clientProposal.gexbn || serverProposal.qykbm != clientProposal.qykbm;
			ignoreGuessedPacket = remoteProposal.vcvsf && guessMismatch;
			hashAlgorithm = algorithmProvider.axmdj(keyExchangeName);
			if (hashAlgorithm == null)
			{
				throw new iowsr(isInternal: false, egtpw.cfxkh, "Wrong key exchange algorithms.");
			}
			HashingAlgorithmId hashId;
			int minKeySize;
			int maxKeySize;
			string curveName;
			Rebex.Net.SshKeyExchangeAlgorithm keyExchangeAlgorithm = Rebex.Net.SshCipher.ygyfh(keyExchangeName, out hashId, out minKeySize, out maxKeySize, out curveName);
			Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithm = Rebex.Net.SshCipher.pgnnd(hostKeyName);
			cipher = new Rebex.Net.SshCipher(serverToClientMac, clientToServerMac, serverToClientCipher, clientToServerCipher, keyExchangeAlgorithm, keyExchangeName, hostKeyAlgorithm, hostKeyName, serverToClientCompression != "none", clientToServerCompression != "none");
			session.ggitb(LogLevel.Info, "Performing key exchange using {0} with {1}.", new object[2] { keyExchangeName, hostKeyName });
			// Runs last, after every check passes, so the key-exchange object never starts with a
			// half-built setup.
			keyExchange.bteli(hashAlgorithm, clientVersion, serverVersion, clientKexInit, serverKexInit);
			return cipher;
		}

		private void CompleteKeyExchange()
		{
			byte[] sharedSecret = pibut.kkyuj(keyExchange.ycdgc);
			exchangeHash = keyExchange.mregr;
			// The first exchange's hash becomes the session id; later exchanges reuse the existing
			// id.
			byte[] sessionId = session.kqqdt;
			if (sessionId == null)
			{
				sessionId = exchangeHash;
			}
			jfuab secret = new jfuab(hashAlgorithm.Algorithm, sharedSecret);
			cbtbp derivation = new cbtbp(secret, exchangeHash, sessionId);
			// Letters A/B derive the values passed to cxyew, C/D those passed to gsmqu, and E/F
			// the MAC keys. The MAC keys are skipped where uzbyz makes the MAC null.
			clientToServerCipher.cxyew(derivation.hbfpn('A', clientToServerCipher.sckwd));
			serverToClientCipher.cxyew(derivation.hbfpn('B', serverToClientCipher.sckwd));
			clientToServerCipher.gsmqu(derivation.hbfpn('C', clientToServerCipher.jabpr));
			serverToClientCipher.gsmqu(derivation.hbfpn('D', serverToClientCipher.jabpr));
			if (!clientToServerCipher.uzbyz)
			{
				clientToServerMac.cgthc = derivation.hbfpn('E', clientToServerMac.djhgy);
			}
			if (!serverToClientCipher.uzbyz)
			{
				serverToClientMac.cgthc = derivation.hbfpn('F', serverToClientMac.djhgy);
			}
			string outgoingCompression;
			string incomingCompression;
			xydsg outgoingCipher;
			xydsg incomingCipher;
			etbyi outgoingMac;
			etbyi incomingMac;
			if (kind == qtmky.nrvav)
			{
				outgoingCompression = serverToClientCompression;
				incomingCompression = clientToServerCompression;
				outgoingCipher = serverToClientCipher;
				incomingCipher = clientToServerCipher;
				outgoingMac = serverToClientMac;
				incomingMac = clientToServerMac;
			}
			else
			{
				outgoingCompression = clientToServerCompression;
				incomingCompression = serverToClientCompression;
				outgoingCipher = clientToServerCipher;
				incomingCipher = serverToClientCipher;
				outgoingMac = clientToServerMac;
				incomingMac = serverToClientMac;
			}
			zbjan newKeys = new zbjan();
			// The outgoing encryptor is built and installed only in the callback given with zbjan.
			// In strict mode, bkrmw runs before xayue.
			session.gjuqk(newKeys, delegate
			{
				int? compressionLevel = null;
				if (outgoingCompression != "none")
				{
					compressionLevel = algorithmProvider.kcihh(outgoingCompression);
				}
				wtlzw encryptor = outgoingCipher.rwvst(session.xutal, outgoingMac, compressionLevel);
				if (strictKeyExchange)
				{
					encryptor.bkrmw();
				}
				encryptor.xayue();
				session.anoeo(encryptor);
			});
			session.ggitb(LogLevel.Info, "Cipher info: {0}", new object[1] { cipher });
			// Incoming activation is deferred until the peer's uygdt reaches mxwyk.
			activateIncoming = delegate
			{
				wtlzw decryptor = incomingCipher.jhxuj(session.mlnke, incomingMac, incomingCompression != "none");
				if (strictKeyExchange)
				{
					decryptor.bkrmw();
				}
				decryptor.xayue();
				session.zpytd(decryptor);
			};
			keysReady = true;
		}

		
		internal void mxwyk(npbov packetType, klvla packet)
		{
			try
			{
				// uygdt is accepted only after the keys exist; it runs the stored activation once
				// and clears it.
				if (packetType == npbov.uygdt)
				{
					if (keysReady)
					{
						new zbjan(packet);
						activateIncoming();
						activateIncoming = null;
						return;
					}
				}
				else if (!keysReady && (int)packetType >= 30 && (int)packetType <= 49)
				{
					if (ignoreGuessedPacket)
					{
						ignoreGuessedPacket = false;
					}
					else if (!keyExchange.eytxt(packetType, packet))
					{
						CompleteKeyExchange();
					}
					return;
				}
			}
			catch (iowsr ex)
			{
				throw new iowsr(ex);
			}
			catch (Exception ex2)
			{
				throw new iowsr(isInternal: false, egtpw.cfxkh, "Key exchange failed.", ex2);
			}
			// Anything else arrives here, including uygdt before the keys are ready and
			// key-exchange packets after.
			throw new iowsr(isInternal: true, egtpw.tqtqj, "Unexpected packet received.");
		}
	}
}
