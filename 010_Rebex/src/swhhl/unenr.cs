/*
 * Stream extension that rejects a null node, then calls qrbrq with the node's cwmux() value and
 * null.
 */
using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace swhhl {
    [nrxir]
    internal static class unenr {
        [nrxir]
        internal static Stream fdvxp(this Stream inp, NodeBase node) {
            if (node == null) {
                throw new ArgumentNullException("node");
            }
            return inp.qrbrq(node.cwmux(), null);
        }
    }
}
