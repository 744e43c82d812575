/*
 * Tracks TLS handshake progress for one connection end by mapping the current hjgbu state, plus a
 * message sent or received, to the next state. Callers keep the state themselves and pass it by
 * ref: to kngtf to reset it, to opuoi for a received message and to dernp for a sent one. These
 * helpers call the abstract transitions of the shared instance in aqzif. A transition returns
 * either a new state or an mjqum error, and on error the helpers throw a TlsException naming the
 * message. DefaultStateMachine encodes the allowed message orders for the client and server roles.
 */
namespace ntcst
{
	internal abstract class ktslv
	{
		internal abstract ibowj<mjqum, hjgbu> iddvm(hjgbu state, ifbyw message, Rebex.Net.TlsConnectionEnd end);

		internal abstract ibowj<mjqum, hjgbu> mnlux(hjgbu state, ifbyw message, Rebex.Net.TlsConnectionEnd end);

		internal abstract ibowj<mjqum, hjgbu> njmkt(hjgbu state, Rebex.Net.TlsConnectionEnd end);

		internal abstract ibowj<mjqum, hjgbu> awmrz(hjgbu state, Rebex.Net.TlsConnectionEnd end);

		internal abstract ibowj<mjqum, hjgbu> npyrd(hjgbu state, Rebex.Net.TlsConnectionEnd end);

		protected ktslv()
		{
		}

		/// <summary>
		/// The single static instance is used by every call of the helpers below and starts as
		/// DefaultStateMachine. Assigning it replaces the transition rules for all later calls, not
		/// only for one connection.
		/// </summary>
		public static ktslv aqzif
		{
			get
			{
				return ktslv.current;
			}
			set
			{
				ktslv.current = value;
			}
		}

		/// <summary>
		/// Resets state to the start state that npyrd gives for this end: ymxei for a client and
		/// xrgsj for a server in the default machine. The result's error flag is not checked here.
		/// </summary>
		public static void kngtf(ref hjgbu state, Rebex.Net.TlsConnectionEnd end)
		{
			ibowj<mjqum, hjgbu> result = ktslv.aqzif.npyrd(state, end);
			state = result.aowoy;
		}

		internal static void opuoi(ref hjgbu state, hrpzx message, Rebex.Net.TlsConnectionEnd end)
		{
			// Any record whose whldk is not rerjc.ytvrp is treated as ChangeCipherSpec. It carries
			// no handshake message, so awmrz receives only the state.
			bool isHandshake = message.whldk == rerjc.ytvrp;
			ibowj<mjqum, hjgbu> result = (isHandshake ? ktslv.aqzif.iddvm(state, (ifbyw)message, end) : ktslv.aqzif.awmrz(state, end));
			// ylkur marks an error result. ReportUnexpected always throws, so the assignment below
			// runs only for a valid transition and the caller's state is kept as it was on
			// failure. The helper reads only the error flag, not the alert values inside mjqum.
			if (result.ylkur)
			{
				ktslv.ReportUnexpected(message, isHandshake);
			}
			state = result.aowoy;
		}

		/// <summary>
		/// Counterpart of opuoi for outgoing messages: handshake messages go to mnlux and others to
		/// njmkt, with the same error handling.
		/// </summary>
		internal static void dernp(ref hjgbu state, hrpzx message, Rebex.Net.TlsConnectionEnd end)
		{
			bool isHandshake = message.whldk == rerjc.ytvrp;
			ibowj<mjqum, hjgbu> result = (isHandshake ? ktslv.aqzif.mnlux(state, (ifbyw)message, end) : ktslv.aqzif.njmkt(state, end));
			if (result.ylkur)
			{
				ktslv.ReportUnexpected(message, isHandshake);
			}
			state = result.aowoy;
		}

		private static void ReportUnexpected(hrpzx message, bool isHandshake)
		{
			ktslv.ThrowUnexpected(ktslv.GetMessageName(message, isHandshake));
		}

		/// <summary>
		/// The exception text uses the HandshakeType enum name, e.g. "Received unexpected
		/// ServerHello.", or the fixed ChangeCipherSpec name for non-handshake records.
		/// </summary>
		private static string GetMessageName(hrpzx message, bool isHandshake)
		{
			if (!isHandshake)
			{
				return "ChangeCipherSpec";
			}
			return ((ifbyw)message).mpeup.ToString();
		}

