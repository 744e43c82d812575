/*
 * Converts between the node-layer and standard enums for attributes, seek origins and content
 * access, builds read-write providers over an IFileSystem, and opens file streams. The static
 * constructor fills the lookup tables before any member runs. CreateProvider only prepares a
 * factory and a context; the node file system is built later, when that factory is invoked.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.IO.FileSystem.Internal
{
    [Preserve]
    internal static class FileSystemHelper
    {
        /// <summary>
        /// Lookup tables filled by Initialize from the static constructor. The two reverse tables
        /// are derived by inverting a forward table instead of being written out.
        /// </summary>
        private static Dictionary<SeekPosition, SeekOrigin> seekOriginByPosition;
        private static Dictionary<SeekOrigin, SeekPosition> positionBySeekOrigin;
        private static Dictionary<ContentAccess, NodeContentAccess> nodeAccessByContentAccess;
        private static Dictionary<FileAccess, NodeContentAccess> nodeAccessByFileAccess;
        private static Dictionary<NodeContentAccess, ContentAccess> contentAccessByNodeAccess;

        static FileSystemHelper()
        {
            Initialize();
        }

        /// <summary>
        /// Returns the argument unchanged, so the change of type rests on an implicit conversion
        /// from FileAttributes to NodeFileAttributes. ToFileAttributes relies on the reverse
        /// conversion.
        /// </summary>
        [Preserve]
        public static NodeFileAttributes ToNodeAttributes(FileAttributes attributes)
        {
            return attributes;
        }

        [Preserve]
        public static FileAttributes ToFileAttributes(NodeFileAttributes attributes)
        {
            return attributes;
        }

        /// <summary>
        /// This is a dictionary lookup, so a value outside Begin, Current and End, such as a cast
        /// integer, throws KeyNotFoundException. The other To* converters behave the same way for
        /// their three values.
        /// </summary>
        public static SeekPosition ToSeekPosition(SeekOrigin origin)
        {
            return positionBySeekOrigin[origin];
        }

        public static SeekOrigin ToSeekOrigin(SeekPosition position)
        {
            return seekOriginByPosition[position];
        }

        public static NodeContentAccess ToNodeContentAccess(FileAccess access)
        {
            return nodeAccessByFileAccess[access];
        }

        public static NodeContentAccess ToNodeContentAccess(ContentAccess access)
        {
            return nodeAccessByContentAccess[access];
        }

        public static ContentAccess ToContentAccess(NodeContentAccess access)
        {
            return contentAccessByNodeAccess[access];
        }

        /// <summary>
        /// Passes an empty name and null settings, so the defaults apply. The result of the other
        /// overload is returned under the FileSystemProvider type.
        /// </summary>
        public static FileSystemProvider CreateProvider(IFileSystem originalFileSystem, FileSystemType type, string rootPath)
        {
            return CreateProvider(originalFileSystem, type, rootPath, string.Empty, null);
        }

        public static ReadWriteFileSystemProvider CreateProvider(IFileSystem originalFileSystem, FileSystemType type, string rootPath, string name, FileSystemProviderSettings settings)
        {
            if (originalFileSystem == null)
            {
                throw new ArgumentNullException("originalFileSystem");
            }

            // Null settings fall back to the defaults. The options, the factory and the context
            // all read the Clone result, not the caller's object.
            FileSystemProviderSettings effectiveSettings = (settings ?? FileSystemProviderSettings.Default).Clone();
            FileSystemOptions options = new FileSystemOptions
            {
                StrictChecks = effectiveSettings.EnableStrictChecks,
                IsManaged = true,
                RegisterAsDrive = effectiveSettings.EnableRegistrationAsDrive
            };

            // Only stored here; this method never runs it. When invoked, it creates the node file
            // system, wraps it read-only for FileSystemType.ReadOnly, applies the settings on the
            // outside, and then calls Initialize. That call throws InvalidCastException if the
            // final object does not implement IInitializable.
            Function<INodeFileSystem> factory = () =>
            {
                INodeFileSystem nodeFileSystem = NodeFileSystemFactory.Create(rootPath, originalFileSystem, name, options);
                if (type == FileSystemType.ReadOnly)
                {
                    nodeFileSystem = ReadOnlyNodeFileSystem.Wrap(nodeFileSystem);
                }
                nodeFileSystem = SettingsNodeFileSystem.Apply(effectiveSettings, nodeFileSystem);
                ((IInitializable)nodeFileSystem).Initialize();
                return nodeFileSystem;
            };

            ProviderContext context = new ProviderContext(factory, (FileSystemProvider)null, effectiveSettings);
            // The context already exists, so the Deferred's lambda only hands back that same
            // object.
            return new NodeFileSystemProvider(new Deferred<ProviderContext>(() => context));
        }

        [Preserve]
        public static Stream OpenStream(IFileSystem filesystem, string filePath, NodeContentAccess access)
        {
            if (filesystem == null)
            {
                throw new ArgumentNullException("filesystem");
            }
            // Null and empty paths are rejected alike with ArgumentException, whose message is the
            // parameter name.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("filePath");
            }

            ContentAccess contentAccess = ToContentAccess(access);
            IFileHandle handle = filesystem.OpenFile(filePath, OpenMode.Open, contentAccess);
            // A handle that can supply its own stream is used directly. Any other handle is
            // wrapped, with its length read once here at open time.
            IStreamFileHandle streamHandle = handle as IStreamFileHandle;
            if (streamHandle != null)
            {
                return streamHandle.GetStream();
            }

            long length = handle.Length;
            return new FileHandleStream(handle, length, contentAccess);
        }

        [Preserve]
        internal static IFileSystem FromAdapter(IFileSystemAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }
            return new AdapterFileSystem(adapter);
        }

        private static void Initialize()
        {
            InitializeSeekMaps();
            InitializeAccessMaps();
        }

        private static void InitializeSeekMaps()
        {
            seekOriginByPosition = new Dictionary<SeekPosition, SeekOrigin>
            {
                { SeekPosition.Begin, SeekOrigin.Begin },
                { SeekPosition.Current, SeekOrigin.Current },
                { SeekPosition.End, SeekOrigin.End }
            };
            // Inverting works because Begin, Current and End map to distinct SeekOrigin values, so
            // each becomes exactly one key.
            positionBySeekOrigin = EnumerableHelper.ToDictionary<KeyValuePair<SeekPosition, SeekOrigin>, SeekOrigin, SeekPosition>(
                seekOriginByPosition,
                pair => pair.Value,
                pair => pair.Key);
        }

        private static void InitializeAccessMaps()
        {
            nodeAccessByFileAccess = new Dictionary<FileAccess, NodeContentAccess>
            {
                { FileAccess.Read, NodeContentAccess.Read },
                { FileAccess.Write, NodeContentAccess.Write },
                { FileAccess.ReadWrite, NodeContentAccess.ReadWrite }
            };
            nodeAccessByContentAccess = new Dictionary<ContentAccess, NodeContentAccess>
            {
                { ContentAccess.Read, NodeContentAccess.Read },
                { ContentAccess.Write, NodeContentAccess.Write },
                { ContentAccess.ReadWrite, NodeContentAccess.ReadWrite }
            };
            // Only the ContentAccess table is inverted, so there is no conversion from
            // NodeContentAccess back to FileAccess.
            contentAccessByNodeAccess = EnumerableHelper.ToDictionary<KeyValuePair<ContentAccess, NodeContentAccess>, NodeContentAccess, ContentAccess>(
                nodeAccessByContentAccess,
                pair => pair.Value,
                pair => pair.Key);
        }
    }
}
