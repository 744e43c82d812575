namespace zalbenor
{
    /// <summary>
    /// Contains a set of extension methods for the <see cref="T:MountOptions"/>.
    /// </summary>
    internal static class oyopu
    {
        /// <summary>
        /// Extends mountOptions by using <paramref name="vfsProvider"/>.
        /// </summary>
        /// <param name="mountOptions">Mount options.</param>
        /// <param name="vfsProvider">Used provider for evaluation.</param>
        internal static ileco mcggb(this eudhq mountOptions, ileco vfsProvider)
        {
            if (vfsProvider == null)
            {
                throw new System.ArgumentNullException("vfsProvider");
            }

            ileco newProvider = vfsProvider;

            // Both wrappers may apply; ixznk wraps first, so the rjjed wrapper ends up outermost.
            if (mountOptions.ixznk)
            {
                newProvider = xiofj.temuy(newProvider);
            }

            if (mountOptions.rjjed)
            {
                newProvider = xiofj.ijrbg(newProvider, mountOptions.xpchq);
            }

            return newProvider;
        }
    }
}
