/*
 * Validates the order of TLS handshake messages and ChangeCipherSpec for the client or the server
 * end, and advances a givcw state value that the caller owns and passes by reference. zchho sets
 * the starting state. rhcrd then handles each received message and rmhhu each sent one, and both
 * route through the replaceable static instance smmhg. Every transition returns either the next
 * givcw or an sstas error, and an error is raised as a TlsException. The full and the resumed
 * handshakes use separate chains of states, which meet again at the completed states lfham
 * (server) and nfyqk (client).
 */
using Rebex.Net;

namespace axqwa
{
	abstract class qwwmd
	{
		/// <summary>
		/// Shared by every connection in the process, because each static helper reads smmhg at
		/// call time; assigning a different instance changes the transitions for all later calls.
		/// </summary>
		static qwwmd defaultInstance = new DefaultStateMachine();

		public static qwwmd smmhg
		{
			get => defaultInstance;
			set => defaultInstance = value;
		}

		/// <summary>
		/// btroq needs no message and cannot fail; it gives the client start state jwgai or the
		/// server start state qwvpe.
		/// </summary>
		public static void zchho(ref givcw state, TlsConnectionEnd end)
		{
			var result = smmhg.btroq(state, end);
			state = result.godhi;
		}

		/// <summary>
		/// Received-message path: a message counts as handshake when dhgft equals zvdqa.acgxo and
		/// goes to fuevz; anything else goes to fnlng, which GetMessageName names ChangeCipherSpec.
		/// </summary>
		internal static void rhcrd(ref givcw state, wgybr message, TlsConnectionEnd end)
		{
			bool isHandshake = message.dhgft == zvdqa.acgxo;

			var result = isHandshake
				? smmhg.fuevz(state, (dckum)message, end)
				: smmhg.fnlng(state, end);

			// ReportUnexpected always throws, so a rejected message never reaches the assignment
			// below and the caller's state keeps its previous value.
			if (result.cljtu)
			{
				ReportUnexpected(message, isHandshake);
			}

			state = result.godhi;
		}

		/// <summary>
		/// Sent-message path, the counterpart of rhcrd: handshake messages go to olyem, anything
		/// else goes to jofyq.
		/// </summary>
		internal static void rmhhu(ref givcw state, wgybr message, TlsConnectionEnd end)
		{
			bool isHandshake = message.dhgft == zvdqa.acgxo;

			var result = isHandshake
				? smmhg.olyem(state, (dckum)message, end)
				: smmhg.jofyq(state, end);

			if (result.cljtu)
			{
				ReportUnexpected(message, isHandshake);
			}

			state = result.godhi;
		}

		private static void ReportUnexpected(wgybr message, bool isHandshake)
		{
			ThrowUnexpected(GetMessageName(message, isHandshake));
		}

		/// <summary>
		/// Gives the name used in the error text: ChangeCipherSpec for non-handshake messages,
		/// otherwise the handshake type from ugmhm.
		/// </summary>
		private static string GetMessageName(wgybr message, bool isHandshake)
		{
			if (!isHandshake)
			{
				return "ChangeCipherSpec";
			}

			return ((dckum)message).ugmhm.ToString();
		}

		// Error

		private static void ThrowUnexpected(string messageName)
		{
			throw new TlsException(hlvnv.ehdim, kmhqr.zqksg("Received unexpected {0}.", messageName));
		}

		internal abstract jkjjr<sstas, givcw> fuevz(givcw state, dckum message, TlsConnectionEnd end);
		internal abstract jkjjr<sstas, givcw> olyem(givcw state, dckum message, TlsConnectionEnd end);
		internal abstract jkjjr<sstas, givcw> jofyq(givcw state, TlsConnectionEnd end);
		internal abstract jkjjr<sstas, givcw> fnlng(givcw state, TlsConnectionEnd end);
		internal abstract jkjjr<sstas, givcw> btroq(givcw state, TlsConnectionEnd end);


		/// <summary>
		/// Built-in transition table. Each method returns either a givcw or an sstas, and both
		/// convert into the jkjjr result.
		/// </summary>
		private class DefaultStateMachine : qwwmd
		{
			internal override jkjjr<sstas, givcw> fuevz(givcw state, dckum message, TlsConnectionEnd end)
			{
				// Both start states from btroq reject every message in all four transition
				// methods, so the state has to leave them before any message is accepted.
				if (state == givcw.jwgai || state == givcw.qwvpe)
				{
					return UnexpectedMessage();
				}

				if (!IsClient(end))
				{
					return ServerReceiveHandshake(state, message);
				}
				else
				{
					return ClientReceiveHandshake(state, message);
				}
			}

