/*
 * Builds the send delegate used by the record layer. It chooses, once, between writing through a
 * direct sender and writing through the upgvv channel. Each send emits a debug trace describing
 * the record that was sent.
 */
using System;
using System.Threading.Tasks;

namespace tvxml;

internal static class pjjus
{
	public static Func<maueh, SendState, lyrrx, Task<fkwdo<SendState, yiizl>>> CreateRecordLayerSendFunc(upgvv sendChannel, gsypc logger)
	{
		if (sendChannel == null)
		{
			throw new ArgumentNullException("sendChannel");
		}
		if (logger == null)
		{
			throw new ArgumentNullException("logger");
		}
		// The variable is captured by both lambdas and rebound on the first call. The first
		// invocation chooses the sender and builds its own SendState, ignoring the s it was given.
		// It then stores the chosen send function in result, so every later invocation calls that
		// function directly with the caller's s.
		Func<maueh, SendState, lyrrx, Task<fkwdo<SendState, yiizl>>> result = null;
		result = delegate(maueh p, SendState s, lyrrx context)
		{
			brefd directSender = null;
			// A direct sender is used only when zbqdz.xegtj is true. It is looked up first through
			// a wgsjf wrapper's llfwb<brefd>(), and if that gives nothing, by casting the channel
			// itself.
			if (zbqdz.xegtj)
			{
				if (sendChannel is wgsjf wrapper)
				{
					directSender = wrapper.llfwb<brefd>();
				}
				if (directSender == null)
				{
					directSender = sendChannel as brefd;
				}
			}
			Func<maueh, SendState, lyrrx, Task<fkwdo<SendState, yiizl>>> sendFunc = ((directSender != null) ? SendDirectAsync : SendThroughChannelAsync);
			result = sendFunc;
			SendState state = new SendState(logger, sendChannel, directSender);
			return result(p, state, context);
		};
		// Each returned task is wrapped in WaitAsync with p.ilgxx and p.bgvrm.
		return (maueh p, SendState s, lyrrx context) => result(p, s, context).WaitAsync(p.ilgxx, p.bgvrm);
	}

	private static async Task<fkwdo<SendState, yiizl>> SendThroughChannelAsync(maueh p, SendState s, lyrrx context)
	{
		mepqk<byte> data = p.gjtnt;
		if (data.nknkp)
		{
			sezxa.ourfr<yiizl, SendState>(s, p);
		}
		await szoub.uqucn(s.SendChannel, data).ConfigureAwait(false);
		TraceSentRecord(s.Logger, p);
		return sezxa.ourfr<yiizl, SendState>(s, p);
	}

	private static async Task<fkwdo<SendState, yiizl>> SendDirectAsync(maueh p, SendState s, lyrrx context)
	{
		mepqk<byte> remaining = p.gjtnt;
		if (remaining.nknkp)
		{
			sezxa.ourfr<yiizl, SendState>(s, p);
		}
		brefd directSender = s.DirectSender;
		// The first write may take only part of the data. The loop below keeps writing until the
		// running total reaches nmlyf. For example, with 100 bytes and a first write of 60, the
		// next call receives the slice starting at 60.
		int sent = await directSender.fpyey((ArraySegment<byte>)remaining);
		while (sent < remaining.nmlyf)
		{
			// Cuts the original buffer by the running total, so each pass sends only the bytes
			// not yet written.
			sent += await directSender.fpyey((ArraySegment<byte>)remaining.lvphu(sent));
		}
		TraceSentRecord(s.Logger, p);
		return sezxa.ourfr<yiizl, SendState>(s, p);
	}

	private static void TraceSentRecord(gsypc logger, maueh p)
	{
		// Returns early when Debug logging is off, which avoids unwrapping the payload for
		// nothing.
		if (!jpoyj.xrgnm(logger, fqkvi.Debug))
		{
			return;
		}
		// Only ChangeCipherSpec, alert and handshake record types are traced; any other type logs
		// nothing.
		switch (p.ljjbq)
		{
		case tqftf.tpbje:
			logger.nehzf(fqkvi.Debug, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
			break;
		case tqftf.lprtd:
		{
			// If the payload cannot be read as a ucqah, a generic alert line is logged instead.
			if (!(p.izuea.isiry(null) is ucqah alert))
			{
				logger.nehzf(fqkvi.Debug, "TLS", "Alert:Alert was sent.");
			}
			else if (jpoyj.xrgnm(logger, fqkvi.Debug))
			{
				jpoyj.zecuc(logger, fqkvi.Debug, "TLS", "Alert:{0} was sent.", alert.zopto());
			}
			break;
		}
		case tqftf.nrwif:
		{
			if (!(p.izuea.isiry(null) is hpavn message))
			{
				logger.nehzf(fqkvi.Debug, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
			}
			else if (jpoyj.xrgnm(logger, fqkvi.Debug))
			{
				jpoyj.zecuc(logger, fqkvi.Debug, "TLS", "HandshakeMessage:{0} was sent.", message.omuuz);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Per-sender state handed to each send call. Logger and channel are required, DirectSender may
	/// be null, and IsInitialized becomes true only through the constructor.
	/// </summary>
	internal struct SendState
	{
		[tzvij]
		public gsypc Logger;

		[tzvij]
		public upgvv SendChannel;

		[tzvij]
		public brefd DirectSender;

		[tzvij]
		public bool IsInitialized;

		public SendState(gsypc log, upgvv sendChannel, brefd directSender)
		{
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			if (sendChannel == null)
			{
				throw new ArgumentNullException("sendChannel");
			}
			Logger = log;
			SendChannel = sendChannel;
			DirectSender = directSender;
			IsInitialized = true;
		}
	}
}
