/*
 * Parses raw record bytes into records with protocol.lmtkb, using settings from the context
 * carried in the cancellation token. It keeps a small per-flow state between calls. Each
 * successfully parsed record is handed to the context's llxrd and logged at Debug level.
 */
namespace przdo;

using System;
using System.Buffers;
using System.Net.Security;
using Rebex;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

internal static class xegwq
{
	/// <summary>
	/// Per-flow flag that is set once a record parses while lvcrh is on; nothing in the code here
	/// clears it.
	/// </summary>
	public class qkgqh
	{
		public qkgqh()
		{
			tmhuu = false;
		}

		public bool tmhuu { get; set; }
	}

	public static Func<ArrayView<byte>, qkgqh, tbijx, cntoc<qkgqh, nhffi<capee>>> okyzg(tjcgq protocol, wgbsj logger)
	{
		if (protocol == null)
		{
			throw new ArgumentNullException(nameof(protocol));
		}
		if (logger == null)
		{
			throw new ArgumentNullException(nameof(logger));
		}
		return delegate(ArrayView<byte> velranex, qkgqh state, tbijx cancellationToken)
		{
			qkgqh currentState = state ?? new qkgqh();
			aplef context = cancellationToken.lynui as aplef;
			nhffi<capee> item = protocol.lmtkb(velranex, krgyz<cslom>.snfsr, context.mxdoq, context.kekyp);
			if (item.qnlhh && context.lvcrh)
			{
				currentState.tmhuu = true;
			}
			// While lvcrh is on and no record has parsed yet, a failure matching xirhx.ffsly is
			// logged at Info, and the failure is still returned unchanged.
			if (context.lvcrh && !currentState.tmhuu && item.wupgt && xirhx.ffsly(item.ikyap))
			{
				logger.nlbcj(jvmqm.Info, "TLS", "Post-handshake auth record ignored (client auth not requested).");
			}
			if (item.qnlhh)
			{
				capee record = item.wtpci;
				context.llxrd(record);
				if (dulks.wiwtm(logger, jvmqm.Debug))
				{
					LogRecord(logger, record);
				}
			}
			return lhfsw.ddann(currentState, item);
		};
	}

	private static void LogRecord(wgbsj logger, capee record)
	{
		dulks.ncfjh(logger, jvmqm.Debug, "TLS", "Received " + xhsyu.lkxoh(record.bzaar) + " message.", record.vrmwv);
	}
}
