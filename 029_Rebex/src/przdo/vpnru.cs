/*
 * Tracks which TLS handshake messages may be sent or received next, by mapping a current sggyk
 * state plus a message to the next state or to an lxlsj error. The static helpers route each
 * message through the machine held in the swappable dezqp property, write the new state back
 * through a ref parameter, and throw rgezs when the machine returns an error. Callers reset the
 * state with oiexn, then pass every outgoing message to ccvlg and every incoming one to yyptf.
 * Client and server use separate transition tables, chosen by TlsConnectionEnd.
 */
using Rebex.Net;

namespace przdo;

/// <summary>
/// Each abstract transition returns ollrg holding either an lxlsj error or the next sggyk state.
/// The static helpers read hcedf to tell the two apart and take gtaua as the new state.
/// </summary>
internal abstract class vpnru
{
	internal abstract ollrg<lxlsj, sggyk> wfeao(sggyk state, uzhry message, TlsConnectionEnd end);

	internal abstract ollrg<lxlsj, sggyk> ytaaw(sggyk state, uzhry message, TlsConnectionEnd end);

	internal abstract ollrg<lxlsj, sggyk> cupom(sggyk state, TlsConnectionEnd end);

	internal abstract ollrg<lxlsj, sggyk> cowpx(sggyk state, TlsConnectionEnd end);

	internal abstract ollrg<lxlsj, sggyk> tiizg(sggyk state, TlsConnectionEnd end);

	/// <summary>
	/// Process-wide and unsynchronized, so replacing the machine here changes the transitions used
	/// by every connection, including ones already partway through a handshake.
	/// </summary>
	public static vpnru dezqp
	{
		get
		{
			return current;
		}
		set
		{
			current = value;
		}
	}

	/// <summary>
	/// Replaces the caller's state with the machine's start state for the given end. The hcedf flag
	/// is not checked here, so a machine's tiizg should always return a state.
	/// </summary>
	public static void oiexn(ref sggyk lvypd, TlsConnectionEnd kxflk)
	{
		ollrg<lxlsj, sggyk> ollrg = dezqp.tiizg(lvypd, kxflk);
		lvypd = ollrg.gtaua;
	}

	/// <summary>
	/// Handles a received message. Records of type ssyyk.vtlsm are cast to uzhry and go to wfeao.
	/// Every other record type goes to cowpx, which the default machine treats as ChangeCipherSpec.
	/// </summary>
	internal static void yyptf(ref sggyk state, acrum message, TlsConnectionEnd end)
	{
		bool isHandshake = message.hplbl == ssyyk.vtlsm;
		ollrg<lxlsj, sggyk> result = isHandshake
			? dezqp.wfeao(state, (uzhry)message, end)
			: dezqp.cowpx(state, end);
		// On error the exception is thrown before the assignment, so the caller's state stays at
		// its old value.
		if (result.hcedf)
		{
			ThrowUnexpectedMessage(message, isHandshake);
		}
		state = result.gtaua;
	}

	/// <summary>
	/// Mirror of yyptf for sent messages, using ytaaw and cupom.
	/// </summary>
	internal static void ccvlg(ref sggyk state, acrum message, TlsConnectionEnd end)
	{
		bool isHandshake = message.hplbl == ssyyk.vtlsm;
		ollrg<lxlsj, sggyk> result = isHandshake
			? dezqp.ytaaw(state, (uzhry)message, end)
			: dezqp.cupom(state, end);
		if (result.hcedf)
		{
			ThrowUnexpectedMessage(message, isHandshake);
		}
		state = result.gtaua;
	}

	private static void ThrowUnexpectedMessage(acrum message, bool isHandshake)
	{
		ThrowUnexpected(GetMessageName(message, isHandshake));
	}

	/// <summary>
	/// Handshake messages are named by their HandshakeType. Every non-handshake record gets one
	/// fixed name.
	/// </summary>
	private static string GetMessageName(acrum message, bool isHandshake)
	{
		if (!isHandshake)
		{
			return gp.he(54556);
		}
		return ((uzhry)message).vrxds.ToString();
	}

	private static void ThrowUnexpected(string messageName)
	{
		throw new rgezs((qgxwh)10, roihn.ihwnc(gp.he(54637), (object)messageName));
	}

