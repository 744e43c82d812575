namespace pwpwv
{
    internal abstract class ImapAsyncMethodBase : yrqea
    {
        /// <summary>
        /// Each concrete subclass overrides this to build its rrjtx instance.
        /// </summary>
        public abstract rrjtx CreateOperation();

        /// <summary>
        /// Passes owner and context unchanged to the yrqea base constructor.
        /// </summary>
        public ImapAsyncMethodBase(zmdfq owner, xcvfu context) : base(owner, context)
        {
        }
    }
}
