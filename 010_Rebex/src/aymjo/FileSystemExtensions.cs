/*
 * Converts between the seek and access enums of System.IO, the node model and the file-content
 * contract using fixed lookup tables built once in the static constructor. It also builds lazily
 * mounted file-system providers and opens node content as a Stream. CreateFileSystemProvider
 * delegates to CreateReadWriteFileSystemProvider, and OpenStream relies on ToFileContentAccessMode
 * for its mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Rebex.IO.FileSystem;


namespace aymjo
{
    /// <summary>
    /// Provides extension methods for API classes.
    /// </summary>
    static class FileSystemExtensions
    {
        /// <summary>
        /// The reverse tables are built from the forward ones, so each forward table must map to
        /// distinct values, or ToDictionary throws on a duplicate key.
        /// </summary>
        static FileSystemExtensions()
        {
            seekOriginLookup = new Dictionary<SeekMethodCode, SeekOrigin>
            {
                { SeekMethodCode.SeekBegin, SeekOrigin.Begin },
                { SeekMethodCode.SeekCurrent, SeekOrigin.Current },
                { SeekMethodCode.SeekEnd, SeekOrigin.End },
            };

            // Inverts seekOriginLookup. For example, SeekOrigin.End maps back to
            // SeekMethodCode.SeekEnd.
            sessionCodeLookup = seekOriginLookup.ToDictionary(p => p.Value, p => p.Key);

            valueLookup = new Dictionary<FileAccess, NodeContentAccess>()
            {
                { FileAccess.Read, NodeContentAccess.Read },
                { FileAccess.Write, NodeContentAccess.Write },
                { FileAccess.ReadWrite, NodeContentAccess.ReadWrite },
            };

            accessCodeLookup = new Dictionary<FileContentAccessMode, NodeContentAccess>
            {
                { FileContentAccessMode.Read, NodeContentAccess.Read },
                { FileContentAccessMode.Write, NodeContentAccess.Write },
                { FileContentAccessMode.ReadWrite, NodeContentAccess.ReadWrite },
            };

            accessModeLookup = accessCodeLookup.ToDictionary(p => p.Value, p => p.Key);
        }

        /// <summary>
        /// A plain numeric cast with no range check: every bit passes through unchanged, so the two
        /// enums must share flag values.
        /// </summary>
        public static FileAttributes AsSystemFileAttributes(this LocalNodeAttributes attributes)
        {
            return (FileAttributes)attributes;
        }

        public static LocalNodeAttributes ToNodeAttributes(this FileAttributes attributes)
        {
            return (LocalNodeAttributes)attributes;
        }

        /// <summary>
        /// Converts seek origin value to related contract value.
        /// </summary>
        public static SeekMethodCode ToSeekMethodCode(SeekOrigin origin)
        {
            // Every lookup here uses the dictionary indexer, so a value outside the three mapped
            // members throws KeyNotFoundException instead of falling back to a default.
            return sessionCodeLookup[origin];
        }

        /// <summary>
        /// Converts seek operation code to related origin value.
        /// </summary>
        public static SeekOrigin ToSeekOrigin(SeekMethodCode code)
        {
            return seekOriginLookup[code];
        }

        public static NodeContentAccess ToNodeContentAccess(FileAccess access)
        {
            // The FileAccess overload only knows Read, Write and ReadWrite, whose numeric values
            // are 1, 2 and 3. A value of 0 therefore throws.
            return valueLookup[access];
        }

        public static NodeContentAccess ToNodeContentAccess(FileContentAccessMode mode)
        {
            return accessCodeLookup[mode];
        }

        public static FileContentAccessMode ToFileContentAccessMode(NodeContentAccess access)
        {
            return accessModeLookup[access];
        }

        public static FileSystemProvider CreateFileSystemProvider(IFileSystemApi originalFileSystem, FileSystemType fileSystemType, string rootPath)
        {
            // Passes an empty path prefix and null settings, so the provider runs on
            // FileSystemProviderSettings.Default.
            return CreateReadWriteFileSystemProvider(originalFileSystem, fileSystemType, rootPath, string.Empty, null);
        }

        public static ReadWriteFileSystemProvider CreateReadWriteFileSystemProvider(IFileSystemApi originalFileSystem, FileSystemType fileSystemType, string rootPath, string pathPrefix, FileSystemProviderSettings settings)
        {
            if (originalFileSystem == null)
                throw new ArgumentNullException("originalFileSystem");

            // Null settings fall back to the defaults. From here on, only the CreateSnapshot
            // result is read, both by the mount options and by the factory below.
            FileSystemProviderSettings effectiveSettings = (settings ?? FileSystemProviderSettings.Default).CreateSnapshot();
            // Writing is always allowed at mount level. Read-only behaviour comes only from the
            // wrapper applied in the factory.
            MountOptions options = new MountOptions
            {
                StrictChecks = effectiveSettings.EnableStrictChecks,
                AllowWrite = true,
                RegisterAsDrive = effectiveSettings.EnableRegistrationAsDrive,
            };

            // Nothing is mounted until the factory runs. It mounts first, then adds the read-only
            // wrapper if requested, then applies the decorators on top of that. It calls
            // Initialize last, on the outermost layer, which must implement IInitializable or the
            // cast throws.
            Func<IFileSystemCore> factory = () =>
            {
                IFileSystemCore fileSystem = MountedFileSystem.Create(rootPath, originalFileSystem, pathPrefix, options);
                if (fileSystemType == FileSystemType.ReadOnly)
                    fileSystem = ReadOnlyFileSystem.Wrap(fileSystem);
                fileSystem = FileSystemDecorators.Apply(effectiveSettings, fileSystem);
                ((IInitializable)fileSystem).Initialize();
                return fileSystem;
            };

            // The core is built eagerly here. The Lazy only returns this same instance, so every
            // call to CreateReadWriteFileSystemProvider yields a separate core.
            FileSystemProviderCore providerCore = new FileSystemProviderCore(factory, (FileSystemProvider)null, effectiveSettings);
            return new LazyReadWriteFileSystemProvider(new Lazy<FileSystemProviderCore>(() => providerCore));
        }

        public static Stream OpenStream(this IFileSystemApi filesystem, string filePath, NodeContentAccess access)
        {
            if (filesystem == null)
                throw new ArgumentNullException("filesystem");

            // A null or empty path is rejected before any file-system call.
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException("filePath");

            // The access value is mapped first, so an unmapped value throws before any content is
            // opened.
            FileContentAccessMode mode = ToFileContentAccessMode(access);
            // The content is opened first and the node details are read afterwards, and both are
            // handed to the stream together with the mode.
            IFileContent content = filesystem.OpenContent(filePath, ContentOpenMode.Open, mode);
            NodeDetails details = filesystem.GetNodeDetails(filePath);
            return new FileContentStream(content, details, mode);
        }

        internal static IFileSystemApi AsFileSystemApi(this IFileSystemAdapter adapter)
        {
            if (adapter == null)
                throw new ArgumentNullException("adapter");

            // Wraps the adapter rather than converting it, so a new wrapper is built on every
            // call.
            return new AdapterFileSystemApi(adapter);
        }

        private static Dictionary<SeekMethodCode, SeekOrigin> seekOriginLookup;
        private static Dictionary<SeekOrigin, SeekMethodCode> sessionCodeLookup;

        private static Dictionary<FileContentAccessMode, NodeContentAccess> accessCodeLookup;
        private static Dictionary<FileAccess, NodeContentAccess> valueLookup;

        private static Dictionary<NodeContentAccess, FileContentAccessMode> accessModeLookup;
    }
}
