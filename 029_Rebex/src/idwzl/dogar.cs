/*
 * Tracks the TLS handshake as a state machine over znfvb values. The static entry points jnxhh,
 * turkl and leaxs take the current state by ref, ask the policy held in xonhe for the next state,
 * and write it back. turkl handles messages received from the peer and leaxs handles messages this
 * end sends. Each splits handshake messages, which have xuhxf equal to hjlod.mxwhb and are read as
 * vudgp, from ChangeCipherSpec. A rejected transition throws TlsException before the state is
 * changed. DefaultHandshakePolicy holds separate client and server transition tables.
 */
namespace idwzl
{
internal abstract class dogar
	{
		/// <summary>
		/// Shared policy read on every call of jnxhh, turkl and leaxs; assigning it changes the
		/// transitions for all later calls.
		/// </summary>
		public static dogar xonhe
		{
			get { return _longFormLengthPolicy; }
			set { _longFormLengthPolicy = value; }
		}

		/// <summary>
		/// Resets p0 to the starting state the policy gives for the connection end p1. With the
		/// default policy that is gbauw for a client and pitmr for a server.
		/// </summary>
		public static void jnxhh(ref znfvb p0, Rebex.Net.TlsConnectionEnd p1)
		{
			var stateInfoResult = xonhe.uzufg(p0, p1);
			p0 = stateInfoResult.vylwc;
		}

		/// <summary>
		/// Handshake messages go to kpmok and ChangeCipherSpec goes to rspln. If the result has
		/// bagxj set, the method throws and p0 keeps its old value.
		/// </summary>
		internal static void turkl(ref znfvb p0, uoccf p1, Rebex.Net.TlsConnectionEnd p2)
		{
			var isClientHello = (p1.xuhxf == hjlod.mxwhb);
			var transitionResult =
				isClientHello ? xonhe.kpmok(p0, (vudgp)p1, p2) : xonhe.rspln(p0, p2);
			if (transitionResult.bagxj) {
				ReportUnexpectedMessage(p1, isClientHello);
			}

			p0 = transitionResult.vylwc;
		}

		/// <summary>
		/// Same pattern as turkl, but for a message this end sends, through jdyhx and mvbao.
		/// </summary>
		internal static void leaxs(ref znfvb p0, uoccf p1, Rebex.Net.TlsConnectionEnd p2)
		{
			var isClientHello = (p1.xuhxf == hjlod.mxwhb);
			var transitionResult =
				isClientHello ? xonhe.jdyhx(p0, (vudgp)p1, p2) : xonhe.mvbao(p0, p2);
			if (transitionResult.bagxj) {
				ReportUnexpectedMessage(p1, isClientHello);
			}

			p0 = transitionResult.vylwc;
		}

		private static void ReportUnexpectedMessage(uoccf p0, bool p1)
		{
			var handshakeTypeString = GetMessageName(p0, p1);
			ThrowUnexpectedMessage(handshakeTypeString);
		}

		private static string GetMessageName(uoccf p0, bool p1)
		{
			var handshakeTypeString = p1 ? ((vudgp)p0).wkppt.ToString() : "ChangeCipherSpec";
			return handshakeTypeString;
		}


		private static void ThrowUnexpectedMessage(string p0)
		{
			throw new Rebex.Net.TlsException(zkaak.dxuiwaxz,
												  buqhy.hzwmp("Received unexpected {0}.", p0));
		}


		/// <summary>
		/// Each transition returns either the next znfvb state or a kikna error inside quidn, and
		/// the static callers check bagxj to tell them apart.
		/// </summary>
		internal abstract quidn<kikna, znfvb> kpmok(znfvb p0, vudgp p1, Rebex.Net.TlsConnectionEnd p2);

		internal abstract quidn<kikna, znfvb> jdyhx(znfvb p0, vudgp p1, Rebex.Net.TlsConnectionEnd p2);

		internal abstract quidn<kikna, znfvb> mvbao(znfvb p0, Rebex.Net.TlsConnectionEnd p1);

		internal abstract quidn<kikna, znfvb> rspln(znfvb p0, Rebex.Net.TlsConnectionEnd p1);

		internal abstract quidn<kikna, znfvb> uzufg(znfvb p0, Rebex.Net.TlsConnectionEnd p1);

