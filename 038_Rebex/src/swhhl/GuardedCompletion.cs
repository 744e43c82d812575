/*
 * Completes gjtog sources by packing each request into a pooled Operation and running it inside
 * Run, which returns the operation to its pool whatever happens. Each public Set or TrySet method
 * checks the source for null, then asks the matching Operation.Create method to rent an instance
 * and fill in its payload and kind, and then calls Run. Execute dispatches on the kind to one
 * gjtog method. An InvalidOperationException reaches the caller, while any other exception is
 * handed to OnUnexpectedError and turns into false. The TrySetFromTask overloads instead copy a
 * finished task's outcome straight onto a source, without the pool or Run.
 */
namespace swhhl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;

    /// Completes task completion sources through pooled operations, swallowing unexpected errors.
    [DebuggerStepThrough]
    [nrxir]
    internal static class GuardedCompletion
    {
        /// The exception message.
        public const string AlreadyCompletedMessage = "An attempt was made to transition a task to a final state when it had already completed.";

        private const int Reserved = 1;

        private static readonly bynag<int, int> dummyTable = new bynag<int, int>();

        private static readonly kgbsq<int, int> dummySelector = new kgbsq<int, int>(value => 1);

        private static readonly jfpio<int, int, int> dummyIncrement = new jfpio<int, int, int>((key, value) => value + 1);

        /// <summary>
        /// Callback that treats its state as an Operation and calls its Execute; unlike Run, it
        /// neither catches exceptions nor returns the operation to its pool.
        /// </summary>
        private static readonly WaitCallback dummyCallback = new WaitCallback(state => ((GuardedCompletion.Operation)state).Execute());

        /// Tries to complete the task with a result.
        [nrxir]
        public static bool TrySetResult<T>(gjtog<T> source, T value)
        {
            // A null source is rejected before any operation is rented, so no pooled instance is
            // taken for a call that cannot run; every public setter below opens with the same
            // check and parameter name.
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // Example: TrySetResult(source, 5) for int rents an Operation<int> and sets Source,
            // Result = 5 and Kind = TrySetResult. Run then returns whatever eeltq(5) reports, or
            // false if eeltq threw anything other than InvalidOperationException.
            return GuardedCompletion.Run(GuardedCompletion.Operation.CreateTrySetResult(source, value), false);
        }

        /// Completes the task with a result.
        [nrxir]
        public static void SetResult<T>(gjtog<T> source, T value)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // The Set variants also go through Run, but Execute yields false for them and the
            // value is dropped here, so the only signal a caller gets is an exception that Run
            // lets through.
            GuardedCompletion.Run(GuardedCompletion.Operation.CreateSetResult(source, value), true);
        }

        /// Tries to fault the task with an exception.
        [nrxir]
        public static bool TrySetException<T>(gjtog<T> source, Exception exception)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // The single exception is stored in Error, and Execute hands it to cdnyu.
            return GuardedCompletion.Run(GuardedCompletion.Operation.CreateTrySetException(source, exception), false);
        }

        /// Faults the task with an exception.
        [nrxir]
        public static void SetException<T>(gjtog<T> source, Exception exception)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // For Kind SetException, Execute calls uivnz; an InvalidOperationException from it
            // reaches the caller, and any other exception is swallowed by Run.
            GuardedCompletion.Run(GuardedCompletion.Operation.CreateSetException(source, exception), true);
        }

        /// Tries to fault the task with exceptions.
        [nrxir]
        public static bool TrySetException<T>(gjtog<T> source, IEnumerable<Exception> exceptions)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }
            // The sequence is stored as given in Errors and is not read until Execute passes it to
            // gusbl.
            return GuardedCompletion.Run(GuardedCompletion.Operation.CreateTrySetExceptions(source, exceptions), false);
        }

        /// Faults the task with exceptions.
        [nrxir]
        public static void SetException<T>(gjtog<T> source, IEnumerable<Exception> exceptions)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }
            // For Kind SetExceptions, Execute passes the stored sequence to dyxrz, and the outcome
            // is dropped as for the other Set variants.
            GuardedCompletion.Run(GuardedCompletion.Operation.CreateSetExceptions(source, exceptions), true);
        }

        /// Tries to cancel the task.
        [nrxir]
        public static bool TrySetCanceled<T>(gjtog<T> source)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // Cancellation carries no payload, so only Kind is set on the rented operation before
            // Run.
            return GuardedCompletion.Run(GuardedCompletion.Operation.CreateTrySetCanceled(source), false);
        }

        /// Cancels the task.
        [nrxir]
        public static void SetCanceled<T>(gjtog<T> source)
        {
            if (source == null) {
                throw new ArgumentNullException("taskCompletionSource");
            }

            // Execute calls efjzg for this kind; as with every setter here, the operation is back
            // in its pool before this method returns.
            GuardedCompletion.Run(GuardedCompletion.Operation.CreateSetCanceled(source), true);
        }

        /// Completes the source with the outcome of the finished task.
        [nrxir]
        public static void TrySetFromTask<TR, TRR>(gjtog<TR> target, zeodo<TRR> task) where TRR : TR
        {
            // Unlike the setters above, these checks name the parameter tcs, and a task that has
            // not completed yet is rejected with an ArgumentException rather than awaited.
            if (target == null) {
                throw new ArgumentNullException("tcs");
            }
            if (task == null) {
                throw new ArgumentNullException("sourceTask");
            }
            if (!task.IsCompleted) {
                throw new ArgumentException("sourceTask");
            }
            // A fault or a cancellation takes priority; the result is copied only when the task
            // has neither.
            if (GuardedCompletion.TryCopyFaultOrCancellation<TR>(target, task)) {
                return;
            }
            // The result passes through object to convert from TRR to TR, which the TRR : TR
            // constraint makes valid. This call goes straight to the source rather than through
            // Run, so its exceptions are not caught here.
            target.eeltq((TR)(object)task.uurgn);
        }

        /// Completes the source with the outcome of the finished task.
        [nrxir]
        public static void TrySetFromTask<TR>(gjtog<TR> target, smsua task)
        {
            // Same checks in the same order as the generic overload; only the success case
            // differs.
            if (target == null) {
                throw new ArgumentNullException("tcs");
            }
            if (task == null) {
                throw new ArgumentNullException("sourceTask");
            }
            if (!task.IsCompleted) {
                throw new ArgumentException("sourceTask");
            }
            if (GuardedCompletion.TryCopyFaultOrCancellation<TR>(target, task)) {
                return;
            }
            // The non-generic task carries no value, so a successful task completes the target
            // with default(TR), for example 0 for int or null for a reference type.
            target.eeltq(default(TR));
        }

        /// Copies a fault or a cancellation of the task; returns false if it has neither.
        [nrxir]
        private static bool TryCopyFaultOrCancellation<TR>(gjtog<TR> target, smsua task)
        {
            // A faulted task's inner exceptions, read through fdpey.jwprm, are copied with gusbl,
            // the same method the TrySetExceptions operation uses.
            if (task.yxrtr) {
                target.gusbl(task.fdpey.jwprm);
                return true;
            }

            // A canceled task maps to xfpon, the method the TrySetCanceled operation uses; its
            // bool is ignored, and true is returned because the task's outcome has been handled.
            if (task.tadvj) {
                target.xfpon();
                return true;
            }

            // false tells the caller that the task succeeded and its result still has to be
            // copied.
            return false;
        }

        /// Executes the operation and returns it to its pool; unexpected errors yield false.
        private static bool Run<T>(GuardedCompletion.Operation<T> operation, bool throwOnFailure)
        {
            try {
                // On success, Execute's return value becomes the result of Run.
                return operation.Execute();
            } catch (InvalidOperationException) {
                throw;
            } catch (Exception ex) {
                GuardedCompletion.OnUnexpectedError(ex);
            } finally {
                // Runs on every path, including the rethrow, so each rented operation goes back to
                // its pool once per call.
                operation.Release();
            }
            // Reached only after a swallowed exception.
            return false;
        }

        /// Called when an operation failed unexpectedly.
        private static void OnUnexpectedError(Exception exception)
        {
        }

        /// Base of the pooled completion operations.
        private abstract class Operation
        {
            /// Size of the operation pool.
            protected const int PoolSize = 10;

            /// <summary>
            /// Dispatches on Kind to one gjtog method; the Try kinds return that method's bool and
            /// the Set kinds return false.
            /// </summary>
            public abstract bool Execute();

            /// <summary>
            /// Resets every field so that a pooled instance holds no source, value or exception
            /// between uses.
            /// </summary>
            public abstract void Clear();

            /// <summary>
            /// Hands the instance back to its pool; the caller must not touch it afterwards, since
            /// a later Rent may hand it out again.
            /// </summary>
            public abstract void Release();

            /// Creates a TrySetResult operation.
            public static GuardedCompletion.Operation<T> CreateTrySetResult<T>(gjtog<T> source, T value)
            {
                // Each Create method rents first and then fills only the fields its kind reads,
                // because Execute looks at no other fields for that kind.
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Result = value;
                operation.Kind = GuardedCompletion.Operation.OperationKind.TrySetResult;
                return operation;
            }

            /// Creates a SetResult operation.
            public static GuardedCompletion.Operation<T> CreateSetResult<T>(gjtog<T> source, T value)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Result = value;
                operation.Kind = GuardedCompletion.Operation.OperationKind.SetResult;
                return operation;
            }

            /// Creates a TrySetException operation.
            public static GuardedCompletion.Operation<T> CreateTrySetException<T>(gjtog<T> source, Exception exception)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Error = exception;
                operation.Kind = GuardedCompletion.Operation.OperationKind.TrySetException;
                return operation;
            }

            /// Creates a SetException operation.
            public static GuardedCompletion.Operation<T> CreateSetException<T>(gjtog<T> source, Exception exception)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Error = exception;
                operation.Kind = GuardedCompletion.Operation.OperationKind.SetException;
                return operation;
            }

            /// Creates a TrySetException operation for several exceptions.
            public static GuardedCompletion.Operation<T> CreateTrySetExceptions<T>(gjtog<T> source, IEnumerable<Exception> exceptions)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Errors = exceptions;
                operation.Kind = GuardedCompletion.Operation.OperationKind.TrySetExceptions;
                return operation;
            }

            /// Creates a SetException operation for several exceptions.
            public static GuardedCompletion.Operation<T> CreateSetExceptions<T>(gjtog<T> source, IEnumerable<Exception> exceptions)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Errors = exceptions;
                operation.Kind = GuardedCompletion.Operation.OperationKind.SetExceptions;
                return operation;
            }

            /// Creates a TrySetCanceled operation.
            public static GuardedCompletion.Operation<T> CreateTrySetCanceled<T>(gjtog<T> source)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Kind = GuardedCompletion.Operation.OperationKind.TrySetCanceled;
                return operation;
            }

            /// Creates a SetCanceled operation.
            public static GuardedCompletion.Operation<T> CreateSetCanceled<T>(gjtog<T> source)
            {
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation.Rent(source);
                operation.Kind = GuardedCompletion.Operation.OperationKind.SetCanceled;
                return operation;
            }

            /// Takes an operation from the pool and binds it to the source.
            private static GuardedCompletion.Operation<T> Rent<T>(gjtog<T> source)
            {
                // Each closed type Operation<T> has its own static pool, so operations for int and
                // for string never share instances.
                GuardedCompletion.Operation<T> operation = GuardedCompletion.Operation<T>.Pool.yxapn();
                // Binding the source here spares every Create method from setting it.
                operation.Source = source;
                return operation;
            }

            /// Kind of a completion operation.
            public enum OperationKind
            {
                /// No operation.
                None = 0,

                /// TrySetResult.
                TrySetResult = 1,

                /// SetResult.
                SetResult = 2,

                /// TrySetException.
                TrySetException = 3,

                /// SetException.
                SetException = 4,

                /// TrySetException for several exceptions.
                TrySetExceptions = 5,

                /// SetException for several exceptions.
                SetExceptions = 6,

                /// TrySetCanceled.
                TrySetCanceled = 7,

                /// SetCanceled.
                SetCanceled = 8,
            }
        }

        /// Pooled completion operation.
        private class Operation<T0> : GuardedCompletion.Operation
        {
            /// The completion source.
            private gjtog<T0> source;

            /// The result value.
            private T0 result;

            /// The kind of operation.
            private GuardedCompletion.Operation.OperationKind kind;

            /// The exception.
            private Exception error;

            /// The exceptions.
            private IEnumerable<Exception> errors;

            /// The completion source.
            public gjtog<T0> Source
            {
                get
                {
                    return source;
                }
                set
                {
                    source = value;
                }
            }

            /// The result value.
            public T0 Result
            {
                get
                {
                    return result;
                }
                set
                {
                    result = value;
                }
            }

            /// The kind of operation.
            public GuardedCompletion.Operation.OperationKind Kind
            {
                get
                {
                    return kind;
                }
                set
                {
                    kind = value;
                }
            }

            /// The operation pool.
            public static wwfam<GuardedCompletion.Operation<T0>> Pool
            {
                // Exposes the per-type pool; Rent takes instances from it, and Release returns
                // them through the backing field.
                get
                {
                    return GuardedCompletion.Operation<T0>.pool;
                }
            }

            /// The exception.
            public Exception Error
            {
                get
                {
                    return error;
                }
                set
                {
                    error = value;
                }
            }

            /// The exceptions.
            public IEnumerable<Exception> Errors
            {
                get
                {
                    return errors;
                }
                set
                {
                    errors = value;
                }
            }

            public override bool Execute()
            {
                switch (Kind)
                {
                    case GuardedCompletion.Operation.OperationKind.TrySetResult:
                        // Example: for Kind TrySetResult with Result 5, this returns eeltq(5) as
                        // is.
                        return Source.eeltq(Result);
                    case GuardedCompletion.Operation.OperationKind.SetResult:
                        Source.ejxjv(Result);
                        // A Set kind has no outcome to report, so it returns false; a failure
                        // shows up only as an exception from ejxjv.
                        return false;
                    case GuardedCompletion.Operation.OperationKind.TrySetException:
                        return Source.cdnyu(Error);
                    case GuardedCompletion.Operation.OperationKind.SetException:
                        Source.uivnz(Error);
                        return false;
                    case GuardedCompletion.Operation.OperationKind.TrySetExceptions:
                        return Source.gusbl(Errors);
                    case GuardedCompletion.Operation.OperationKind.SetExceptions:
                        Source.dyxrz(Errors);
                        return false;
                    case GuardedCompletion.Operation.OperationKind.TrySetCanceled:
                        return Source.xfpon();
                    case GuardedCompletion.Operation.OperationKind.SetCanceled:
                        Source.efjzg();
                        return false;
                    default:
                        // Reached for Kind None, the value Clear leaves, so running a cleared or
                        // never-filled instance throws, and Run rethrows this to the caller.
                        throw new InvalidOperationException("Invalid operation.");
                }
            }

            public override void Clear()
            {
                Kind = GuardedCompletion.Operation.OperationKind.None;
                Source = null;
                Result = default(T0);
                Error = null;
                Errors = null;
            }

            public override void Release()
            {
                // Returns this instance to the per-type pool through zszrs.
                GuardedCompletion.Operation<T0>.pool.zszrs(this);
            }

            /// The operation pool.
            private static wwfam<GuardedCompletion.Operation<T0>> pool = new wwfam<GuardedCompletion.Operation<T0>>(10, new mrdfz<GuardedCompletion.Operation<T0>>(() => new GuardedCompletion.Operation<T0>()), new Action<GuardedCompletion.Operation<T0>>(operation => operation.Clear()), new Action<GuardedCompletion.Operation<T0>>(operation => { }));
        }
    }
}