	/// <summary>
	/// Starts as the built-in table below until dezqp is set.
	/// </summary>
	private static vpnru current = new DefaultStateMachine();

	/// <summary>
	/// Each transition accepts an exact (state, message) pair and returns the next state. Any pair
	/// not listed yields the same error from CreateUnexpectedMessageError.
	/// </summary>
	private class DefaultStateMachine : vpnru
	{
		private const sggyk ClientStartState = (sggyk)20;

		private const sggyk ServerStartState = (sggyk)39;

		private const sggyk ClientReadyForChangeCipherSpec = (sggyk)12;

		private const sggyk ClientAwaitingChangeCipherSpec = (sggyk)15;

		private const sggyk ServerReadyForChangeCipherSpec = (sggyk)34;

		private const sggyk ServerAwaitingChangeCipherSpec = (sggyk)37;

		internal override ollrg<lxlsj, sggyk> wfeao(sggyk state, uzhry message, TlsConnectionEnd end)
		{
			// In ClientStartState and in tphas, every message is rejected, in both directions and
			// for both roles. The same guard opens all four dispatchers.
			if (state == ClientStartState || state == sggyk.tphas)
			{
				return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
			}
			if (IsClient(end))
			{
				return ClientReceiveHandshake(state, message);
			}
			return ServerReceiveHandshake(state, message);
		}

		internal override ollrg<lxlsj, sggyk> ytaaw(sggyk state, uzhry message, TlsConnectionEnd end)
		{
			if (state == ClientStartState || state == sggyk.tphas)
			{
				return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
			}
			if (IsClient(end))
			{
				return ClientSendHandshake(state, message);
			}
			return ServerSendHandshake(state, message);
		}

		internal override ollrg<lxlsj, sggyk> cupom(sggyk state, TlsConnectionEnd end)
		{
			if (state == ClientStartState || state == sggyk.tphas)
			{
				return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
			}
			if (IsClient(end))
			{
				return ClientSendChangeCipherSpec(state);
			}
			return ServerSendChangeCipherSpec(state);
		}

		internal override ollrg<lxlsj, sggyk> cowpx(sggyk state, TlsConnectionEnd end)
		{
			if (state == ClientStartState || state == sggyk.tphas)
			{
				return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
			}
			if (IsClient(end))
			{
				return ClientReceiveChangeCipherSpec(state);
			}
			return ServerReceiveChangeCipherSpec(state);
		}

		/// <summary>
		/// Client starts in state 20 and server in state 39, independent of the incoming state.
		/// </summary>
		internal override ollrg<lxlsj, sggyk> tiizg(sggyk state, TlsConnectionEnd end)
		{
			return (ollrg<lxlsj, sggyk>)(IsClient(end) ? ClientStartState : ServerStartState);
		}

