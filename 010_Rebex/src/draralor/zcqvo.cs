/*
 * Implements qgevu by forwarding each call to a tooxo adapter. Every path argument is first
 * rewritten with ToAdapterPath, which resolves it against a root path captured once in the
 * constructor. The root path comes from the node returned by ltbav() on the adapter's kgkmd. xszac
 * is the only member forwarded without a path. Results and exceptions from the adapter are passed
 * back unchanged.
 */
using System;

namespace draralor
{
    /// <summary>
    /// Virtual file system adapter to basic FS.
    /// </summary>
    internal class zcqvo : qgevu
    {
        private readonly tooxo adapter;
        private readonly dxtkw rootPath;

        /// <summary>
        /// Adapts <see cref="tooxo"/> to VFS mechanism.
        /// </summary>
        /// <param name="originalFsToVfsAdapter">The IFS.</param>
        public zcqvo(tooxo originalFsToVfsAdapter)
        {
            if (originalFsToVfsAdapter == null)
            {
                throw new ArgumentNullException("originalFsToVfsAdapter");
            }

            adapter = originalFsToVfsAdapter;
            // kgkmd must be a tlcfs, or the cast throws InvalidCastException. The root path stays
            // fixed for this instance's lifetime.
            rootPath = ((tlcfs)adapter.kgkmd).ltbav().uspbh;
        }

        public rujpp rmfxd(string path, string searchPattern)
        {
            string path2 = ToAdapterPath(path);
            // The search pattern is passed through without rewriting.
            return adapter.rmfxd(path2, searchPattern);
        }

        public feove gjrtu(string path, zknrx mode, gqgip access)
        {
            string adapterPath = ToAdapterPath(path);
            return adapter.gjrtu(adapterPath, mode, access);
        }

        public void xayyk(string path)
        {
            string adapterPath = ToAdapterPath(path);
            adapter.xayyk(adapterPath);
        }

        public void umxum(string path)
        {
            string adapterPath = ToAdapterPath(path);
            adapter.umxum(adapterPath);
        }

        public void qhlle(string path)
        {
            string adapterPath = ToAdapterPath(path);
            adapter.qhlle(adapterPath);
        }

        public iazol bjimg(string path)
        {
            string adapterPath = ToAdapterPath(path);
            return adapter.bjimg(adapterPath);
        }

        public void vamsv(string path, iazol info)
        {
            string adapterPath = ToAdapterPath(path);
            adapter.vamsv(adapterPath, info);
        }

        public void lqbeu(string sourcePath, string targetPath)
        {
            // Both paths are resolved against the same root, so copies stay within the adapter's
            // tree.
            string adapterSourcePath = ToAdapterPath(sourcePath);
            string adapterTargetPath = ToAdapterPath(targetPath);
            adapter.lqbeu(adapterSourcePath, adapterTargetPath);
        }

        public void rafya(string sourcePath, string targetPath)
        {
            // As with lqbeu, both the source and the target path are rewritten.
            string adapterSourcePath = ToAdapterPath(sourcePath);
            string adapterTargetPath = ToAdapterPath(targetPath);
            adapter.rafya(adapterSourcePath, adapterTargetPath);
        }

        public yuevp xszac()
        {
            return adapter.xszac();
        }

        private string ToAdapterPath(string path)
        {
            // Resolves the path against rootPath with upmen.qvplp and returns the xicbo string of
            // the result.
            return upmen.qvplp(path, rootPath).xicbo;
        }
    }
}
