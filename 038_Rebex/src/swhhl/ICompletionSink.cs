/*
 * Completes a gjtog<T> target with a result, with one or more exceptions, or as canceled. Each
 * outcome has a Try form that returns a bool and a plain void form.
 */
namespace swhhl {
    using System.Collections.Generic;

    internal interface ICompletionSink<T> {
        bool TrySetResult(T result, gjtog<T> target);
        void SetResult(T result, gjtog<T> target);
        /// <summary>
        /// The exception overloads accept either a single error or a sequence of errors.
        /// </summary>
        bool TrySetException(System.Collections.Generic.IEnumerable<System.Exception> errors, gjtog<T> target);
        bool TrySetException(System.Exception error, gjtog<T> target);
        void SetException(System.Collections.Generic.IEnumerable<System.Exception> errors, gjtog<T> target);
        void SetException(System.Exception error, gjtog<T> target);
        bool TrySetCanceled(gjtog<T> target);
        void SetCanceled(gjtog<T> target);

    }
}
