using Rebex;
using Rebex.IO.FileSystem;

namespace draralor
{
  /// <summary>
  /// Provides arbitrary access to another <see cref="xupth"/> and subtree with customized path.
  /// </summary>
  internal class jddiq : kbwxy, xupth
  {
    /// <summary>
    /// Every link call is forwarded unchanged, so the alias only changes the path and not where the
    /// link points.
    /// </summary>
    private readonly xupth linkNode;
    public jddiq(xupth vfsNode, dxtkw aliasPath, mjaeq aliasParent, vnyuc vfsProvider = null)
      : base(vfsNode, aliasPath, aliasParent, vfsProvider)
    {
      linkNode = vfsNode;
    }

    public mjaeq evhri
    {
      get { return linkNode.evhri; }
    }

    public mjaeq nszct()
    {
      return linkNode.nszct();
    }

    public kdlqo kfcsf()
    {
      return linkNode.kfcsf();
    }

    public kdlqo sfwop()
    {
      return linkNode.sfwop();
    }
  }
}
