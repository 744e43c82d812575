/*
 * Dispatches each received transport-layer packet to the handler for its category, and runs a loop
 * that sends queued packets once each one's wait completes. ProcessReceivedPacketAsync stamps
 * receive times, logs the packet, then routes by ufevo.xewlw: categories 0–2 go to cctve, 3–4 to
 * the negotiation in bcklr, 5–7 to the authentication in adihk, and all others to the session
 * handler in ydkad. Shared fields are read and written under the tfkgs lock, and each handler is
 * copied to a local so it can be awaited outside the lock.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{
	/// <summary>
	/// Operations common to client and server, i.e. the Transport Layer protocol.
	/// </summary>
	abstract partial class ahwmh : ztgoa, System.IAsyncDisposable
	{
		/// <summary>
		/// Decode and process a packet received from the transport layer.
		/// </summary>
		/// <param name="packetType">Id of the received packet.</param>
		protected async ValueTask<mpcuw> ProcessReceivedPacketAsync(ajuko packetType, nbuvr packet, int packetId)
		{
			bool rejectPackets;
			eydsb sessionHandler;
			// Read once so that jqsoz and gztqq get the same tick value.
			int now = Environment.TickCount;
			lock (tfkgs)
				jqsoz = now;
			if (packetType == ajuko.jzgbd)
				lock (tfkgs)
				{
					aqcgk = aiihi.ppqws;
					btwan = oeggi.ibncv;
				}
			else if (packetType == ajuko.qsysm || packetType == ajuko.rynks)
				lock (tfkgs)
					gztqq = now;
			zisac logger = bzxuq;
			if (logger != null)
			{
				// When nxfjx is 0 and the logger allows level 10, one entry holds the summary and
				// the data; otherwise the summary goes at wxutm, and the data is added at level 0
				// only when the logger level is strictly below wxutm.
				if (nxfjx == 0 && logger.btuqs <= (wktdp)10)
				{
					logger.qktzl(
						(wktdp)10,
						smecz,
						wzfio,
						"SSH",
						iifix.vktme("Received packet {0} ({1} bytes).", ufevo.kusuy(packetType), packet.dybsg),
						packet.psjvu(),
						0,
						packet.dybsg);
				}
				else if (logger.btuqs <= wxutm)
				{
					xqnzn(
						wxutm,
						"Received packet {0} ({1} bytes).",
						ufevo.kusuy(packetType),
						packet.dybsg);
					if (logger.btuqs < wxutm)
						logger.qktzl(
							(wktdp)0,
							smecz,
							wzfio,
							"SSH",
							"Received packet data:",
							packet.psjvu(),
							0,
							packet.dybsg);
				}
			}

			// Every packet type except zanzb sets ifutb, unless swvef is already set.
			if (packetType != ajuko.zanzb && !swvef)
				ifutb = true;

			int category = ufevo.xewlw(packetType);
			switch (category)
			{
			case 0:
			case 1:
			case 2:
				return await cctve(packetType, packet, packetId).ConfigureAwait(false);
			case 3:
			case 4:
				rutlk negotiation;
				lock (tfkgs)
					negotiation = bcklr ?? throw zkxhu(
						fkgzs.evpgf,
						"Negotiation packet received while negotiation was not in progress.",
						true);
				await negotiation.vfacq(packetType, packet).ConfigureAwait(false);
				return mpcuw.ccbjk;
			case 5:
			case 6:
			case 7:
				lbqsj authentication;
				lock (tfkgs)
				{
					// Throws when no authentication is running, and also when a negotiation is
					// still running.
					authentication = adihk ?? throw zkxhu(
						fkgzs.evpgf,
						"Authentication packet received while authentication was not in progress.",
						true);
					if (bcklr != null)
						throw zkxhu(
							fkgzs.evpgf,
							"Authentication packet received while negotiation was in progress.",
							true);
				}
				// A true result breaks to the final return, skipping bjdry; either way the result
				// is ccbjk.
				if (await authentication.gxrhb(packetType, packet).ConfigureAwait(false))
					break;
				await bjdry().ConfigureAwait(false);
				return mpcuw.ccbjk;
			default:
				lock (tfkgs)
					rejectPackets = luhkn;
				// While luhkn is set, any packet outside categories 0–7 is fatal.
				if (rejectPackets)
					throw zkxhu(fkgzs.evpgf, "Unexpected packet " + ((int)packetType).ToString() + ".", true);
				lock (tfkgs)
					sessionHandler = ydkad;
				if (sessionHandler == null)
				{
					// With no session handler, a packet for which qfour is false gets a yxxum
					// reply carrying its packetId, and one for which it is true is fatal.
					if (!ufevo.qfour(packetType))
						await gezqh(new yxxum(packetId)).ConfigureAwait(false);
					else
						throw zkxhu(
							fkgzs.evpgf,
							"Received packet " + ufevo.kusuy(packetType) + " before authentication.",
							true);
					return mpcuw.ccbjk;
				}
				await sessionHandler.eekuq(packetType, packet, packetId).ConfigureAwait(false);
				return mpcuw.ccbjk;
			}
			return mpcuw.ccbjk;
		}

		/// <summary>
		/// Processes packets awaiting delayed sending.
		/// </summary>
		async Task RunDelayedSendLoopAsync(CancellationToken cancellationToken)
		{
			gbhiz((wktdp)20, "Starting delayed send packets loop.");
			try
			{
				await lsvcx.kfyli();
				while (!cancellationToken.IsCancellationRequested)
				{
					yfikh entry = (await brudl.ghjha(cancellationToken)).Item;
					gbhiz((wktdp)20, "Processing delayed send packet.");
					// Entries are handled one at a time, in dequeue order: each send waits for its
					// entry's wbjlz first.
					await entry.huedp.wbjlz.ConfigureAwait(false);
					await gezqh(entry.ftpwh).ConfigureAwait(false);
				}
			}
			catch (OperationCanceledException)
			{
				// Both exits log the number of unsent entries and end the loop without rethrowing.
				atrrc((wktdp)20, "Delayed send packets loop canceled. Exiting. Abandoned items in queue: {0}", brudl.fuwaa().Length);
			}
			catch (Exception ex)
			{
				gbhiz((wktdp)40, iifix.vktme("Error in delayed send packets loop: {0}. Exiting. Abandoned items in queue: {1}", ex, brudl.fuwaa().Length));
			}
		}
	}
}