		private static void ThrowUnexpected(string messageName)
		{
			throw new Rebex.Net.TlsException(diueo.udrml, iifix.pwsfm("Received unexpected {0}.", messageName));
		}

		private static ktslv current = new ktslv.DefaultStateMachine();

		/// <summary>
		/// Server full path: ClientHello, the server flight ending in peube, the client key
		/// messages, ChangeCipherSpec and Finished in each direction, ending in lyadk. A client
		/// whose ServerHello has bydkt set takes the abbreviated path, in which the server sends
		/// ChangeCipherSpec and Finished first.
		/// </summary>
		private sealed class DefaultStateMachine : ktslv
		{
			internal override ibowj<mjqum, hjgbu> iddvm(hjgbu state, ifbyw message, Rebex.Net.TlsConnectionEnd end)
			{
				// kzcym and zbdvd are terminal in all four entry points: every message is rejected
				// in them before the role is considered.
				if (state == hjgbu.kzcym || state == hjgbu.zbdvd)
				{
					return this.UnexpectedMessage();
				}
				if (!this.IsClient(end))
				{
					return this.ServerReceived(state, message);
				}
				return this.ClientReceived(state, message);
			}

			internal override ibowj<mjqum, hjgbu> mnlux(hjgbu state, ifbyw message, Rebex.Net.TlsConnectionEnd end)
			{
				if (state == hjgbu.kzcym || state == hjgbu.zbdvd)
				{
					return this.UnexpectedMessage();
				}
				if (!this.IsClient(end))
				{
					return this.ServerSent(state, message);
				}
				return this.ClientSent(state, message);
			}

			internal override ibowj<mjqum, hjgbu> njmkt(hjgbu state, Rebex.Net.TlsConnectionEnd end)
			{
				if (state == hjgbu.kzcym || state == hjgbu.zbdvd)
				{
					return this.UnexpectedMessage();
				}
				if (!this.IsClient(end))
				{
					return this.ServerSentChangeCipherSpec(state);
				}
				return this.ClientSentChangeCipherSpec(state);
			}

			internal override ibowj<mjqum, hjgbu> awmrz(hjgbu state, Rebex.Net.TlsConnectionEnd end)
			{
				if (state == hjgbu.kzcym || state == hjgbu.zbdvd)
				{
					return this.UnexpectedMessage();
				}
				if (!this.IsClient(end))
				{
					return this.ServerReceivedChangeCipherSpec(state);
				}
				return this.ClientReceivedChangeCipherSpec(state);
			}

			internal override ibowj<mjqum, hjgbu> npyrd(hjgbu state, Rebex.Net.TlsConnectionEnd end)
			{
				return (this.IsClient(end) ? hjgbu.ymxei : hjgbu.xrgsj);
			}

