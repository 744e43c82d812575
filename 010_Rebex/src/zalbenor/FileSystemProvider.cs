/*
 * Wraps nodes of a virtual file system tree as public DirectoryNode and FileNode objects. It also
 * adds extension methods that move between those nodes, the info objects ksesq and VFileInfo, and
 * the drive info chenn. Each node first resolves itself through zcnso, following a link to its
 * target when ekxex is set. It then lists children, builds info objects or reaches the provider
 * from the resolved object. Members that build info or drive objects first check znwed.nhcvu and
 * throw InvalidOperationException when it returns null, with a message that points at
 * FileSystemProviderSettings.EnableRegistrationAsDrive.
 */
namespace zalbenor {

    using System;

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    #region DirectoryNode
    /// <summary>
    /// The public constructor builds a node of kind zwnbw.jmire with Normal attributes by default
    /// and passes true as the last base argument when there is no parent. The internal constructor
    /// wraps an existing bswza.
    /// </summary>
    public class DirectoryNode : otmvj
    {
        const string DirectoryInfoNotAvailableMessage = "VDirectoryInfo object does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        internal DirectoryNode(bswza node, cywyr provider, string name = null) : base(node, provider, name) { }


        public DirectoryNode(string path, DirectoryNode parent, betnd info = null, mrmha attributes = null) : base(path, zwnbw.jmire, parent, info, attributes ?? new mrmha(System.IO.FileAttributes.Normal), parent == null) { }
        internal yabdk ResolveDirectory()
        {
            // When ekxex is set, the directory is the target returned by yahka. The result is
            // null when the object is not a yabdk.
            var node = zcnso();
            yabdk directory = null;
            if (node.ekxex)
                directory = ((fataz)node).yahka() as yabdk;
            else directory = node as yabdk;
            return directory;
        }

        /// <summary>
        /// ResolveDirectory runs at call time, but the children are read only when the result is
        /// enumerated. The wrapped xgpqv children come first, then the wnngz(zwnbw._tflo) children
        /// whose zccsf is true, cast to DirectoryNode.
        /// </summary>
        public IEnumerable<DirectoryNode> GetDirectories()
        {
            var directory = this.ResolveDirectory();
            return directory.xgpqv().Select(child => abzuf.jkvmh<DirectoryNode>(child))
                .Concat(((bswza)directory).wnngz(zwnbw._tflo).Select(child => abzuf.jkvmh<otmvj>(child)).Where(child => child.zccsf).Cast<DirectoryNode>());
        }
        /// <summary>
        /// Wraps each enpxi entry as a FileNode; as with GetDirectories, the sequence is evaluated
        /// on enumeration.
        /// </summary>
        public IEnumerable<FileNode> GetFiles()
        {
            return this.ResolveDirectory().enpxi().Select(file => abzuf.jkvmh<FileNode>(file));
        }
        /// <summary>
        /// A null argument throws before anything is resolved. Otherwise the given node's zcnso
        /// result is looked up among this directory's children with nijsf, and the result is
        /// wrapped.
        /// </summary>
        internal otmvj ResolveChild(otmvj node)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            var directory = this.ResolveDirectory();
            var childNode = node.zcnso();
            return abzuf.jkvmh<otmvj>(directory.nijsf(childNode));
        }

