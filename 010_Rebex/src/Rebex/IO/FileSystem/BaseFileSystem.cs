using System;

namespace Rebex.IO.FileSystem
{
	internal abstract partial class BaseFileSystem : FileSystemCore, ISupportsAsyncOperations, ISupportsMonitoring, ISupportsInteractivity, IDisposable, ILocalizedFileSystem, ISupportsSmartTransactions, ISupportsGuidMap, IEquatable<BaseFileSystem>
	{
		#region Implementation of FS->IFS synchronous operations through asynchronous \ non-IFS FS operations

		/// <summary>
		/// Helper that implements synchronous operations using asynchronous operations.
		/// </summary>
		public partial class AsyncImplementaionHelper<T0, T1, T2, T3>
		{
			/// <summary>
			/// Performs a synchronous operation in terms of the asynchronous operation within an operation scope
			/// and an interactive or minimal interactive operation.
			/// </summary>
			/// <param name="fileSystem">The file system to start the operation on.</param>
			/// <returns>The result of the operation.</returns>
			public virtual T3 Implement(BaseFileSystem fileSystem)
			{
				// Called before the scope and interactivity mode are opened, so the invoker is
				// ready before anything can block.
				InterruptibleInvoker.Prepare(fileSystem);
				InteractivityManager interactivityManager = fileSystem.Interactivity;

				// enter the context
				using (OperationScope context = OperationScope.BeginNonInterruptibleOperation())
				{
					// The scope just opened is the current one, so its interactive flag decides
					// which interactivity mode wraps the work.
					bool interactive = OperationScope.Current.IsInteractive;
					IDisposable interactivity = interactive ? interactivityManager.BeginInteractiveOperation() : interactivityManager.BeginMinimalInteractiveOperation();
					// Disposed before the operation scope closes, so the interactivity mode ends
					// inside the scope it was begun in.
					using (interactivity)
					{
						// do the operation
						return Implement(interactive, fileSystem);
					}
				}
			}

			/// <summary>
			/// Starts the asynchronous operation and completes it, interruptibly if required.
			/// </summary>
			/// <param name="interactive">Whether the operation runs interactively.</param>
			/// <param name="fileSystem">The file system to start the operation on.</param>
			/// <returns>The result of the operation.</returns>
			private T3 Implement(bool interactive, BaseFileSystem fileSystem)
			{
				BeginAction();

				// A non-interruptible action completes directly on this thread without going
				// through the invoker.
				if (!IsInterruptible())
					return Complete(interactive);

				// The completion is wrapped so the interruptible invoker runs the same
				// wait-and-result steps.
				Func<T3> invoker = delegate
				{
					return Complete(interactive);
				};

				// invoke it as interruptible
				return InterruptibleInvoker.InvokeInterruptibly<T3>(fileSystem, invoker);
			}

			/// <summary>
			/// Waits until the started operation is done and returns its result.
			/// </summary>
			/// <param name="interactive">Whether the operation runs interactively.</param>
			/// <returns>The result of the operation.</returns>
			private T3 Complete(bool interactive)
			{
				T3 result = DefaultResult;
				PendingOperation<T0> operation = Operation;

				if (interactive)
				{
					// Interactive runs get a chance to cancel before waiting, and a canceled
					// operation throws instead of returning a result.
					TryCancel(operation);
					if (operation.IsCanceled)
						throw new FileSystemOperationCanceledException(OperationCanceledMessage);
				}

				// wait until the operation is done
				FileSystemAsyncResult<T1> resultAsyncResult = EndOperation(operation.Result);
				WaitForCompletion(resultAsyncResult);

				// return the result using resulting object
				result = resultAsyncResult.HasResult ? GetResult(resultAsyncResult) : GetFallbackResult(result);
				FileSystemAsyncResult<T2> fsAsyncResultResult = WrapResult(result);
				// Only interactive runs finish the interactive step before the result is
				// unwrapped.
				if (interactive)
					EndInteractive(fsAsyncResultResult);
				return UnwrapResult(fsAsyncResultResult);
			}
		}

		#endregion
	}
}
