/*
 * Runs one SSH key exchange for a session: awnuh builds the local algorithm proposal, maytw
 * negotiates algorithms from both proposals and starts the exchange, and mscnj routes incoming
 * messages. Messages 30–49 go to the key exchange until it reports completion, then lyfpe derives
 * keys, sends NEWKEYS and waits for the peer's NEWKEYS to switch incoming keys. maytw must run
 * before mscnj, because it sets the key exchange, hash provider, ciphers and MACs that later steps
 * read. NewKeysContext carries the direction-mapped state into the two key-switch callbacks.
 */
using Rebex.Net.Protocols.Ssh;

namespace jadcx
{
	internal class twwzx
	{
		/// <summary>
		/// SSH_MSG_NEWKEYS; 30–49 is the SSH transport range for key-exchange-method messages.
		/// </summary>
		private const int NewKeysMessage=21;

		private const int FirstKexMessage=30;

		private const int LastKexMessage=49;

		private readonly blxbb algorithms;

		private readonly wuznz session;

		/// <summary>
		/// When this equals wpcnx.yhwhx, this side takes the server role: the version and proposal
		/// arguments are swapped, and outgoing traffic uses the server-to-client algorithms.
		/// </summary>
		private readonly wpcnx kind;

		private readonly string remoteIdentification;

		private byte[] clientVersion;

		private byte[] serverVersion;

		/// <summary>
		/// Both payloads are kept only as input to the exchange hash passed to yozob.
		/// </summary>
		private byte[] serverKexInitPayload;

		private byte[] clientKexInitPayload;

		private siwnm negotiatedAlgorithms;

		private aoziy clientToServerCipher;

		private aoziy serverToClientCipher;

		private ysefu clientToServerMac;

		private ysefu serverToClientMac;

		private string clientToServerCompression;

		private string serverToClientCompression;

		/// <summary>
		/// True only on the first exchange, when the session has no qecbe yet and ofmcx accepts the
		/// proposals.
		/// </summary>
		private bool sendExtensionInfo;

		private humry keyExchange;

		private dwhqv hashProvider;

		/// <summary>
		/// Set once NEWKEYS is sent; after that, key-exchange messages are rejected and only
		/// NEWKEYS is accepted.
		/// </summary>
		private bool newKeysSent;

		/// <summary>
		/// Set when the remote side flagged a following guessed packet but the guess did not match,
		/// so that packet is dropped.
		/// </summary>
		private bool ignoreNextPacket;

		private System.Action onNewKeysReceived;

		private string incomingCompression;

		private byte[] exchangeHash;

		/// <summary>
		/// Null until lyfpe has run.
		/// </summary>
		public byte[] lywbt
		{
			get
			{
				return exchangeHash;
			}
		}

		public twwzx(blxbb algorithmProvider, wuznz session, wpcnx kind, string remoteSoftwareIdentification)
		{
			this.algorithms=algorithmProvider;
			this.session=session;
			this.kind=kind;
			this.remoteIdentification=remoteSoftwareIdentification;
		}

		/// <summary>
		/// The key-exchange and MAC lists depend on the remote identification string; the others do
		/// not.
		/// </summary>
		public akpub awnuh()
		{
			string[] kexAlgorithms=this.algorithms.tbufm(this.remoteIdentification);
			string[] hostKeyAlgorithms=this.algorithms.rlsap();
			string[] encryptionAlgorithms=this.algorithms.ydhgq();
			string[] macAlgorithms=this.algorithms.ngnoc(this.remoteIdentification);
			string[] compressionAlgorithms=this.algorithms.lflue();
			return new akpub(kexAlgorithms, hostKeyAlgorithms, encryptionAlgorithms, macAlgorithms, compressionAlgorithms);
		}

