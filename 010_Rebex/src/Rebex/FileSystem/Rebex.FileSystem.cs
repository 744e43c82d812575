using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.FileSystem
{
    public  class FileNode : NodeBase
    {
        private const string FileInfoNotRegisteredMessage = "VFileInfo object does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";

        /// <summary>
        /// Without explicit attributes a new file gets FileAttributes.Normal.
        /// </summary>
        public FileNode(string name, DirectoryNode parent, NodeTimeInfo timeInfo = null, NodeAttributes attributes = null) : base(name, NodeType.File, parent, timeInfo, attributes ?? new NodeAttributes(FileAttributes.Normal), false) { }

        internal FileNode(FileSystemEntry entry, ProviderCore core, string fullName = null) : base(entry, core, fullName) { }

        /// <summary>
        /// Returns null when the entry, or the target of a link, is not a FileEntry.
        /// </summary>
        internal FileEntry GetFileEntry()
        {
            FileSystemEntry entry = GetEntry();
            // A link resolves to its target; if the target is not a file, the "as" cast yields
            // null rather than throwing.
            if (entry.IsLink)
            {
                return ((ILinkEntry)entry).GetTarget() as FileEntry;
            }
            return entry as FileEntry;
        }

        public VFileInfo ToVFileInfo()
        {
            // Links were already resolved in GetFileEntry, so the drive check and the VFileInfo
            // use the target file's path.
            FileEntry entry = GetFileEntry();
            // The file info is valid only while its drive is registered; without registration as a
            // drive there is nothing for VFileInfo to resolve against.
            if (DriveRegistry.FindDrive(entry.Path.DriveId) == null)
            {
                throw new InvalidOperationException(FileInfoNotRegisteredMessage);
            }
            return new VFileInfo(entry);
        }
    }
}
namespace Rebex.FileSystem
{
    public  class NodeNotFoundException : FileSystemException
    {
        public NodeNotFoundException() { }
        public NodeNotFoundException(string message) : base(message) { }
        public NodeNotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }
}
namespace Rebex.FileSystem
{
    public  class NodeAlreadyExistsException : FileSystemException
    {
        public NodeAlreadyExistsException() { }
        public NodeAlreadyExistsException(string message) : base(message) { }
        public NodeAlreadyExistsException(string message, Exception innerException) : base(message, innerException) { }
    }
}
namespace Rebex.FileSystem
{
    public  class InvalidNodeNameException : FileSystemException
    {
        public InvalidNodeNameException() { }
        public InvalidNodeNameException(string message) : base(message) { }
        public InvalidNodeNameException(string message, Exception innerException) : base(message, innerException) { }
    }
    /// <summary>
    ///   Contains extension methods for the <see cref="T:Rebex.FileSystem.FileSystemProvider">FileSystemProvider</see>.
    /// </summary>
    public static  class FileSystemProviderExtensions
    {
        private const string DriveInfoNotRegisteredMessage = "Associated VDriveInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        private const string RootDirectoryNotRegisteredMessage = "Root VDirectoryInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";

        /// <summary>
        ///   Creates a <see cref="T:Rebex.FileSystem.VDriveInfo">VDriveInfo</see> instance for the current root after the root registration
        ///   when the <see cref="P:Rebex.FileSystem.FileSystemProviderSettings.EnableRegistrationAsDrive">FileSystemProviderSettings.EnableRegistrationAsDrive</see> is set to <see langword="true">true</see>.
        /// </summary>
        /// <param name="fileSystemProvider">
        ///   FileSystemProvider object whose root was registered as a drive.
        /// </param>
        /// <returns>
        ///   VDriveInfo object for current root.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        ///   The <paramref name="fileSystemProvider" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="T:System.InvalidOperationException">
        ///   The Associated VDriveInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the
        ///   property FileSystemProviderSettings.EnableRegistrationAsDrive to true?
        /// </exception>
        public static VDriveInfo GetDriveInfo(this FileSystemProvider fileSystemProvider) { return CreateDriveInfo(fileSystemProvider, DriveInfoNotRegisteredMessage); }

        /// <summary>
        ///   Creates a <see cref="T:Rebex.FileSystem.VDirectoryInfo">VDirectoryInfo</see> instance for root directory after the root registration
        ///   when the <see cref="P:Rebex.FileSystem.FileSystemProviderSettings.EnableRegistrationAsDrive">FileSystemProviderSettings.EnableRegistrationAsDrive</see> is set to <see langword="true">true</see>.
        /// </summary>
        /// <param name="fileSystemProvider">
        ///   FileSystemProvider object whose root was registered as a drive.
        /// </param>
        /// <returns>
        ///   VDirectoryInfo object for root directory.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        ///   The <paramref name="fileSystemProvider" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="T:System.InvalidOperationException">
        ///   The Root VDirectoryInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the
        ///   property FileSystemProviderSettings.EnableRegistrationAsDrive to true?
        /// </exception>
        public static VDirectoryInfo GetRootDirectoryInfo(this FileSystemProvider fileSystemProvider) { return CreateDriveInfo(fileSystemProvider, RootDirectoryNotRegisteredMessage).RootDirectory; }

