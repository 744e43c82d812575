/*
 * Extension helpers for a TLS 1.3 layer: queries that classify the exception (owlcs) and alert
 * (fzekz) stored on a wsiwv state, a table of global boolean switches, result-chaining combinators
 * over nhffi<T>, and small error and encoding helpers. Each wsiwv query hands bvxtb two delegates:
 * one over the stored value and one fallback, so its answer comes from one of them. The nhffi
 * combinators that take a delegate branch on wupgt. When it is false they pass wtpci to the
 * delegate. When it is true they carry the ikyap error forward, so a failure stops a chain without
 * running later steps. The only shared state is the set of Tls13Settings statics.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.Compatibility;
using Rebex;

namespace przdo
{
    internal static class Tls13StateExtensions
    {
        /// <summary>
        /// The answer is true only when the stored error is a Tls13ReceiveChannelClosedException;
        /// the fallback delegate supplies false.
        /// </summary>
        public static bool IsReceiveChannelClosed(this wsiwv state)
        {
            // A null state throws ArgumentNullException with a parameter name read from gp.he;
            // every query here except IsCloseNotifyReceived starts with this guard.
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            return wsiwv.owlcs.bvxtb<bool>(error => error is Tls13ReceiveChannelClosedException, () => false);
        }

        public static bool IsDowngradeRequired(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            return wsiwv.owlcs.bvxtb<bool>(error => error is Tls13DowngradeRequiredException, () => false);
        }

        /// <summary>
        /// The checks run in a fixed order: unrequested cancellation, then downgrade, then the
        /// miozk.fgkdd test. Moving the general branch ahead of the others would wrap errors that
        /// callers expect to receive raw.
        /// </summary>
        public static global::System.Exception GetTls13Exception(this wsiwv state, zdsvb context)
        {
            wsiwv session = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            // The fallback builds a general exception with a null inner error. Its message is
            // ukmkv, or sdvxi.upiwy(fzekz) when ukmkv is null or empty.
            return session.owlcs.bvxtb<global::System.Exception>(
                error =>
                {
                    // A cancellation that the context's token did not request is returned
                    // unwrapped; context is dereferenced only on this path.
                    if (error is OperationCanceledException && !context.mnsyu.IsCancellationRequested)
                    {
                        return error;
                    }
                    if (error is Tls13DowngradeRequiredException)
                    {
                        return error;
                    }
                    // A false result from miozk.fgkdd selects the general factory, which receives
                    // the message ukmkv, the error itself and the alert fzekz.
                    if (!miozk.fgkdd(error))
                    {
                        return Tls13Exception.CreateGeneralTls13Exception(session.ukmkv, error, session.fzekz);
                    }
                    return Tls13Exception.CreateTimeoutTls13Exception(error);
                },
                () => Tls13Exception.CreateGeneralTls13Exception(string.IsNullOrEmpty(session.ukmkv) ? sdvxi.upiwy(session.fzekz) : session.ukmkv, null, session.fzekz));
        }

        /// <summary>
        /// This is the same test as the first branch of GetTls13Exception, so true here means that
        /// method returns the raw error.
        /// </summary>
        public static bool IsUnrequestedCancellation(this wsiwv state, zdsvb context)
        {
            if (state == null)
            {
                throw new global::System.ArgumentNullException(global::gp.he(62590));
            }
            // TaskCanceledException derives from OperationCanceledException, so it matches as
            // well.
            return state.owlcs.bvxtb<bool>(error => error is OperationCanceledException && !context.mnsyu.IsCancellationRequested, () => false);
        }

        public static bool IsDisposed(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            return wsiwv.owlcs.bvxtb<bool>(error => error is ObjectDisposedException, () => false);
        }

        /// <summary>
        /// This reads wopni and zqxrh directly instead of going through bvxtb, and it ignores any
        /// token, so requested and unrequested cancellations both give true.
        /// </summary>
        public static bool IsCanceled(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            krgyz<global::System.Exception> krgyz = wsiwv.owlcs;
            if (!krgyz.wopni)
            {
                return false;
            }
            return krgyz.zqxrh() is global::System.OperationCanceledException;
        }

        public static bool IsCloseNotifyReceived(this wsiwv state)
        {
            // Only the stored alert is checked, not the stored error, and no delegate receives
            // state before fzekz is read.
            return state.fzekz.bvxtb<bool>(alert => alert.hgcuf == AlertDescription.CloseNotify, () => false);
        }

        /// <summary>
        /// A stored alert is returned as it is. With no alert, a Fatal lloyo is built, whose
        /// description gviwl.fdgrk derives from the stored error, or InternalError when there is no
        /// error either.
        /// </summary>
        public static lloyo GetAlert(this wsiwv state)
        {
            wsiwv session = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            return session.fzekz.bvxtb<lloyo>(
                alert => alert,
                () => new lloyo(mmugo.Fatal, session.owlcs.bvxtb<AlertDescription>(error => gviwl.fdgrk(error), () => AlertDescription.InternalError)));
        }

        /// <summary>
        /// A set gdhgh flag suppresses reporting outright. Otherwise any OperationCanceledException
        /// suppresses it, and a state with no error still reports (fallback true).
        /// </summary>
        public static bool ShouldReportFailure(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            if (state.gdhgh)
            {
                return false;
            }
            return wsiwv.owlcs.bvxtb<bool>(error => !(error is OperationCanceledException), () => true);
        }

        public static bool IsBadRecordMac(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            return wsiwv.fzekz.bvxtb<bool>(alert => alert.hgcuf == AlertDescription.BadRecordMac, () => false);
        }

        /// <summary>
        /// This is the same miozk.fgkdd test that chooses CreateTimeoutTls13Exception in
        /// GetTls13Exception. It is false when wopni is false.
        /// </summary>
        public static bool HasTimeoutError(this wsiwv state)
        {
            wsiwv wsiwv = state ?? throw new global::System.ArgumentNullException(global::gp.he(62590));
            krgyz<global::System.Exception> krgyz = wsiwv.owlcs;
            if (!krgyz.wopni)
            {
                return false;
            }
            return miozk.fgkdd(krgyz.zqxrh());
        }
    }
    /// <summary>
    /// Eleven public, writable static switches. The static constructor gives them their defaults,
    /// and any code in the assembly can change them afterwards.
    /// </summary>
    internal static class Tls13Settings
    {
        public static bool Setting01;

        public static bool Setting02;

        public static bool Setting03;

        public static bool Setting04;

        public static bool Setting05;

        public static bool Setting06;

        public static bool Setting07;

        public static bool Setting08;

        public static bool Setting09;

        public static bool Setting10;

        public static bool Setting11;

        /// <summary>
        /// This runs before the first access to the class. Setting06, Setting07 and Setting08 start
        /// false; the other eight start true.
        /// </summary>
        static Tls13Settings()
        {
            Setting01 = true;
            Setting02 = true;
            Setting03 = true;
            Setting04 = true;
            Setting05 = true;
            Setting06 = false;
            Setting07 = false;
            Setting08 = false;
            Setting09 = true;
            Setting10 = true;
            Setting11 = true;
        }
    }
    internal static class ObjectExtensions
    {
        /// <summary>
        /// A null value gives the fixed text from gp.he(57517); otherwise the object's own ToString
        /// result is returned unchanged.
        /// </summary>
        public static string ToStringOrDefault(this object? value)
        {
            if (value == null)
            {
                return global::gp.he(57517);
            }
            return value.ToString();
        }
    }
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these small wrappers.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static class ResultExtensions
    {
        /// <summary>
        /// The body relies on nhffi&lt;TResult&gt; converting implicitly from wsiwv; AsSuccess
        /// relies on the matching conversion from TResult.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TResult> AsFailure<TResult>(this wsiwv error)
        {
            return error;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TResult> AsSuccess<TResult>(this TResult value)
        {
            return value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> Map<TR, TRR>(this nhffi<TR> result, global::przdo.jvriy<TR, TRR> mapper)
        {
            // False wupgt is the success path and wtpci holds the value. True keeps the ikyap
            // error and only retypes the result.
            if (!result.wupgt)
            {
                // The mapper returns a plain TRR, and the cast wraps it through nhffi's
                // conversion. For example, Map(x => x * 2) on success 3 gives success 6.
                return (nhffi<TRR>)mapper.Invoke(result.wtpci);
            }
            return new nhffi<TRR>(result.ikyap);
        }

        /// <summary>
        /// Unlike Map, a failure is not passed through as it is: errorMapper may replace the wsiwv
        /// before it is wrapped as nhffi&lt;TRR&gt;.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> MapBoth<TR, TRR>(this nhffi<TR> result, global::przdo.jvriy<wsiwv, wsiwv> errorMapper, global::przdo.jvriy<TR, TRR> mapper)
        {
            if (!result.wupgt)
            {
                return (nhffi<TRR>)mapper.Invoke(result.wtpci);
            }
            return (nhffi<TRR>)errorMapper.Invoke(result.ikyap);
        }

        /// <summary>
        /// With this name, the select clause of query syntax works on nhffi.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> Select<TR, TRR>(this nhffi<TR> result, global::przdo.jvriy<TR, TRR> mapper)
        {
            return result.Map(mapper);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> MapWith2Args<TR, TA1, TA2, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TA2, TRR> mapper, TA1 arg1, TA2 arg2)
        {
            if (!result.wupgt)
            {
                return (nhffi<TRR>)mapper.Invoke(result.wtpci, arg1, arg2);
            }
            return new nhffi<TRR>(result.ikyap);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> MapWithArg<TR, TA1, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TRR> mapper, TA1 arg1)
        {
            if (!result.wupgt)
            {
                return (nhffi<TRR>)mapper.Invoke(result.wtpci, arg1);
            }
            return new nhffi<TRR>(result.ikyap);
        }

        /// <summary>
        /// The binder returns its own nhffi, which is passed back unwrapped, so a step can turn
        /// success into failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> Bind<TR, TRR>(this nhffi<TR> result, global::przdo.jvriy<TR, nhffi<TRR>> binder)
        {
            if (!result.wupgt)
            {
                return binder.Invoke(result.wtpci);
            }
            return new nhffi<TRR>(result.ikyap);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> SelectMany<TR, TRR>(this nhffi<TR> result, global::przdo.jvriy<TR, nhffi<TRR>> binder)
        {
            return result.Bind(binder);
        }

        /// <summary>
        /// This overload serves queries with two from clauses. The selector sees both values, and
        /// the first failure met wins: if result fails, binder never runs; if binder fails,
        /// selector never runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRRR> SelectMany<TR, TRR, TRRR>(this nhffi<TR> result, global::przdo.jvriy<TR, nhffi<TRR>> binder, global::System.Func<TR, TRR, TRRR> selector)
        {
            if (!result.wupgt)
            {
                nhffi<TRR> nhffi = binder.Invoke(result.wtpci);
                if (!nhffi.wupgt)
                {
                    return (nhffi<TRRR>)selector.Invoke(result.wtpci, nhffi.wtpci);
                }
                return new nhffi<TRRR>(nhffi.ikyap);
            }
            return new nhffi<TRRR>(result.ikyap);
        }

        /// <summary>
        /// The BindWithNArgs variants check wupgt first, then pass the extra arguments unchanged
        /// after the success value.
        /// </summary>
        public static nhffi<TRR> BindWithArg<TR, TA1, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, nhffi<TRR>> binder, TA1 arg1)
        {
            if (result.wupgt)
            {
                return new nhffi<TRR>(result.ikyap);
            }
            return binder.Invoke(result.wtpci, arg1);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> BindWith2Args<TR, TA1, TA2, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TA2, nhffi<TRR>> binder, TA1 arg1, TA2 arg2)
        {
            if (result.wupgt)
            {
                return new nhffi<TRR>(result.ikyap);
            }
            return binder.Invoke(result.wtpci, arg1, arg2);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> BindWith3Args<TR, TA1, TA2, TA3, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TA2, TA3, nhffi<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3)
        {
            if (result.wupgt)
            {
                return new nhffi<TRR>(result.ikyap);
            }
            return binder.Invoke(result.wtpci, arg1, arg2, arg3);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> BindWith4Args<TR, TA1, TA2, TA3, TA4, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TA2, TA3, TA4, nhffi<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4)
        {
            if (result.wupgt)
            {
                return new nhffi<TRR>(result.ikyap);
            }
            return binder.Invoke(result.wtpci, arg1, arg2, arg3, arg4);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static nhffi<TRR> BindWith5Args<TR, TA1, TA2, TA3, TA4, TA5, TRR>(this nhffi<TR> result, global::System.Func<TR, TA1, TA2, TA3, TA4, TA5, nhffi<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4, TA5 arg5)
        {
            if (result.wupgt)
            {
                return new nhffi<TRR>(result.ikyap);
            }
            return binder.Invoke(result.wtpci, arg1, arg2, arg3, arg4, arg5);
        }
    }
    internal class ErrorHelper
    {
        public static void ThrowObjectDisposed(global::System.Type type)
        {
            // The object name is null; the message comes from roihn.ihwnc applied to a gp.he
            // string and the type's full name.
            throw new global::System.ObjectDisposedException(null, roihn.ihwnc(global::gp.he(57508), type.FullName));
        }

        public static void ThrowInvalidOperation<TObject>()
        {
            throw new global::System.InvalidOperationException(roihn.ihwnc(global::gp.he(57494), typeof(TObject).FullName));
        }

        public static void TraceError(global::System.Exception error)
        {
            global::przdo.ErrorHelper.TraceError(null, error);
        }

        public static void TraceError(string? message, global::System.Exception error)
        {
            global::System.Exception ex = error;
            // Only one level is unwrapped. For an AggregateException, InnerException is its first
            // inner exception.
            if (ex is global::System.AggregateException)
            {
                ex = ex.InnerException;
            }
            // Null, downgrade, and a bare TaskCanceledException with no inner cause end the method
            // at once.
            if (ex == null || ex is Tls13DowngradeRequiredException || (ex is TaskCanceledException && ex.InnerException == null))
            {
                return;
            }
            // Past this point only Tls13HandshakeException and Tls13Exception continue, and the
            // checks move on to their inner exception.
            if (!(ex is Tls13HandshakeException) && !(ex is Tls13Exception))
            {
                return;
            }
            ex = ex.InnerException;
            if (ex == null || ex is Tls13DowngradeRequiredException)
            {
                return;
            }
            if (ex is TaskCanceledException)
            {
                _ = ex.InnerException;
            }
        }
    }
    internal static class Tls13EncodingExtensions
    {
        /// <summary>
        /// The enumerator is disposed by the using block. An empty view gives 0.
        /// </summary>
        public static int GetEncodedLength(this ArrayView<pxjfb> entries)
        {
            int num = 0;
            using (ArrayView<pxjfb>.Enumerator npyvc = entries.GetEnumerator())
            {
                while (npyvc.MoveNext())
                {
                    pxjfb current = npyvc.Current;
                    ArrayView<byte> ArrayView = current.louvt();
                    // Each entry adds a fixed 5 plus louvt's length and qzytk's value; for
                    // example, a 10-byte view with qzytk 4 adds 3 + 10 + 2 + 4 = 19.
                    num += 3 + ArrayView.Length + 2 + current.qzytk();
                }
            }
            return num;
        }

        /// <summary>
        /// This is true only when every bit of flag is set in yfhae, so a zero flag is always true.
        /// With yfhae 0b0110, flag 0b0100 gives true and flag 0b0101 gives false.
        /// </summary>
        public static bool HasFlag(this pkoeo value, tuagy flag)
        {
            if (value == null)
            {
                throw new global::System.ArgumentNullException(global::gp.he(57586));
            }
            return (value.yfhae & flag) == flag;
        }
    }
}