		/// <summary>
		/// p0 and p2 are this side's version and proposal, and p1 and p3 are the peer's; the kind
		/// decides which of them counts as client and which as server.
		/// </summary>
		public siwnm maytw(byte[] p0, byte[] p1, akpub p2, akpub p3)
		{
			Rebex.Security.Cryptography.HashingAlgorithmId hashId=default(Rebex.Security.Cryptography.HashingAlgorithmId);
			int primarySize=default(int), secondarySize=default(int);
			string parameterName=default(string);
			akpub clientProposal;
			akpub serverProposal;
			switch (this.kind)
			{
			case wpcnx.yhwhx:
				this.clientVersion=p1;
				this.serverVersion=p0;
				clientProposal=p3;
				serverProposal=p2;
				break;
			default:
				this.clientVersion=p0;
				this.serverVersion=p1;
				clientProposal=p2;
				serverProposal=p3;
				break;
			}
			qijsn writer=new qijsn();
			writer.wlccy((jabzf)serverProposal);
			this.serverKexInitPayload=writer.zpgyg();
			writer.xmgke();
			writer.wlccy((jabzf)clientProposal);
			this.clientKexInitPayload=writer.zpgyg();
			writer.xmgke();
			// qecbe is reused as the session id on later exchanges, so null here marks the first
			// one.
			this.sendExtensionInfo=(this.session.qecbe==null&&serverProposal.ofmcx(clientProposal));
			// Each algorithm is chosen by calling a method on the server proposal with the client
			// proposal as its argument.
			string kexAlgorithm=serverProposal.dcpsh(clientProposal);
			string hostKeyAlgorithm=serverProposal.yjkdw(clientProposal);
			// All names are resolved before any validation; the checks below then throw for the
			// first missing piece.
			if (hostKeyAlgorithm!=null&&kexAlgorithm!=null)
			{
				this.keyExchange=this.session.zsnhb(kexAlgorithm, hostKeyAlgorithm);
			}
			string clientToServerCipherName=serverProposal.laotr(clientProposal);
			string serverToClientCipherName=serverProposal.iiabf(clientProposal);
			string clientToServerMacName=serverProposal.cysuk(clientProposal);
			string serverToClientMacName=serverProposal.bxtcm(clientProposal);
			// The flag is true for the direction this side encrypts: client-to-server for the
			// client kind, server-to-client for yhwhx.
			this.clientToServerCipher=this.algorithms.vbmho(clientToServerCipherName, this.kind!=wpcnx.yhwhx);
			this.serverToClientCipher=this.algorithms.vbmho(serverToClientCipherName, this.kind==wpcnx.yhwhx);
			// No MAC is created when the cipher's pquzf is set; validation and key derivation skip
			// the MAC in that case too.
			this.clientToServerMac=(this.clientToServerCipher!=null&&this.clientToServerCipher.pquzf?null:this.algorithms.uajbr(clientToServerMacName));
			this.serverToClientMac=(this.serverToClientCipher!=null&&this.serverToClientCipher.pquzf?null:this.algorithms.uajbr(serverToClientMacName));
			this.clientToServerCompression=serverProposal.losoh(clientProposal);
			this.serverToClientCompression=serverProposal.agpwm(clientProposal);
			if (hostKeyAlgorithm==null)
			{
				throw new SshException(true, true, ditmi.ttxkj, global::b.q(85));
			}
			if (kexAlgorithm==null||this.keyExchange==null)
			{
				throw new SshException(true, true, ditmi.ttxkj, global::b.q(116));
			}
			if (this.clientToServerCipher==null||this.serverToClientCipher==null)
			{
				throw new SshException(true, true, ditmi.ttxkj, global::b.q(23));
			}
			if ((this.clientToServerMac==null&&!this.clientToServerCipher.pquzf)||(this.serverToClientMac==null&&!this.serverToClientCipher.pquzf))
			{
				throw new SshException(true, true, ditmi.ttxkj, global::b.q(52));
			}
			if (this.clientToServerCompression==null||this.serverToClientCompression==null)
			{
				throw new SshException(true, true, ditmi.ttxkj, global::b.q(206));
			}
			// If either nsgis or pxpqd differs, the guess is wrong, and the packet is ignored only
			// if the remote proposal p3 also has cmzlf set.
			bool guessWrong=(serverProposal.nsgis!=clientProposal.nsgis||serverProposal.pxpqd!=clientProposal.pxpqd);
			this.ignoreNextPacket=(p3.cmzlf&guessWrong);
			this.hashProvider=this.algorithms.haiob(kexAlgorithm);
			if (this.hashProvider==null)
			{
				// This throw uses a different SshException overload from the negotiation failures
				// above.
				throw new SshException(false, ditmi.ttxkj, global::b.q(240));
			}
			Rebex.Net.SshKeyExchangeAlgorithm keyExchangeAlgorithm=siwnm.kqltq(kexAlgorithm, ref hashId, ref primarySize, ref secondarySize, ref parameterName);
			Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithmId=siwnm.gxlta(hostKeyAlgorithm);
			// Compression counts as enabled when the name differs from the same constant
			// NewKeysContext tests against.
			this.negotiatedAlgorithms=new siwnm(this.serverToClientMac, this.clientToServerMac, this.serverToClientCipher, this.clientToServerCipher, keyExchangeAlgorithm, kexAlgorithm, hostKeyAlgorithmId, hostKeyAlgorithm, this.serverToClientCompression!=global::b.q(2240), this.clientToServerCompression!=global::b.q(2240));
			this.session.cktoa(dbmmi.swyrw, global::b.q(143), new object[]
			{
				kexAlgorithm,
				hostKeyAlgorithm
			});
			// Versions and payloads are passed in client-then-server order regardless of the kind.
			this.keyExchange.yozob(this.hashProvider, this.clientVersion, this.serverVersion, this.clientKexInitPayload, this.serverKexInitPayload);
			return this.negotiatedAlgorithms;
		}