		private static dogar _longFormLengthPolicy = new DefaultHandshakePolicy();

		
		/// <summary>
		/// Every entry method first rejects the states nurai and stesj, then dispatches on the
		/// connection end. Any pair of state and message not listed below yields UnexpectedMessage.
		/// </summary>
		private class DefaultHandshakePolicy : dogar
		{
			internal override quidn<kikna, znfvb> kpmok(znfvb p0, vudgp p1, Rebex.Net.TlsConnectionEnd p2)
			{
				if ((p0 == znfvb.nurai) || (p0 == znfvb.stesj))
				{
					return UnexpectedMessage();
				}

				if (IsClient(p2))
				{
					return ClientReceiveHandshake(p0, p1);
				}

				return ServerReceiveHandshake(p0, p1);
			}

			internal override quidn<kikna, znfvb> jdyhx(znfvb p0, vudgp p1, Rebex.Net.TlsConnectionEnd p2)
			{
				if ((p0 == znfvb.nurai) || (p0 == znfvb.stesj))
				{
					return UnexpectedMessage();
				}

				if (IsClient(p2))
				{
					return ClientSendHandshake(p0, p1);
				}

				return ServerSendHandshake(p0, p1);
			}

			internal override quidn<kikna, znfvb> mvbao(znfvb p0, Rebex.Net.TlsConnectionEnd p1)
			{
				if ((p0 == znfvb.nurai) || (p0 == znfvb.stesj))
				{
					return UnexpectedMessage();
				}

				if (IsClient(p1))
				{
					return ClientSendChangeCipherSpec(p0);
				}

				return ServerSendChangeCipherSpec(p0);
			}

			internal override quidn<kikna, znfvb> rspln(znfvb p0, Rebex.Net.TlsConnectionEnd p1)
			{
				if ((p0 == znfvb.nurai) || (p0 == znfvb.stesj))
				{
					return UnexpectedMessage();
				}

				if (IsClient(p1))
				{
					return ClientReceiveChangeCipherSpec(p0);
				}

				return ServerReceiveChangeCipherSpec(p0);
			}

