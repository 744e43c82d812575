/*
 * Abstract pdbdx subclass that passes its constructor arguments unchanged to the base.
 */
namespace kbjce
{
    internal abstract class hgstl : pdbdx
    {
        public hgstl(xyeiv source, pptkm options) : base(source, options)
        {
        }

        /// <summary>
        /// Each concrete subclass must implement this parameterless method returning an nfnsf.
        /// </summary>
        public abstract nfnsf awghh();
    }
}
