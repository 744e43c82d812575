/*
 * Wraps an OriginalFsSource so that every path-taking operation is resolved against the root node
 * of the source's provider before it is forwarded. The constructor reads that root path once and
 * keeps it. After that, each member resolves its path or paths with ResolvePath and then delegates
 * to the same-named member of the inner source. GetFeatures takes no path, so it is forwarded
 * unchanged. The class keeps no other state, so calls need no particular order.
 */
namespace aymjo
{
    using System;

    /// <summary>
    /// Original file system view that resolves every path
    /// against the root of the wrapped file system.
    /// </summary>
    internal class RootedOriginalFs : IOriginalFS
    {
        private readonly OriginalFsSource inner;
        private readonly FileSystemPath rootPath;

        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RootedOriginalFs"/> class.
        /// </summary>
        /// 
        /// <param name="originalFsToVfsAdapter">Wrapped file system</param>
        /// 
        /// <exception cref="ArgumentNullException">
        /// If the wrapped file system is null.
        /// </exception>
        public RootedOriginalFs(OriginalFsSource originalFsToVfsAdapter)
        {
            // A null source is rejected before any field is set, so no instance can exist without
            // a wrapped source.
            if (originalFsToVfsAdapter == null)
            {
                throw new ArgumentNullException("originalFsToVfsAdapter");
            }

            this.inner = originalFsToVfsAdapter;
            // The root path is read only here and reused for every later call. The inner provider
            // must implement IRootNodeProvider and return a FileSystemNode, otherwise the casts
            // throw InvalidCastException.
            this.rootPath = ((FileSystemNode)((IRootNodeProvider)this.inner.Provider).GetRootNode()).Path;
        }
    #endregion

    #region Members

        public IItemEnumerator GetItems(string path, string mask)
        {
            string resolvedPath = ResolvePath(path);
            return this.inner.GetItems(resolvedPath, mask);
        }

        public IOriginalFsStream Open(string path, OpenMode mode, AccessMode access)
        {
            string resolvedPath = ResolvePath(path);
            return this.inner.Open(resolvedPath, mode, access);
        }

        public void CreateDirectory(string path)
        {
            string resolvedPath = ResolvePath(path);
            this.inner.CreateDirectory(resolvedPath);
        }

        public void DeleteDirectory(string path)
        {
            string resolvedPath = ResolvePath(path);
            this.inner.DeleteDirectory(resolvedPath);
        }

        public void DeleteFile(string path)
        {
            string resolvedPath = ResolvePath(path);
            this.inner.DeleteFile(resolvedPath);
        }

        public ItemInfo GetInfo(string path)
        {
            string resolvedPath = ResolvePath(path);
            return this.inner.GetInfo(resolvedPath);
        }

        public void SetInfo(string path, ItemInfo info)
        {
            string resolvedPath = ResolvePath(path);
            this.inner.SetInfo(resolvedPath, info);
        }

        public void Copy(string sourcePath, string targetPath)
        {
            // Both ends are resolved against the same stored root before the inner copy runs, so
            // the caller passes paths relative to that root.
            string resolvedSource = ResolvePath(sourcePath);
            string resolvedTarget = ResolvePath(targetPath);
            this.inner.Copy(resolvedSource, resolvedTarget);
        }

        public void Move(string sourcePath, string targetPath)
        {
            // Move resolves its two paths the same way as Copy.
            string resolvedSource = ResolvePath(sourcePath);
            string resolvedTarget = ResolvePath(targetPath);
            this.inner.Move(resolvedSource, resolvedTarget);
        }

        public OriginalFsFeatures GetFeatures()
        {
            // No path is involved, so the inner answer is returned as is.
            return this.inner.GetFeatures();
        }

        private string ResolvePath(string path)
        {
            // Every path-taking member goes through this single call, which combines the caller's
            // path with the stored root.
            return VfsPathUtil.CombineWithRoot(path, this.rootPath);
        }

        #endregion
    }

}
