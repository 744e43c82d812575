/*
 * Mounts one folder-backed provider per path mapping under a fixed URL prefix and exposes the
 * combined tree as a single file-system provider, or mounts one default provider there when no
 * mappings are given. Mappings are mounted in sorted virtual-path order. Each mount records its
 * provider and its path, so Dispose can unmount the paths in reverse order, then dispose the
 * providers and the root. If construction fails, everything mounted so far is torn down before the
 * exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rebex.SftpServer.Config.RuntimeConfig;
using Serilog;

namespace DorviFen;

internal class FileSystemSetup : IDisposable
{
    /// <summary>
    /// Stays 0 until Dispose swaps it to 1, after which the FileSystemProvider getter throws and
    /// later Dispose calls return at once.
    /// </summary>
    private int disposeState;
    private readonly FileSystemRoot httpFileSystemRoot;

    static FileSystemSetup()
    {
        // Runs once per type, before any instance is built, so this setting is already off when
        // the first tree is mounted.
        FileSystemDefaults.Current.Enabled = false;
    }

    /// <summary>
    /// Stack enumeration yields the last push first, so Dispose unmounts paths in the reverse of
    /// their mount order.
    /// </summary>
    private readonly Stack<string> mountedVirtualPathsInReverseOrder = new Stack<string>();
    private readonly List<FileSystemProvider> providers = new List<FileSystemProvider>();

    public FileSystemSetup(IReadOnlyList<PathMapping> pms)
    {
        try
        {
            string projectZeroPrefix = "http://projectzero/";
            this.httpFileSystemRoot = new FileSystemRoot();
            if (pms.Count > 0)
            {
                // Sorting with PathMapping.PathComparer makes the mount order depend on the
                // virtual paths alone, not on the order of the input list.
                foreach (PathMapping pm in pms.OrderBy(p => p.VirtualPath, PathMapping.PathComparer))
                {
                    string physicalPath = pm.PhysicalPath;
                    string virtualPath = projectZeroPrefix + pm.VirtualPath.TrimStart('/');
                    Log.Debug("\tMOUNTING: {0}\t\t{1}", physicalPath, virtualPath);
                    // Build the physical file system to be mounted
                    var knownPhysicalFileSystem = new KnownPhysicalFileSystem(physicalPath);
                    ((PhysicalFileSystemOptions)knownPhysicalFileSystem.Options).Tag = physicalPath;
                    // Mount the file system within the http file system tree
                    this.Mount(virtualPath.TrimEnd('/'), knownPhysicalFileSystem);
                }
            }
            else
            {
                FileSystemProvider fileSystemProvider = new DefaultFileSystemProvider();
                this.Mount(projectZeroPrefix.TrimEnd('/'), fileSystemProvider);
            }
        }
        catch
        {
            // A provider is added to the list before its mount, so one whose mount threw is still
            // disposed, though its path is never pushed or unmounted.
            this.Dispose();
            throw;
        }
    }

    private void Mount(string virtualPath, FileSystemProvider provider)
    {
      this.providers.Add(provider);
      this.httpFileSystemRoot.Mount((VirtualPath)virtualPath, provider);
      this.mountedVirtualPathsInReverseOrder.Push(virtualPath);
    }

    public FileSystemProvider FileSystemProvider
    {
        get
        {
            if (this.disposeState != 0)
                throw new ObjectDisposedException(nameof(FileSystemSetup));
            return this.httpFileSystemRoot;
        }
    }

    public void Dispose()
    {
        // The atomic swap lets only the first caller run teardown, even when calls overlap.
        if (Interlocked.Exchange(ref this.disposeState, 1) != 0)
            return;
        foreach (string mountedVirtualPath in this.mountedVirtualPathsInReverseOrder)
            this.httpFileSystemRoot.Unmount((VirtualPath)mountedVirtualPath);
        foreach (FileSystemProvider provider in this.providers)
            provider.Dispose();
        // The root can be null here if its own constructor threw before the catch block called
        // Dispose.
        if (this.httpFileSystemRoot != null)
            this.httpFileSystemRoot.Dispose();
    }
}
