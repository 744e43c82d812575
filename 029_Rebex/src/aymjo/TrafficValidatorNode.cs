/*
 * Builds the dataflow step that writes an encoded record, held in context.hxufo, to the network.
 * It then logs the record at Debug level. On the first call, the step decides once how to send.
 * When khwhj.dcloi is set and a qbywx stream can be obtained from the channel, records are written
 * to that stream directly. Otherwise they are handed to the channel. The chosen method replaces
 * the first-call logic for all later calls. Every send runs through blomm.burbx with the context's
 * ahaye and twjrs values.
 */
using Rebex.Net.Tls13;
using System;
using System.Threading.Tasks;

namespace aymjo
{
	internal static class TrafficValidatorNode
	{
		/// <summary>
		/// The stream may accept fewer bytes than requested, so this method keeps writing until the
		/// running total reaches hxufo.slutq. For example, with slutq 100 and a first write of 60,
		/// the second write starts at offset 60 and brings the total to 100.
		/// </summary>
		private static async Task<gwahg<SendState, axrrb>> SendToStreamAsync(icfge context, SendState state, nqngb stepContext)
		{
			lpinh<byte> buffer = context.hxufo;

			if (buffer.swjme)
			{
				puany.ygemv<axrrb, SendState>(state, context);
			}

			qbywx targetStream = state.TargetStream;

			int writtenBytesCount = await targetStream.zwtdr((ArraySegment<byte>)buffer).kulns();

			while (writtenBytesCount < context.hxufo.slutq)
			{
				// The original buffer is advanced by the running total, so each pass sends only
				// the bytes not yet written.
				buffer = context.hxufo.qaqnr(writtenBytesCount);
				int previousBytesCount = writtenBytesCount;

				writtenBytesCount =
					previousBytesCount + await targetStream.zwtdr((ArraySegment<byte>)buffer).kulns();
			}

			LogSentRecord(state.Logger, context);

			return puany.ygemv<axrrb, SendState>(state, context);
		}

		public static Func<icfge, SendState, nqngb, Task<gwahg<SendState, axrrb>>>
			Create(xmpxh sendChannel, krlpd logger)
		{
			if (sendChannel == null)
			{
				throw new ArgumentNullException(nameof(sendChannel));
			}
			if (logger == null)
			{
				throw new ArgumentNullException(nameof(logger));
			}

			// coreLogic is declared before it is assigned so that the lambda can overwrite the
			// captured variable. The wrapper returned below reads it on every call.
			Func<icfge, SendState, nqngb, Task<gwahg<SendState, axrrb>>> coreLogic = null;
			coreLogic =
				(context, initialState, stepContext) =>
				{
					qbywx targetStream = null;
					// Stream lookup happens only when khwhj.dcloi is set. Otherwise targetStream
					// stays null and the channel path is chosen.
					if (khwhj.dcloi)
					{
						// A fgzsd wrapper is asked for an inner qbywx first. If it has none, the
						// channel itself is tried as a qbywx.
						var wrapper = sendChannel as fgzsd;
						if (wrapper != null)
						{
							targetStream = wrapper.tvpkk<qbywx>();
						}
						if (targetStream == null)
						{
							targetStream = sendChannel as qbywx;
						}
					}

					// After this reassignment, later calls go straight to the chosen method with
					// the state the caller supplies. The SendState built here is used only for
					// this first call.
					coreLogic = targetStream != null
						? new Func<icfge, SendState, nqngb, Task<gwahg<SendState, axrrb>>>(SendToStreamAsync)
						: SendToChannelAsync;

					var trafficNotifyedState = new SendState(logger, sendChannel, targetStream);

					return coreLogic(context, trafficNotifyedState, stepContext);
				};

			return
				(context, state, stepContext) =>
					blomm.burbx(coreLogic(context, state, stepContext), context.ahaye, context.twjrs);
		}

		/// <summary>
		/// The whole buffer is passed to pkeol.qcpyy in one call. Unlike the stream path, this
		/// method has no loop for partial writes.
		/// </summary>
		private static async Task<gwahg<SendState, axrrb>> SendToChannelAsync(icfge context, SendState state, nqngb stepContext)
		{
			lpinh<byte> buffer = context.hxufo;

			if (buffer.swjme)
			{
				puany.ygemv<axrrb, SendState>(state, context);
			}

			await pkeol.qcpyy(state.SendChannel, buffer).ConfigureAwait(false);

			LogSentRecord(state.Logger, context);

			return puany.ygemv<axrrb, SendState>(state, context);
		}

		/// <summary>
		/// Logs only when Debug is enabled, and only for ChangeCipherSpec, alert and handshake
		/// records. When the message object is not of the expected type, a generic line is written
		/// instead of the alert or handshake name.
		/// </summary>
		private static void LogSentRecord(krlpd logger, icfge context)
		{
			if (qjone.tfvvy(logger, Rebex.LogLevel.Debug))
			{
				switch (context.hgobn)
				{
					case trrpt.dtnlr:
						logger.dbvys(Rebex.LogLevel.Debug, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
						break;
					case trrpt.unqhn:
						var alert = context.cekri.jplzw(null) as bthou;
						if (alert != null)
						{
							if (qjone.tfvvy(logger, Rebex.LogLevel.Debug))
							{
								qjone.cclxq(logger, Rebex.LogLevel.Debug, "TLS", "Alert:{0} was sent.", alert.dhllj());
							}
						}
						else
						{
							logger.dbvys(Rebex.LogLevel.Debug, "TLS", "Alert:Alert was sent.");
						}

						break;
					case trrpt.uodsb:
						var handshakeMessage = context.cekri.jplzw(null) as gpkkc;
						if (handshakeMessage != null)
						{
							if (qjone.tfvvy(logger, Rebex.LogLevel.Debug))
							{
								qjone.cclxq(logger, Rebex.LogLevel.Debug, "TLS", "HandshakeMessage:{0} was sent.", handshakeMessage.qcxmf);
							}
						}
						else
						{
							logger.dbvys(Rebex.LogLevel.Debug, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
						}

						break;
				}
			}
		}

		/// <summary>
		/// Logger and channel are required. TargetStream is null when records go through the
		/// channel.
		/// </summary>
		internal struct SendState
		{
			public SendState(krlpd log, xmpxh sendChannel, qbywx targetNetworkStream)
			{
				if (log == null)
				{
					throw new ArgumentNullException(nameof(log));
				}

				if (sendChannel == null)
				{
					throw new ArgumentNullException(nameof(sendChannel));
				}

				Logger = log;
				SendChannel = sendChannel;
				TargetStream = targetNetworkStream;
				IsInitialized = true;
			}
			[iiher]
			public krlpd Logger;
			[iiher]
			public xmpxh SendChannel;
			[iiher]
			public qbywx TargetStream;
			[iiher]
			public bool IsInitialized;
		}
	}
}
