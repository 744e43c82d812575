/*
 * Builds one composite virtual file system from a list of path mappings, mounting a provider for
 * each mapping under a common root. The virtual paths it mounts are kept on a stack so that
 * Dispose can unmount each of them later. An empty mapping list still yields a usable tree, with a
 * single liyht provider at the root.
 */
namespace wypqm
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Rebex.SftpServer;
    using Serilog;

    internal class MountedFileSystem : IDisposable
    {
        /// <summary>
        /// Because this is a stack, Dispose unmounts paths in the reverse of the order they were
        /// mounted.
        /// </summary>
        private readonly Stack<ekfsw> mountedPaths;

        private irudq fileSystem;

        public MountedFileSystem(IList<global::Rebex.SftpServer.Config.RuntimeConfig.PathMapping> pms)
        {
            (fileSystem, mountedPaths) = BuildMounts(pms);
        }

        public mnlna FileSystem => this.fileSystem;

        public void Dispose()
        {
            // Atomically swapping in null makes any repeated or concurrent Dispose see null and
            // return, so each path is unmounted only once. After disposal, FileSystem returns
            // null.
            var h = Interlocked.Exchange(ref this.fileSystem, null);
            if (h is null) return;
            foreach (var path in this.mountedPaths) h.dpgud(path);
            this.mountedPaths.Clear();
        }

        private static (irudq fileSystem, Stack<ekfsw> mountedPaths) BuildMounts(IList<global::Rebex.SftpServer.Config.RuntimeConfig.PathMapping> p0)
        {
            var rootPath = global::g.ad(12808);
            var root = new irudq();
            var paths = new Stack<ekfsw>();
            // With no mappings, the root path itself is mounted with an empty provider.
            if (p0.Count <= 0)
            {
                var emptyProvider = new liyht();
                root.ywxjn(rootPath, emptyProvider);
                paths.Push(rootPath);
            }
            else
            {
                // Mounting order follows PathComparer's ordering of the virtual paths.
                foreach (var mapping in p0.OrderBy(m => m.VirtualPath, global::Rebex.SftpServer.Config.RuntimeConfig.PathMapping.PathComparer))
                {
                    var physicalPath = mapping.PhysicalPath;
                    // All leading slashes are removed before appending to the root, so a
                    // VirtualPath of "/data" or "//data" becomes the root path followed by "data".
                    var virtualPath = rootPath + mapping.VirtualPath.TrimStart('/');
                    Log.Debug(global::g.ad(12800), physicalPath, virtualPath);
                    var provider = new wdfmc(physicalPath);
                    ((kbqjr)provider.kujad).ntzuu = physicalPath;
                    root.ywxjn(virtualPath, provider);
                    paths.Push(virtualPath);
                }
            }

            return (root, paths);
        }
    }
}
