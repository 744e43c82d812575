namespace zalbenor
{
    /// <summary>
    /// Decorates a link decorator by overriding its member's inner calls and thus integrating into a <see cref="T:LinkDecoratorChain"/>.
    /// </summary>
    internal interface nexgo
    {
        /// <summary>
        /// Sets the base virtual file system provider which methods are about to be overridden by the decorator.
        /// </summary>
        /// <param name="linkVfsProvider">Base virtual file system provider which methods are about to be overridden by the decorator.</param>
        void uzmkc(ileco linkVfsProvider);
    }
}
