/*
 * Abstract operation that forwards its owner and options unchanged to the base constructor and
 * requires each subclass to build its own result.
 */
namespace gejbz {
    using System.Runtime.CompilerServices;

    internal abstract class ConnectionOperation : hrgve
{
    public ConnectionOperation(rvxix owner, uaidv options) :
        base(owner, options)
    {
    }

    public abstract tucwt CreateResult();
}
}
