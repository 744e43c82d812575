/*
 * Assembles a MountFileSystem from path mappings. It mounts one local file system per mapping, or
 * an empty file system at the root when there are no mappings. Dispose unmounts all of them and
 * then disposes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rebex.SftpServer.Config.RuntimeConfig;
using Serilog;

namespace DorviFen;

/// <summary>
/// Builds a virtual root file system from the configured path mappings.
/// </summary>
internal class VirtualRootAssembler : IDisposable
{
    private int _disposed;
    private readonly MountFileSystem _root;

    static VirtualRootAssembler()
    {
        // Runs once before the type is first used and sets a process-wide default, not a
        // per-instance one.
        FileSystemDefaults.Current.Strict = false;
    }

    private readonly Stack<string> _mountedPaths = new();
    private readonly List<VirtualFileSystem> _fileSystems = new();

    public VirtualRootAssembler(IReadOnlyList<PathMapping> mappings)
    {
        try
        {
            string rootPath = "/";
            _root = new MountFileSystem();
            if (mappings.Count > 0)
            {
                foreach (PathMapping mapping in mappings.OrderBy(item => item.VirtualPath, PathMapping.PathComparer))
                {
                    string physicalPath = mapping.PhysicalPath;
                    // The virtual path always starts with exactly one slash, and the trailing
                    // slash is trimmed at Add. For example, "/data/" becomes "/data", and "/"
                    // becomes the empty string, which is the root mount.
                    string virtualPath = rootPath + mapping.VirtualPath.TrimStart('/');
                    Log.Debug("Mapping {PhysicalPath} to {VirtualPath}", physicalPath, virtualPath);
                    var fileSystem = new LocalFileSystem(physicalPath);
                    fileSystem.Settings.Tag = physicalPath;
                    Add(virtualPath.TrimEnd('/'), fileSystem);
                }
            }
            else
            {
                Add(rootPath.TrimEnd('/'), new EmptyFileSystem());
            }
        }
        catch
        {
            // File systems that were already mounted are released before the exception propagates.
            Dispose();
            throw;
        }
    }

    private void Add(string path, VirtualFileSystem fileSystem)
    {
        _fileSystems.Add(fileSystem);
        _root.Mount(path, fileSystem);
        _mountedPaths.Push(path);
    }

    public VirtualFileSystem FileSystem
    {
        get
        {
            if (_disposed != 0) throw new ObjectDisposedException(nameof(VirtualRootAssembler));
            return _root;
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;

        // A Stack enumerates last-in first, so mounts are removed in the reverse of their mount
        // order.
        foreach (string path in _mountedPaths)
        {
            _root.Unmount(path);
        }

        foreach (VirtualFileSystem fileSystem in _fileSystems)
        {
            fileSystem.Dispose();
        }

        _root?.Dispose();
    }
}
