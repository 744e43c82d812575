/*
 * Abstract base that makes subclasses supply a bdkdx result and passes its constructor arguments
 * to orqxd.
 */
namespace vwafo
{
    internal abstract class ResultProviderBase : orqxd
    {
        public abstract bdkdx GetResult();

        public ResultProviderBase(bgwrc context, nxmtg options) : base(context, options)
        {
        }
    }
}
