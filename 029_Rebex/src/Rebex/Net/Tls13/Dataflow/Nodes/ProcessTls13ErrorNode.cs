/*
 * Builds a data-flow transform that handles failed TLS 1.3 results. Successful results pass
 * through unchanged. An error not yet propagated is logged, turned into an alert for the remote
 * side, sent on the main channel, and handed to a propagation callback. The alert send is started
 * but not awaited, and a failed send is reported through the same guarded callback. All paths
 * return the original input with a Unit state.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.AlertProtocol.Processors;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.DataFlow.Functions;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Log = Rebex.ILog;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
	internal static class ProcessTls13ErrorNode
	{
		public static Func<Tls13Result<TRight>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<TRight>>>> ProcessErrorFunc<TRight>(ITlsDataFlowChannel mainChannel, Func<Tls13Error, IDataFlowContext, Task> propagateErrorFunc, AlertSerializer alertSerializer, Log log)
		{
			if (mainChannel == null)
			{
				throw new ArgumentNullException("mainChannel");
			}
			if (alertSerializer == null)
			{
				throw new ArgumentNullException("alertSerializer");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			// A null propagateErrorFunc becomes a no-op, so later calls need no null check.
			Func<Tls13Error, IDataFlowContext, Task> func = propagateErrorFunc ?? ((Func<Tls13Error, IDataFlowContext, Task>)((Tls13Error error, IDataFlowContext context) => TaskTools.CompletedTask));
			Func<Tls13Error, IDataFlowContext, Task> exceptionSafePropagateErrorFunc = func.ToTaskExceptionGuardFunc();
			return async (Tls13Result<TRight> input, Unit u, IDataFlowContext context) =>
			{
				try
				{
					if (input.HasValue)
					{
						return TransformFuncResultPair.MakeResult(Unit.Default, input);
					}
					Tls13Error error = input.Error;
					// MarkAsPropagated is called only when an unprocessed error exists. If it
					// returns false, the error passes through with no logging, alert or callback.
					if (!error.HasUnprocessedError() || !error.MarkAsPropagated())
					{
						return TransformFuncResultPair.MakeResult(Unit.Default, input);
					}
					logError(log, error);
					// Timeout errors are logged, but no alert is sent and the callback is not
					// invoked.
					if (error.IsTimeoutError())
					{
						return TransformFuncResultPair.MakeResult(Unit.Default, input);
					}
					Alert alert = error.PrepareAlertForRemoteSide();
					// For a close_notify alert, stopSendNow is passed to SendAsync.
					bool stopSendNow = error.IsCloseNotifyAlert();
					// The send is not awaited, so the callback below runs without waiting for the
					// alert to go out.
					initSendAlert(serializeAlert(alert, alertSerializer), alert, mainChannel, stopSendNow, exceptionSafePropagateErrorFunc);
					await exceptionSafePropagateErrorFunc(error, context).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// An exception raised while handling the error is reported through the
					// callback, and the input is still returned.
					Tls13Tools.DebugWrite(ex);
					await exceptionSafePropagateErrorFunc(ex, context).ConfigureAwait(false);
				}
				return TransformFuncResultPair.MakeResult(Unit.Default, input);
			};
		}

		private static void logError(Log log, Tls13Error tls13Error)
		{
			// close_notify errors are never logged at error level.
			if (!log.IsLogEnabled(LogLevel.Error) || tls13Error.IsCloseNotifyAlert())
			{
				return;
			}
			if (!string.IsNullOrEmpty(tls13Error.Message))
			{
				log.WriteFormat(LogLevel.Error, "TLS", "An error occurred: {0}", (object)tls13Error.Message);
			}
			// The message, if any, is logged first. When an exception exists, the alert is skipped
			// even if one is present.
			if (tls13Error.Exception.IsSome)
			{
				log.WriteFormat(LogLevel.Error, "TLS", "An error occurred: {0}", (object)tls13Error.Exception.UnsafeGetValue());
				return;
			}
			if (tls13Error.Alert.IsSome)
			{
				log.WriteFormat(LogLevel.Error, "TLS", "An error occurred: {0}.", (object)tls13Error.Alert.UnsafeGetValue());
			}
		}

		private static void initSendAlert(ArrayView<byte> data, Alert alert, ITlsDataFlowChannel mainChannel, bool stopSendNow, Func<Tls13Error, IDataFlowContext, Task> errorFunc)
		{
			mainChannel.SendAsync(new SendDataInfo(data, ContentType.Alert, alert), Optional.None, Optional.None, stopSendNow).SafeContinueWith(delegate(Task<int> previousTask)
			{
				if (!previousTask.IsFaulted)
				{
					return TaskTools.CompletedTask;
				}
				// A faulted send is reported with the empty send-request context, since the
				// transform's context is not available here.
				Tls13Tools.DebugWrite(previousTask.Exception);
				return errorFunc(previousTask.Exception, EmptyDataFlowContext.EmptySendRequestContext);
			});
		}

		private static ArrayView<byte> serializeAlert(Alert alert, AlertSerializer alertSerializer)
		{
			ArrayView<byte> result;
			using (PacketStream packetStream = PacketStreamPool.Default.Rent())
			{
				alertSerializer.Serialize(alert, packetStream);
				// The bytes are read from the start up to the current position before the rented
				// stream is disposed.
				result = packetStream.GetBufferFromStartToPosition();
			}
			return result;
		}
	}
}
