/*
 * A dataflow transform node that passes Tls13Result values between TLS 1.3 pipeline stages and
 * turns failures into error results instead of exceptions. An input that already carries an error
 * skips the transform and is forwarded as an error of the output type, with the state unchanged.
 * Otherwise the node checks that the request is still pending and not cancelled, then runs the
 * base-class transform. Any exception from the transform is logged, stored on the request and
 * emitted as a Tls13Error output. The many constructors adapt transform delegates of different
 * shapes to the base signature, wrapping raw TOutput values through toEitherResultPairFunc.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net.DataFlow;
using Rebex.Net.DataFlow.Nodes;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Tls13;
using Rebex.Tasks;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
	/// <summary>
	/// Each item is processed against the previous TState, and the transform returns the new state
	/// together with one or more outputs; on error the previous state is kept.
	/// </summary>
	internal class TlsTransformNode<TInput, TOutput, TState> : DataFlowTransformNode<Tls13Result<TInput>, Tls13Result<TOutput>, TState>
	{
		/// <summary>
		/// The {0} placeholder receives the node's Name when checkDataRequestState finds the
		/// request already finished.
		/// </summary>
		public const string REQUEST_ALREADY_COMPLETED_ERROR_FORMAT_MESSAGE = "Request processed only partially by dataflow ({0}).";
		/// <summary>
		/// The {0} placeholder receives the data request and {1} the exception, as formatted by
		/// logError.
		/// </summary>
		public const string ERROR_DURING_PROCESSING_REQUEST_FORMAT_MESSAGE = "An error occurred during processing request: {0}\n{1}";

		/// <summary>
		/// The delegate already has the exact base signature, so it is passed through unchanged
		/// with the default TLS node settings.
		/// </summary>
		public TlsTransformNode(Func<Tls13Result<TInput>, TState, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc)
			: base(transformFunc, TlsDataflowNodeSettings.Default)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base(transformFunc, TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base(transformFunc, TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc)
			: base(transformFunc, TlsDataflowNodeSettings.Default)
		{
		}

		/// <summary>
		/// The transform sees only tls13Result.Value, not the Tls13Result wrapper. When reached
		/// through ProcessItem or ProcessItemAsync, inputs with errors have already been diverted
		/// before this lambda runs. Its plain TOutput results are wrapped by
		/// toEitherResultPairFunc.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state) =>
				toEitherResultPairFunc(transformFunc(tls13Result.Value, state)), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc)
			: base((Tls13Result<TInput> tls13Result, TState state) =>
				toEitherResultPairFunc(transformFunc(tls13Result.Value, state)), TlsDataflowNodeSettings.Default)
		{
		}

		public TlsTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			DataFlowNodeSettings dataFlowNodeSettings)
			: base((Tls13Result<TInput> tls13Result, TState state) =>
				toEitherResultPairFunc(transformFunc(tls13Result.Value, state)), dataFlowNodeSettings)
		{
		}

		/// <summary>
		/// Same unwrapping as above, but the dataflow context is also forwarded to the transform.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				toEitherResultPairFunc(transformFunc(tls13Result.Value, state, context)), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		/// <summary>
		/// The whole Tls13Result is handed to the transform, so it can inspect the wrapper itself;
		/// only the outputs need wrapping.
		/// </summary>
		public TlsTransformNode(Func<Tls13Result<TInput>, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc)
			: base((Tls13Result<TInput> either, TState state) =>
				toEitherResultPairFunc(transformFunc(either, state)), TlsDataflowNodeSettings.Default)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			DataFlowNodeSettings dataFlowNodeSettings)
			: base((Tls13Result<TInput> either, TState state) =>
				toEitherResultPairFunc(transformFunc(either, state)), dataFlowNodeSettings)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> either, TState state) =>
				toEitherResultPairFunc(transformFunc(either, state)), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc)
			: base((Tls13Result<TInput> either, TState state, IDataFlowContext context) =>
				toEitherResultPairFunc(transformFunc(either, state, context)), TlsDataflowNodeSettings.Default)
		{
		}

		/// <summary>
		/// The nextNodes array is forwarded to the base constructor together with the adapted
		/// transform, so downstream nodes can be given at construction time.
		/// </summary>
		public TlsTransformNode(Func<Tls13Result<TInput>, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput,
			params IDataFlowInputNode<Tls13Result<TOutput>>[] nextNodes)
			: base((Tls13Result<TInput> either, TState state, IDataFlowContext context) =>
				toEitherResultPairFunc(transformFunc(either, state, context)), TlsDataflowNodeSettings.Default, canAcceptInput, nextNodes)
		{
		}

		public TlsTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc)
			: base((Tls13Result<TInput> either, TState state, IDataFlowContext context) =>
				toEitherResultPairFunc(transformFunc(either.Value, state, context)), TlsDataflowNodeSettings.Default)
		{
		}

		/// <summary>
		/// The transform already yields Tls13Result outputs, so only the input is unwrapped and no
		/// output conversion is needed.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				transformFunc(tls13Result.Value, state, context), TlsDataflowNodeSettings.Default)
		{
		}

		public TlsTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				transformFunc(tls13Result.Value, state, context),
				TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc)
			: base((Tls13Result<TInput> tls13Result, TState state) =>
				transformFunc(tls13Result.Value, state), TlsDataflowNodeSettings.Default)
		{
		}

		public TlsTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state) =>
				transformFunc(tls13Result.Value, state),
				TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		/// <summary>
		/// These synchronous overloads return a pair directly rather than a Task, so they bind to
		/// the base constructors that take non-async delegates.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, IDataFlowContext, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				transformFunc(tls13Result.Value, state, context), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		/// <summary>
		/// The base delegate receives a context, but this overload's transform has no context
		/// parameter, so the context is dropped.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
					transformFunc(tls13Result.Value, state), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		/// <summary>
		/// Same as the previous overload, but with caller-supplied node settings instead of
		/// TlsDataflowNodeSettings.Default.
		/// </summary>
		public TlsTransformNode(Func<TInput, TState, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput, DataFlowNodeSettings dataFlowNodeSettings)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
					transformFunc(tls13Result.Value, state), dataFlowNodeSettings, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				transformFunc(tls13Result, state), TlsDataflowNodeSettings.Default, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput, DataFlowNodeSettings dataFlowNodeSettings)
			: base((Tls13Result<TInput> tls13Result, TState state, IDataFlowContext context) =>
				transformFunc(tls13Result, state), dataFlowNodeSettings, canAcceptInput)
		{
		}

		public TlsTransformNode(Func<Tls13Result<TInput>, TState, IDataFlowContext, TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformFunc,
			Func<Tls13Result<TInput>, IDataFlowContext, bool> canAcceptInput)
			: base(transformFunc, TlsDataflowNodeSettings.Default, canAcceptInput) {}

		/// <summary>
		/// The request is checked outside the try block. A completed request (Tls13Exception) or a
		/// cancelled one (OperationCanceledException) therefore propagates to the caller instead of
		/// becoming an error output. Only failures inside the transform are converted.
		/// </summary>
		protected override async Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>> ProcessItemAsync(ValueDataFlowContextPair<Tls13Result<TInput>> item, TState lastState)
		{
			// This default value is overwritten on every path that reaches the return.
			var transformResult = new TransformFuncResultPair<TState, Tls13Result<TOutput>>();

			var dataRequest = item.DataFlowContext.Request;
			var log = item.DataFlowContext.Log;
			// An upstream error bypasses the transform completely, so stages after a failure do no
			// work.
			if (item.Input.HasError)
				return propagateErrorResult(item.Input.Error, lastState);

			checkDataRequestState(dataRequest);
			try
			{
				transformResult = await transformItem(item, lastState).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				// The error result is paired with lastState, so any state change from the failed
				// transform is discarded.
				transformResult = TransformFuncResultPair.MakeResult(lastState, createTls13Error(ex, dataRequest, log));
			}

			return transformResult;
		}

		/// <summary>
		/// This is the synchronous counterpart of ProcessItemAsync, with the same order of checks
		/// and error handling, delegating to base.ProcessItem.
		/// </summary>
		protected override TransformFuncResultPair<TState, Tls13Result<TOutput>> ProcessItem(ValueDataFlowContextPair<Tls13Result<TInput>> item, TState lastState)
		{
			var transformResult = new TransformFuncResultPair<TState, Tls13Result<TOutput>>();

			var dataRequest = item.DataFlowContext.Request;
			var log = item.DataFlowContext.Log;
			if (item.Input.HasError)
				return propagateErrorResult(item.Input.Error, lastState);

			checkDataRequestState(dataRequest);
			try
			{
				transformResult = base.ProcessItem(item, lastState);
			}
			catch (Exception ex)
			{
				transformResult = TransformFuncResultPair.MakeResult(lastState, createTls13Error(ex, dataRequest, log));
			}

			return transformResult;
		}

		/// <summary>
		/// Every branch logs the error and stores the raised exception on the request before
		/// returning. The first matching type wins: Tls13Exception is tested first, then
		/// PacketStreamException, then any other exception.
		/// </summary>
		private static Tls13Result<TOutput> createTls13Error(Exception raisedException, IDataRequest dataRequest, ILog log)
		{
			var ex = raisedException as Tls13Exception;
			if (ex != null)
			{
				logError(log, raisedException, dataRequest);
				// The error carries the TLS alert taken from the exception, so the alert to send
				// is kept.
				var error = new Tls13Error(ex.Tls13Alert, ex, false);
				dataRequest.StoreException(ex);
				return error;
			}

			var packetStreamException = raisedException as PacketStreamException;
			if (packetStreamException != null)
			{
				logError(log, packetStreamException, dataRequest);
				// A packet parsing failure is reported as a Tls13SyntaxException, but the request
				// stores the original PacketStreamException rather than the syntax exception.
				Tls13Error error = new Tls13SyntaxException(packetStreamException.Message, packetStreamException);
				dataRequest.StoreException(packetStreamException);
				return error;
			}

			logError(log, raisedException, dataRequest);
			// Any other exception becomes a Tls13Error through the implicit conversion from
			// Exception.
			Tls13Error tls13Error = raisedException;
			dataRequest.StoreException(raisedException);
			return tls13Error;
		}

		private void checkDataRequestState(IDataRequest dataRequest)
		{
			// A completed task means an earlier stage has already finished or failed the request.
			// Its Exception, which is null if the task did not fault, becomes the inner exception.
			if (dataRequest.Task.IsCompleted)
				throw new Tls13Exception(StringUtil.Format(REQUEST_ALREADY_COMPLETED_ERROR_FORMAT_MESSAGE, Name),
					dataRequest.Task.Exception);

			dataRequest.CancellationToken.ThrowIfCancellationRequested();
		}

		private static void logError(ILog log, Exception ex, IDataRequest dataRequest)
		{
			log.WriteFormat(LogLevel.Error, "TLS", ERROR_DURING_PROCESSING_REQUEST_FORMAT_MESSAGE, dataRequest, ex);
		}

		/// <summary>
		/// The input and output types differ, so the error is re-typed as
		/// Tls13Result&lt;TOutput&gt; while the state is carried over unchanged.
		/// </summary>
		private static TransformFuncResultPair<TState, Tls13Result<TOutput>> propagateErrorResult(Tls13Error error, TState lastState)
		{
			return TransformFuncResultPair.MakeResult(lastState, error.ToTls13Result<TOutput>());
		}

		/// <summary>
		/// This wraps the base asynchronous transform so that ProcessItemAsync can await it inside
		/// its own try block.
		/// </summary>
		private async Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>> transformItem(ValueDataFlowContextPair<Tls13Result<TInput>> item, TState lastState)
		{
			return await base.ProcessItemAsync(item, lastState).ConfigureAwait(false);
		}

		private static async Task<TransformFuncResultPair<TState, Tls13Result<TOutput>>> toEitherResultPairFunc(Task<TransformFuncResultPair<TState, TOutput>> originalResultPairTask)
		{
			// Pairs Tls13Result<TOutput>'s Tls13Error with TState of the current transformation and wraps
			// original outputs of the transformation in Tls13Result<TOutput>.
			var originalResultPair = await originalResultPairTask.ConfigureAwait(false);

			// The single-output and multiple-output forms are kept distinct. For example, a pair
			// with three outputs yields three wrapped outputs under the same TransformState.
			var newResult = originalResultPair.HasSingleOutput
					? TransformFuncResultPair.MakeResult(originalResultPair.TransformState, originalResultPair.SingleOutput.ToTls13Result<TOutput>())
					: TransformFuncResultPair.MakeResult(originalResultPair.TransformState, originalResultPair.Outputs.Select(originalOutput => originalOutput.ToTls13Result<TOutput>()));

			return newResult;
		}
	}
}
