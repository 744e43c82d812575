/*
 * Extension methods that bound a channel's send and receive tasks with Task.WaitAsync, adding a
 * timeout, a cancellation token or both; ghmev values are sent to and gdsmg values are read from.
 * Whole-buffer sends go through SendAllAsync, which loops until the data is used up, while the
 * Task<int> variants wrap a single SendAsync or ReceiveAsync call. WaitAsync only ends the wait
 * and leaves the underlying operation running, so some variants pass the waited task to an ecadz
 * helper with a callback that disposes the channel when the task faulted with a TimeoutException.
 * A canceled wait does not fault, so it leaves the channel open.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom
{
    internal static partial class nrrfx
    {
        /// <summary>
        /// Sends the whole buffer with no token and no time limit, so the task ends only when
        /// SendAllAsync finishes or a send fails; the timeout-only overloads below build on it.
        /// </summary>
        public static Task shhqj(this ghmev channel, pwmph<byte> data)
        {
            return SendAllAsync(channel, data, CancellationToken.None);
        }

        /// <summary>
        /// The token is used twice: SendAllAsync checks it before each chunk, and WaitAsync ends
        /// the wait as soon as it is canceled, even while a SendAsync call is still pending.
        /// </summary>
        public static Task aisbx(this ghmev channel, pwmph<byte> data, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return SendAllAsync(channel, data, cancellationToken).WaitAsync(cancellationToken);
        }

        /// <summary>
        /// The timeout is converted with TimeSpan.FromMilliseconds, so 5000 waits five seconds and
        /// -1 gives Timeout.InfiniteTimeSpan, which WaitAsync treats as no limit; when time runs
        /// out the returned task faults with TimeoutException and the channel is left as it is.
        /// </summary>
        public static Task ocyzh(this ghmev channel, pwmph<byte> data, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.shhqj(data).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
        }

        public static Task psiru(this ghmev channel, pwmph<byte> data, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.shhqj(data).WaitAsync(timeout);
        }

        /// <summary>
        /// The only overload in this group that checks the segment itself before converting it to
        /// pwmph&lt;byte&gt;.
        /// </summary>
        public static Task mcctc(this ghmev channel, ArraySegment<byte> data, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            // A default ArraySegment has a null Array, and such a segment is rejected here with an
            // ArgumentException naming data.
            if (data.Array == null)
                throw new ArgumentException("Array cannot be null.", nameof(data));
            return SendAllAsync(channel, (pwmph<byte>)data, cancellationToken).WaitAsync(cancellationToken);
        }

        /// <summary>
        /// The token reaches both SendAllAsync and the wait, but the time limit only the wait, so
        /// an elapsed timeout faults the returned task with TimeoutException while the sends may go
        /// on.
        /// </summary>
        public static Task wltxj(this ghmev channel, pwmph<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return SendAllAsync(channel, data, cancellationToken).WaitAsync(timeout, cancellationToken);
        }

        public static Task jrndo(this ghmev channel, pwmph<byte> data, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return SendAllAsync(channel, data, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
        }

        /// <summary>
        /// Same as mcctc plus a time limit, except that a timeout also disposes the channel through
        /// DisposeOnTimeout; a token cancellation does not fault the task and so does not dispose
        /// it.
        /// </summary>
        public static Task lswsl(this ghmev channel, ArraySegment<byte> data, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            // mcctc already applies the token to its own wait; the outer WaitAsync adds the time
            // limit, and the callback receives that outer task.
            return ecadz.mubnr(channel.mcctc(data, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken),
                t => DisposeOnTimeout(channel, t));
        }

        public static Task dofue(this ghmev channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.mubnr(channel.mcctc(data, cancellationToken).WaitAsync(timeout, cancellationToken),
                t => DisposeOnTimeout(channel, t));
        }

        /// <summary>
        /// Without a token the segment is converted without the null-Array check that mcctc does,
        /// sent with shhqj, and the channel is disposed on timeout.
        /// </summary>
        public static Task cthcx(this ghmev channel, ArraySegment<byte> data, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.mubnr(channel.shhqj((pwmph<byte>)data).WaitAsync(timeout),
                t => DisposeOnTimeout(channel, t));
        }

        public static Task tjnro(this ghmev channel, ArraySegment<byte> data, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.mubnr(channel.shhqj((pwmph<byte>)data).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)),
                t => DisposeOnTimeout(channel, t));
        }

        /// <summary>
        /// The plain ReceiveAsync and SendAsync wrappers from here through jcpry return the byte
        /// count of a single call and never dispose the channel; a timeout only makes the returned
        /// task fault with TimeoutException.
        /// </summary>
        public static Task<int> waebh(this gdsmg channel, ArraySegment<byte> buffer, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
        }

        public static Task<int> tgujd(this gdsmg channel, ArraySegment<byte> buffer, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.ReceiveAsync(buffer).WaitAsync(timeout);
        }

        public static Task<int> zfsea(this gdsmg channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.ReceiveAsync(buffer).WaitAsync(cancellationToken);
        }

        public static Task<int> rpahq(this gdsmg channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
        }

        public static Task<int> aqajr(this gdsmg channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.ReceiveAsync(buffer).WaitAsync(timeout, cancellationToken);
        }

        /// <summary>
        /// One SendAsync call, unlike the loop in SendAllAsync, so the result is whatever count
        /// that one call reports.
        /// </summary>
        public static Task<int> flhyb(this ghmev channel, ArraySegment<byte> buffer, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
        }

        public static Task<int> rmzqd(this ghmev channel, ArraySegment<byte> buffer, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.SendAsync(buffer).WaitAsync(timeout);
        }

        public static Task<int> edpzg(this ghmev channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.SendAsync(buffer).WaitAsync(cancellationToken);
        }

        public static Task<int> aavxx(this ghmev channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.SendAsync(buffer).WaitAsync(timeout, cancellationToken);
        }

        public static Task<int> jcpry(this ghmev channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
        }

        /// <summary>
        /// From here on each single receive or send is wrapped by ecadz.xyzqy with
        /// GetResultDisposingOnTimeout as the callback, which returns the byte count of the waited
        /// task and disposes the channel on timeout.
        /// </summary>
        public static Task<int> vzhvo(this gdsmg channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            // The token and the time limit both apply to the wait only; ReceiveAsync itself gets
            // neither.
            return ecadz.xyzqy(channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> clbyn(this gdsmg channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.ReceiveAsync(buffer).WaitAsync(timeout, cancellationToken),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> faedd(this gdsmg channel, ArraySegment<byte> buffer, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> cbovt(this gdsmg channel, ArraySegment<byte> buffer, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.ReceiveAsync(buffer).WaitAsync(timeout),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        /// <summary>
        /// Send counterpart of vzhvo: on timeout the sending channel is disposed, while a token
        /// cancellation leaves it open.
        /// </summary>
        public static Task<int> qzmrq(this ghmev channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> sukyk(this ghmev channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.SendAsync(buffer).WaitAsync(timeout, cancellationToken),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> ttunw(this ghmev channel, ArraySegment<byte> buffer, TimeSpan timeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.SendAsync(buffer).WaitAsync(timeout),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        public static Task<int> epwcl(this ghmev channel, ArraySegment<byte> buffer, int millisecondsTimeout)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));
            return ecadz.xyzqy(channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)),
                x => GetResultDisposingOnTimeout(channel, x));
        }

        /// <summary>
        /// Callback for the Task&lt;int&gt; variants: it disposes the channel when IsTimeout
        /// reports a timeout, then calls ecadz.joptj and reads the result.
        /// </summary>
        private static int GetResultDisposingOnTimeout(IDisposable channel, Task<int> task)
        {
            // Disposal comes first so it has already happened whatever joptj or the Result read
            // does with a faulted task.
            if (IsTimeout(task))
                channel.Dispose();
            ecadz.joptj(task);
            // Reading Result on a faulted or canceled task throws an AggregateException; on
            // success it is the byte count from ReceiveAsync or SendAsync.
            return task.Result;
        }

        /// <summary>
        /// Task counterpart of GetResultDisposingOnTimeout for the whole-buffer sends, with no
        /// result to return.
        /// </summary>
        private static void DisposeOnTimeout(IDisposable channel, Task task)
        {
            if (IsTimeout(task))
                channel.Dispose();
            ecadz.joptj(task);
        }

        /// <summary>
        /// A task counts as a timeout only when it faulted and its first inner exception is a
        /// TimeoutException; that matches what WaitAsync raises on expiry, but also a
        /// TimeoutException thrown by the send or receive itself.
        /// </summary>
        private static bool IsTimeout(Task task)
        {
            // Canceled tasks have IsFaulted false, so a token cancellation returns false here; the
            // null and Count checks make an empty exception list return false instead of throwing.
            return task.IsFaulted && task.Exception != null && task.Exception.InnerExceptions != null && task.Exception.InnerExceptions.Count > 0 && task.Exception.InnerExceptions[0] is TimeoutException;
        }
    }
}
