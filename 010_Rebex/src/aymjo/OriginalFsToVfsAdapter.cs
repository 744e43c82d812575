namespace aymjo
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Rebex.IO;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Represents a virtual file system adapter to the existing
    /// original file system passed in constructor.
    /// </summary>
    /// 
    /// <remarks>
    /// Items of the original file system whose names start with
    /// <see cref="LINK_PREFIX"/> are exposed as link nodes without the prefix.
    /// When a root node path is given, all paths are resolved below it.
    /// </remarks>
    internal class OriginalFsToVfsAdapter : VfsProviderBase
    {
        #region Constants

        /// <summary>
        /// String representation of the adapter.
        /// </summary>
        private const string BASE_CLASS_NAME = "OriginalFsToVfsAdapter";

        /// <summary>
        /// Prefix for the names of original items that are exposed as links.
        /// </summary>
        public const string LINK_PREFIX = "REBEX_VFS_LINK_";

        // key of the cached original item info in the node info
        private const string INFO_KEY = "___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__";

        #endregion

        #region Fields

        // wrapped file system
        private readonly IOriginalFS originalFs;

        // path to the root node in the original file system
        private readonly string vfsRootNode;

        // "true" if the root node path ends with a drive separator
        private bool actsAsOriginalFs;

        // root node path returned for paths that it starts with
        private string originalStructureAlias;

        // root directory of the virtual file system
        private VfsDirectoryNode rootDirectory;
        #endregion


        #region Constructor / destructor

        internal OriginalFsToVfsAdapter(
            string path,
            string vfsRootNode,
            IOriginalFS originalFs,
            FileSystemOptions options,
            params FileSystemNode[] nodes)
            : base(path, options, nodes)
        {
            // The parameter name in the exception does not match the argument name, so callers
            // catching it by ParamName must use "fileSystem".
            if (originalFs == null)
                throw new ArgumentNullException("fileSystem");

            // Content is streamed straight from the original item by default; setting this to true
            // makes every read copy the whole file into memory first.
            this.BufferContent = false;

            // An empty or null root means paths are passed to the original file system unchanged;
            // otherwise the root is cleaned and normalized once here so later combining stays
            // consistent.
            this.vfsRootNode = string.IsNullOrEmpty(vfsRootNode)
               ? System.String.Empty
               : VfsPathUtil.Normalize(VfsPathUtil.CleanPath(vfsRootNode));


            // Must run after vfsRootNode is set, because it inspects the normalized root for a
            // trailing drive separator.
            SetUpVfsRoot();

            this.originalFs = originalFs;

            // The root directory node is built last, once the original file system and root
            // settings are in place.
            InitRootDirectory();
        }

        internal OriginalFsToVfsAdapter(
            string path, IOriginalFS originalFs, FileSystemOptions options)
            : this(path, String.Empty, originalFs, options)
        {
        }

        #endregion

        /// <summary>
        /// Gets the object string representation.
        /// </summary>
        /// <returns>
        /// String representation of the object
        /// </returns>
        public override string ToString()
        {
            return BASE_CLASS_NAME;
        }


        #region Adapters factory methods

        public static OriginalFsToVfsAdapter Create(
            string path,
            IOriginalFS originalFs,
            string vfsRootNode,
            FileSystemOptions options)
        {
            return new OriginalFsToVfsAdapter(
                path, vfsRootNode, originalFs, options);
        }

        public static OriginalFsToVfsAdapter Create(
            string path,
            IOriginalFS originalFs,
            string vfsRootNode)
        {
            return Create(path, originalFs, vfsRootNode, null);
        }

        public static OriginalFsToVfsAdapter Create(
            string path,
            string vfsRootNode)
        {
            return new OriginalFsToVfsAdapter(
                path,
                vfsRootNode,
                new LocalDirectoryAdapter(),
                null);
        }

        public static OriginalFsToVfsAdapter CreateWin(
            string path,
            string vfsRootNode)
        {
            return new OriginalFsToVfsAdapter(
                path,
                vfsRootNode,
                new WindowsFileSystemAdapter(),
                null);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether file contents are read
        /// into memory before they are returned.
        /// </summary>
        public bool BufferContent { get; set; }

        #endregion

        #region Base inherited methods

        /// <summary>
        /// Retrieves attributes for the given node.
        /// </summary>
        /// <param name="node">
        /// Node in the virtual file system
        /// </param>
        /// <returns>
        /// New <see cref="NodeAttributes"/> with data from the original item
        /// </returns>
        protected override NodeAttributes OnGetAttributes(FileSystemNode node)
        {
            // The info may come from the node's cache or from a fresh lookup; null means the item
            // no longer exists in the original file system.
            ItemInfo itemInfo = GetItemInfo(node);

            if (itemInfo == null)
            {
                // A missing item still yields attributes, so callers never see null here.
                return new NodeAttributes(FileAttributes.Normal);
            }

            FileAttributes atts = itemInfo.ItemType == ItemType.Directory
                ? FileAttributes.Directory
                : FileAttributes.Normal;

            FileAttributes origAtts = OriginalFsHelper.ToFileAttributes(itemInfo.Attributes);

            // Normal must not be combined with other flags, so the type flag alone is returned
            // when the original item has no extra attributes.
            if (origAtts == FileAttributes.Normal)
            {
                return new NodeAttributes(atts);
            }

            atts = atts | origAtts;

            return new NodeAttributes(atts);
        }

        /// <summary>
        /// Gets capabilities of the provider adjusted to the features
        /// of the original file system.
        /// </summary>
        protected override ProviderCapabilities OnGetCapabilities()
        {
            ProviderCapabilities capabilities = base.OnGetCapabilities();

            // Outside Windows the provider reports case-sensitive names, matching typical
            // non-Windows file systems.
            if (RuntimeInfo.Platform != PlatformKind.Windows)
            {
                capabilities = capabilities.SetCaseInsensitive(false);
            }

            // Features of the wrapped file system are merged into the capabilities on every call,
            // so changes in the original are picked up.
            OriginalFsFeatures features = originalFs.GetFeatures();
            capabilities = capabilities.WithFeatures(features.Flags);

            return capabilities;
        }

        /// <summary>
        /// Gets time info for the given node.
        /// </summary>
        /// <param name="node">
        /// Node in the virtual file system
        /// </param>
        /// <returns>
        /// New <see cref="NodeTimeInfo"/> with data from the original item
        /// </returns>
        protected override NodeTimeInfo OnGetTimeInfo(FileSystemNode node)
        {
            ItemInfo itemInfo = GetItemInfo(node);

            // A missing item gives a time info with all three times null rather than failing.
            return itemInfo != null
                ? new NodeTimeInfo(
                    itemInfo.CreationTime,
                    itemInfo.LastAccessTime,
                    itemInfo.LastWriteTime)
                : new NodeTimeInfo(null, null, null);
        }

        /// <summary>
        /// Creates directory in the original file system.
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="child">New directory node</param>
        /// <returns>New directory node</returns>
        protected override FileSystemNode OnCreateDirectory(
            VfsDirectoryNode parent, VfsDirectoryNode child)
        {
            // The virtual path is converted to native form and then rebased below the root node
            // before reaching the original file system.
            this.originalFs.CreateDirectory(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(child.Path.StringPath)));

            // The child node is returned as given; its cached info is filled lazily on first
            // attribute or size query.
            return child;
        }

        /// <summary>
        /// Creates file in the original file system.
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="child">New file node</param>
        /// <returns>New file node</returns>
        protected override FileSystemNode OnCreateFile(
            VfsDirectoryNode parent, VfsFileNode child)
        {
            ((OriginalFsResource)this.originalFs.Open(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(child.Path.StringPath)),
                OpenMode.CreateNew,
                AccessMode.ReadWrite)).Close(true);

            // The new file is created empty and its handle closed at once, so no open handle
            // outlives the call.
            return child;
        }

        /// <summary>
        /// Creates link as a prefixed file in the original file system.
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="child">New link node</param>
        /// <returns>New link node</returns>
        protected override FileSystemNode OnCreateLink(
            VfsDirectoryNode parent, VfsLinkNode child)
        {
            ((OriginalFsResource)this.originalFs.Open(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(ToLinkPath(child.Path).StringPath)),
                OpenMode.CreateNew,
                AccessMode.ReadWrite)).Close(true);

            // Links are stored as empty files whose names carry LINK_PREFIX, for example link "a"
            // is stored as "REBEX_VFS_LINK_a".
            return child;
        }

        /// <summary>
        /// Finds child node with the given name. If no item of that name
        /// exists, a link item is looked up.
        /// </summary>
        /// <param name="name">Child name</param>
        /// <param name="parent">Parent node</param>
        /// <returns>Found node or null</returns>
        protected override FileSystemNode OnFindNode(string name, VfsDirectoryNode parent)
        {
            // The plain name is tried first, so a real item hides a link of the same visible name.
            FileSystemPath path = parent.Path.Combine(name);
            ItemInfo itemInfo = GetItemInfo(path.StringPath);
            bool isLink = false;

            if (itemInfo == null)
            {
                // Only when no plain item exists is the prefixed link item looked up.
                isLink = true;
                FileSystemPath linkPath = ToLinkPath(path);
                itemInfo = GetItemInfo(linkPath.StringPath);
            }

            if (itemInfo != null)
            {
                // May still return null when the item is neither file nor directory.
                return CreateNodeFromInfo(name, parent, isLink, itemInfo);
            }

            return null;
        }

        /// <summary>
        /// Enumerates child nodes of the given type.
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="nodeType">Requested node types</param>
        /// <returns>Child nodes</returns>
        protected override IEnumerable<FileSystemNode> OnGetChildren(
            VfsDirectoryNode parent, NodeType nodeType)
        {
            // The enumerator is declared outside the try so the finally block can close it even if
            // enumeration stops early.
            IItemEnumerator items = null;

            try
            {
                // The root node needs its full path, since its string path alone does not form a
                // usable native path.
                string parentPath = parent.Path.IsRootPath
                    ? parent.Path.GetFullPath()
                    : VfsPathUtil.ToNativePath(parent.Path.StringPath);

                // An empty mask is passed, so every item of the directory is listed and filtering
                // happens below.
                items = this.originalFs.GetItems(GetOriginalFsPath(parentPath), string.Empty);

                ItemInfo itemInfo = items.Next();

                while (itemInfo != null)
                {
                    string itemName = itemInfo.Name;
                    string name = itemInfo.Name;
                    bool isLink = false;

                    // Prefixed items are reported under their visible name with the prefix
                    // stripped.
                    if (IsLinkName(itemName))
                    {
                        isLink = true;
                        name = RemoveLinkPrefix(itemName);
                    }

                    // Entries of other node types and the "." and ".." entries are skipped here.
                    if (IsSeekedNode(nodeType, itemInfo, isLink))
                    {
                        yield return CreateNodeFromInfo(name, parent, isLink, itemInfo);
                    }

                    itemInfo = items.Next();
                }
            }
            finally
            {
                // Runs also when the caller abandons the iteration, because disposing the iterator
                // executes this finally block.
                if (items != null)
                {
                    ((OriginalFsResource)items).Close(true);
                }
            }
        }

        /// <summary>
        /// Deletes node in the original file system.
        /// </summary>
        protected override FileSystemNode DeleteNode(FileSystemNode node)
        {
            // Links must be checked before files, since their stored item is the prefixed file
            // rather than the visible path.
            if (node.IsLink)
            {
                FileSystemPath linkPath = ToLinkPath(node.Path);
                originalFs.DeleteFile(
                    GetOriginalFsPath(VfsPathUtil.ToNativePath(linkPath.StringPath)));
            }
            else if (node.IsFile)
            {
                originalFs.DeleteFile(
                    GetOriginalFsPath(VfsPathUtil.ToNativePath(node.Path.StringPath)));
            }
            else
            {
                // Anything that is neither link nor file is treated as a directory.
                originalFs.DeleteDirectory(
                    GetOriginalFsPath(VfsPathUtil.ToNativePath(node.Path.StringPath)));
            }

            return node;
        }

        /// <summary>
        /// Checks node's existence.
        /// </summary>
        protected override bool NodeExists(FileSystemNode node)
        {
            // The root always exists even when the original file system has no item for it.
            if (node.Path.Equals(RootPath))
            {
                return true;
            }

            return this.GetItemInfo(node) != null;
        }

        /// <summary>
        /// Retrieves node size
        /// </summary>
        /// <param name="node"> Node whose size is required</param>
        /// <returns>Node content size</returns>
        protected override long GetNodeSize(FileSystemNode node)
        {
            ItemInfo itemInfo = this.GetItemInfo(node);

            // A missing item reports size 0 rather than failing.
            return itemInfo == null
                ? 0L
                : itemInfo.Length;
        }

        /// <summary>
        /// Gets node's contents.
        /// </summary>
        /// <param name="node">Node that contain these contents</param>
        /// <param name="parameters">Content parameters</param>
        /// <returns>Node content</returns>
        protected override NodeContent OnGetContent(
            FileSystemNode node, NodeContentParameters parameters)
        {
            // Directories have no content; an empty content is returned instead of opening the
            // original item.
            if (node.IsDirectory)
            {
                return NodeContent.CreateEmptyContent();
            }

            FileSystemPath path = node.Path;

            if (node.IsLink)
            {
                path = ToLinkPath(path);
            }

            string filePath = GetOriginalFsPath(VfsPathUtil.ToNativePath(path.StringPath));

            // With BufferContent the file is fully read into a memory stream and the original
            // handle is closed before returning; otherwise the returned stream keeps the original
            // item open.
            Stream stream =
                this.BufferContent
                    ? CreateContent(filePath)
                    : OriginalFsHelper.OpenStream(
                        this.originalFs,
                        filePath,
                        parameters.AccessType);

            return NodeContent.CreateImmediateWriteContent(stream);
        }

        /// <summary>
        /// Gets root directory of the virtual file system.
        /// </summary>
        protected override VfsDirectoryNode OnGetRootDirectory()
        {
            return this.rootDirectory;
        }

        /// <summary>
        /// Renames node in the original file system.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="newName">The new name.</param>
        /// <returns>New FileSystemNode instance</returns>
        protected override FileSystemNode RenameNode(
            FileSystemNode node, string newName)
        {
            FileSystemPath path = node.Path;
            // The renamed node stays in the same parent; only the last name changes.
            FileSystemPath newPath = path.Parent.Combine(newName);

            // For links both old and new paths get the prefix, so the stored file is renamed, not
            // a nonexistent plain item.
            if (node.IsLink)
            {
                path = ToLinkPath(path);
                newPath = ToLinkPath(newPath);
            }

            this.originalFs.Move(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(path.StringPath)),
                GetOriginalFsPath(VfsPathUtil.ToNativePath(newPath.StringPath)));

            // A new node object is returned; the old one still carries the previous path.
            return this.CreateNode(
                node.NodeType, newName, (VfsDirectoryNode)node.Parent, GetNodeData(node));
        }

        /// <summary>
        /// Moves node of this file system to another directory.
        /// </summary>
        /// <param name="node">Node to move</param>
        /// <param name="targetDirectory">New parent</param>
        /// <returns>Result node</returns>
        protected override FileSystemNode OnMoveNode(
            FileSystemNode node, FileSystemNode targetDirectory)
        {
            // Moves into links, from another file system, or from the default file system fall
            // back to the base copy-and-delete handling; only moves within this adapter use the
            // original Move.
            if (targetDirectory.IsLink
                || node.FileSystem != this
                || node.FileSystem == DefaultFileSystem)
            {
                return base.OnMoveNode(node, targetDirectory);
            }

            FileSystemPath path = node.Path;
            // The node keeps its name; only its parent changes.
            FileSystemPath newPath = targetDirectory.Path.Combine(node.Name);

            if (node.IsLink)
            {
                path = ToLinkPath(path);
                newPath = ToLinkPath(newPath);
            }

            this.originalFs.Move(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(path.StringPath)),
                GetOriginalFsPath(VfsPathUtil.ToNativePath(newPath.StringPath)));

            return this.CreateNode(
                node.NodeType, node.Name, (VfsDirectoryNode)targetDirectory, GetNodeData(node));
        }

        /// <summary>
        /// Sets node's contents.
        /// </summary>
        /// <param name="node">Node that will contain these contents</param>
        /// <param name="nodeContent">Node content</param>
        /// <returns>Node</returns>
        protected override FileSystemNode OnSetContent(
            FileSystemNode node, NodeContent nodeContent)
        {
            // Setting content on a directory is ignored and the node is returned unchanged.
            if (node.IsDirectory)
            {
                return node;
            }

            FileSystemPath path = node.Path;

            if (node.IsLink)
            {
                path = ToLinkPath(path);
            }

            string correctPath = GetOriginalFsPath(VfsPathUtil.ToNativePath(path.StringPath));

            // Content is written through the original file system; the node's cached info is not
            // refreshed here.
            SetContent(correctPath, nodeContent.GetStream());

            return node;
        }

        
        protected override FileSystemNode OnSetAttributes(FileSystemNode node, NodeAttributes attributes)
        {
            // The current info is read first so that type, name, length and times are kept while
            // only the attributes change.
            ItemInfo itemInfo = GetItemInfo(node);

            ItemAttributes itemAttributes =
                OriginalFsHelper.FromFileAttributes(attributes.FileAttributes);

            var info = new ItemInfo(
                itemInfo.ItemType,
                itemAttributes,
                itemInfo.Name,
                itemInfo.Length,
                itemInfo.CreationTime,
                itemInfo.LastWriteTime,
                itemInfo.LastAccessTime);

            this.originalFs.SetInfo(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(
                    (node.IsLink ? ToLinkPath(node.Path) : node.Path).StringPath)), 
                info);

            return node;
        }

        protected override FileSystemNode OnSetTimeInfo(FileSystemNode node, NodeTimeInfo nodeTimeInfo)
        {
            // The current info supplies type, attributes, name and length; only the three times
            // are replaced.
            ItemInfo itemInfo = GetItemInfo(node);

            var info = new ItemInfo(
                itemInfo.ItemType,
                itemInfo.Attributes,
                itemInfo.Name,
                itemInfo.Length,
                nodeTimeInfo.CreationTime,
                nodeTimeInfo.LastWriteTime,
                nodeTimeInfo.LastAccessTime);

            this.originalFs.SetInfo(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(
                    (node.IsLink ? ToLinkPath(node.Path) : node.Path).StringPath)),
                info);

            return node;
        }
        #endregion

        #region Service methods

        #region Common methods

        /// <summary>
        /// Uses the root node path as alias for matching paths
        /// when it ends with a drive separator.
        /// </summary>
        private void SetUpVfsRoot()
        {
            // Only a root ending with ":" (a drive, such as "C:") enables the alias behaviour.
            if(!this.vfsRootNode.EndsWith(":"))
            {
                return;
            }

            this.actsAsOriginalFs = true;
            // The alias is the drive root with a trailing separator, so "C:" becomes a path such
            // as "C:/" used for paths that are a prefix of it.
            this.originalStructureAlias = VfsPathUtil.AddVfsPathSeparator(this.vfsRootNode);
        }

        /// <summary>
        /// Initializes the root directory node
        /// </summary>
        private void InitRootDirectory()
        {
            // The root directory has no parent and is created once per adapter.
            this.rootDirectory = new VirtualDirectoryNode(
                RootName, null, this, null, true, null, null);
        }

        /// <summary>
        /// Writes type, attributes, name and times of the node
        /// to the original item.
        /// </summary>
        /// <param name="node">
        /// Node whose data is stored
        /// </param>
        private void SaveNodeInfo(FileSystemNode node)
        {
            // Length is passed as null because it is not taken from the node.
            var info = new ItemInfo(
                node.IsDirectory ? ItemType.Directory : ItemType.File,
                OriginalFsHelper.FromFileAttributes(node.Attributes.FileAttributes),
                node.Name,
                null,
                node.TimeInfo.CreationTime,
                node.TimeInfo.LastWriteTime,
                node.TimeInfo.LastAccessTime);

            this.originalFs.SetInfo(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(node.Path.StringPath)),
                info);
        }

        /// <summary>
        /// Creates link, directory or file node for the original item.
        /// </summary>
        /// <param name="name">
        /// Node name
        /// </param>
        /// <param name="parent">
        /// Parent node
        /// </param>
        /// <param name="isLink">
        /// "true" if the item is exposed as link
        /// </param>
        /// <param name="itemInfo">
        /// Original item info
        /// </param>
        /// <returns>
        /// New node or null
        /// </returns>
        private FileSystemNode CreateNodeFromInfo(
            string name,
            VfsDirectoryNode parent,
            bool isLink,
            ItemInfo itemInfo)
        {
            if (isLink)
            {
                // Link nodes need the LinkInfoKey entry to be recognized as links, plus the cached
                // item info.
                var linkInfo = new NodeInfoCollection();
                linkInfo.Add(LinkInfoKey, null);
                linkInfo.Add(INFO_KEY, itemInfo);
                return this.CreateLinkNode(name, parent, linkInfo);
            }

            var nodeInfo = new NodeInfoCollection();
            nodeInfo.Add(INFO_KEY, itemInfo);

            if (IsDirectoryItem(itemInfo))
            {
                return this.CreateDirectoryNode(name, parent, nodeInfo);
            }

            // Items that are neither directory nor file produce no node.
            return IsFileItem(itemInfo)
                ? this.CreateFileNode(name, parent, nodeInfo)
                : null;
        }

        /// <summary>
        /// Checks whether the original item is of a requested node type
        /// </summary>
        /// <param name="typeInfo">
        /// Requested node types
        /// </param>
        /// <param name="itemInfo">
        /// Original item info
        /// </param>
        /// <param name="isLink">
        /// "true" if the item is exposed as link
        /// </param>
        /// <returns>
        /// True if the item should be listed
        /// </returns>
        private bool IsSeekedNode(
            NodeType typeInfo, ItemInfo itemInfo, bool isLink)
        {
            // The "." and ".." entries some file systems list are never exposed as children.
            if (itemInfo.Name.Equals(".", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (itemInfo.Name.Equals("..", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Directories are checked first, so a prefixed directory is listed as a directory when
            // directories are requested.
            if (itemInfo.ItemType == ItemType.Directory
                && (typeInfo & NodeType.Directory) != 0)
            {
                return true;
            }

            if (isLink && (typeInfo & NodeType.Link) != 0)
            {
                return true;
            }

            // A link is not listed as a file when only files are requested.
            if (isLink)
            {
                return false;
            }

            if (itemInfo.ItemType == ItemType.File)
            {
                return (typeInfo & NodeType.File) != 0;
            }

            return false;
        }

        private static bool IsFileItem(ItemInfo itemInfo)
        {
            return itemInfo.ItemType == ItemType.File;
        }

        private static bool IsDirectoryItem(ItemInfo itemInfo)
        {
            return itemInfo.ItemType == ItemType.Directory;
        }

        #endregion

        #region File system content operations

        /// <summary>
        /// Reads the whole content of the original file into memory
        /// </summary>
        /// <param name="path">
        /// Path to original node location (in original file system)
        /// </param>
        /// <returns>
        /// Memory stream with the content
        /// </returns>
        private Stream CreateContent(string path)
        {
            const int BUF_SIZE = 1024;

            byte[] buffer = new byte[BUF_SIZE];
            IOriginalFsStream output = null;

            try
            {
                // The whole file is copied in 1024-byte chunks into memory.
                output = this.originalFs.Open(path, OpenMode.Open, AccessMode.Read);

                var result = new MemoryStream();

                int length = 0;
                while ((length = output.Read(buffer, 0, buffer.Length)) > 0x00)
                {
                    result.Write(buffer, 0, length);
                }

                // The position is rewound so the caller reads from the start.
                result.Position = 0;

                return result;
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if (output != null)
                {
                    ((OriginalFsResource)output).Close(true);
                }
            }
        }

        /// <summary>
        /// Writes data to the original file
        /// </summary>
        /// <param name="path">
        /// Node content path
        /// </param>
        /// <param name="input">
        /// Stream with new content for node
        /// </param>
        private void SetContent(string path, Stream input)
        {
            IOriginalFsStream output = null;
            try
            {
                // Create mode truncates an existing file, so the old content is replaced.
                output = this.originalFs.Open(path, OpenMode.Create, AccessMode.Write);

                // Despite its name, this check is true when the input is empty; then only the
                // length is set to 0 and no data is copied.
                if (WasDataWritten(input, output))
                {
                    ((OriginalFsResource)output).UpdateInfo(
                        new ItemInfo(null, null, null, 0L, null, null, null));
                    return;
                }

                var data = new byte[1024];

                int length;

                // The input is copied from its current position, so it must be positioned at the
                // start by the caller.
                while ((length = input.Read(data, 0, data.Length)) > 0x00)
                {
                    output.Write(data, 0x00, length);
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if (output != null)
                {
                    ((OriginalFsResource)output).Close(true);
                }
            }
        }

        /// <summary>
        /// Checks is stream with data for file empty
        /// </summary>
        /// <param name="input">
        /// Input stream with some data for file
        /// </param>
        /// <param name="output">
        /// Stream for writing
        /// </param>
        /// <returns>
        /// True if the input stream is empty
        /// </returns>
        private bool WasDataWritten(Stream input, IOriginalFsStream output)
        {
            // Requires a seekable input, since Length throws for streams that do not support it.
            return input.Length.Equals(0x00);
        }
        #endregion

        #region Path operations

        /// <summary>
        /// Removes link prefix from the node name
        /// </summary>
        /// <param name="fileSystemName">
        /// Node name
        /// </param>
        /// <returns>
        /// New node name
        /// </returns>
        private string RemoveLinkPrefix(string fileSystemName)
        {
            // StartsWith uses culture-sensitive comparison because no StringComparison is given.
            if (!fileSystemName.StartsWith(LINK_PREFIX))
            {
                return fileSystemName;
            }

            return
                fileSystemName.Substring(
                    LINK_PREFIX.Length);
        }

        /// <summary>
        /// Checks whether the name carries the link prefix
        /// </summary>
        private bool IsLinkName(string fileSystemName)
        {
            return fileSystemName.StartsWith(LINK_PREFIX);
        }

        /// <summary>
        /// Gets path of the original item that stores the link
        /// </summary>
        /// <param name="path">
        /// Link path
        /// </param>
        /// <returns>
        /// Path with the prefixed last name
        /// </returns>
        private FileSystemPath ToLinkPath(FileSystemPath path)
        {
            // Only the last name gets the prefix; parent directories keep their names.
            string linkName = LINK_PREFIX + path.Name;

            return path.Parent.Combine(linkName);
        }

        /// <summary>
        /// Resolves path against the root node path
        /// </summary>
        /// <param name="path">
        /// Path in the virtual file system
        /// </param>
        /// <returns>
        /// Path in the original file system
        /// </returns>
        private string GetOriginalFsPath(string path)
        {
            // No root means the path passes through unchanged.
            if (this.vfsRootNode == string.Empty)
            {
                return path;
            }

            // When the drive alias starts with the given path, such as "/" or "C:", the alias
            // itself is returned, so those paths map to the drive root.
            if (this.actsAsOriginalFs
                && this.originalStructureAlias.StartsWith(path))
            {
                return this.originalStructureAlias;
            }

            // All other paths are combined under the root and normalized, for example root
            // "C:/data" with "/a/b" becomes a path below "C:/data".
            return VfsPathUtil.Normalize(
                VfsPathUtil.Combine(this.vfsRootNode, path));
        }

        #endregion

        #region Node info operations

        /// <summary>
        /// Gets <see cref="ItemInfo"/> from node
        /// </summary>
        /// <param name="node">
        /// Node
        /// </param>
        /// <returns>
        /// <see cref="ItemInfo"/> object
        /// </returns>
        private ItemInfo GetItemInfo(FileSystemNode node)
        {
            object info;
            ItemInfo itemInfo;

            // Cached info is reused only while it still reports itself valid; otherwise it is
            // fetched again.
            node.Info.TryGetValue(INFO_KEY, out info);
            itemInfo = info as ItemInfo;

            if (itemInfo != null
                && itemInfo.IsValid)
            {
                return itemInfo;
            }

            FileSystemPath path = node.Path;

            // Links are looked up through their prefixed stored item.
            if (node.IsLink)
            {
                path = ToLinkPath(path);
            }

            itemInfo = GetItemInfo(
                VfsPathUtil.ToNativePath(path.StringPath));

            // A missing item is not cached, so the next call asks the original file system again.
            if(itemInfo == null)
            {
                return null;
            }

            // The fresh info replaces any stale cached entry on the node.
            node.Info[INFO_KEY] = itemInfo;

            return itemInfo;
        }

        /// <summary>
        /// Gets <see cref="ItemInfo"/> for file/directory with given path
        /// in the original file system
        /// </summary>
        /// <param name="path">
        /// Path to the file system node
        /// </param>
        /// <returns>
        /// <see cref="ItemInfo"/> object or null
        /// </returns>
        private ItemInfo GetItemInfo(string path)
        {
            // The path is converted to native form again before rebasing.
            return this.originalFs.GetInfo(
                GetOriginalFsPath(VfsPathUtil.ToNativePath(path)));
        }

        #endregion
        #endregion
    }
}
