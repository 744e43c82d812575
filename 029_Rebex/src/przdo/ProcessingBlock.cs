/*
 * Turns an IProcessor into an asynchronous block delegate. On its first call, the delegate chooses
 * between passing the context buffer to the processor and pushing it through a direct writer, then
 * runs that path under the context's timeout and cancellation token. Both paths finish by logging
 * the resulting context state at debug level and building the result from the block input and the
 * context. BlockInput carries the logger, the processor and an optional writer between calls.
 */
using System;
using System.Threading.Tasks;
using _ = gp;

namespace przdo
{
	/// <summary>
	/// A representation of a TLS 1.3 processing block.
	/// </summary>
	internal static class ProcessingBlock
	{
		/// <summary>
		/// Throws ArgumentNullException when processor or logger is null; the returned delegate is
		/// meant to be built once and reused for every invocation of the block.
		/// </summary>
		public static Func<Context, BlockInput, ProcessingToken, Task<ProcessingResult<BlockInput, Data>>> WrapAsyncProcessor(IProcessor processor, TlsLogger logger)
		{
			if (processor == null)
			{
				throw new ArgumentNullException(_.he(41422));
			}
			if (logger == null)
			{
				throw new ArgumentNullException(_.he(41410));
			}

			// Declared before it is assigned so the lambda below can replace itself; the outer
			// delegate reads this captured variable on each call, so after the first call it goes
			// straight to the selected runner.
			Func<Context, BlockInput, ProcessingToken, Task<ProcessingResult<BlockInput, Data>>> implementation = null;
			implementation = (context, input, token) =>
			{
				IDirectWriter writer = null;
				// Direct writers are considered only when the feature flag is on, and a writer
				// supplied by the processor's service provider takes precedence over the processor
				// itself implementing IDirectWriter.
				if (ProcessingFeatures.UseDirectWriters)
				{
					IProcessorServiceProvider provider = processor as IProcessorServiceProvider;
					if (provider != null)
					{
						writer = provider.GetService<IDirectWriter>();
					}
					if (writer == null)
					{
						writer = processor as IDirectWriter;
					}
				}

				if (writer != null)
				{
					implementation = RunWithWriterAsync;
				}
				else
				{
					implementation = RunProcessorAsync;
				}

				// The first call builds its own BlockInput from the captured logger, processor and
				// writer instead of using the incoming input.
				BlockInput blockInput = new BlockInput(logger, processor, writer);
				return implementation(context, blockInput, token);
			};

			// WaitAsync bounds every call by context.Timeout and context.CancellationToken.
			return (context, input, token) => implementation(context, input, token).WaitAsync(context.Timeout, context.CancellationToken);
		}

		private static async Task<ProcessingResult<BlockInput, Data>> RunProcessorAsync(Context context, BlockInput input, ProcessingToken token)
		{
			MemoryBuffer<byte> buffer = context.Buffer;
			if (buffer.IsEmpty)
			{
				ProcessingResultFactory.Create<Data, BlockInput>(input, context);
			}

			// ConfigureAwait(false) lets the continuation run without the captured synchronization
			// context.
			await ProcessorExtensions.ProcessAsync(input.Processor, buffer).ConfigureAwait(false);
			LogState(input.Logger, context);
			return ProcessingResultFactory.Create<Data, BlockInput>(input, context);
		}

		private static async Task<ProcessingResult<BlockInput, Data>> RunWithWriterAsync(Context context, BlockInput input, ProcessingToken token)
		{
			MemoryBuffer<byte> buffer = context.Buffer;
			if (buffer.IsEmpty)
			{
				ProcessingResultFactory.Create<Data, BlockInput>(input, context);
			}

			IDirectWriter writer = input.Writer;
			int written = await writer.WriteAsync((ArraySegment<byte>)buffer);
			// A single WriteAsync may accept only part of the buffer, so this loops until the
			// running total reaches buffer.Count.
			while (written < buffer.Count)
			{
				// Each retry slices the original buffer at the running total, so with a count of
				// 10, writes of 4 then 3 slice at 4 and then at 7 of the whole buffer.
				written += await writer.WriteAsync((ArraySegment<byte>)buffer.Slice(written));
			}

			LogState(input.Logger, context);
			return ProcessingResultFactory.Create<Data, BlockInput>(input, context);
		}

		private static void LogState(TlsLogger logger, Context context)
		{
			// Skips inspecting the state entirely when debug logging is off.
			if (!LoggerExtensions.IsEnabled(logger, LogLevel.Debug))
			{
				return;
			}

			switch (context.State)
			{
				case ProcessingState.Finished:
					logger.Write(LogLevel.Debug, _.he(55376), _.he(41433));
					return;

				case ProcessingState.MessageProduced:
					{
						// GetValueOrDefault(null) yields null when no output is set, so a missing
						// output or one that is not a ProcessedMessage falls through to the
						// generic entry below.
						ProcessedMessage message = context.Output.GetValueOrDefault(null) as ProcessedMessage;
						if (message != null)
						{
							if (LoggerExtensions.IsEnabled(logger, LogLevel.Debug))
							{
								LoggerExtensions.WriteFormat(logger, LogLevel.Debug, _.he(55376), _.he(41271), message.Describe());
							}
							return;
						}
						logger.Write(LogLevel.Debug, _.he(55376), _.he(41219));
						return;
					}

				case ProcessingState.RecordProduced:
					{
						ProcessedRecord record = context.Output.GetValueOrDefault(null) as ProcessedRecord;
						if (record != null)
						{
							if (LoggerExtensions.IsEnabled(logger, LogLevel.Debug))
							{
								LoggerExtensions.WriteFormat(logger, LogLevel.Debug, _.he(55376), _.he(41321), record.Summary);
							}
							return;
						}
						logger.Write(LogLevel.Debug, _.he(55376), _.he(41288));
						return;
					}

				// Other states produce no log entry.
				default:
					return;
			}
		}

		/// <summary>
		/// The input passed between invocations of a processing block.
		/// </summary>
		internal struct BlockInput
		{
			public TlsLogger Logger;

			public IProcessor Processor;

			public IDirectWriter Writer;

			/// <summary>
			/// True only when built through the constructor; a default BlockInput leaves it false
			/// and every reference null.
			/// </summary>
			public bool IsInitialized;

			/// <summary>
			/// Requires a logger and a processor; the writer may be null, as it is when the
			/// processor path was chosen.
			/// </summary>
			public BlockInput(TlsLogger logger, IProcessor processor, IDirectWriter writer)
			{
				if (logger == null)
				{
					throw new ArgumentNullException(_.he(37735));
				}
				if (processor == null)
				{
					throw new ArgumentNullException(_.he(41422));
				}

				Logger = logger;
				Processor = processor;
				Writer = writer;
				IsInitialized = true;
			}
		}
	}
}