		/// <summary>
		/// Full handshake as server: receive ClientHello, send the hello group, then receive
		/// Certificate (efzcc), ClientKeyExchange (gfyyz), optional CertificateVerify (ddrkw),
		/// ChangeCipherSpec (tsaym), then Finished (bjskv).
		/// </summary>
		private ollrg<lxlsj, sggyk> ServerReceiveHandshake(sggyk state, uzhry message)
		{
			switch (message.vrxds)
			{
			case Rebex.Net.HandshakeType.ClientHello:
				// ClientHello is accepted in vcchc, after a HelloRequest (yvmfz), or after a
				// finished handshake (qstaa), so the same path also serves renegotiation.
				if (state == sggyk.vcchc || state == sggyk.yvmfz || state == sggyk.qstaa)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.uqiky;
				}
				break;
			case Rebex.Net.HandshakeType.Certificate:
				if (state == sggyk.ljqgc)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.efzcc;
				}
				break;
			case Rebex.Net.HandshakeType.ClientKeyExchange:
				// Client Certificate is optional: ClientKeyExchange is allowed straight from
				// ljqgc, the state after ServerHelloDone.
				if (state == sggyk.efzcc || state == sggyk.ljqgc)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.gfyyz;
				}
				break;
			case Rebex.Net.HandshakeType.CertificateVerify:
				if (state == sggyk.gfyyz)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.ddrkw;
				}
				break;
			// tsaym ends a full handshake in which the client finishes first. qbiik ends a resumed
			// one in which the server finished first. Only the resumed path returns to qstaa here.
			case Rebex.Net.HandshakeType.Finished:
				if (state == sggyk.tsaym)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.bjskv;
				}
				if (state == sggyk.qbiik)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.qstaa;
				}
				break;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		private bool IsClient(TlsConnectionEnd end)
		{
			return end == TlsConnectionEnd.Client;
		}

		/// <summary>
		/// Example for the full path: uqiky -ServerHello-&gt; lzqbg -Certificate-&gt; cvldj
		/// -ServerKeyExchange-&gt; dppah -ServerHelloDone-&gt; ljqgc. Certificate, key exchange and
		/// CertificateRequest may each be skipped, but only in that order.
		/// </summary>
		private ollrg<lxlsj, sggyk> ServerSendHandshake(sggyk state, uzhry message)
		{
			switch (message.vrxds)
			{
			// HelloRequest is only valid once a handshake has finished (qstaa). It moves to yvmfz,
			// where the next ClientHello is accepted.
			case Rebex.Net.HandshakeType.HelloRequest:
				if (state == sggyk.qstaa)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.yvmfz;
				}
				break;
			case Rebex.Net.HandshakeType.ServerHello:
				if (state == sggyk.uqiky)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.lzqbg;
				}
				break;
			case Rebex.Net.HandshakeType.Certificate:
				if (state == sggyk.lzqbg)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.cvldj;
				}
				break;
			case Rebex.Net.HandshakeType.ServerKeyExchange:
				if (state == sggyk.lzqbg || state == sggyk.cvldj)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.dppah;
				}
				break;
			case Rebex.Net.HandshakeType.CertificateRequest:
				if (state == sggyk.lzqbg || state == sggyk.cvldj || state == sggyk.dppah)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.bzxbp;
				}
				break;
			case Rebex.Net.HandshakeType.ServerHelloDone:
				if (state == sggyk.lzqbg || state == sggyk.cvldj || state == sggyk.dppah || state == sggyk.bzxbp)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.ljqgc;
				}
				break;
			case Rebex.Net.HandshakeType.Finished:
				// zkvfh closes the full handshake into qstaa. sxwto is the resumed path and moves
				// to qkslg, where the client's ChangeCipherSpec is then expected.
				if (state == sggyk.zkvfh)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.qstaa;
				}
				if (state == sggyk.sxwto)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.qkslg;
				}
				break;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// Sending ChangeCipherSpec straight after ServerHello (lzqbg) is the resumed path. Its
		/// other valid source is state 34.
		/// </summary>
		private ollrg<lxlsj, sggyk> ServerSendChangeCipherSpec(sggyk state)
		{
			if (state == ServerReadyForChangeCipherSpec)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.zkvfh;
			}
			if (state == sggyk.lzqbg)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.sxwto;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// State 37 leads to qbiik, where the client's Finished is expected. After
		/// ClientKeyExchange (gfyyz) or CertificateVerify (ddrkw), it moves to tsaym instead.
		/// </summary>
		private ollrg<lxlsj, sggyk> ServerReceiveChangeCipherSpec(sggyk state)
		{
			if (state == ServerAwaitingChangeCipherSpec)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.qbiik;
			}
			switch (state)
			{
			case sggyk.gfyyz:
			case sggyk.ddrkw:
				return (ollrg<lxlsj, sggyk>)sggyk.tsaym;
			default:
				return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
			}
		}

		private ollrg<lxlsj, sggyk> ClientReceiveHandshake(sggyk state, uzhry message)
		{
			switch (message.vrxds)
			{
			// A HelloRequest is never an error for the client. It starts renegotiation only from
			// racwe, the state after a completed handshake. In any other state it is ignored and
			// the state is returned unchanged.
			case Rebex.Net.HandshakeType.HelloRequest:
				if (state == sggyk.racwe)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.iqnrh;
				}
				return (ollrg<lxlsj, sggyk>)state;
			case Rebex.Net.HandshakeType.ServerHello:
				if (state == sggyk.jqxne)
				{
					cxzgx serverHello = (cxzgx)message;
					// A null ienzc counts as false. True chooses the resumed path (gwmam), where
					// the server's ChangeCipherSpec comes next. False goes to ueffm, the full
					// path.
					if (serverHello.ienzc.HasValue && serverHello.ienzc.Value)
					{
						return (ollrg<lxlsj, sggyk>)sggyk.gwmam;
					}
					return (ollrg<lxlsj, sggyk>)sggyk.ueffm;
				}
				break;
			case Rebex.Net.HandshakeType.Certificate:
				if (state == sggyk.ueffm)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.urapn;
				}
				break;
			case Rebex.Net.HandshakeType.ServerKeyExchange:
				// Example: ueffm -Certificate-> urapn -CertificateStatus-> rkzrm
				// -ServerKeyExchange-> wbyzg -ServerHelloDone-> dmwgy. Each optional message may
				// be omitted, but they must arrive in this order.
				if (state == sggyk.ueffm || state == sggyk.urapn || state == sggyk.rkzrm)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.wbyzg;
				}
				break;
			case Rebex.Net.HandshakeType.CertificateRequest:
				if (state == sggyk.wbyzg || state == sggyk.ueffm || state == sggyk.urapn || state == sggyk.rkzrm)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.bqjjb;
				}
				break;
			case Rebex.Net.HandshakeType.ServerHelloDone:
				if (state == sggyk.wbyzg || state == sggyk.urapn || state == sggyk.bqjjb || state == sggyk.rkzrm || state == sggyk.ueffm)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.dmwgy;
				}
				break;
			case Rebex.Net.HandshakeType.Finished:
				if (state == sggyk.ciofh)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.racwe;
				}
				if (state == sggyk.ntkhh)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.zdrbc;
				}
				break;
			// CertificateStatus is accepted only directly after the server Certificate.
			case Rebex.Net.HandshakeType.CertificateStatus:
				if (state == sggyk.urapn)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.rkzrm;
				}
				break;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// Full path from dmwgy: optional Certificate (lshmj), ClientKeyExchange (knfvk), optional
		/// CertificateVerify (vbpan). ChangeCipherSpec is handled by ClientSendChangeCipherSpec.
		/// </summary>
		private ollrg<lxlsj, sggyk> ClientSendHandshake(sggyk state, uzhry message)
		{
			switch (message.vrxds)
			{
			case Rebex.Net.HandshakeType.ClientHello:
				if (state == sggyk.iqnrh || state == sggyk.racwe)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.jqxne;
				}
				break;
			case Rebex.Net.HandshakeType.Certificate:
				if (state == sggyk.dmwgy)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.lshmj;
				}
				break;
			case Rebex.Net.HandshakeType.ClientKeyExchange:
				if (state == sggyk.dmwgy || state == sggyk.lshmj)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.knfvk;
				}
				break;
			case Rebex.Net.HandshakeType.CertificateVerify:
				if (state == sggyk.knfvk)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.vbpan;
				}
				break;
			case Rebex.Net.HandshakeType.Finished:
				// twuud -> tewbj waits for the server's reply in a full handshake. agyzf closes a
				// resumed handshake straight into racwe.
				if (state == sggyk.twuud)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.tewbj;
				}
				if (state == sggyk.agyzf)
				{
					return (ollrg<lxlsj, sggyk>)sggyk.racwe;
				}
				break;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// State 12 or vbpan leads to twuud in a full handshake. zdrbc, reached after the server's
		/// Finished on the resumed path, leads to agyzf.
		/// </summary>
		private ollrg<lxlsj, sggyk> ClientSendChangeCipherSpec(sggyk state)
		{
			if (state == ClientReadyForChangeCipherSpec || state == sggyk.vbpan)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.twuud;
			}
			if (state == sggyk.zdrbc)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.agyzf;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// State 15 leads to ciofh, where the server's Finished is expected. gwmam leads to ntkhh
		/// on the resumed path.
		/// </summary>
		private ollrg<lxlsj, sggyk> ClientReceiveChangeCipherSpec(sggyk state)
		{
			if (state == ClientAwaitingChangeCipherSpec)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.ciofh;
			}
			if (state == sggyk.gwmam)
			{
				return (ollrg<lxlsj, sggyk>)sggyk.ntkhh;
			}
			return (ollrg<lxlsj, sggyk>)CreateUnexpectedMessageError();
		}

		/// <summary>
		/// A new error is built for each rejection. The same codes are used for every unexpected
		/// message.
		/// </summary>
		private lxlsj CreateUnexpectedMessageError()
		{
			return new lxlsj((xyjpo)2, (qgxwh)10);
		}
	}
}