			/// <summary>
			/// Full server path for received messages: ClientHello leads to fohbp. Once the server
			/// has sent its flight (heuui), Certificate leads to ghszv and ClientKeyExchange to
			/// ugorv. An optional CertificateVerify leads to rbqir, and after ChangeCipherSpec
			/// (dxmrc) Finished leads to wetdc.
			/// </summary>
			private quidn<kikna, znfvb> ServerReceiveHandshake(znfvb p0, vudgp p1)
			{
				switch (p1.wkppt)
				{
					case Rebex.Net.HandshakeType.ClientHello:
						// ClientHello is accepted from ervev, from daojt (reached after this end
						// sent HelloRequest) and from kvril, the state after a completed
						// handshake.
						if ((p0 == znfvb.ervev) || (p0 == znfvb.daojt) ||
							(p0 == znfvb.kvril))
						{
							return znfvb.fohbp;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Certificate:
						if (p0 == znfvb.heuui)
						{
							return znfvb.ghszv;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.CertificateVerify:
						if (p0 == znfvb.ugorv)
						{
							return znfvb.rbqir;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ClientKeyExchange:
						if ((p0 == znfvb.ghszv) || (p0 == znfvb.heuui))
						{
							return znfvb.ugorv;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Finished:
						if (p0 == znfvb.dxmrc)
						{
							return znfvb.wetdc;
						}

						// beeel belongs to the abbreviated path, so Finished received there
						// completes the handshake in kvril.
						if (p0 == znfvb.beeel)
						{
							return znfvb.kvril;
						}

						return UnexpectedMessage();
				}

				return UnexpectedMessage();
			}

			private bool IsClient(Rebex.Net.TlsConnectionEnd p0)
			{
				return p0 == Rebex.Net.TlsConnectionEnd.Client;
			}

			/// <summary>
			/// ServerHello moves fohbp to zrvgx. The optional Certificate, ServerKeyExchange and
			/// CertificateRequest then lead to ssaib, hymfk and rnpyj, and ServerHelloDone reaches
			/// heuui from any of these states.
			/// </summary>
			private quidn<kikna, znfvb> ServerSendHandshake(znfvb p0, vudgp p1)
			{
				switch (p1.wkppt)
				{
					case Rebex.Net.HandshakeType.HelloRequest:
						if (p0 == znfvb.kvril)
						{
							return znfvb.daojt;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ServerHello:
						if (p0 == znfvb.fohbp)
						{
							return znfvb.zrvgx;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Certificate:
						if (p0 == znfvb.zrvgx)
						{
							return znfvb.ssaib;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ServerKeyExchange:
						if ((p0 == znfvb.zrvgx) || (p0 == znfvb.ssaib))
						{
							return znfvb.hymfk;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.CertificateRequest:
						if ((p0 == znfvb.zrvgx) || (p0 == znfvb.ssaib) ||
							(p0 == znfvb.hymfk))
						{
							return znfvb.rnpyj;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ServerHelloDone:
						if ((p0 == znfvb.zrvgx) || (p0 == znfvb.ssaib) ||
							(p0 == znfvb.hymfk) || (p0 == znfvb.rnpyj))
						{
							return znfvb.heuui;
						}

						return UnexpectedMessage();
					// smjvd ends a full handshake and leads to kvril. kbfsl, which directly
					// follows ServerHello, leads to xqrjg, where the client's ChangeCipherSpec and
					// Finished are still due.
					case Rebex.Net.HandshakeType.Finished:
						if (p0 == znfvb.smjvd)
						{
							return znfvb.kvril;
						}

						if (p0 == znfvb.kbfsl)
						{
							return znfvb.xqrjg;
						}

						return UnexpectedMessage();
				}

				return UnexpectedMessage();
			}

			/// <summary>
			/// Sending ChangeCipherSpec right after ServerHello starts the abbreviated path. It
			/// runs zrvgx to kbfsl, then sent Finished to xqrjg, received ChangeCipherSpec to
			/// beeel, and received Finished to kvril.
			/// </summary>
			private quidn<kikna, znfvb> ServerSendChangeCipherSpec(znfvb p0)
			{
				if (p0 == znfvb.wetdc)
				{
					return znfvb.smjvd;
				}

				if (p0 == znfvb.zrvgx)
				{
					return znfvb.kbfsl;
				}

				return UnexpectedMessage();
			}

			private quidn<kikna, znfvb> ServerReceiveChangeCipherSpec(znfvb p0)
			{
				if (p0 == znfvb.xqrjg)
				{
					return znfvb.beeel;
				}

				// The client's ChangeCipherSpec is accepted after ClientKeyExchange (ugorv) or
				// after the optional CertificateVerify (rbqir).
				if ((p0 == znfvb.ugorv) || (p0 == znfvb.rbqir))
				{
					return znfvb.dxmrc;
				}

				return UnexpectedMessage();
			}

			/// <summary>
			/// After ServerHello, each of Certificate, CertificateStatus, ServerKeyExchange and
			/// CertificateRequest may be absent, as the lists of accepted prior states show.
			/// ServerHelloDone then leads to oniqw.
			/// </summary>
			private quidn<kikna, znfvb> ClientReceiveHandshake(znfvb p0, vudgp p1)
			{
				if (p0 == znfvb.nurai) UnexpectedMessage();

				switch (p1.wkppt)
				{
					// HelloRequest moves uwnqk to ulskk so that a new ClientHello may follow; in
					// every other state it returns p0 unchanged instead of an error.
					case Rebex.Net.HandshakeType.HelloRequest:
						if (p0 == znfvb.uwnqk)
						{
							return znfvb.ulskk;
						}

						return p0;
					case Rebex.Net.HandshakeType.ServerHello:
						if (p0 == znfvb.hljwh)
						{
							// Only a plyvo that has a value and is true selects the resumed path
							// fsfoh; null or false leads to the full path iarrj.
							var isSessionResumed = ((pzesp)p1).plyvo;
							if (isSessionResumed.HasValue)
							{
								if (((pzesp)p1).plyvo.Value)
								{
									return znfvb.fsfoh;
								}
							}

							return znfvb.iarrj;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Certificate:
						if (p0 == znfvb.iarrj)
						{
							return znfvb.tuttm;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ServerKeyExchange:
						if ((p0 == znfvb.iarrj) || (p0 == znfvb.tuttm) ||
							(p0 == znfvb.nnnic))
						{
							return znfvb.fanob;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.CertificateRequest:
						if ((p0 == znfvb.fanob) || (p0 == znfvb.iarrj) ||
							(p0 == znfvb.tuttm) || (p0 == znfvb.nnnic))
						{
							return znfvb.txkdg;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ServerHelloDone:
						if ((p0 == znfvb.fanob) || (p0 == znfvb.tuttm) ||
							(p0 == znfvb.txkdg) || (p0 == znfvb.nnnic) ||
							(p0 == znfvb.iarrj))
						{
							return znfvb.oniqw;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Finished:
						if (p0 == znfvb.htzdi)
						{
							return znfvb.uwnqk;
						}

						if (p0 == znfvb.ltrvh)
						{
							return znfvb.dhaac;
						}

						return UnexpectedMessage();
					// CertificateStatus is accepted only right after Certificate (tuttm), and its
					// state nnnic is then allowed before ServerKeyExchange, CertificateRequest or
					// ServerHelloDone.
					case Rebex.Net.HandshakeType.CertificateStatus:
						if (p0 == znfvb.tuttm)
						{
							return znfvb.nnnic;
						}

						return UnexpectedMessage();
				}

				return UnexpectedMessage();
			}

			/// <summary>
			/// From oniqw, the client's full path runs: optional Certificate to yjryj,
			/// ClientKeyExchange to uffwg, optional CertificateVerify to johgw. After that,
			/// ChangeCipherSpec leads to qymbe and Finished to psolp.
			/// </summary>
			private quidn<kikna, znfvb> ClientSendHandshake(znfvb p0, vudgp p1)
			{
				switch (p1.wkppt)
				{
					case Rebex.Net.HandshakeType.ClientHello:
						// ClientHello starts from ulskk (after a HelloRequest) or uwnqk (after a
						// finished handshake), then waits in hljwh for ServerHello.
						if ((p0 == znfvb.ulskk) || (p0 == znfvb.uwnqk))
						{
							return znfvb.hljwh;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Certificate:
						if (p0 == znfvb.oniqw)
						{
							return znfvb.yjryj;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.CertificateVerify:
						if (p0 == znfvb.uffwg)
						{
							return znfvb.johgw;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.ClientKeyExchange:
						if ((p0 == znfvb.oniqw) || (p0 == znfvb.yjryj))
						{
							return znfvb.uffwg;
						}

						return UnexpectedMessage();
					case Rebex.Net.HandshakeType.Finished:
						if (p0 == znfvb.qymbe)
						{
							return znfvb.psolp;
						}

						// zdznp ends the resumed path. That path runs fsfoh, received
						// ChangeCipherSpec to ltrvh, received Finished to dhaac, sent
						// ChangeCipherSpec to zdznp, and sent Finished to uwnqk.
						if (p0 == znfvb.zdznp)
						{
							return znfvb.uwnqk;
						}

						return UnexpectedMessage();
				}

				return UnexpectedMessage();

			}

			private quidn<kikna, znfvb> ClientSendChangeCipherSpec(znfvb p0)
			{
				if ((p0 == znfvb.uffwg) || (p0 == znfvb.johgw))
				{
					return znfvb.qymbe;
				}

				if (p0 == znfvb.dhaac)
				{
					return znfvb.zdznp;
				}

				return UnexpectedMessage();
			}

			/// <summary>
			/// On the full path psolp leads to htzdi, where the server's Finished then gives uwnqk.
			/// On the resumed path fsfoh leads to ltrvh.
			/// </summary>
			private quidn<kikna, znfvb> ClientReceiveChangeCipherSpec(znfvb p0)
			{
				if (p0 == znfvb.psolp)
				{
					return znfvb.htzdi;
				}

				if (p0 == znfvb.fsfoh)
				{
					return znfvb.ltrvh;
				}

				return UnexpectedMessage();
			}

			/// <summary>
			/// Error value for every rejected transition; turkl and leaxs only test bagxj and throw
			/// their own TlsException.
			/// </summary>
			private kikna UnexpectedMessage()
			{
				return new kikna(zqxpk.debvk, zkaak.dxuiwaxz);
			}

			internal override quidn<kikna, znfvb> uzufg(znfvb p0, Rebex.Net.TlsConnectionEnd p1)
			{
				return IsClient(p1) ? znfvb.gbauw : znfvb.pitmr;
			}
		}
	}
}
