namespace snxtm
{
    internal abstract class uqghg : ofoyk
    {
        /// <summary>
        /// Every concrete subclass must implement this; no default exists here.
        /// </summary>
        public abstract zcxqd mhiht();

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public uqghg(mjwwk queue, bhxiu jobResult)
            : base(queue, jobResult)
        {
        }
    }
}
