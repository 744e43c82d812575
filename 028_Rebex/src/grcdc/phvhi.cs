/*
 * Supplies a phvhi file system that refuses almost everything, and a wrapper that runs an item's
 * reads through a caller-supplied delegate. tzmio throws a hyazq for every operation except
 * looking up the single path wzjcp and reporting its '/' separators. pgjsr forwards nenit to the
 * wrapped object and ignores auisg.
 */
namespace grcdc {
    using System;
    using System.Collections.Immutable;
    using Rebex.IO;

    internal class tzmio : phvhi {
        private static Exception CreateUnsupportedException()
        {
            return new hyazq(ijfrs.fymdd);
        }

        iozbx phvhi.iwlju(string path, string mode)
        {
            throw CreateUnsupportedException();
        }
        bdyit phvhi.jtqfd(string path, xjbtw access, chmbc options)
        {
            throw CreateUnsupportedException();
        }
        void phvhi.weyld(string path)
        {
            throw CreateUnsupportedException();
        }
        void phvhi.qqtqn(string path)
        {
            throw CreateUnsupportedException();
        }
        void phvhi.jbdkr(string path)
        {
            throw CreateUnsupportedException();
        }
        btvtd phvhi.oenvy(string path)
        {
            // The path must equal wzjcp exactly; any other path, even one differing only in case,
            // throws.
            if (path == wzjcp)
                return new btvtd(ItemType.File, null, fdktq, null, null, null, null);
            throw CreateUnsupportedException();
        }
        void phvhi.bfztg(string path, btvtd item)
        {
            throw CreateUnsupportedException();
        }
        void phvhi.zssrt(string source, string target)
        {
            throw CreateUnsupportedException();
        }
        void phvhi.salxh(string source, string target)
        {
            throw CreateUnsupportedException();
        }
        emfit phvhi.knpxa()
        {
            // The same '/' character is passed for all three separator arguments.
            return new emfit('/', '/', '/', true, false, new char[0], false);
        }
    }

    internal class pgjsr : iozbx, vljbo {
        private readonly Func<Func<object>, object> unlock;
        private readonly iozbx inner;

        public pgjsr(iozbx inner, Func<Func<object>, object> unlock)
        {
            // Both arguments are required, so okqzz can always call them.
            if (inner == null)
                throw new ArgumentNullException("inner");
            if (unlock == null)
                throw new ArgumentNullException("unlock");

            this.inner = inner;
            this.unlock = unlock;
        }

        /// <summary>
        /// The cast requires inner to also implement vljbo; if it does not, the call throws
        /// InvalidCastException.
        /// </summary>
        public void nenit(bool value)
        {
            ((vljbo)inner).nenit(value);
        }

        /// <summary>
        /// The item is ignored; nothing is stored or forwarded to inner.
        /// </summary>
        public void auisg(btvtd item)
        {
        }

        public btvtd okqzz()
        {
            // unlock decides how and when ReadInner runs, and its object result is cast back to
            // btvtd.
            return (btvtd)unlock(ReadInner);
        }

        private object ReadInner()
        {
            return inner.okqzz();
        }
    }
}
