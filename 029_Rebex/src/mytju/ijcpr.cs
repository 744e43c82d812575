namespace mytju
{
    /// <summary>
    /// Callback implementation that accepts every check.
    /// </summary>
    internal class ijcpr : ohdep
    {
        /// <inheritdoc/>
        public bool twywl(fujpc p0, fujpc p1, fopfb p2)
        {
            // Every check passes, whatever arguments are given.
            return true;
        }

        /// <inheritdoc/>
        public bool dcwqv(oeiwa p0, oeiwa p1, fopfb p2)
        {
            return true;
        }

        /// <inheritdoc/>
        public bool idtqh(oeiwa p0, oeiwa p1, gwirv p2)
        {
            return true;
        }
    }
}
