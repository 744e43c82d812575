/*
 * Turns failed flow results into outgoing TLS alerts plus an optional error callback, and passes
 * every result through unchanged. Successful results, errors that cannot be sent as alerts and
 * non-fatal errors return at once. For an alert received from the peer, only the callback runs.
 * Otherwise the alert is serialized and sent on the main channel without being awaited, and any
 * fault in that send is reported later to the same callback.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13 {
	//
	// Contains implementation of the TlsEventSenderApp.
	//

	internal static class TlsEventSenderAppHelper {

		public static Func<Result<TRight>, NoState, FlowContext, Task<Ret<NoState, Result<TRight>>>> TlsEventSenderWorkerApp<TRight>(
			DataFlowChannel mainChannel,
			Func<TlsError, FlowContext, Task> altSender,
			AlertSerializer alertSerializer,
			DebugEventLogger log) {
			if (mainChannel == null)
				throw new ArgumentNullException(nameof(mainChannel));
			if (alertSerializer == null)
				throw new ArgumentNullException(nameof(alertSerializer));
			if (log == null)
				throw new ArgumentNullException(nameof(log));

			// A null altSender becomes a no-op that returns a completed task, and the sender is
			// wrapped by SafeHandler before use.
			Func<TlsError, FlowContext, Task> sender = altSender ?? ((error, context) => TaskResults.Completed);
			Func<TlsError, FlowContext, Task> toAltSender = SafeHandler.Wrap<TlsError, FlowContext>(sender);

			return async (data, state, context) =>
			{
				try {
					if (data.IsSuccess)
						return Ret.Create<Result<TRight>, NoState>(NoState.Instance, data);

					TlsError error = data.Error;
					if (!TlsErrorHelper.CanSendAlert(error) || !error.IsFatal())
						return Ret.Create<Result<TRight>, NoState>(NoState.Instance, data);

					LogError(log, error);

					// A received alert is not echoed back to the peer.
					if (TlsErrorHelper.IsAlertReceived(error)) {
						await toAltSender(error, context).ConfigureAwait(false);
						return Ret.Create<Result<TRight>, NoState>(NoState.Instance, data);
					}

					Alert alert = TlsErrorHelper.GetAlert(error);
					bool closing = TlsErrorHelper.IsClosure(error);
					// SendAlert does not await the send, so the callback below can run before the
					// alert is written.
					SendAlert(SerializeAlert(alert, alertSerializer), alert, mainChannel, closing, toAltSender);

					await toAltSender(error, context).ConfigureAwait(false);
				}
				catch (Exception ex) {
					ExceptionObserver.Observe(ex);
					// An exception from any of the steps above is converted to a TlsError and
					// reported to the callback, and the data is still returned.
					await toAltSender((TlsError)ex, context).ConfigureAwait(false);
				}

				return Ret.Create<Result<TRight>, NoState>(NoState.Instance, data);
			};
		}


		private static void LogError(DebugEventLogger log, TlsError error) {
			// Closure errors are never logged here. When an error has an alert, the alert is
			// logged at Debug if the error is expected and at Error otherwise, and the reason is
			// then skipped.
			if (!LogHelper.IsEnabled(log, LogLevel.Error) || TlsErrorHelper.IsClosure(error))
				return;
			if (!string.IsNullOrEmpty(error.Message)) {
				LogHelper.Write(log, LogLevel.Error, "TLS", "An error occurred: {0}", error.Message);
			}
			
			if (error.Alert.HasValue) {
				var logLevel = TlsErrorHelper.IsExpected(error)
					? LogLevel.Debug
					: LogLevel.Error;

				LogHelper.Write(
					log,
					logLevel,
					"TLS", 
					"An error occurred: {0}", 
					error.Alert.GetValue());
				return;
			}

			if (error.Reason.HasValue) {
				LogHelper.Write(
					log,
					LogLevel.Error,
					"TLS", 
					"An error occurred: {0}.",
					error.Reason.GetValue());
			}
		}


		private static void SendAlert(
			BufferSpan<byte> alertData,
			Alert alert,
			DataFlowChannel channel,
			bool closing,
			Func<TlsError, FlowContext, Task> errorHandler) {
			TaskHelper.Continue<int, Task>(
				channel.SendRecordAsync(
					new OutgoingRecord(alertData, ContentType.Alert, alert),
					Optional<KeySet>.None,
					Optional<KeySet>.None,
					closing),
				async sendTask =>
				{
					if (sendTask.IsFaulted) {
						ExceptionObserver.Observe(sendTask.Exception);
						// Faults from the send are observed and reported with the default flow
						// context, because no caller context reaches this method.
						await errorHandler((TlsError)sendTask.Exception, (FlowContext)FlowContexts.Default).ConfigureAwait(false);
					}
				});
		}


		private static BufferSpan<byte> SerializeAlert(Alert alert, AlertSerializer alertSerializer) {
			using (PooledBufferWriter writer = BufferWriterPool.Default.Create()) {
				alertSerializer.Serialize(alert, writer);
				return writer.ToBuffer();
			}
		}
	}
}
