/*
 * Extension that wraps a root by options: ziuto adds gcpax.budty, then towjz adds gcpax.xmykd with
 * xupoq around that result, so both wrappers can stack.
 */
namespace grcdc;

using System;

internal static class inusc
{
    internal static ntajn wrapRoot(this qpuig options, ntajn root)
    {
        if (root == null)
        {
            throw new ArgumentNullException(nameof(root));
        }
        ntajn output = root;

        if (options.ziuto)
        {
            output = gcpax.budty(output);
        }

        if (options.towjz)
        {
            output = gcpax.xmykd(output, options.xupoq);
        }
        return output;
    }
}
