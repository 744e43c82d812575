/*
 * Abstract bfhsi subclass whose jyxhh override returns whatever its own subclasses supply through
 * strfc.
 */
namespace vwafo
{
    internal abstract class gkgqv : bfhsi
    {
        public abstract bdkdx strfc { get; }

        public gkgqv(bgwrc source, nxmtg options) : base(source, options)
        {
        }

        public override bdkdx jyxhh()
        {
            return strfc;
        }
    }
}