		/// <summary>
		/// Derives the session keys with the SSH letters: A and B set the client-to-server and
		/// server-to-client values through knkud, C and D through dqjdc, and E and F the MAC keys.
		/// Lengths come from each cipher or MAC.
		/// </summary>
		private void lyfpe()
		{
			NewKeysContext context=new NewKeysContext();
			context.owner=this;
			byte[] sharedSecret=rijft.fjtvt(this.keyExchange.pfbwo);
			this.exchangeHash=this.keyExchange.fsrmz;
			// On a rekey, the session id from the first exchange is reused instead of the new
			// hash.
			byte[] sessionId=this.session.qecbe??this.exchangeHash;
			zydzp keyDerivation=new zydzp(new lfznp(this.hashProvider.hbrcc, sharedSecret), this.exchangeHash, sessionId);
			this.clientToServerCipher.knkud(keyDerivation.ahkbm('A', this.clientToServerCipher.zlhwj));
			this.serverToClientCipher.knkud(keyDerivation.ahkbm('B', this.serverToClientCipher.zlhwj));
			this.clientToServerCipher.dqjdc(keyDerivation.ahkbm('C', this.clientToServerCipher.gkgei));
			this.serverToClientCipher.dqjdc(keyDerivation.ahkbm('D', this.serverToClientCipher.gkgei));
			if (!this.clientToServerCipher.pquzf)
			{
				this.clientToServerMac.utlfo=keyDerivation.ahkbm('E', this.clientToServerMac.jtfgw);
			}
			if (!this.serverToClientCipher.pquzf)
			{
				this.serverToClientMac.utlfo=keyDerivation.ahkbm('F', this.serverToClientMac.jtfgw);
			}
			// The client-to-server and server-to-client algorithms are mapped to outgoing and
			// incoming according to the role.
			if (this.kind==wpcnx.yhwhx)
			{
				context.outgoingCompression=this.serverToClientCompression;
				context.incomingCompression=this.clientToServerCompression;
				context.outgoingCipher=this.serverToClientCipher;
				context.incomingCipher=this.clientToServerCipher;
				context.outgoingMac=this.serverToClientMac;
				context.incomingMac=this.clientToServerMac;
			}
			else
			{
				context.outgoingCompression=this.clientToServerCompression;
				context.incomingCompression=this.serverToClientCompression;
				context.outgoingCipher=this.clientToServerCipher;
				context.incomingCipher=this.serverToClientCipher;
				context.outgoingMac=this.clientToServerMac;
				context.incomingMac=this.serverToClientMac;
			}
			ujxnv newKeys=new ujxnv();
			// The outgoing switch is handed to the session with NEWKEYS; the incoming switch waits
			// for the peer's NEWKEYS in mscnj.
			this.session.wvkql(newKeys, new System.Action(context.ApplyOutgoingKeys));
			this.session.cktoa(dbmmi.swyrw, global::b.q(187), new object[]
			{
				this.negotiatedAlgorithms
			});
			this.onNewKeysReceived=new System.Action(context.ApplyIncomingKeys);
			this.incomingCompression=context.incomingCompression;
			this.newKeysSent=true;
		}

