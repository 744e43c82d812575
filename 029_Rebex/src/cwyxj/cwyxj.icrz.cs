namespace cwyxj
{
    /// <summary>
    /// Typed variant of the paged store that handles entries of a single kind.
    /// </summary>
    /// <typeparam name="T">Type of the entries handled by the store.</typeparam>
    internal class TypedPagedStore<T> : htyey where T : sfkfl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypedPagedStore{T}"/> class.
        /// </summary>
        /// <param name="source">Underlying data source.</param>
        /// <param name="capacity">Capacity passed to the base store. Defaults to 200.</param>
        public TypedPagedStore(qsekz source, int capacity = 200) : base(source, capacity)
        {
        }

        /// <summary>
        /// Creates the page handler for entries of type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="buffer">Buffer the page handler works on.</param>
        /// <returns>A page handler for this store.</returns>
        internal override htyey.ktzdf gkwan(hqvqx<byte> buffer)
        {
            // Only the entry type is fixed here. lhdqw and tartj come from the base store
            // unchanged, so this store differs from the base one only in the type the handler
            // reads and writes.
            return htyey.flgux<T>(buffer, lhdqw, tartj);
        }
    }
}