        /// <summary>
        /// The provider object is looked up now, but cywyr.pltej runs only when the Lazy value is
        /// first read inside gkptl.
        /// </summary>
        public pldmw GetFileSystemProvider()
        {
            var provider = this.ResolveDirectory().zeghf() as ileco;
            return new gkptl(new Lazy<cywyr>(() => cywyr.pltej(provider)));
        }
        /// <summary>
        /// Checks znwed.nhcvu on the directory's ixlaf.neret before it builds the info object.
        /// </summary>
        public ksesq GetVDirectoryInfo()
        {
            var directory = this.ResolveDirectory();
            if (znwed.nhcvu(directory.ixlaf.neret) == null)
                throw new InvalidOperationException(DirectoryInfoNotAvailableMessage);
            return new ksesq(directory);
        }
    }
    #endregion
    #region FileNode
    /// <summary>
    /// Same shape as DirectoryNode but for files: kind zwnbw.jevfl, Normal attributes by default,
    /// and false as the last base argument whatever the parent.
    /// </summary>
    public class FileNode : otmvj
    {
        private const string FileInfoNotAvailableMessage = "VFileInfo object does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";

        public FileNode(string path, DirectoryNode parent, betnd info = null, mrmha attributes = null) : base(path, zwnbw.jevfl, parent, info, attributes ?? new mrmha(System.IO.FileAttributes.Normal), false) { }
        internal FileNode(bswza node, cywyr provider, string name = null) : base(node, provider, name) { }
       

        /// <summary>
        /// Follows the link target when ekxex is set, and yields null if the resolved object is not
        /// a jevfl.
        /// </summary>
        internal jevfl ResolveFile()
        {
            var node = this.zcnso();
            jevfl file = null;
            if (node.ekxex)
                file = ((fataz)node).yahka() as jevfl;
            else file = node as jevfl;
            return file;
        }

        /// <summary>
        /// Returns a new info object over the resolved file node once znwed.nhcvu finds an entry
        /// for its ixlaf.neret.
        /// </summary>
        public VFileInfo GetVFileInfo()
        {
            jevfl file = this.ResolveFile();
            if (znwed.nhcvu(file.ixlaf.neret) == null)
                throw new InvalidOperationException(FileInfoNotAvailableMessage);
            return new VFileInfo(file);
        }
    }
    #endregion
    #region FileSystemProviderExtensions
    /// <summary>
    /// The two public methods share one check and differ only in the message and in whether the
    /// drive itself or its efsax root is returned.
    /// </summary>
    public static class FileSystemProviderExtensions
    {
        const string DriveNotAvailableMessage = "Associated VDriveInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        const string RootDirectoryNotAvailableMessage = "Root VDirectoryInfo object for the provided 'fileSystemProvider' does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        public static chenn GetVDriveInfo(this pldmw fileSystemProvider)                 { return CreateVDriveInfo(fileSystemProvider, DriveNotAvailableMessage);}
        public static ksesq GetRootVDirectoryInfo(this pldmw fileSystemProvider)         { return CreateVDriveInfo(fileSystemProvider, RootDirectoryNotAvailableMessage).efsax;}   


        /// <summary>
        /// Casts the provider to jqfjp to obtain the ileco behind it and checks znwed.nhcvu on its
        /// uasek. It then builds the drive info from the text of the ixlaf of the node returned by
        /// lqatu.
        /// </summary>
        private static chenn CreateVDriveInfo(pldmw fileSystemProvider, string errorMessage)
        {
            if (fileSystemProvider == null) throw new ArgumentNullException("fileSystemProvider");
            var provider = ((jqfjp)fileSystemProvider).iygvg<ileco>();
            if (znwed.nhcvu(((fgqyg)provider).uasek) == null)
                throw new InvalidOperationException(errorMessage);
            return new chenn(((bswza)((gwkzt)provider).lqatu()).ixlaf.ToString());
        }
    }
    #endregion
    #region VDirectoryInfoExtensions
    public static class VDirectoryInfoExtensions
    {
        /// <summary>
        /// A null argument throws ArgumentNullException; otherwise the node comes from huemm.
        /// </summary>
        public static DirectoryNode ToDirectoryNode(this ksesq vDirectoryInfo)
        {
            if (vDirectoryInfo == null)
                throw new ArgumentNullException("vDirectoryInfo");
            return vDirectoryInfo.huemm();
        }
    }
    #endregion
    #region VFileInfoExtensions
    public static class VFileInfoExtensions
    {        
        /// <summary>
        /// Delegates to CreateFileNode, which creates a node when the file does not exist yet.
        /// </summary>
        public static FileNode ToFileNode(this VFileInfo vFileInfo)
        {            
            if (vFileInfo == null)
                throw new ArgumentNullException("vFileInfo");
            return vFileInfo.CreateFileNode();
        }
    }
    #endregion    
}
