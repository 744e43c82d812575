/*
 * Wraps a base transform so that a failure becomes an error response instead of an exception. Both
 * the async path (yeicv) and the sync path (srgky) follow the same order. First, an input flagged
 * as an alert is returned at once as a response. Next, the previous request recorded in the
 * input's response data must have completed. Only then does the base transform run. Any exception
 * it throws is logged, recorded on the response data through ouugu and returned as a single
 * response, with the incoming state left as it was.
 */
namespace verwq
{
    using System;
    using System.Linq;

    /// <summary>
    /// Internal wrapper for TLS data transformation classes that turns processing errors into error responses.
    /// </summary>
    /// <typeparam name="T0">Type of transformed data.</typeparam>
    /// <typeparam name="T1">Type of result data.</typeparam>
    /// <typeparam name="T2">Type of data transformation state.</typeparam>
    internal class nwkoe<T0, T1, T2> : waxgt<ududb<T0>, ududb<T1>, T2>
    {
        /// <summary>
        /// Format used by EnsureLastRequestCompleted, where {0} is filled with bmyhd.
        /// </summary>
        public const string nysxl = "Request processed only partially by dataflow ({0}).";

        /// <summary>
        /// Format handed to ataoz.knjmu by LogError together with the response data and the
        /// exception.
        /// </summary>
        public const string piutn = "An error occurred during processing request: {0}\n{1}";

        /// <summary>
        /// Every overload passes dvgxh.zaodv and an empty vkjqa array to the base; the overloads
        /// differ only in the transform delegate's shape and whether a canAcceptInput predicate is
        /// supplied.
        /// </summary>
        public nwkoe(Func<ududb<T0>, T2, kpqvs<tkfag<T2, ududb<T1>>>> transformFunc) : base(transformFunc, dvgxh.zaodv, new vkjqa<ududb<T1>>[] { })
        {
        }

        public nwkoe(Func<ududb<T0>, T2, kpqvs<tkfag<T2, ududb<T1>>>> transformFunc, Func<ududb<T0>, jaoyx, bool> canAcceptInput) : base(transformFunc, dvgxh.zaodv, canAcceptInput, new vkjqa<ududb<T1>>[] { })
        {
        }

        public nwkoe(Func<ududb<T0>, T2, jaoyx, kpqvs<tkfag<T2, ududb<T1>>>> transformFunc, Func<ududb<T0>, jaoyx, bool> canAcceptInput) : base(transformFunc, dvgxh.zaodv, canAcceptInput, new vkjqa<ududb<T1>>[] { })
        {
        }

        public nwkoe(Func<ududb<T0>, T2, jaoyx, kpqvs<tkfag<T2, ududb<T1>>>> transformFunc) : base(transformFunc, dvgxh.zaodv, new vkjqa<ududb<T1>>[] { })
        {
        }

        public nwkoe(Func<ududb<T0>, T2, jaoyx, tkfag<T2, ududb<T1>>> transformFunc, Func<ududb<T0>, jaoyx, bool> canAcceptInput) : base(transformFunc, dvgxh.zaodv, canAcceptInput, new vkjqa<ududb<T1>>[] { })
        {
        }

        /// <summary>
        /// Asynchronously transform the provided data using the provided state. 
        /// </summary>
        /// <param name="input">Input data to transform.</param>
        /// <returns>Transformed data and the next state.</returns>
        protected override async kpqvs<tkfag<T2, ududb<T1>>> yeicv(wkyoa<ududb<T0>> input, T2 state)
        {
            tkfag<T2, ududb<T1>> result;
            epoyt responseData = input.ldvmk.libig;
            bizis logger = input.ldvmk.wsagj;

            // An alert input skips the completion check and the transform, so lymio.pygyr is not
            // called for it.
            if (input.itvsk.qbamz)
            {
                return CreateAlertResult(input.itvsk.uoyol, state);
            }

            // This call is outside the try block, so an incomplete previous request throws lehsd
            // to the caller rather than becoming an error response.
            EnsureLastRequestCompleted(responseData);

            try
            {
                result = await emxwl.wnrdn(TransformCoreAsync(input, state), false);
            }
            catch (Exception ex)
            {
                // The incoming state is returned unchanged, so a failed transform does not advance
                // the state.
                result = jwref.uppql<ududb<T1>, T2>(state, CreateErrorResponse(ex, responseData, logger));
            }

            return result;
        }

