/*
 * Wraps a base dataflow transform over aydjw items so that errors pass through and a request is
 * checked before any real work is done. The async path owtfy and the sync path snhhc follow the
 * same steps. An input frame that already carries an error is turned into an error result, and the
 * transform is skipped. Otherwise the frame's request must still be pending and not cancelled.
 * Only then does the base transform run, and any exception it throws becomes a failure result
 * built by mpwky.ysxdl.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace niwbg
{
    /// <summary>
    /// Each constructor passes its transform and optional input predicate to the base, together
    /// with the fixed value krjcl.tntvr.
    /// </summary>
    internal class cztag<T0, T1, T2> : jtbmc<aydjw<T0>, aydjw<T1>, T2>
    {
        public cztag(System.Func<aydjw<T0>, T2, Task<poxtw<T2, aydjw<T1>>>> transformFunc) : base(transformFunc, krjcl.tntvr)
        {
        }

        public cztag(System.Func<aydjw<T0>, T2, Task<poxtw<T2, aydjw<T1>>>> transformFunc, Func<aydjw<T0>, frvws, bool> canAcceptInput) : base(transformFunc, krjcl.tntvr, canAcceptInput)
        {
        }

        public cztag(Func<aydjw<T0>, T2, frvws, Task<poxtw<T2, aydjw<T1>>>> transformFunc, Func<aydjw<T0>, frvws, bool> canAcceptInput) : base(transformFunc, krjcl.tntvr, canAcceptInput)
        {
        }

        public cztag(Func<aydjw<T0>, T2, frvws, Task<poxtw<T2, aydjw<T1>>>> transformFunc) : base(transformFunc, krjcl.tntvr)
        {
        }

        public cztag(Func<aydjw<T0>, T2, frvws, poxtw<T2, aydjw<T1>>> transformFunc, Func<aydjw<T0>, frvws, bool> canAcceptInput) : base(transformFunc, krjcl.tntvr, canAcceptInput)
        {
        }

        protected override async Task<poxtw<T2, aydjw<T1>>> owtfy(hrkwk<aydjw<T0>> frame, T2 context)
        {
            vywek x = frame.xnvtg.gutgx;
            ugkjo fx = frame.xnvtg.zshyc;

            // If there is known error (failure or exception) on input, wrap the error and pass-through.
            if (frame.cyaqi.srfph)
            {
                // This check comes before EnsureRequestPending, so an errored frame is still
                // forwarded after its request has completed or been cancelled.
                return cztag<T0, T1, T2>.CreateErrorResult(frame.cyaqi.pqmzf, context);
            }

            // This call sits outside the try, so its Tls13Exception or cancellation exception
            // reaches the caller instead of becoming a failure result.
            EnsureRequestPending(x);

            try
            {
                // Process real transform only if the input frame is not error.
                poxtw<T2, aydjw<T1>> y = await TransformAsync(frame, context).ConfigureAwait(false);
                // Awaiting inside the try means a faulted base task is also caught and turned into
                // a failure result.
                return y;
            }
            catch (Exception ex)
            {
                // Handle unexpected error as a failure result then.
                return hlnfb.zogdv<aydjw<T1>, T2>(context, mpwky.ysxdl<T1>(ex, x, fx));
            }
        }

        protected override poxtw<T2, aydjw<T1>> snhhc(hrkwk<aydjw<T0>> frame, T2 tag)
        {
            vywek x = frame.xnvtg.gutgx;
            ugkjo fx = frame.xnvtg.zshyc;

            // If there is known error (failure or exception) on input, wrap the error and pass-through.
            if (frame.cyaqi.srfph)
            {
                return cztag<T0, T1, T2>.CreateErrorResult(frame.cyaqi.pqmzf, tag);
            }

            EnsureRequestPending(x);

            poxtw<T2, aydjw<T1>> result;
            try
            {
                // Process real transform only if the input frame is not error.
                result = base.snhhc(frame, tag);
            }
            catch (Exception ex)
            {
                // Handle unexpected error as a failure result then.
                result = hlnfb.zogdv<aydjw<T1>, T2>(tag, mpwky.ysxdl<T1>(ex, x, fx));
            }
            // The result is either the base output or a failure that keeps the same tag, so a
            // thrown exception never leaves this method.
            return result;
        }

        private void EnsureRequestPending(vywek request)
        {
            // A request whose dauxr task has completed was already finished. That task's Exception
            // is attached, and it is null unless the task faulted.
            if (request.dauxr.IsCompleted)
            {
                throw new Rebex.Net.Tls13.Tls13Exception(avkgg.pmyii("Request processed only partially by dataflow ({0}).", vppjy), request.dauxr.Exception);
            }

            var token = request.nzbeo;
            // Cancellation is checked after completion, so a completed request reports the
            // partial-processing error rather than cancellation.
            token.ThrowIfCancellationRequested();
        }

        private static poxtw<T2, aydjw<T1>> CreateErrorResult(librg error, T2 context)
        {
            // The error becomes an aydjw item through cbrnc.cyvvz and keeps the caller's context.
            return hlnfb.zogdv<aydjw<T1>, T2>(context, cbrnc.cyvvz<T1>(error));
        }

        private async Task<poxtw<T2, aydjw<T1>>> TransformAsync(hrkwk<aydjw<T0>> frame, T2 context)
        {
            var result = await BaseTransformAsync(frame, context).ConfigureAwait(false);
            return result;
        }

        private static async Task<poxtw<T2, aydjw<T1>>> WrapResultAsync(Task<poxtw<T2, T1>> GuardedTask)
        {
            var result = await GuardedTask.ConfigureAwait(false);
            if (!result.kzscf)
            {
                return hlnfb.myomn(result.cexoy, result.sdpcp.Select(item => cbrnc.rxpkl<T1>(item)));
            }
            else
            {
                return hlnfb.zogdv(result.cexoy, cbrnc.rxpkl(result.iuvsc));
            }
        }

        private Task<poxtw<T2, aydjw<T1>>> BaseTransformAsync(hrkwk<aydjw<T0>> frame, T2 context)
        {
            // Calls the base implementation directly, because calling owtfy here would re-enter
            // this class's override and loop.
            return base.owtfy(frame, context);
        }
    }
}
