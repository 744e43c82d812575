/*
 * Factories for handlers that turn an alert, a suite or a message into a single-result step, plus
 * a predicate over incoming input. Every handler returns bcxzt.Value as its state. The bool given
 * to lydxa and cwuuh decides whether context.tecdp is called before returning, and wwkbm caches
 * its delegate in a static field.
 */
using bcxzt = Rebex.Unit;
using System;
using System.Linq;
using Rebex;
using Rebex.Net;
namespace idwzl {
    internal static class ihgts {
        private static System.Func<cahte, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> cachedHandler;
        public static System.Func<hmyfa, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> lydxa(bool signal) {
            return delegate (hmyfa alert, bcxzt state, xaiez context) {
                ohuvg error = new ohuvg(alert);
                if (signal)
                    context.tecdp();
                return tczsc.ogklw<pkmnu<hcwin>, bcxzt>(bcxzt.Value, ufkpb.bykod<hcwin>(error));
            };
        }
        public static System.Func<cahte, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> wwkbm() {
            if (cachedHandler == null) {
                cachedHandler = HandleSuite;
            }
            return cachedHandler;
        }
        public static System.Func<dxkny, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> cwuuh(bool signal) {
            return delegate (dxkny message, bcxzt state, xaiez context) {
                // If nmoii is not a vxybu, the as-cast yields null, and that null is what gets
                // wrapped.
                vxybu pending = context.nmoii as vxybu;
                hcwin response = pending;
                if (signal)
                    context.tecdp();
                return tczsc.ogklw<pkmnu<hcwin>, bcxzt>(bcxzt.Value, ufkpb.sczge<hcwin>(response));
            };
        }
        public static bool bkydp(pkmnu<dxkny> input, xaiez context) {
            // Inputs flagged by retux are decided by input.oooll.hjptd alone; only other inputs
            // have their message fields compared.
            if (input.retux) {
                return input.oooll.hjptd;
            }
            dxkny message = input.vmzwh;
            return message.tqiid == nfvlo.czrba && message.nffwn == gyxol.pknnb;
        }
        private static elrzj<bcxzt, pkmnu<hcwin>> HandleSuite(cahte suite, bcxzt state, xaiez context) {
            yigld tracker = context.nmoii as yigld;
            zqvmk collector = tracker as zqvmk;
            collector.zumld.Add(suite);
            // context.nmoii must be both a yigld and a zqvmk. Each call adds one suite. With pxurg
            // at 3, nplyx runs and an empty sequence goes out through dtivq; with pxurg at 1, the
            // collector itself is emitted through ogklw.
            if (tracker.pxurg > 1) {
                tracker.nplyx();
                return tczsc.dtivq<pkmnu<hcwin>, bcxzt>(bcxzt.Value, Enumerable.Empty<pkmnu<hcwin>>());
            }
            return tczsc.ogklw<pkmnu<hcwin>, bcxzt>(bcxzt.Value, ufkpb.sczge<hcwin>(collector));
        }
    }
}
