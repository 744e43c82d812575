/*
 * Builds a delegate that turns a received message into a decoded, logged alert, plus a predicate
 * that classifies incoming input. qzsbl checks its arguments once, up front. Each call of the
 * delegate it returns then decodes the message bytes through the supplied deserializer and wraps
 * the alert in an ohuvg result. ezqmc creates its two static delegates on first use and reuses
 * them on later calls.
 */
using System;
using System.Security;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Net;
namespace idwzl {
    internal static class aivav {
        private static kufsw<ohuvg, bool> errorPredicate;
        private static kufsw<dxkny, bool> messagePredicate;
        public static System.Func<pkmnu<dxkny>, pkmnu<hmyfa>> qzsbl(yfmhb deserializer, cjbnu log) {
            if (deserializer == null)
                throw new System.ArgumentNullException("deserializer");
            if (log == null)
                throw new System.ArgumentNullException("log");
            return delegate (pkmnu<dxkny> input) {
                dxkny message = input.vmzwh;
                hmyfa alert;
                // The using block closes the stream before logging, so nothing after it reads from
                // the stream.
                using (apdrh stream = pdvwg.xgssu.ghxnx(message.bvkmy)) {
                    alert = deserializer.fnwsh(stream);
                }
                LogAlert(log, alert);
                {
                    ohuvg result = new ohuvg(alert, kfstl<System.Exception>.oacfq, true);
                    return ufkpb.bykod<hmyfa>(result);
                }
            };
        }
        private static void LogAlert(cjbnu log, hmyfa alert) {
            // The Info check guards the gflcm call, so that text is built only when Info logging
            // is on.
            if (nfitb.lzlde(log, LogLevel.Info))
                nfitb.qdsgh(log, LogLevel.Info, "TLS", "Alert:{0} was received.", alert.gflcm());
            nfitb.qdsgh(log, LogLevel.Debug, "TLS", "Received {0}.", alert);
        }
        public static bool ezqmc(pkmnu<dxkny> input, xaiez context) {
            if (errorPredicate == null) {
                errorPredicate = new kufsw<ohuvg, bool>(AcceptError);
            }
            kufsw<ohuvg, bool> onError = errorPredicate;
            if (messagePredicate == null) {
                messagePredicate = new kufsw<dxkny, bool>(IsExpectedMessage);
            }
            // Error inputs always yield true through AcceptError; message inputs yield true only
            // when both tqiid and nffwn match.
            return input.afjkj<bool>(onError, messagePredicate);
        }
        private static bool AcceptError(ohuvg error) {
            return true;
        }
        private static bool IsExpectedMessage(dxkny message) {
            return message.tqiid == nfvlo.czrba && message.nffwn == gyxol.nostu;
        }
    }
}
