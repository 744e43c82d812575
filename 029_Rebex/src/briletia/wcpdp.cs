using System;
using System.IO;
using System.Threading.Tasks;
using briletia;

namespace briletia {
	/// <summary>
	/// Contains methods for creating the TLS layer.
	/// </summary>
	internal static class wcpdp {
		/// <summary>
		/// Resolver for the TLS layer.
		/// </summary>
		/// <param name="sendChannel">Channel used to pass data to the outer protocol.</param>
		/// <param name="log">The logger.</param>
		/// <returns>Resolver for <see cref="tylqa"/>.</returns>
		public static Func<rdltj, tylqa, gnnjb, Task<vgxha<tylqa, hsulb>>> npgpl(bryhm sendChannel, bswub log)
		{
			if (sendChannel is null)
			{
				throw new ArgumentNullException(nameof(sendChannel));
			}

			if (log is null)
			{
				throw new ArgumentNullException(nameof(log));
			}

			Func<rdltj, tylqa, gnnjb, Task<vgxha<tylqa, hsulb>>> process = null;
			process = (operation, state, context) =>
			{
				eqzxl resultChannel = null;
				if (yyogm.sxlpw)
				{
					// A provider may supply the result channel itself; only if it returns null is
					// the send channel tried directly as one.
					if (sendChannel is mwerp provider)
					{
						resultChannel = provider.voryu<eqzxl>();
					}

					if (resultChannel == null)
					{
						resultChannel = sendChannel as eqzxl;
					}
				}

				// When no result channel is found, whether because the feature flag is off or the
				// send channel offers none, the layer only sends.
				if (resultChannel == null)
				{
					// The first call swaps the captured delegate so later calls go straight to the
					// chosen method without repeating channel discovery.
					process = SendAsync;
				}
				else
				{
					process = ReceiveAsync;
				}

				// The state argument passed in is ignored on the first call; a fresh state is
				// built from the captured channels and logger.
				return process(operation, new tylqa(log, sendChannel, resultChannel), context);
			};

			// Every call, the first included, is bounded by the operation's timeout and
			// cancellation values, so a stalled outer protocol cannot hold the step for ever.
			return (operation, state, context) => process(operation, state, context).WaitAsync(operation.ungeu, operation.uonec);
		}

		/// <summary>
		/// Passes the data of the operation to the outer protocol.
		/// </summary>
		private static async Task<vgxha<tylqa, hsulb>> SendAsync(rdltj operation, tylqa state, gnnjb context)
		{
			var buffer = operation.nolzu;
			if (buffer.mtkwa)
			{
				wekcr.ruhni<hsulb, tylqa>(state, operation);
			}

			// The alert is logged only after the send completes, so the log reflects the
			// operation's state after the outer protocol has handled it.
			await toplg.egzeb(state.uamru, buffer).ConfigureAwait(false);
			LogSslAlert(state.pddyl, operation);
			return wekcr.ruhni<hsulb, tylqa>(state, operation);
		}

		/// <summary>
		/// Reads the data of the operation from the outer protocol.
		/// </summary>
		private static async Task<vgxha<tylqa, hsulb>> ReceiveAsync(rdltj operation, tylqa state, gnnjb context)
		{
			var buffer = operation.nolzu;
			if (buffer.mtkwa)
			{
				wekcr.ruhni<hsulb, tylqa>(state, operation);
			}

			var asyncOperationResultChannel = state.fvzow;
			int bytesRead = await asyncOperationResultChannel.ucxgk((ArraySegment<byte>)buffer);
			int lastRead = bytesRead;
			// A single read may return fewer bytes than requested; the loop keeps reading until
			// the total reaches the buffer length.
			while (bytesRead < buffer.bmsin)
			{
				// A zero read means the stream ended before the buffer was full.
				if (lastRead == 0)
				{
					throw new EndOfStreamException();
				}

				// The buffer is advanced past the bytes already read so the next read fills only
				// the remaining part.
				lastRead = await asyncOperationResultChannel.ucxgk(
					(ArraySegment<byte>)buffer.ixabb(bytesRead));
				bytesRead += lastRead;
			}

			LogSslAlert(state.pddyl, operation);
			return wekcr.ruhni<hsulb, tylqa>(state, operation);
		}

		/// <summary>
		/// Logs ssl alert.
		/// </summary>
		/// <param name="log">The logger.</param>
		/// <param name="operation">Operation with the result of the outer protocol.</param>
		private static void LogSslAlert(bswub log, rdltj operation)
		{
			// Returns early so the error lookups below run only when audit logging is enabled.
			if (!gfwws.mgdus(log, jgygo.Audit))
			{
				return;
			}

			switch (operation.octca)
			{
				case lppzy.ohvxp:
					log.hvach(jgygo.Audit, nameof(wcpdp), " - outer protocol was disconnected by counterparty");
					break;
				case lppzy.rnwkg:
				{
					// When the operation carries no wire error object, a generic disconnect
					// message is logged instead of the error details.
					var error = operation.kstzv.empfk(null) as bghfk;
					if (error != null)
					{
						if (gfwws.mgdus(log, jgygo.Audit))
						{
							gfwws.umvjh(log, jgygo.Audit, nameof(wcpdp), "outer protocol received wire error: {0}", error.lvdkw());
						}
					}
					else
					{
						log.hvach(jgygo.Audit, nameof(wcpdp), " - outer protocol was disconnected by counterparty, reason: wire error");
					}

					break;
				}

				case lppzy.anxmu:
				{
					var tlsException = operation.kstzv.empfk(null) as fxpkk;
					if (tlsException != null)
					{
						if (gfwws.mgdus(log, jgygo.Audit))
						{
							// Only the alert value of the TLS exception is logged, not the whole
							// exception.
							gfwws.umvjh(log, jgygo.Audit, nameof(wcpdp), "outer protocol received TLS1.2 alert: {0}", tlsException.iilyd);
						}
					}
					else
					{
						log.hvach(jgygo.Audit, nameof(wcpdp), "outer protocol received exception: {0}");
					}

					break;
				}
			}
		}

		/// <summary>
		/// State of the TLS layer.
		/// </summary>
		internal struct tylqa {
			/// <summary>
			/// The logger.
			/// </summary>
			[bsvfq]
			public bswub pddyl;

			/// <summary>
			/// Channel used to pass data to the outer protocol.
			/// </summary>
			[bsvfq]
			public bryhm uamru;

			/// <summary>
			/// Channel used to read data from the outer protocol.
			/// </summary>
			[bsvfq]
			public eqzxl fvzow;

			/// <summary>
			/// Determines whether the state was initialized.
			/// </summary>
			[bsvfq]
			public bool ajqcj;

			public tylqa(bswub log, bryhm sendChannel, eqzxl asyncOperationResultChannel)
			{
				if (log is null)
				{
					throw new ArgumentNullException(nameof(log));
				}

				if (sendChannel is null)
				{
					throw new ArgumentNullException(nameof(sendChannel));
				}

				this.pddyl = log;
				this.uamru = sendChannel;
				// The result channel may be null; that is the send-only case.
				this.fvzow = asyncOperationResultChannel;
				// Marks the state as initialized, so that a default struct, whose flag is false,
				// can be told apart from a constructed one.
				this.ajqcj = true;
			}
		}
	}
}
