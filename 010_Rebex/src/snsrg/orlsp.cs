namespace snsrg
{
    /// <summary>
    /// Represents a decorator that determines file alias in the underlying targets.
    /// </summary>
    internal class orlsp : uovro
    {
        /// <summary>
        /// ToString returns this fixed text, so every instance shows the same name.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        /// <summary>
        /// Initializes a new instance of the <see cref="orlsp"/> class.
        /// </summary>
        public orlsp(qsyml scope, ycgmx defaultProvider)
            : base(scope, defaultProvider)
        {
        }

        /// <summary>
        /// Gets the current user's working directory, with internal <c>aliases</c> applied.
        /// </summary>
        /// <returns>
        /// The current user's working directory, with internal <c>aliases</c> applied.
        /// </returns>
        public override string ptlqf
        {
            get
            {
                // svpym() runs on every read, before the directory is fetched, so keep this call
                // ahead of the return.
                svpym();
                return hmpbw.nxnhv.otxgm;
            }
        }

        /// <summary>
        /// Decorates the specified item.
        /// </summary>
        protected override qcbrc khzew(qcbrc p0, bizle p1)
        {
            // Listed items go through alias handling here, with this decorator passed along with
            // the item.
            return lkris.axgdj(p0, p1, this);
        }

        /// <summary>
        /// Returns a name that represents this instance.
        /// </summary>
        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
