/*
 * Exposes a wrapped container under a shared key: child enumeration and zeghf are answered from
 * the inner container through the provider in dswij, and added nodes are handed to the inner
 * container and then looked up again by shared key.
 */
using System.Collections.Generic;

namespace zalbenor
{
    /// <summary>
    /// Wraps a container node under a shared key.
    /// </summary>
    internal class VfsContainerNodeWrapper : dkaih, bswza, yabdk
    {
        private readonly yabdk inner;

        public VfsContainerNodeWrapper(yabdk container, xtsqy sharedKey, bswza node, fgqyg provider = null) : base(container, sharedKey, node, provider)
        {
            inner = container;
        }

        public IEnumerable<yabdk> xgpqv()
        {
            return dswij.zuvwj<yabdk>(inner, zwnbw.Both);
        }

        public IEnumerable<jevfl> enpxi()
        {
            return dswij.zuvwj<jevfl>(inner, zwnbw.Files);
        }

        public bswza nijsf(bswza newNode)
        {
            // newNode is first converted by abzuf.ntfvo and added to the inner container, whose
            // return value is ignored; the caller instead gets the node that the provider resolves
            // from newNode.ixlaf, and the cast to gwkzt throws InvalidCastException if the
            // provider does not implement it.
            inner.nijsf(abzuf.ntfvo(newNode));
            return ((gwkzt)dswij).rdrpg(newNode.ixlaf);
        }

        public fgqyg zeghf()
        {
            return inner.zeghf();
        }
    }
}