			internal override jkjjr<sstas, givcw> olyem(givcw state, dckum message, TlsConnectionEnd end)
			{
				if (state == givcw.jwgai || state == givcw.qwvpe)
				{
					return UnexpectedMessage();
				}

				if (!IsClient(end))
				{
					return ServerSendHandshake(state, message);
				}
				else
				{
					return ClientSendHandshake(state, message);
				}
			}

			internal override jkjjr<sstas, givcw> jofyq(givcw state, TlsConnectionEnd end)
			{
				if (state == givcw.jwgai || state == givcw.qwvpe)
				{
					return UnexpectedMessage();
				}

				if (!IsClient(end))
				{
					return ServerSendChangeCipherSpec(state);
				}
				else
				{
					return ClientSendChangeCipherSpec(state);
				}
			}

			internal override jkjjr<sstas, givcw> fnlng(givcw state, TlsConnectionEnd end)
			{
				if (state == givcw.jwgai || state == givcw.qwvpe)
				{
					return UnexpectedMessage();
				}

				if (!IsClient(end))
				{
					return ServerReceiveChangeCipherSpec(state);
				}
				else
				{
					return ClientReceiveChangeCipherSpec(state);
				}
			}

			/// <summary>
			/// Only this method maps a connection end to its start state.
			/// </summary>
			internal override jkjjr<sstas, givcw> btroq(givcw state, TlsConnectionEnd end)
			{
				return IsClient(end)
					? (jkjjr<sstas, givcw>)givcw.jwgai
					: givcw.qwvpe;
			}

			// Client

			private jkjjr<sstas, givcw> ServerReceiveHandshake(givcw state, dckum message)
			{
				// Server inbound, full handshake: ClientHello to eyajo; after ServerHelloDone
				// (zbrxd) the client Certificate goes to nrpik, ClientKeyExchange to sxisg,
				// CertificateVerify to zlvhs, and after ChangeCipherSpec (xdhnm) Finished goes to
				// ddybg.
				switch (message.ugmhm)
				{
					case HandshakeType.ClientHello:

						// lfham is the completed state and ehpvo follows a sent HelloRequest, so a
						// new ClientHello is accepted after a handshake as well as at ukgar.
						if (state == givcw.ukgar || state == givcw.ehpvo || state == givcw.lfham)
						{
							return givcw.eyajo;
						}

						return UnexpectedMessage();

					case HandshakeType.Certificate:

						if (state == givcw.zbrxd)
						{
							return givcw.nrpik;
						}

						return UnexpectedMessage();

					case HandshakeType.CertificateVerify:

						if (state == givcw.sxisg)
						{
							return givcw.zlvhs;
						}

						return UnexpectedMessage();

					case HandshakeType.ClientKeyExchange:

						// Starting from zbrxd lets a client skip Certificate. That path also makes
						// CertificateVerify impossible, because that message needs sxisg.
						if (state == givcw.nrpik || state == givcw.zbrxd)
						{
							return givcw.sxisg;
						}

						return UnexpectedMessage();

					case HandshakeType.Finished:

						// xdhnm is the full-handshake point and leads to ddybg, where the server
						// sends its ChangeCipherSpec. hamdp is the resumed point and ends the
						// handshake in lfham.
						if (state == givcw.xdhnm)
						{
							return givcw.ddybg;
						}

						if (state == givcw.hamdp)
						{
							return givcw.lfham;
						}

						return UnexpectedMessage();

					default:
						return UnexpectedMessage();
				}
			}

			private bool IsClient(TlsConnectionEnd end)
			{
				return end == TlsConnectionEnd.Client;
			}

			// Server

