/*
 * Extension that builds a node's kpyfk by walking hgpop up to the topmost node.
 */
using System;
using System.Collections.Generic;

namespace sjqkt {
    internal static class drwku {

        public static kpyfk fxiqd(this atzyw node) {
            if (node == null) {
                throw new ArgumentNullException($"node");
            }
            Stack<string> parts = new Stack<string>();
            // For R above A above B, the stack gets B.fbgxc, A.fbgxc, R.jjtvw; Pop yields R.jjtvw
            // and ToArray gives [A.fbgxc, B.fbgxc].
            for (atzyw current = node; current != null; current = current.hgpop) {
                parts.Push(current.hgpop == null ? current.jjtvw : current.fbgxc);
            }
            return kpyfk.xfjnl(parts.Pop(), parts.ToArray());
        }
    }
}
