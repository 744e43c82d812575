/*
 * Extension predicates and converters over an error value that may hold an exception (jvkjj) and
 * an alert (bvcgc); they decide how a failure is classified and which exception or alert is
 * reported. Most inspect these optional parts through vgzup, passing one lambda for a held value
 * and one for none, so an absent part gives a default result. Alongside them sit static switches,
 * a null-tolerant ToString, and combinators that chain pkmnu results. Those combinators run a
 * selector only when the incoming result is not an error; most carry the error onward unchanged.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.Compatibility;

namespace idwzl
{
    internal static class wiyak
    {
        /// <summary>
        /// True only when the held exception is a Tls13ReceiveChannelClosedException; when no
        /// exception is held, the result is false.
        /// </summary>
        public static bool pyphv(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            return error.jvkjj
                   .vgzup(
                       exception => exception is Tls13ReceiveChannelClosedException,
                       () => false);
        }
        /// <summary>
        /// Same pattern as pyphv, but it tests for a downgrade request.
        /// </summary>
        public static bool kieug(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            return error.jvkjj
                   .vgzup(
                       exception => exception is Tls13DowngradeRequiredException,
                       () => false);
        }
        /// <summary>
        /// Picks the exception to surface. A prcvx passes through unchanged unless
        /// context.erzdq.IsCancellationRequested is set, a downgrade request always passes through, a timeout (per
        /// valxe.uczxs) is wrapped as a timeout exception, and any other exception is wrapped as a
        /// general one together with the message and alert.
        /// </summary>
        public static Exception asvpy(this ohuvg error, yigld context)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Order matters here: prcvx is tested first, so when cancellation has been requested,
            // a prcvx falls through to the downgrade, timeout and general checks. context is read
            // only when the exception is a prcvx. With no exception held, the message falls back
            // to ssdoq.qwhff of the alert if csoyp is null or empty.
            return error.jvkjj
                     .vgzup<Exception>(
                         exception =>
                             exception is prcvx &&
                             !context.erzdq.IsCancellationRequested
                                 ? exception
                                 : exception is Tls13DowngradeRequiredException
                                       ? exception
                                       : !valxe.uczxs(exception)
                                             ? Tls13Exception.CreateGeneralTls13Exception(error.csoyp, exception, error.bvcgc)
                                             : Tls13Exception.CreateTimeoutTls13Exception(exception),
                         () =>
                             Tls13Exception.CreateGeneralTls13Exception(
                                 string.IsNullOrEmpty(error.csoyp)
                                     ? ssdoq.qwhff(error.bvcgc)
                                     : error.csoyp,
                                 null,
                                 error.bvcgc));
        }
        /// <summary>
        /// True in exactly the case where asvpy returns the held exception unchanged: it is a prcvx
        /// and cancellation was not requested.
        /// </summary>
        public static bool loiir(this ohuvg error, yigld context)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            return error.jvkjj
                   .vgzup(
                       exception =>
                           exception is prcvx &&
                           !context.erzdq.IsCancellationRequested,
                       () => false);
        }
        /// <summary>
        /// True when the held exception is an ObjectDisposedException or a subclass of it.
        /// </summary>
        public static bool slykh(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            return error.jvkjj
                   .vgzup(
                       exception => exception is ObjectDisposedException,
                       () => false);
        }
        public static bool icosf(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Calls mfxef only after znyfr is true; otherwise returns false.
            return error.jvkjj
                     .znyfr
                       ? (
                           error.jvkjj.mfxef()
                           is
                           prcvx
                       )
                       : false;
        }
        public static bool dccff(this ohuvg error)
        {
            // True only for a stored alert whose hiurn equals fjxam.icbwb; with no alert stored,
            // false.
            return error.bvcgc
                   .vgzup(
                       alert => alert.hiurn == fjxam.icbwb,
                       () => false);
        }
        public static hmyfa lqclw(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // A stored alert is returned as is. Otherwise one is built whose second value is
            // hxlgs.ifoud of the held exception, or fjxam.xixtx when no exception is held either.
            return error.bvcgc
                     .vgzup(
                         alert => alert,
                         () =>
                             new hmyfa((whvgh)(byte)2, error.jvkjj.vgzup(exception => hxlgs.ifoud(exception), () => fjxam.xixtx)));
        }
        public static bool yfynr(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // A set hjptd forces false. Otherwise the result is true when no exception is held or
            // when the held one is not a prcvx.
            return
                !error.hjptd
                  ? error.jvkjj
                      .vgzup(
                          exception => !(exception is prcvx),
                          () => true)
                  : false;
        }
        public static bool yttrv(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Like dccff, but matches fjxam.riyun.
            return error.bvcgc
                     .vgzup(
                         alert => alert.hiurn == fjxam.riyun,
                         () => false);
        }
        public static bool ugive(this ohuvg error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Uses the same guard as icosf, then hands the held exception to valxe.uczxs, the
            // timeout test that asvpy also uses.
            return error.jvkjj
                     .znyfr
                       ? valxe.uczxs(error.jvkjj.mfxef())
                       : false;
        }
    }
    /// <summary>
    /// Public static mutable switches; changing one affects every reader in the process.
    /// </summary>
    internal static class erubu
    {
        public static bool vzfpy = true;
        public static bool xctpa = true;
        public static bool fnkrr = true;
        public static bool lbjdo = true;
        public static bool olipu = true;
        public static bool ewsdd = false;
        public static bool xnmsm = false;
        public static bool glcnl = false;
        public static bool oooyz = true;
        public static bool vlcdz = true;
        public static bool ythbk = true;
    }
    internal static class pitsm
    {
        /// <summary>
        /// Returns "&lt;Null&gt;" for null so a possibly-null value can be formatted without a
        /// check; any other value uses its own ToString.
        /// </summary>
        public static string inirg(this object value)
        {
            return
                value != null
                  ? value.ToString()
                  : "<Null>";
        }
    }
    /// <summary>
    /// The debugger attribute makes the debugger step over these combinators. Each reads pkmnu
    /// through retux: when it is set, the result carries an ohuvg error in oooll; otherwise it
    /// carries a value in vmzwh.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static class ufkpb
    {
        /// <summary>
        /// Relies on pkmnu's conversion from ohuvg, which lifts an error into a failed result.
        /// </summary>
        public static pkmnu<TResult> bykod<TResult>(
            this ohuvg error)
        {
            return (pkmnu<TResult>)error;
        }
        /// <summary>
        /// Lifts a plain value into a successful result through pkmnu's conversion.
        /// </summary>
        public static pkmnu<TResult> sczge<TResult>(this TResult value)
        {
            return (pkmnu<TResult>)value;
        }
        public static pkmnu<TRR> dnfbb<TR, TRR>(
            this pkmnu<TR> result,
            kufsw<TR, TRR> selector)
        {
            // Map: the selector's plain return is converted into a successful result. On error the
            // selector is skipped, and the same ohuvg is rewrapped for the new type.
            return
                !result.retux
                    ? (pkmnu<TRR>)selector(result.vmzwh)
                    : new pkmnu<TRR>(result.oooll);
        }
        public static pkmnu<TRR> mpvvw<TR, TRR>(
            this pkmnu<TR> result,
            kufsw<ohuvg, ohuvg> errorSelector,
            kufsw<TR, TRR> selector)
        {
            // Unlike dnfbb, an error is passed through errorSelector, which may replace it before
            // it is converted.
            return
                !result.retux
                    ? (pkmnu<TRR>)selector(result.vmzwh)
                    : (pkmnu<TRR>)errorSelector(result.oooll);
        }
        public static pkmnu<TRR> rwera<TR, TRR>(
            this pkmnu<TR> result,
            kufsw<TR, TRR> selector)
        {
            // Same behaviour as dnfbb.
            return dnfbb(result, selector);
        }
        public static pkmnu<TRR> rmden<TR, TA1, TA2, TRR>(
            this pkmnu<TR> result,
            Func<TR, TA1, TA2, TRR> selector,
            TA1 arg1,
            TA2 arg2)
        {
            // Map with two extra arguments forwarded to the selector; dvcrf below is the
            // one-argument form.
            return
                !result.retux
                    ? (pkmnu<TRR>)selector(result.vmzwh, arg1, arg2)
                    : new pkmnu<TRR>(result.oooll);
        }
        public static pkmnu<TRR> dvcrf<TR, TA1, TRR>(
            this pkmnu<TR> result,
            Func<TR, TA1, TRR> selector,
            TA1 arg1)
        {
            return
                !result.retux
                    ? (pkmnu<TRR>)selector(result.vmzwh, arg1)
                    : new pkmnu<TRR>(result.oooll);
        }
        public static pkmnu<TRR> shyed<TR, TRR>(
            this pkmnu<TR> result,
            kufsw<TR, pkmnu<TRR>> selector)
        {
            // Bind: the selector already returns a pkmnu, so its value or error is returned
            // without another wrap.
            return
                !result.retux
                    ? selector(result.vmzwh)
                    : new pkmnu<TRR>(result.oooll);
        }
        public static pkmnu<TRR> atuhi<TR, TRR>(
            this pkmnu<TR> result,
            kufsw<TR, pkmnu<TRR>> selector)
        {
            return shyed(result, selector);
        }
        public static pkmnu<TRRR> gfsnx<TR, TRR, TRRR>(
            this pkmnu<TR> result,
            kufsw<TR, pkmnu<TRR>> selector,
            Func<TR, TRR, TRRR> resultSelector)
        {
            // An outer error returns before selector runs, and an inner error is propagated;
            // otherwise both values go to resultSelector. For example, an outer 2, a selector
            // giving 3, and an adding resultSelector yield a successful 5.
            if (result.retux)
            {
                return new pkmnu<TRRR>(result.oooll);
            }
            var inner = selector(result.vmzwh);
            return
                !inner.retux
                    ? (pkmnu<TRRR>)resultSelector(result.vmzwh, inner.vmzwh)
                    : new pkmnu<TRRR>(inner.oooll);
        }
        public static pkmnu<TRR> ukcqj<TR, TA1, TRR>(
            this pkmnu<TR> result,
            Func<TR, TA1, pkmnu<TRR>> selector,
            TA1 arg1)
        {
            // Bind with extra arguments. finpl, uzfwa, gtbol and yhcig follow the same shape with
            // two to five arguments, and the selector is invoked only when the incoming result is
            // not an error.
            return
                result.retux
                    ? new pkmnu<TRR>(result.oooll)
                    : selector(result.vmzwh, arg1);
        }
        public static pkmnu<TRR> finpl<TR, TA1, TA2, TRR>(
            this pkmnu<TR> result,
            Func<TR, TA1, TA2, pkmnu<TRR>> selector,
            TA1 arg1,
            TA2 arg2)
        {
            return
                result.retux
                    ? new pkmnu<TRR>(result.oooll)
                    : selector(result.vmzwh, arg1, arg2);
        }
        public static pkmnu<TRR> uzfwa<TR, TA1, TA2, TA3, TRR>(
            this pkmnu<TR> result,
            Func<TR, TA1, TA2, TA3, pkmnu<TRR>> selector,
            TA1 arg1,
            TA2 arg2,
            TA3 arg3)
        {
            return
                result.retux
                    ? new pkmnu<TRR>(result.oooll)
                    : selector(result.vmzwh, arg1, arg2, arg3);
        }
        public static pkmnu<TRR> gtbol<TR, TA1, TA2, TA3, TA4, TRR>(
            this pkmnu<TR> result,
            iehor<TR, TA1, TA2, TA3, TA4, pkmnu<TRR>> selector,
            TA1 arg1,
            TA2 arg2,
            TA3 arg3,
            TA4 arg4)
        {
            // iehor and bjqxw are invoked here as delegates taking the value followed by four or
            // five arguments.
            return
                result.retux
                    ? new pkmnu<TRR>(result.oooll)
                    : selector(result.vmzwh, arg1, arg2, arg3, arg4);
        }
        public static pkmnu<TRR> yhcig<TR, TA1, TA2, TA3, TA4, TA5, TRR>(
            this pkmnu<TR> result,
            bjqxw<TR, TA1, TA2, TA3, TA4, TA5, pkmnu<TRR>> selector,
            TA1 arg1,
            TA2 arg2,
            TA3 arg3,
            TA4 arg4,
            TA5 arg5)
        {
            return
                result.retux
                    ? new pkmnu<TRR>(result.oooll)
                    : selector(result.vmzwh, arg1, arg2, arg3, arg4, arg5);
        }
    }
}
