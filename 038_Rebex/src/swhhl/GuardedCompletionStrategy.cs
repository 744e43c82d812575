/*
 * Implements uiiij by forwarding each member to the GuardedCompletion method with the same
 * purpose, so every completion goes through a pooled operation and Run. The Try members return
 * Run's result, which is false if the source call threw anything but InvalidOperationException;
 * the other members return nothing. Instance is the shared object per closed type that
 * CompletionStrategy<T0>.Default picks.
 */
namespace swhhl
{
    using System;
    using System.Collections.Generic;

    // completes the source through the guarded operations
    internal class GuardedCompletionStrategy<T0> : uiiij<T0>
    {
        public static uiiij<T0> Instance { get; } = new GuardedCompletionStrategy<T0>();

        /// <summary>
        /// The argument order flips here: the strategy takes the value first, and GuardedCompletion
        /// takes the source first.
        /// </summary>
        public bool pvcap(T0 value, gjtog<T0> source)
        {
            return GuardedCompletion.TrySetResult(source, value);
        }

        public void rmafo(T0 value, gjtog<T0> source)
        {
            GuardedCompletion.SetResult(source, value);
        }

        public bool lzxze(IEnumerable<Exception> exceptions, gjtog<T0> source)
        {
            return GuardedCompletion.TrySetException(source, exceptions);
        }

        public bool grxwl(Exception exception, gjtog<T0> source)
        {
            return GuardedCompletion.TrySetException(source, exception);
        }

        public void slasa(IEnumerable<Exception> exceptions, gjtog<T0> source)
        {
            GuardedCompletion.SetException(source, exceptions);
        }

        public void hyrvv(Exception exception, gjtog<T0> source)
        {
            GuardedCompletion.SetException(source, exception);
        }

        public void wrhpa(gjtog<T0> source)
        {
            GuardedCompletion.SetCanceled(source);
        }

        public bool rwyrw(gjtog<T0> source)
        {
            return GuardedCompletion.TrySetCanceled(source);
        }
    }
}