        /// <summary>
        /// Synchronously transform the provided data using the provided state. 
        /// </summary>
        /// <param name="input">Input data to transform.</param>
        /// <returns>Transformed data and the next state.</returns>
        protected override tkfag<T2, ududb<T1>> srgky(wkyoa<ududb<T0>> input, T2 state)
        {
            epoyt responseData = input.ldvmk.libig;
            bizis logger = input.ldvmk.wsagj;

            if (input.itvsk.qbamz)
            {
                return CreateAlertResult(input.itvsk.uoyol, state);
            }

            EnsureLastRequestCompleted(responseData);

            try
            {
                // Only exceptions thrown synchronously by the base transform are caught here.
                return base.srgky(input, state);
            }
            catch (Exception ex)
            {
                return jwref.uppql<ududb<T1>, T2>(state, CreateErrorResponse(ex, responseData, logger));
            }
        }

        private static ududb<T1> CreateErrorResponse(Exception exception, epoyt responseData, bizis logger)
        {
            switch (exception)
            {
                // For lehsd, the response is built from its xjrkq value and the exception itself,
                // with false as the third argument.
                case lehsd typedException:
                    LogError(logger, exception, responseData);

                    var typedResponse = new hhqfx(typedException.xjrkq, typedException, false);
                    responseData.ouugu(typedException);
                    
                    return typedResponse;

                case bhbat typedException:
                    LogError(logger, typedException, responseData);
                    hhqfx toolboxErrorResponse;

                    // For bhbat, the response is a cslzd built from the exception message.
                    toolboxErrorResponse = new cslzd(typedException.Message, typedException);
                    responseData.ouugu(typedException);

                    return toolboxErrorResponse;

                default:
                    LogError(logger, exception, responseData);
                    hhqfx defaultResponse;

                    // Any other exception is turned into a response by the implicit conversion
                    // from Exception to hhqfx.
                    defaultResponse = exception;
                    responseData.ouugu(exception);

                    return defaultResponse;
            }
        }

        private void EnsureLastRequestCompleted(epoyt lastRequestData)
        {
            // kycqf tracks the previous request, and its mruju value is attached to the thrown
            // lehsd.
            if (lastRequestData.kycqf.IsCompleted == false)
            {
                throw new lehsd(zxkmf.suhxd(nysxl, (object) bmyhd), lastRequestData.kycqf.mruju);
            }

            // Runs only after the previous request is confirmed complete.
            lastRequestData.lymio.pygyr();
        }

        private static void LogError(bizis logger, Exception exception, epoyt responseData)
        {
            ataoz.knjmu(logger, Rebex.LogLevel.Error, "TLS", piutn, responseData, exception);
        }

        private static tkfag<T2, ududb<T1>> CreateAlertResult(hhqfx alert, T2 state)
        {
            return jwref.uppql<ududb<T1>, T2>(state, xetrn.uxqbu<T1>(alert));
        }

        private async kpqvs<tkfag<T2, ududb<T1>>> TransformCoreAsync(wkyoa<ududb<T0>> input, T2 state)
        {
            return await emxwl.wnrdn(BaseTransformAsync(input, state), false);
        }

        private static async kpqvs<tkfag<T2, ududb<T1>>> WrapResultsAsync(kpqvs<tkfag<T2, T1>> transformed)
        {
            var variable = await emxwl.wnrdn(transformed, false);
            var newState = variable.aiyds;

            // We can have one or multiple response.
            tkfag<T2, ududb<T1>> result;

            // When iokqz is false, each item in buboq is wrapped by dkbpi into a multi-response
            // result; otherwise the single bfabp becomes one response. Either way the result
            // carries the new state aiyds.
            if (variable.iokqz == false)
            {
                var allResponses = variable.buboq.Select(b => xetrn.dkbpi<T1>(b));
                result = jwref.geuev<ududb<T1>, T2>(newState, allResponses);
            }
            else
            {
                result = jwref.uppql<ududb<T1>, T2>(newState, xetrn.dkbpi<T1>(variable.bfabp));
            }

            return result;
        }

        private kpqvs<tkfag<T2, ududb<T1>>> BaseTransformAsync(wkyoa<ududb<T0>> input, T2 state)
        {
            return base.yeicv(input, state);
        }
    }
}