			/// <summary>
			/// ClientHello is accepted in crpdd, xmzte or lyadk. After peube the client may send
			/// Certificate (sjmmr), must send ClientKeyExchange (tewtu) and may send
			/// CertificateVerify (ewwoe). Finished is accepted in loikf for a full handshake,
			/// giving waqhd, or in vhfad for an abbreviated one, giving lyadk.
			/// </summary>
			private ibowj<mjqum, hjgbu> ServerReceived(hjgbu state, ifbyw message)
			{
				switch (message.mpeup)
				{
				case Rebex.Net.HandshakeType.ClientHello:
					if (state == hjgbu.crpdd || state == hjgbu.xmzte || state == hjgbu.lyadk)
					{
						return hjgbu.rwvfq;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Certificate:
					if (state == hjgbu.peube)
					{
						return hjgbu.sjmmr;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.CertificateVerify:
					if (state == hjgbu.tewtu)
					{
						return hjgbu.ewwoe;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ClientKeyExchange:
					// Accepting peube here lets the client leave out its Certificate.
					if (state == hjgbu.sjmmr || state == hjgbu.peube)
					{
						return hjgbu.tewtu;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Finished:
					if (state == hjgbu.loikf)
					{
						return hjgbu.waqhd;
					}
					if (state == hjgbu.vhfad)
					{
						return hjgbu.lyadk;
					}
					return this.UnexpectedMessage();
				default:
					return this.UnexpectedMessage();
				}
			}

			private bool IsClient(Rebex.Net.TlsConnectionEnd end)
			{
				return end == Rebex.Net.TlsConnectionEnd.Client;
			}

			/// <summary>
			/// Certificate, ServerKeyExchange and CertificateRequest are each optional after
			/// ServerHello (aobao). Each accepts only the states of the messages before it, so this
			/// order is enforced. HelloRequest is allowed only in lyadk and moves to xmzte, where
			/// ServerReceived accepts a new ClientHello.
			/// </summary>
			private ibowj<mjqum, hjgbu> ServerSent(hjgbu state, ifbyw message)
			{
				switch (message.mpeup)
				{
				case Rebex.Net.HandshakeType.HelloRequest:
					if (state == hjgbu.lyadk)
					{
						return hjgbu.xmzte;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ServerHello:
					if (state == hjgbu.rwvfq)
					{
						return hjgbu.aobao;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Certificate:
					if (state == hjgbu.aobao)
					{
						return hjgbu.rdbxg;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ServerKeyExchange:
					if (state == hjgbu.aobao || state == hjgbu.rdbxg)
					{
						return hjgbu.hucir;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.CertificateRequest:
					if (state == hjgbu.aobao || state == hjgbu.rdbxg || state == hjgbu.hucir)
					{
						return hjgbu.oorxs;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ServerHelloDone:
					if (state == hjgbu.aobao || state == hjgbu.rdbxg || state == hjgbu.hucir || state == hjgbu.oorxs)
					{
						return hjgbu.peube;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Finished:
					// vvwzw follows the server's ChangeCipherSpec in a full handshake and ends it.
					// goock is the abbreviated case, where the server then waits in cvqxo for the
					// client's ChangeCipherSpec.
					if (state == hjgbu.vvwzw)
					{
						return hjgbu.lyadk;
					}
					if (state == hjgbu.goock)
					{
						return hjgbu.cvqxo;
					}
					return this.UnexpectedMessage();
				default:
					return this.UnexpectedMessage();
				}
			}

			/// <summary>
			/// waqhd (client Finished received) gives vvwzw. aobao, straight after ServerHello,
			/// starts the abbreviated handshake with goock.
			/// </summary>
			private ibowj<mjqum, hjgbu> ServerSentChangeCipherSpec(hjgbu state)
			{
				if (state == hjgbu.waqhd)
				{
					return hjgbu.vvwzw;
				}
				if (state == hjgbu.aobao)
				{
					return hjgbu.goock;
				}
				return this.UnexpectedMessage();
			}

			/// <summary>
			/// cvqxo gives vhfad on the abbreviated path. On the full path the client's
			/// ChangeCipherSpec comes after ClientKeyExchange (tewtu) or CertificateVerify (ewwoe).
			/// </summary>
			private ibowj<mjqum, hjgbu> ServerReceivedChangeCipherSpec(hjgbu state)
			{
				if (state == hjgbu.cvqxo)
				{
					return hjgbu.vhfad;
				}
				if (state == hjgbu.tewtu || state == hjgbu.ewwoe)
				{
					return hjgbu.loikf;
				}
				return this.UnexpectedMessage();
			}

			/// <summary>
			/// Full path from mqist: ServerHello gives grcvb, Certificate gives rijey,
			/// CertificateStatus gives lqjmt, ServerKeyExchange gives dizhq, CertificateRequest
			/// gives fxocg and ServerHelloDone gives ecqru. Every optional step may be skipped,
			/// because each later message also accepts the earlier states.
			/// </summary>
			private ibowj<mjqum, hjgbu> ClientReceived(hjgbu state, ifbyw message)
			{
				if (state == hjgbu.kzcym)
				{
					this.UnexpectedMessage();
				}
				switch (message.mpeup)
				{
				// HelloRequest has effect only in wsydi, where it gives ewkmz. In every other
				// state it returns the state unchanged, so it is ignored rather than rejected.
				case Rebex.Net.HandshakeType.HelloRequest:
					if (state == hjgbu.wsydi)
					{
						return hjgbu.ewkmz;
					}
					return state;
				case Rebex.Net.HandshakeType.ServerHello:
					if (state == hjgbu.mqist)
					{
						qkaqz serverHello = (qkaqz)message;
						// A true bydkt moves to encap, where the server's ChangeCipherSpec (utwet)
						// and Finished (uncpu) are expected before the client's own. Null or false
						// gives grcvb for the full server flight.
						if (serverHello.bydkt != null && serverHello.bydkt.Value)
						{
							return hjgbu.encap;
						}
						return hjgbu.grcvb;
					}
					else
					{
						return this.UnexpectedMessage();
					}
				case Rebex.Net.HandshakeType.Certificate:
					if (state == hjgbu.grcvb)
					{
						return hjgbu.rijey;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ServerKeyExchange:
					if (state == hjgbu.grcvb || state == hjgbu.rijey || state == hjgbu.lqjmt)
					{
						return hjgbu.dizhq;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.CertificateRequest:
					if (state == hjgbu.dizhq || state == hjgbu.grcvb || state == hjgbu.rijey || state == hjgbu.lqjmt)
					{
						return hjgbu.fxocg;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ServerHelloDone:
					if (state == hjgbu.dizhq || state == hjgbu.rijey || state == hjgbu.fxocg || state == hjgbu.lqjmt || state == hjgbu.grcvb)
					{
						return hjgbu.ecqru;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Finished:
					if (state == hjgbu.yobcf)
					{
						return hjgbu.wsydi;
					}
					if (state == hjgbu.utwet)
					{
						return hjgbu.uncpu;
					}
					return this.UnexpectedMessage();
				// CertificateStatus is accepted only right after the server Certificate (rijey).
				// The lqjmt it yields is accepted by ServerKeyExchange, CertificateRequest and
				// ServerHelloDone.
				case Rebex.Net.HandshakeType.CertificateStatus:
					if (state == hjgbu.rijey)
					{
						return hjgbu.lqjmt;
					}
					return this.UnexpectedMessage();
				default:
					return this.UnexpectedMessage();
				}
			}

			/// <summary>
			/// ClientHello is sent from ewkmz or wsydi. From ecqru the client sends an optional
			/// Certificate (zoofc), then ClientKeyExchange (nznhg) and an optional
			/// CertificateVerify (otjux). Finished in jykcv gives avdiu, where the server's reply
			/// is awaited; Finished in cbpnh gives wsydi, which completes the abbreviated
			/// handshake.
			/// </summary>
			private ibowj<mjqum, hjgbu> ClientSent(hjgbu state, ifbyw message)
			{
				switch (message.mpeup)
				{
				case Rebex.Net.HandshakeType.ClientHello:
					if (state == hjgbu.ewkmz || state == hjgbu.wsydi)
					{
						return hjgbu.mqist;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Certificate:
					if (state == hjgbu.ecqru)
					{
						return hjgbu.zoofc;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.CertificateVerify:
					if (state == hjgbu.nznhg)
					{
						return hjgbu.otjux;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.ClientKeyExchange:
					if (state == hjgbu.ecqru || state == hjgbu.zoofc)
					{
						return hjgbu.nznhg;
					}
					return this.UnexpectedMessage();
				case Rebex.Net.HandshakeType.Finished:
					if (state == hjgbu.jykcv)
					{
						return hjgbu.avdiu;
					}
					if (state == hjgbu.cbpnh)
					{
						return hjgbu.wsydi;
					}
					return this.UnexpectedMessage();
				default:
					return this.UnexpectedMessage();
				}
			}

			/// <summary>
			/// nznhg or otjux means the client's key messages are done; uncpu means the server's
			/// Finished was already received on the abbreviated path.
			/// </summary>
			private ibowj<mjqum, hjgbu> ClientSentChangeCipherSpec(hjgbu state)
			{
				if (state == hjgbu.nznhg || state == hjgbu.otjux)
				{
					return hjgbu.jykcv;
				}
				if (state == hjgbu.uncpu)
				{
					return hjgbu.cbpnh;
				}
				return this.UnexpectedMessage();
			}

			/// <summary>
			/// avdiu waits for the server after the client's Finished on the full path; encap is
			/// the abbreviated path directly after ServerHello.
			/// </summary>
			private ibowj<mjqum, hjgbu> ClientReceivedChangeCipherSpec(hjgbu state)
			{
				if (state == hjgbu.avdiu)
				{
					return hjgbu.yobcf;
				}
				if (state == hjgbu.encap)
				{
					return hjgbu.utwet;
				}
				return this.UnexpectedMessage();
			}

			/// <summary>
			/// Every rejected transition returns this same error value; the static helpers only
			/// test that it is an error.
			/// </summary>
			private mjqum UnexpectedMessage()
			{
				return new mjqum(tuvcu.lpiui, diueo.udrml);
			}
		}
	}
}
