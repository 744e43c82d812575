using mhgwz.wgmnq;
namespace fvnep;

internal abstract class kizxc : hzoma
{
    /// <summary>
    /// Every concrete subclass must implement this; no default exists here.
    /// </summary>
    public abstract ndvda mxbkk();

    /// <summary>
    /// Initializes a new instance of the <see cref="kizxc" /> class.
    /// </summary>
    public kizxc(dzwfm owner, lcudh options)
        : base(owner, options)
    {
    }
}
