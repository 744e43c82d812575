/*
 * A file wrapper that passes the file, its path, parent and optional provider to frwug, adding
 * nothing else.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal class ysskp: frwug, peupm, ntvjs, global::System.Collections.Generic.IEnumerable<ntvjs>, global::System.Collections.IEnumerable
    {
        public ysskp(peupm file, ghgjg path, ntvjs parent, jqsat provider = null): base(file, path, parent, provider) {}
    }
}
