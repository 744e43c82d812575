namespace igshx
{
    /// <summary>
    /// Element whose jkqvd result is whatever the subclass supplies through Value.
    /// </summary>
    internal abstract class FixedValueElement : vfosj
    {
        public abstract pldrc Value { get; }

        public FixedValueElement(fbchc source, dvkur settings) : base(source, settings)
        {
        }

        /// <summary>
        /// Hands back Value directly, with no use of source or settings here.
        /// </summary>
        public override pldrc jkqvd()
        {
            return Value;
        }
    }
}
