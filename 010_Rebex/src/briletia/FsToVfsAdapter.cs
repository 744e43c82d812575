using System;

namespace briletia;

/// <summary>
/// Adapter of <see cref="T:temp.IFileSystem"/> to <see cref="IVfsAdapter"/> to provide non <c>abstract</c> operations to <see cref="VfsDispatcher"/>.
/// </summary>
internal class FsToVfsAdapter : gxart
{
    private readonly owwmx innerAdapter;

    private readonly htuzc operatingDirectory;

    /// <summary>
    /// Creates new instance of class with <paramref name="originalFsToVfsAdapter"/>, which must be wrapped into <see cref="FsToVfsAdapter"/>.
    /// </summary>
    /// <param name="originalFsToVfsAdapter">IVfsAdapter to be wrapped into <see cref="T:temp.IFileSystem"/></param>
    /// <exception cref="T:System.ArgumentNullException">Null <paramref name="originalFsToVfsAdapter"/> is not allowed.</exception>
    public FsToVfsAdapter(owwmx originalFsToVfsAdapter)
    {
        if (originalFsToVfsAdapter == null)
        {
            throw new ArgumentNullException(global::k.z(17452));
        }
        // The null check above guarantees every forwarded call and the lookup below have a
        // non-null inner adapter.
        innerAdapter = originalFsToVfsAdapter;
        // The operating directory is read once here, so later changes to the inner file system's
        // working directory are not seen by this adapter.
        operatingDirectory = ((eylkk)((iaoog)innerAdapter.lulgf).hhtbk()).qyrsn;
    }

    /// <inheritDoc />
    public oecpi smvqn(string path, string mode)
    {
        // Every path-taking operation resolves its path first, so a null or empty path reaches the
        // inner adapter as the captured operating directory.
        string resolvedPath = ResolvePath(path);
        return innerAdapter.smvqn(resolvedPath, mode);
    }

    /// <inheritDoc />
    public nbgbd ctawm(string path, wotgc attrs, wkmus write_mode)
    {
        string resolvedPath = ResolvePath(path);
        return innerAdapter.ctawm(resolvedPath, attrs, write_mode);
    }

    /// <inheritDoc />
    public void jccxm(string path)
    {
        string resolvedPath = ResolvePath(path);
        innerAdapter.jccxm(resolvedPath);
    }

    /// <inheritDoc />
    public void sdrbg(string path)
    {
        string resolvedPath = ResolvePath(path);
        innerAdapter.sdrbg(resolvedPath);
    }

    /// <inheritDoc />
    public void hhqsf(string path)
    {
        string resolvedPath = ResolvePath(path);
        innerAdapter.hhqsf(resolvedPath);
    }

    /// <inheritDoc />
    public wdfso wvkxq(string path)
    {
        string resolvedPath = ResolvePath(path);
        return innerAdapter.wvkxq(resolvedPath);
    }

    /// <inheritDoc />
    public void wpodv(string path, wdfso attributes)
    {
        string resolvedPath = ResolvePath(path);
        innerAdapter.wpodv(resolvedPath, attributes);
    }

    /// <inheritDoc />
    public void okkio(string src, string dest)
    {
        // Source and destination are resolved independently; an empty source and an empty
        // destination both become the same directory.
        string resolvedSource = ResolvePath(src);
        string resolvedDestination = ResolvePath(dest);
        innerAdapter.okkio(resolvedSource, resolvedDestination);
    }

    /// <inheritDoc />
    public void vxjcd(string src, string dest)
    {
        string resolvedSource = ResolvePath(src);
        string resolvedDestination = ResolvePath(dest);
        innerAdapter.vxjcd(resolvedSource, resolvedDestination);
    }

    /// <inheritDoc />
    public kgcxh odwyk()
    {
        // This call takes no path, so it is forwarded unchanged.
        return innerAdapter.odwyk();
    }

    /// <summary>
    /// Sorts out the path <paramref name="path"/>
    /// </summary>
    /// <param name="path">Path to sort out</param>
    /// <returns>
    /// Operating directory of the original <see cref="T:temp.IFileSystem"/> in case
    /// <paramref name="path"/> is <c>null</c> or an empty string. Otherwise
    /// <paramref name="path"/>.
    /// </returns>
    private string ResolvePath(string path)
    {
        // Per the summary, a null or empty path becomes the operating directory and any other path
        // passes through unchanged.
        return blwwl.quvad(path, operatingDirectory);
    }
}
