/*
 * Builds an asynchronous step that takes a failed result whose exception calls for a TLS alert,
 * logs it, serializes the alert and writes it on the main channel, then passes the exception to an
 * error handler. Successful inputs, and exceptions the bewqw checks exclude, pass straight
 * through. Every return path gives back the input unchanged, paired with odtwp.rzxji, so errors
 * reach the handler and never change the step's output. The alert write is started but not
 * awaited, and a continuation sends any write failure to the same handler.
 */
using System;
using System.Threading.Tasks;

namespace rtuin
{
    internal static class hanqd
    {
        public static Func<slddj<TRight>, odtwp, tkndg, Task<zxjrf<odtwp, slddj<TRight>>>> hqyna<TRight>(dbsmm mainChannel, Func<mnnyq, tkndg, Task> errorHandler, ejfsz alertSerializer, knohp log)
        {
            if (mainChannel == null)
            {
                throw new ArgumentNullException("mainChannel");
            }
            
            if (alertSerializer == null)
            {
                throw new ArgumentNullException("alertSerializer");
            }
            
            if (log == null)
            {
                throw new ArgumentNullException("log");
            }
            
            // A null handler is replaced by IgnoreError, so eh can be called below without a null
            // check.
            var errorHandlerNonNull = errorHandler ?? IgnoreError<TRight>;
            var eh = nkeqf.gcdfw(errorHandlerNonNull);
            
            Func<slddj<TRight>, odtwp, tkndg, Task<zxjrf<odtwp, slddj<TRight>>>> asyncFunction = async (input, closingState, cancellationToken) =>
            {
                Exception failure = null;
                try
                {
                    if (input.hobzr)
                    {
                        return souvs.xwsdp(odtwp.rzxji, input);
                    }

                    var exception = input.ntwse;

                    // Only exceptions that pass both bewqw.zfgge and ciefc go on to logging and
                    // alerting; all others are returned as they came.
                    if (!bewqw.zfgge(exception) || !exception.ciefc())
                    {
                        return souvs.xwsdp(odtwp.rzxji, input);
                    }

                    LogError(log, exception);
                    // Logging happens before this check, so an exception that stops here is still
                    // recorded but gets no alert.
                    if (bewqw.hyxvf(exception))
                    {
                        return souvs.xwsdp(odtwp.rzxji, input);
                    }

                    var alertProtocol = bewqw.ioeeg(exception);
                    var isFatal = bewqw.exzhf(exception);
                    var alertRecord = SerializeAlert(alertProtocol, alertSerializer);

                    // SendAlert returns once the write has been started, so the handler call below
                    // can run before the alert has reached the channel.
                    SendAlert(alertRecord, alertProtocol, mainChannel, isFatal, eh);

                    await xntmc.offit(eh(exception, cancellationToken), false);
                }
                catch (Exception ex)
                {
                    // A failure while checking, serializing or sending is passed to iptqy.vrlwb
                    // and then to the handler after the try block, and the step still returns its
                    // input.
                    iptqy.vrlwb(ex);
                    failure = ex;
                }

                if (failure != null)
                {
                    await xntmc.offit(eh((mnnyq)failure, cancellationToken), false);
                }

                return souvs.xwsdp(odtwp.rzxji, input);
            };

            return asyncFunction;
        }

        private static void LogError(knohp log, mnnyq exc)
        {
            // Nothing is logged when the Error level is off for log, or when bewqw.exzhf marks the
            // exception, which is the same test that sets isFatal for the alert.
            if (!ghkvo.zrhtp(log, Rebex.LogLevel.Error) || bewqw.exzhf(exc))
            {
                return;
            }
            
            if (!string.IsNullOrEmpty(exc.wukuj))
            {
                ghkvo.hthnr(log, Rebex.LogLevel.Error, "TLS", "An error occurred: {0}", new object[] { exc.wukuj });
            }
            
            // When whqel has a value, only it is logged; wcsal is logged only when whqel has none.
            if (exc.whqel.alkxh)
            {
                ghkvo.hthnr(log, Rebex.LogLevel.Error, "TLS", "An error occurred: {0}", new object[] { exc.whqel.zrtmu() });
                return;
            }
            
            if (exc.wcsal.alkxh)
            {
                ghkvo.hthnr(log, Rebex.LogLevel.Error, "TLS", "An error occurred: {0}.", new object[] { exc.wcsal.zrtmu() });
            }
        }
        
        private static void SendAlert(
            rmsom<byte> alertRecord,
            bcrir alertProtocol,
            dbsmm mainChannel,
            bool isFatal,
            Func<mnnyq, tkndg, Task> errorHandler)
        {
            var writeExc = new vogod(alertRecord, lqlmn.Alert, (object)alertProtocol);
            var contTask = mainChannel.ilawd(writeExc, sdrnp<mcpgd>.biami, sdrnp<mcpgd>.biami, isFatal);
            // The continuation acts only on a faulted write: it converts the task's
            // AggregateException to mnnyq and passes it to the handler with toqgs.mhmuv, because
            // SendAlert is given no token of its own.
            xntmc.yiebb(contTask, async t =>
            {
                if (t.IsFaulted)
                {
                    iptqy.vrlwb(t.Exception);
                    var alertWriteExc = (mnnyq)(Exception)t.Exception;
                    await xntmc.offit(errorHandler(alertWriteExc, (tkndg)toqgs.mhmuv), false);
                }
            });
        }

        
        private static rmsom<byte> SerializeAlert(bcrir alertProtocol, ejfsz alertSerializer)
        {
            // The buffer from jtibr is disposed when the method returns, after creft has produced
            // the record bytes.
            using var alertData = babcw.itjea.jtibr();
            alertSerializer.rcowg(alertProtocol, alertData);
            var alertDataTS = alertData.creft();
            return alertDataTS;
        }

        private static Task IgnoreError<TRight>(mnnyq exception, tkndg token)
        {
            return vchmy.oyemi;
        }
    }
}