        /// <summary>
        /// Shared by GetDriveInfo and GetRootDirectoryInfo; only the error message differs, so both
        /// fail the same way for a null or unregistered provider.
        /// </summary>
        private static VDriveInfo CreateDriveInfo(FileSystemProvider fileSystemProvider, string message)
        {
            if (fileSystemProvider == null)
            {
                throw new ArgumentNullException(global::k.z(5276));
            }
            // The drive ID comes from the provider's own registration component, but the drive may
            // still be absent from DriveRegistry; the lookup below turns that case into an
            // InvalidOperationException instead of a half-built VDriveInfo.
            DriveRegistration registration = ((IProviderComponent)fileSystemProvider).GetComponent<DriveRegistration>();
            if (DriveRegistry.FindDrive(registration.DriveId) == null)
            {
                throw new InvalidOperationException(message);
            }
            // The drive info is built from the string form of the root entry's path, so it
            // reflects the root as registered, not any node below it.
            return new VDriveInfo(registration.GetRootEntry().Path.ToString());
        }
    }
}
namespace Rebex.FileSystem
{
    /// <summary>
    ///   Contains extension methods for the <see cref="T:Rebex.FileSystem.VDirectoryInfo">VDirectoryInfo</see>.
    /// </summary>
    public static  class VDirectoryInfoExtensions
    {
        /// <summary>
        ///   Gets the <see cref="T:Rebex.FileSystem.DirectoryNode">DirectoryNode</see> that corresponds to the directory info.
        /// </summary>
        /// <param name="directoryInfo">VDirectoryInfo object of the directory.</param>
        /// <returns>
        ///   DirectoryNode object for the directory.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        ///   The <paramref name="directoryInfo" /> is <see langword="null" />.
        /// </exception>
        public static DirectoryNode ToDirectoryNode(this VDirectoryInfo directoryInfo)
        {
            // The check runs before the call into GetDirectoryNode, so a null receiver gives
            // ArgumentNullException rather than NullReferenceException.
            if (directoryInfo == null)
            {
                throw new ArgumentNullException(global::k.z(5353));
            }
            return directoryInfo.GetDirectoryNode();
        }
    }
}
namespace Rebex.FileSystem
{
    /// <summary>
    ///   Contains extension methods for the <see cref="T:Rebex.FileSystem.VFileInfo">VFileInfo</see>.
    /// </summary>
    public static  class VFileInfoExtensions
    {
        /// <summary>
        ///   Returns <see cref="T:Rebex.FileSystem.FileNode">FileNode</see> object that corresponds to the file info.
        /// </summary>
        /// <param name="fileInfo">
        ///   <see cref="T:Rebex.FileSystem.VFileInfo">VFileInfo</see> object of the file.
        /// </param>
        /// <returns>
        ///   <see cref="T:Rebex.FileSystem.FileNode">FileNode</see> object for the file.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        ///   The <paramref name="fileInfo" /> is <see langword="null" />.
        /// </exception>
        public static FileNode ToFileNode(this VFileInfo fileInfo)
        {
            // The check runs before the call into GetFileNode, so a null receiver gives
            // ArgumentNullException rather than NullReferenceException.
            if (fileInfo == null)
            {
                throw new ArgumentNullException(global::k.z(5370));
            }
            return fileInfo.GetFileNode();
        }
    }
}
namespace Rebex.FileSystem
{
    public sealed class DatabaseFileSystemProvider : FileSystemProvider
    {
        private readonly ProviderCore core;

        public DatabaseFileSystemProvider(string connectionString, DatabaseEngine engine, FileSystemProviderSettings settings)
        {
            // A null settings argument falls back to the defaults, so every constructor overload
            // accepts null settings.
            settings = settings ?? FileSystemProviderSettings.Default;
            ProviderHost host = ProviderServices.CreateDatabaseProvider(connectionString, engine, settings);
            // The provider keeps only the ProviderCore taken from the host; the Root and
            // sub-provider calls all go through it.
            core = ((IProviderComponent)host).GetComponent<ProviderCore>();
            // Owner is set last, after the core is fully obtained, so the core points back to this
            // public provider.
            core.Owner = this;
        }

        public DatabaseFileSystemProvider(string connectionString, DatabaseEngine engine) : this(connectionString, engine, FileSystemProviderSettings.Default) { }

        public DatabaseFileSystemProvider(string connectionString) : this(connectionString, DatabaseEngine.Default, FileSystemProviderSettings.Default) { }

        public DatabaseFileSystemProvider(string connectionString, FileSystemProviderSettings settings) : this(connectionString, DatabaseEngine.Default, settings) { }

        public DirectoryNode Root { get { return core.GetRoot(); } }