			private jkjjr<sstas, givcw> ServerSendHandshake(givcw state, dckum message)
			{
				// Server outbound: ServerHello moves eyajo to tmrui. Certificate,
				// ServerKeyExchange and CertificateRequest are optional, since each accepts any
				// earlier state. For example, tmrui then ServerKeyExchange gives ipzcc, and
				// ServerHelloDone then gives zbrxd with no certificate.
				switch (message.ugmhm)
				{
					case HandshakeType.HelloRequest:

						// HelloRequest is allowed only after a completed handshake, and the
						// resulting ehpvo is one of the states where ClientHello is accepted.
						if (state == givcw.lfham)
						{
							return givcw.ehpvo;
						}

						return UnexpectedMessage();

					case HandshakeType.ServerHello:

						if (state == givcw.eyajo)
						{
							return givcw.tmrui;
						}

						return UnexpectedMessage();

					case HandshakeType.Certificate:

						if (state == givcw.tmrui)
						{
							return givcw.yobrt;
						}

						return UnexpectedMessage();

					case HandshakeType.ServerKeyExchange:

						if (state == givcw.tmrui || state == givcw.yobrt)
						{
							return givcw.ipzcc;
						}

						return UnexpectedMessage();

					case HandshakeType.CertificateRequest:

						if (state == givcw.tmrui || state == givcw.yobrt || state == givcw.ipzcc)
						{
							return givcw.cvwqw;
						}

						return UnexpectedMessage();

					case HandshakeType.ServerHelloDone:

						if (state == givcw.tmrui || state == givcw.yobrt || state == givcw.ipzcc || state == givcw.cvwqw)
						{
							return givcw.zbrxd;
						}

						return UnexpectedMessage();

					case HandshakeType.Finished:

						// ygqfv ends a full handshake in lfham. inakb, the resumed path, goes to
						// rcsrv, which still waits for the client's ChangeCipherSpec and Finished.
						if (state == givcw.ygqfv)
						{
							return givcw.lfham;

						}
						else if (state == givcw.inakb)
						{
							return givcw.rcsrv;
						}

						return UnexpectedMessage();

					default:
						return UnexpectedMessage();
				}
			}

			// Server

			private jkjjr<sstas, givcw> ServerSendChangeCipherSpec(givcw state)
			{
				// A full handshake sends ChangeCipherSpec after receiving the client's Finished
				// (ddybg).
				if (state == givcw.ddybg)
				{
					return givcw.ygqfv;
				}

				// if was resumed, server sends ChangeCipherSpec right after ServerHello
				if (state == givcw.tmrui)
				{
					return givcw.inakb;
				}

				return UnexpectedMessage();
			}

			private jkjjr<sstas, givcw> ServerReceiveChangeCipherSpec(givcw state)
			{
				// rcsrv to hamdp belongs to resumption. Either sxisg or zlvhs leads to xdhnm, so
				// CertificateVerify is optional.
				if (state == givcw.rcsrv)
				{
					return givcw.hamdp;
				}

				if (state == givcw.sxisg || state == givcw.zlvhs)
				{
					return givcw.xdhnm;
				}

				return UnexpectedMessage();
			}


			// Server

