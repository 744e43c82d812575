/*
 * Extension on Stream that requires a non-null node. It hands the stream, node.dapew() and null to
 * fviav.wtchy and returns its result.
 */
using System;
using Rebex;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal static class yxwvj
    {
        internal static System.IO.Stream wmooy(this System.IO.Stream stream,
                                               Rebex.IO.FileSystem.NodeBase node)
        {
            if (node == null)
                throw new System.ArgumentNullException("node");
            return fviav.wtchy(stream, node.dapew(), null);
        }
    }
}