        public override FileSystemProvider CreateSubProvider(NodePath path)
        {
            ProviderCore subCore = core.CreateSubCore(path);
            // The sub-core is created eagerly here, so a bad path fails at this call; the Lazy
            // wrapper only hands back the already built core.
            return new LazyFileSystemProvider(new Lazy<ProviderCore>(() => subCore));
        }

        /// <summary>
        /// Exposes the single core as the only component, which is what lookups such as
        /// GetComponent&lt;DriveRegistration&gt; search.
        /// </summary>
        internal override IEnumerable<IProviderComponent> GetComponents()
        {
            yield return core;
        }
    }
}
namespace Rebex.FileSystem
{
    public sealed class MemoryFileSystemProvider : FileSystemProvider
    {
        private readonly ProviderCore core;

        public MemoryFileSystemProvider() : this(FileSystemProviderSettings.Default) { }

        public MemoryFileSystemProvider(FileSystemProviderSettings settings)
        {
            // Null settings become the defaults before StoragePath is read, which avoids a null
            // dereference on the next line.
            settings = settings ?? FileSystemProviderSettings.Default;
            string storagePath = settings.StoragePath;
            // A null or empty StoragePath keeps all content in memory; any other value makes the
            // core use that storage path.
            core = string.IsNullOrEmpty(storagePath) ? ProviderCore.CreateInMemory(settings) : ProviderCore.CreateWithStorage(storagePath, settings);
            core.Owner = this;
        }

        public DirectoryNode Root { get { return core.GetRoot(); } }

        public override FileSystemProvider CreateSubProvider(NodePath path)
        {
            ProviderCore subCore = core.CreateSubCore(path);
            return new LazyFileSystemProvider(new Lazy<ProviderCore>(() => subCore));
        }

        internal override IEnumerable<IProviderComponent> GetComponents()
        {
            yield return core;
        }
    }
}
namespace Rebex.FileSystem
{
    public  class MountException : FileSystemException
    {
        public MountException() { }
        public MountException(string message) : base(message) { }
        public MountException(string message, Exception innerException) : base(message, innerException) { }
    }
}
namespace Rebex.FileSystem
{
    public sealed class MountCapableFileSystemProvider : FileSystemProvider
    {
        private readonly ProviderCore core;

        public DirectoryNode Root { get { return core.GetRoot(); } }

        public MountCapableFileSystemProvider() : this(FileSystemProviderSettings.Default) { }

        public MountCapableFileSystemProvider(FileSystemProviderSettings settings)
        {
            // Null settings become the defaults, as in the other providers.
            settings = settings ?? FileSystemProviderSettings.Default;
            core = ProviderCore.CreateMountCapable(settings);
            // Reading MountManager here forces it to exist before the provider is handed out, so
            // mount and unmount calls never meet an uncreated manager.
            _ = core.MountManager;
            core.Owner = this;
        }

        public override FileSystemProvider CreateSubProvider(NodePath path)
        {
            ProviderCore subCore = core.CreateSubCore(path);
            return new LazyFileSystemProvider(new Lazy<ProviderCore>(() => subCore));
        }

        internal override IEnumerable<IProviderComponent> GetComponents()
        {
            yield return core;
        }

        /// <summary>
        /// Overloads without an overwrite flag pass null, leaving the overwrite choice to
        /// ProviderServices rather than forcing false.
        /// </summary>
        public DirectoryNode Mount(NodePath path, FileSystemProvider sourceFileSystemProvider, NodePath sourcePath) { return ProviderServices.MountPath(this, path, sourceFileSystemProvider, sourcePath, null); }

        public DirectoryNode Mount(NodePath path, DirectoryNode sourceEntry) { return ProviderServices.MountDirectory(this, path, sourceEntry, null); }

        public DirectoryNode Mount(NodePath path, FileSystemProvider fileSystemProvider) { return ProviderServices.MountProvider(this, path, fileSystemProvider, null); }

        public DirectoryNode Mount(NodePath path, FileSystemProvider sourceFileSystemProvider, NodePath sourcePath, bool overwrite) { return ProviderServices.MountPath(this, path, sourceFileSystemProvider, sourcePath, overwrite); }

        public DirectoryNode Mount(NodePath path, DirectoryNode sourceEntry, bool overwrite) { return ProviderServices.MountDirectory(this, path, sourceEntry, overwrite); }

        public DirectoryNode Mount(NodePath path, FileSystemProvider fileSystemProvider, bool overwrite) { return ProviderServices.MountProvider(this, path, fileSystemProvider, overwrite); }

        /// <summary>
        /// Unmounting by node and by path both go through ProviderServices with this provider as
        /// the mount owner.
        /// </summary>
        public void Unmount(DirectoryNode mountedNode) { ProviderServices.Unmount(this, mountedNode); }

        public void Unmount(NodePath path) { ProviderServices.Unmount(this, path); }
    }
}
