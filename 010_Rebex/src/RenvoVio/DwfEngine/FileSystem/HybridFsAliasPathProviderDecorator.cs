/*
 * Wraps an inner path provider, reports the inner file system's volume label as its volume name,
 * and hands every path resolution to the parent composite provider as an aliased path.
 */
using Rebex.IO.FileSystem;

namespace RenvoVio.DwfEngine.FileSystem
{
  internal class HybridFsAliasPathProviderDecorator : HybridFsPathProviderDecoratorBase
  {
    private const string FullName = "HybridFsAliasPathProviderDecorator";

    public HybridFsAliasPathProviderDecorator(HybridFsPathProviderBase inner, HybridFsCompositePathProvider parent) : base(inner, parent)
    {
    }

    public override string VolumeName
    {
      get
      {
        // Throws once disposed, before the inner provider is touched.
        CheckDisposed();
        return Inner.FileSystem.VolumeLabel;
      }
    }

    protected override HybridFsPath ResolvePath(HybridFsPath path, HybridFsProviderLayer upper)
    {
      // Passes this decorator along with the path and upper layer, so the result comes entirely
      // from the parent.
      return m_parent.OnAliasedPath(path, upper, this);
    }

    public override string ToString()
    {
      return FullName;
    }
  }
}
