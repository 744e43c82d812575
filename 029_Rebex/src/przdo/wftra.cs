/*
 * Turns each received handshake message into a handshake-protocol result. The delegate from ipdqj
 * logs the message, resolves its version through qijdt.udotx from versionSource, passes the
 * message fields to neopb, and maps the resulting event back through vpfpq.
 */
namespace przdo;

using System;
using System.Buffers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

internal static class wftra
{
	public static jvriy<bhbni, nhffi<bhbni>> ipdqj(buedf handshakeProtocol, gynvb versionSource, wgbsj logger)
	{
		if (handshakeProtocol == null)
		{
			throw new ArgumentNullException(nameof(handshakeProtocol));
		}
		if (versionSource == null)
		{
			throw new ArgumentNullException(nameof(versionSource));
		}
		if (logger == null)
		{
			throw new ArgumentNullException(nameof(logger));
		}
		return delegate(bhbni message)
		{
			nhffi<bhbni> result;
			try
			{
				LogMessage(logger, message);
				yyybm version = qijdt.udotx(message, versionSource);
				result = gacax.eqsxm(handshakeProtocol.neopb(message.cjyze, message.epvni, version, message.cfjtz, message.pjncp), (qwbxs event_) => message.vpfpq(event_.bpktp));
			}
			finally
			{
				// Placed in finally so that ebvft runs for every message, whether or not logging
				// or neopb throws.
				message.ebvft();
			}
			return result;
		};
	}

	private static void LogMessage(wgbsj logger, bhbni message)
	{
		// Nothing is formatted unless Debug logging is enabled; alerts and parse errors also log
		// their parsed content.
		if (!dulks.wiwtm(logger, jvmqm.Debug))
		{
			return;
		}
		dulks.ncfjh(logger, jvmqm.Debug, "TLS", "Received " + xhsyu.lkxoh(message.epvni) + " message.", message.cjyze);
		switch (message.epvni)
		{
		case emyfj.fukks:
			if (message.jafvu.vowcn(null) is lloyo alert)
			{
				dulks.hdjwl(logger, jvmqm.Debug, "TLS", "Received Alert:", alert);
			}
			break;
		case emyfj.ungto:
			if (message.jafvu.vowcn(null) is brsti parseError)
			{
				dulks.hdjwl(logger, jvmqm.Debug, "TLS", "Parse error. Sender\u00b4s exception:", parseError.lykcp.ToString());
			}
			break;
		}
	}
}
