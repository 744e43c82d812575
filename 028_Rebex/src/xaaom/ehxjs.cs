/*
 * Wraps an xwcpb so that each call except kkkhw runs as a Func<object> handed to the dispatcher,
 * and the dispatcher's result is cast back to the member's return type. Members returning void
 * make their callback return null. A listing from jchyh is passed to mjzgb together with the same
 * dispatcher.
 */
using System;

namespace xaaom
{
    /// <summary>
    /// Delegate intermediary which ensures that all i/o calls are executed in the correct thread.
    /// </summary>
    internal class ehxjs : dmdwm, xwcpb
    {
        private readonly xwcpb inner;
        /// <summary>
        /// Takes each operation as a callback and returns its result; the casts below assume it
        /// hands back whatever the callback returned.
        /// </summary>
        private readonly Func<Func<object>, object> dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="ehxjs"/> class.
        /// </summary>
        public ehxjs(xwcpb inner, Func<Func<object>, object> dispatcher)
        {
            this.inner = inner;
            this.dispatcher = dispatcher;
        }


        iulev xwcpb.jchyh(string path, string filter)
        {
            // The listing is not returned directly but passed to mjzgb along with the dispatcher.
            return new mjzgb((iulev)dispatcher(() => inner.jchyh(path, filter)), dispatcher);
        }


        utqvl xwcpb.xiywg(string path, ixgva mode, uqopn access)
        {
            return (utqvl)dispatcher(() => inner.xiywg(path, mode, access));
        }

        fccng dmdwm.bdkfm(string path, ixgva mode, uqopn access)
        {
            // jdqpy.iuitd is applied inside the callback, so the open and its conversion run in a
            // single dispatch.
            return (fccng)dispatcher(() => jdqpy.iuitd(inner.xiywg(path, mode, access)));
        }

        
        void xwcpb.bqnns(string path)
        {
            dispatcher(() =>
            {
                inner.bqnns(path);
                // The dispatcher's return value is ignored here, so null only satisfies the
                // Func<object> signature.
                return null;
            });
        }


        void xwcpb.qtgvr(string path)
        {
            dispatcher(() =>
            {
                inner.qtgvr(path);
                return null;
            });
        }


        void xwcpb.bsxyr(string path)
        {
            dispatcher(() =>
            {
                inner.bsxyr(path);
                return null;
            });
        }


        omftc xwcpb.luygm(string path)
        {
            return (omftc)dispatcher(() => inner.luygm(path));
        }


        void xwcpb.muysv(string path, omftc info)
        {
            dispatcher(() =>
            {
                inner.muysv(path, info);
                return null;
            });
        }


        void xwcpb.xdauc(string sourcePath, string targetPath)
        {
            dispatcher(() =>
            {
                inner.xdauc(sourcePath, targetPath);
                return null;
            });
        }


        void xwcpb.exvri(string sourcePath, string targetPath)
        {
            dispatcher(() =>
            {
                inner.exvri(sourcePath, targetPath);
                return null;
            });
        }


        rqhth xwcpb.kkkhw()
        {
            // Calls inner directly, without going through the dispatcher.
            return inner.kkkhw();
        }
    }
}