		/// <summary>
		/// Any message that matches no branch reaches the final throw: a NEWKEYS before ours was
		/// sent, a key-exchange message after it, or any other number.
		/// </summary>
		internal void mscnj(amews p0, qijsn p1)
		{
			try
			{
				if ((int)p0==NewKeysMessage)
				{
					if (this.newKeysSent)
					{
						// The payload is only parsed; the object is not kept.
						new ujxnv(p1);
						System.Action handler=this.onNewKeysReceived;
						handler.Invoke();
						// Cleared so the incoming switch runs once per exchange.
						this.onNewKeysReceived=null;
						return;
					}
				}
				else if (!this.newKeysSent&&(int)p0>=FirstKexMessage&&(int)p0<=LastKexMessage)
				{
					if (this.ignoreNextPacket)
					{
						this.ignoreNextPacket=false;
						return;
					}
					// A true result means the exchange needs more messages; false means it is
					// complete and keys can be derived.
					if (this.keyExchange.uckqy(p0, p1))
					{
						return;
					}
					this.lyfpe();
					return;
				}
			}
			catch (SshException ex)
			{
				// SshExceptions are rewrapped, and any other failure becomes an SshException
				// carrying the original.
				throw new SshException(ex);
			}
			catch (System.Exception ex2)
			{
				throw new SshException(false, ditmi.ttxkj, global::b.q(332), ex2);
			}
			throw new SshException(true, ditmi.crnfw, global::b.q(3040));
		}

		private sealed class NewKeysContext
		{
			public aoziy outgoingCipher;

			public twwzx owner;

			public ysefu outgoingMac;

			public string outgoingCompression;

			public aoziy incomingCipher;

			public ysefu incomingMac;

			public string incomingCompression;

			/// <summary>
			/// A null compression level means no compression. After installing the outgoing cipher
			/// state, the server role sends extension info on the first exchange only.
			/// </summary>
			internal void ApplyOutgoingKeys()
			{
				System.Nullable<int> compressionLevel;
				if (this.outgoingCompression!=global::b.q(2240))
				{
					compressionLevel=this.owner.algorithms.eqpws(this.outgoingCompression);
				}
				else
				{
					compressionLevel=null;
				}
				jbdne outgoing=this.outgoingCipher.yvbjh(this.owner.session.asoqo, this.outgoingMac, compressionLevel);
				outgoing.rvedx();
				this.owner.session.lmhqg(outgoing);
				if (this.owner.sendExtensionInfo&&this.owner.kind==wpcnx.yhwhx)
				{
					string[] extensions=this.owner.algorithms.rypjh();
					cdxoj extensionInfo=new cdxoj();
					extensionInfo.sqmbs(extensions);
					this.owner.session.wvkql(extensionInfo, null);
				}
			}

			/// <summary>
			/// Builds the incoming cipher state with the MAC and a compression on/off flag, then
			/// installs it on the session.
			/// </summary>
			internal void ApplyIncomingKeys()
			{
				jbdne incoming=this.incomingCipher.nljvl(this.owner.session.zgvtw, this.incomingMac, this.incomingCompression!=global::b.q(2240));
				incoming.rvedx();
				this.owner.session.udcsw(incoming);
			}
		}
	}
}
