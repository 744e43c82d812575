/*
 * Builds vsckm handler delegates that take an incoming item, the xdnbv state and the sdecp
 * context, and return an mqfmi result tagged with xdnbv.hnihb. The alert and record factories
 * build a new handler on each call, carrying a Notify flag. The fragment handler has no settings,
 * so one delegate over a shared instance is built lazily and reused.
 */
using Rebex;
using System;


#nullable enable
namespace swhhl
{
    internal static class wrozl
    {
        public static vsckm<hppwe, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> uxisj(bool notify)
        {
            return new vsckm<hppwe, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>>(new wrozl.AlertHandler(){Notify = notify}.Handle);
        }

        public static vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> puzzv()
        {
            vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> result;
            // On the first call the delegate is stored in a static field, and later calls return
            // that same delegate. Two threads racing may each build one, but both wrap the same
            // Instance method.
            if ((result = wrozl.CachedHandlers.FragmentHandlerCache) == null)
            {
                result = (wrozl.CachedHandlers.FragmentHandlerCache = wrozl.CachedHandlers.Instance.HandleFragment);
            }
            return result;
        }

        public static vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> vibka(bool notify)
        {
            return new vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>>(new wrozl.RecordHandler(){Notify = notify}.Handle);
        }

        public static bool enqal(psikz<lvhqj> records, sdecp context)
        {
            // When uwajv is true, the answer comes from bjtik.dvbcj alone. Otherwise only the
            // first record (tyzxh) is checked, and it must match both fpsso and wfclx.
            if (records.uwajv)
            {
                return records.bjtik.dvbcj;
            }
            lvhqj record = records.tyzxh;
            return record.zcrvx == inafa.fpsso && record.eyonq == fttpd.wfclx;
        }

        private sealed class AlertHandler
        {
            internal mqfmi<xdnbv, psikz<asfdp>> Handle(hppwe alert, xdnbv state, sdecp context)
            {
                qmxym message = new qmxym(alert);
                // When Notify is true, context.hcfjl() runs before the result is built. The
                // factory argument decides this for the life of the delegate.
                if (this.Notify)
                {
                    context.hcfjl();
                }
                return rdpsx.padei(xdnbv.hnihb, msnqk.qtxwq<asfdp>(message));
            }

            public bool Notify;
        }

        [Serializable]
        private sealed class CachedHandlers
        {
            internal mqfmi<xdnbv, psikz<asfdp>> HandleFragment(tqnle fragment, xdnbv state, sdecp context)
            {
                // The same context.rgrbl object is used through two views: as jltag for the vtqzg
                // count and the rvlys call, and as oicls for the owshr list that collects each
                // fragment.
                jltag pending = context.rgrbl as jltag;
                oicls message = pending as oicls;
                message.owshr.Add(fragment);
                // While vtqzg is above 1, rvlys runs and the jwcov result is returned instead of
                // the message. Once vtqzg is 1 or less, the message holding all collected
                // fragments is returned through icmte.
                if (pending.vtqzg > 1)
                {
                    pending.rvlys();
                    return rdpsx.jwcov(xdnbv.hnihb, yzjwh.chgyz<psikz<asfdp>>());
                }
                return rdpsx.padei(xdnbv.hnihb, msnqk.icmte<asfdp>(message));
            }

            public static readonly wrozl.CachedHandlers Instance = new wrozl.CachedHandlers();

            public static vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> FragmentHandlerCache;
        }

        private sealed class RecordHandler
        {
            internal mqfmi<xdnbv, psikz<asfdp>> Handle(lvhqj record, xdnbv state, sdecp context)
            {
                asfdp message = context.rgrbl as ypcyd;
                if (this.Notify)
                {
                    context.hcfjl();
                }
                return rdpsx.padei(xdnbv.hnihb, msnqk.icmte<asfdp>(message));
            }

            public bool Notify;
        }
    }
}
