namespace swhhl
{
    using System;

    /// Copies the outcome of a finished task to a completion source.
    [nrxir]
    internal static class CompletionSourceHelper
    {
        /// Completes the target with the outcome of the finished task.
        [nrxir]
        public static void TrySetFromTask<TR, TRR>(CompletionSource<TR> target, zeodo<TRR> task) where TRR : TR
        {
            // The parameter names in these errors differ from the actual parameter names.
            if (target == null) {
                throw new ArgumentNullException("source");
            }
            if (task == null) {
                throw new ArgumentNullException("sourceTask");
            }
            // Only a finished task has a final outcome to copy.
            if (!task.IsCompleted) {
                throw new ArgumentException("sourceTask");
            }
            // A fault or cancellation wins; the result is read only when the task ran to
            // completion.
            if (CompletionSourceHelper.TryCopyFaultOrCancellation<TR>(target, task)) {
                return;
            }
            // The boxing cast turns the derived result type into the target type, which the
            // constraint allows.
            target.TrySetResult((TR)(object)task.uurgn);
        }

        /// Completes the target with the outcome of the finished task.
        [nrxir]
        public static void TrySetFromTask<TR>(CompletionSource<TR> target, smsua task)
        {
            if (target == null) {
                throw new ArgumentNullException("source");
            }
            if (task == null) {
                throw new ArgumentNullException("sourceTask");
            }
            if (!task.IsCompleted) {
                throw new ArgumentException("sourceTask");
            }
            if (CompletionSourceHelper.TryCopyFaultOrCancellation<TR>(target, task)) {
                return;
            }
            // A task without a result completes the target with the default value of its type.
            target.TrySetResult(default(TR));
        }

        /// Copies a fault or a cancellation of the task; returns false if it has neither.
        [nrxir]
        private static bool TryCopyFaultOrCancellation<TR>(CompletionSource<TR> target, smsua task)
        {
            // The inner exceptions of the fault are copied, so the target does not wrap them a
            // second time.
            if (task.yxrtr) {
                target.TrySetException(task.fdpey.jwprm);
                return true;
            }
            // Cancellation is checked after the fault, so a task reporting both is copied as
            // faulted.
            if (task.tadvj) {
                target.TrySetCanceled();
                return true;
            }

            return false;
        }
    }
}