			private jkjjr<sstas, givcw> ClientReceiveHandshake(givcw state, dckum message)
			{
				if (state == givcw.jwgai)
				{
					UnexpectedMessage();
				}

				// Client inbound: after ClientHello (ggmgq), ServerHello picks new or resumed. The
				// new path runs through Certificate (eiwlw), CertificateStatus (ygfcv),
				// ServerKeyExchange (elyvo) and CertificateRequest (muzlt) to ServerHelloDone
				// (cqcde), with the optional steps skippable.
				switch (message.ugmhm)
				{
					case HandshakeType.HelloRequest:

						// Only a completed client (nfyqk) acts on HelloRequest; in every other
						// state it is ignored by returning the state unchanged rather than
						// failing.
						if (state == givcw.nfyqk)
						{
							return givcw.hrbqp;
						}

						return state;

					case HandshakeType.ServerHello:

						if (state == givcw.ggmgq)
						{

							var serverHello = (jcugx)message;

							// ihzyz is a nullable flag: true picks the resumed chain (alayr),
							// while null or false picks a new handshake (aucko).
							if (serverHello.ihzyz != null)
							{
								if (serverHello.ihzyz.Value)
								{
									// resumed
									return givcw.alayr;
								}
							}

							// new
							return givcw.aucko;
						}

						return UnexpectedMessage();

					case HandshakeType.Certificate:

						if (state == givcw.aucko)
						{
							return givcw.eiwlw;
						}

						return UnexpectedMessage();

					case HandshakeType.ServerKeyExchange:

						if (state == givcw.aucko || state == givcw.eiwlw || state == givcw.ygfcv)
						{
							return givcw.elyvo;
						}

						return UnexpectedMessage();

					case HandshakeType.CertificateRequest:

						if (state == givcw.elyvo || state == givcw.aucko || state == givcw.eiwlw || state == givcw.ygfcv)
						{
							return givcw.muzlt;
						}

						return UnexpectedMessage();

					case HandshakeType.ServerHelloDone:

						if (state == givcw.elyvo || state == givcw.eiwlw || state == givcw.muzlt || state == givcw.ygfcv || state == givcw.aucko)
						{
							return givcw.cqcde;
						}

						return UnexpectedMessage();

					case HandshakeType.Finished:

						if (state == givcw.aynrm)
						{
							return givcw.nfyqk;
						}

						if (state == givcw.egutz)
						{
							return givcw.iyyep;
						}

						return UnexpectedMessage();

					case HandshakeType.CertificateStatus:

						// CertificateStatus is accepted only right after the server Certificate.
						// The states after it (ServerKeyExchange, CertificateRequest,
						// ServerHelloDone) all accept ygfcv.
						if (state == givcw.eiwlw)
						{
							return givcw.ygfcv;
						}

						return UnexpectedMessage();

					default:
						return UnexpectedMessage();
				}
			}

			// Client

			private jkjjr<sstas, givcw> ClientSendHandshake(givcw state, dckum message)
			{
				// Client outbound: ClientHello starts from hrbqp (after HelloRequest) or from the
				// completed nfyqk. After cqcde, Certificate (sqdub) is optional, then
				// ClientKeyExchange (picau), then an optional CertificateVerify (xhplr).
				switch (message.ugmhm)
				{
					case HandshakeType.ClientHello:

						if (state == givcw.hrbqp || state == givcw.nfyqk)
						{
							return givcw.ggmgq;
						}

						return UnexpectedMessage();

					case HandshakeType.Certificate:

						if (state == givcw.cqcde)
						{
							return givcw.sqdub;
						}

						return UnexpectedMessage();

					case HandshakeType.CertificateVerify:

						if (state == givcw.picau)
						{
							return givcw.xhplr;
						}

						return UnexpectedMessage();

					case HandshakeType.ClientKeyExchange:

						if (state == givcw.cqcde || state == givcw.sqdub)
						{
							return givcw.picau;
						}

						return UnexpectedMessage();

					case HandshakeType.Finished:

						// eukrm (after ChangeCipherSpec) leads to xfmip on the full path. saank
						// ends the resumed path, since the server's Finished came first.
						if (state == givcw.eukrm)
						{
							return givcw.xfmip;
						}

						if (state == givcw.saank)
						{
							return givcw.nfyqk;
						}

						return UnexpectedMessage();

					default:
						return UnexpectedMessage();
				}
			}

			// Client

			private jkjjr<sstas, givcw> ClientSendChangeCipherSpec(givcw state)
			{
				// On the full path ChangeCipherSpec follows ClientKeyExchange or
				// CertificateVerify. iyyep is the resumed state after the server's Finished.
				if (state == givcw.picau || state == givcw.xhplr)
				{
					return givcw.eukrm;
				}

				// if was resumed, server has already sent finished
				if (state == givcw.iyyep)
				{
					return givcw.saank;
				}

				return UnexpectedMessage();
			}

			// Server

			private jkjjr<sstas, givcw> ClientReceiveChangeCipherSpec(givcw state)
			{
				// xfmip leads to aynrm, where the server Finished completes to nfyqk. alayr leads
				// to egutz, where the server Finished gives iyyep.
				if (state == givcw.xfmip)
				{
					return givcw.aynrm;
				}

				// if was resumed, server sends ChangeCipherSpec first
				if (state == givcw.alayr)
				{
					return givcw.egutz;
				}

				return UnexpectedMessage();
			}


			/// <summary>
			/// Every rejected transition yields the same error pair, byvqi.rttqu with hlvnv.ehdim.
			/// </summary>
			private sstas UnexpectedMessage()
			{
				return new sstas(byvqi.rttqu, hlvnv.ehdim);
			}
		}
	}
}
