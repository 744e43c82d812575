/*
 * Builds an asynchronous step that takes a status carrying a failure context, logs the failure,
 * writes a failure frame with failureWriter, queues it on the connection and then runs the error
 * handler. The returned delegate always returns the incoming status paired with euinp.rhdaw, so
 * its effect is only through side effects.
 */
using System;
using System.Threading.Tasks;
using Rebex;

namespace przdo
{
    internal static class tlgwt
    {
        /// <summary>
        /// errorHandler may be null; the other three arguments are checked here, so a missing one
        /// fails when the step is built rather than on first use.
        /// </summary>
        public static Func<nhffi<TRight>, euinp, tbijx, Task<cntoc<euinp, nhffi<TRight>>>> kdkue<TRight>(fapns connection, Func<wsiwv, tbijx, Task> errorHandler, fblre failureWriter, wgbsj logger)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(gp.he(41572));
            }
            if (failureWriter == null)
            {
                throw new ArgumentNullException(gp.he(41592));
            }
            if ((object)logger == null)
            {
                throw new ArgumentNullException(gp.he(37735));
            }
            // A null errorHandler becomes one that returns rlpyr.ehaej, and the result goes
            // through lwknm.snrdv, so later calls need no null check.
            Func<wsiwv, tbijx, Task> handler = lwknm.snrdv<wsiwv, tbijx>(errorHandler ?? ((wsiwv context, tbijx user) => rlpyr.ehaej));
            return async (nhffi<TRight> status, euinp input, tbijx user) =>
            {
                Exception failure = null;
                try
                {
                    // The status is passed through untouched when qnlhh is set, when the context
                    // fails dapve or qjkuk, or, after logging, when vtbtg holds.
                    if (status.qnlhh)
                    {
                        return lhfsw.ddann<nhffi<TRight>, euinp>(euinp.rhdaw, status);
                    }
                    wsiwv context = status.ikyap;
                    if (!xirhx.dapve(context) || !context.qjkuk())
                    {
                        return lhfsw.ddann<nhffi<TRight>, euinp>(euinp.rhdaw, status);
                    }
                    LogFailure(logger, context);
                    if (xirhx.vtbtg(context))
                    {
                        return lhfsw.ddann<nhffi<TRight>, euinp>(euinp.rhdaw, status);
                    }
                    lloyo frameType = xirhx.azkrm(context);
                    bool closeConnection = xirhx.lbvtj(context);
                    // The send is started but not awaited, so the handler below can run before the
                    // frame is written; a failed write is reported by the continuation in
                    // SendFailureResponse.
                    SendFailureResponse(PrepareFailureResponse(frameType, failureWriter), frameType, connection, closeConnection, handler);
                    await handler(context, user).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    ytzsi.tqjnp(ex);
                    failure = ex;
                }
                // The handler is called outside the try block with the caught exception cast to
                // wsiwv, so an exception thrown by the handler leaves the delegate.
                if (failure != null)
                {
                    await handler((wsiwv)failure, user).ConfigureAwait(false);
                }
                return lhfsw.ddann<nhffi<TRight>, euinp>(euinp.rhdaw, status);
            };
        }

        private static void LogFailure(wgbsj logger, wsiwv context)
        {
            // Nothing is logged unless level 40 is enabled, or when lbvtj holds. An exception is
            // logged at level 20 if pujzy holds, otherwise 40, and then the frame type is not
            // logged.
            if (!dulks.wiwtm(logger, (jvmqm)40))
            {
                return;
            }
            if (xirhx.lbvtj(context))
            {
                return;
            }
            if (!string.IsNullOrEmpty(context.ukmkv))
            {
                dulks.hdjwl(logger, (jvmqm)40, gp.he(55376), gp.he(41544), (object)context.ukmkv);
            }
            krgyz<Exception> exception = context.owlcs;
            if (exception.wopni)
            {
                jvmqm level = xirhx.pujzy(context) ? (jvmqm)20 : (jvmqm)40;
                dulks.hdjwl(logger, level, gp.he(55376), gp.he(41544), (object)exception.zqxrh());
                return;
            }
            krgyz<lloyo> frameType = context.fzekz;
            if (frameType.wopni)
            {
                dulks.hdjwl(logger, (jvmqm)40, gp.he(55376), gp.he(41559), (object)frameType.zqxrh());
            }
        }

        private static void SendFailureResponse(ArrayView<byte> response, lloyo frameType, fapns connection, bool closeConnection, Func<wsiwv, tbijx, Task> errorHandler)
        {
            bakru.hkmzd<int, Task>(
                connection.pfvhy(new eclpi(response, (emyfj)21, (object)frameType), krgyz<yhxoa>.snfsr, krgyz<yhxoa>.snfsr, closeConnection),
                async (Task<int> timeoutWriteTask) =>
                {
                    if (!timeoutWriteTask.IsFaulted)
                    {
                        return;
                    }
                    ytzsi.tqjnp(timeoutWriteTask.Exception);
                    // The user argument here is vegtk.occsl, not the user passed to the step.
                    await errorHandler((wsiwv)(Exception)timeoutWriteTask.Exception, (tbijx)vegtk.occsl).ConfigureAwait(false);
                });
        }

        private static ArrayView<byte> PrepareFailureResponse(lloyo frameType, fblre failureWriter)
        {
            // The stream is disposed on return, after anowd has produced the view of the written
            // bytes.
            using (snwfy stream = sevtm.gricz.vfpzn())
            {
                failureWriter.jurea(frameType, stream);
                return stream.anowd();
            }
        }
    }
}
