/*
 * Wraps a base transform so that each input message gives back a result object instead of a thrown
 * error. The async axslr and the sync sfixj overrides both turn messages flagged by vjlwv.lottd
 * into a result built from vjlwv.lcfig. For other messages they check the request's shared path
 * state (its hgvam task and twnpt token) and then call the base transform. Any exception from the
 * base transform is caught and packed, with the message's path and thread, into a result that
 * carries parameter.
 */
#pragma warning disable 1591

namespace sfpmj
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Rebex.Net.Tls13;

    internal class vzrfl<T0, T1, T2> :
        rdgum<dfxab<T0>, dfxab<T1>, T2>
    {
        /// <summary>
        /// Each constructor passes transformFunc and any canAcceptInput straight to the base,
        /// always with ruyjy.qyjjc. The overloads differ only in whether the function also takes a
        /// umqzw and whether it returns a Task.
        /// </summary>
        public vzrfl(System.Func<dfxab<T0>, T2, Task<jokmq<T2, dfxab<T1>>>> transformFunc) : base(transformFunc, ruyjy.qyjjc) { }

        public vzrfl(System.Func<dfxab<T0>, T2, Task<jokmq<T2, dfxab<T1>>>> transformFunc, System.Func<dfxab<T0>, umqzw, bool> canAcceptInput) : base(
            transformFunc,
            ruyjy.qyjjc,
            canAcceptInput
        ) { }

        public vzrfl(System.Func<dfxab<T0>, T2, umqzw, Task<jokmq<T2, dfxab<T1>>>> transformFunc, System.Func<dfxab<T0>, umqzw, bool> canAcceptInput) : base(
            transformFunc,
            ruyjy.qyjjc,
            canAcceptInput
        ) { }

        public vzrfl(System.Func<dfxab<T0>, T2, umqzw, Task<jokmq<T2, dfxab<T1>>>> transformFunc) : base(transformFunc, ruyjy.qyjjc) { }

        public vzrfl(System.Func<dfxab<T0>, T2, umqzw, jokmq<T2, dfxab<T1>>> transformFunc, System.Func<dfxab<T0>, umqzw, bool> canAcceptInput) : base(
            transformFunc,
            ruyjy.qyjjc,
            canAcceptInput
        ) { }

        protected override async Task<jokmq<T2, dfxab<T1>>> axslr(ylwuh<dfxab<T0>> messageWithId, T2 parameter)
        {
            jokmq<T2, dfxab<T1>> result = default(jokmq<T2, dfxab<T1>>);
            // Path and thread are read before the try so the catch block can attach them to the
            // error result.
            wmmjz path3 = messageWithId.ffmlb.zeadc;
            vgjgv thread3 = messageWithId.ffmlb.vqjmk;

            // A flagged message skips the state check and the transform entirely.
            if (messageWithId.vjlwv.lottd) {
                return CreateUnpairedResult(messageWithId.vjlwv.lcfig, parameter);
            }

            // This call sits outside the try, so a completed request or a cancelled token reaches
            // the caller as an exception rather than becoming an error result.
            CheckRequestState(path3);

            try {
                result = await wqcqq.yamtc<jokmq<T2, dfxab<T1>>>(this.TransformCoreAsync(messageWithId, parameter), false);
            }
            catch (System.Exception e)
            {
                result = kahfo.leumx<dfxab<T1>, T2>(
                    parameter,
                    zeouo.concr<T1>(
                        e, path3, thread3
                    )
                );
            }

            return result;
        }

        protected override jokmq<T2, dfxab<T1>> sfixj(ylwuh<dfxab<T0>> messageWithId, T2 parameter)
        {
            if (messageWithId.vjlwv.lottd) {
                return CreateUnpairedResult(messageWithId.vjlwv.lcfig, parameter);
            }

            wmmjz path3 = messageWithId.ffmlb.zeadc;
            vgjgv thread3 = messageWithId.ffmlb.vqjmk;

            CheckRequestState(path3);

            jokmq<T2, dfxab<T1>> result;
            try {
                result = base.sfixj(messageWithId, parameter);
            }
            catch (System.Exception e)
            {
                result = kahfo.leumx<dfxab<T1>, T2>(
                    parameter,
                    zeouo.concr<T1>(
                        e, path3, thread3
                    )
                );
            }

            return result;
        }

        private void CheckRequestState(wmmjz path)
        {
            // Once the hgvam task has finished, no further message on this path is transformed,
            // and that task's exception becomes the inner exception.
            if (path.hgvam.IsCompleted)
            {
                throw new Tls13Exception(
                    njxjd.gdgwo(
                        "Request processed only partially by dataflow ({0}).", 
                        new object[] { qlibu }
                    ), path.hgvam.Exception
                );
            }

            // Cancellation is tested only after the completion check, so a request that is both
            // completed and cancelled reports the partial-processing error.
            path.twnpt.ThrowIfCancellationRequested();
        }

        private static jokmq<T2, dfxab<T1>> CreateUnpairedResult(ihrut noPairing, T2 parameter)
        {
            return kahfo.leumx<dfxab<T1>, T2>(
                parameter,
                quhjx.nrxch<T1>(
                    noPairing
                )
            );
        }

        private async Task<jokmq<T2, dfxab<T1>>> TransformCoreAsync(ylwuh<dfxab<T0>> messageWithId, T2 parameter)
        {
            // axslr awaits this inside its try, so any fault from the base transform becomes an
            // error result.
            return await wqcqq.yamtc<jokmq<T2, dfxab<T1>>>(base.axslr(messageWithId, parameter), false);
        }

        private static async Task<jokmq<T2, dfxab<T1>>> DecorateResultAsync(Task<jokmq<T2, T1>> transformTask)
        {
            jokmq<T2, T1> result = await wqcqq.yamtc<jokmq<T2, T1>>(transformTask, false);

            // When kgrlb is false, every item in rjrnh is wrapped with fzlzl into one combined
            // result. Otherwise only pvfjr is wrapped, and bcwxh is kept in both cases.
            if (!result.kgrlb)
            {
                return kahfo.rpzvp<dfxab<T1>, T2>(
                    result.bcwxh,
                    System.Linq.Enumerable.Select<T1, dfxab<T1>>(
                        result.rjrnh,
                        item => quhjx.fzlzl<T1>(item)
                    )
                );
            }

            return kahfo.leumx<dfxab<T1>, T2>(
                result.bcwxh,
                quhjx.fzlzl<T1>(
                    result.pvfjr
                )
            );
        }
    }
}
