/*
 * Implements path-based info objects for the virtual file system and a stream wrapper for its
 * files. VFileSystemInfo makes a path full and checks it, then resolves its node through znwed on
 * first need, following links. It keeps that node until Refresh or an attribute change replaces
 * it. VFileInfo adds file operations that pass FullPath to ptpts, while time stamps go through
 * nuadm by path rather than through the loaded node. Across the members, yoqan errors are turned
 * into the exception that qgbmb returns before they reach the caller.
 */
namespace zalbenor {
    using System.IO;
    using System;
    using System.Diagnostics.CodeAnalysis;
    #region VFileInfo
    public sealed class VFileInfo : VFileSystemInfo {
        /// <summary>
        /// Builds a new ksesq from the parent path text on every read.
        /// </summary>
        public ksesq Directory { get { return new ksesq(DirectoryName); } }
        public string DirectoryName { get { return PathInfo.dislo.yykfe; } }
        public bool IsReadOnly
        {
            get
            {
                try
                {
                    EnsureNode();
                    // Reads the flag from the loaded node; a missing file surfaces as the
                    // not-found exception from LoadNode.
                    return Node.fwuys.hbypg;
                }
                catch (yoqan err)
                {
                    throw err.qgbmb();
                }
            }
            set
            {
                try
                {
                    EnsureNode();
                    // Attributes are not changed in place: ejvzu returns a node that replaces the
                    // loaded one. Only the ReadOnly bit is set or cleared, and all other attribute
                    // bits are kept.
                    if (value)
                        Node = Node.ejvzu(new mrmha(Node.fwuys.bddbn | FileAttributes.ReadOnly));
                    else
                        Node = Node.ejvzu(new mrmha(Node.fwuys.bddbn & ~FileAttributes.ReadOnly));
                }
                catch (yoqan err)
                {
                    throw err.qgbmb();
                }
            }
        }
        public long Length
        {
            get
            {
                try
                {
                    EnsureNode();
                    // Reflects the node loaded by EnsureNode; Refresh reloads it.
                    return Node.dwfmg;
                }
                catch (yoqan err)
                {
                    throw err.qgbmb();
                }
            }
        }
        internal VFileInfo(jevfl node) : base((bswza)node)
        {
        }
        public VFileInfo(string fileName) : base(fileName)
        {
        }
        /// <summary>
        /// These operations work on FullPath and do not update the loaded Node or FullPath. MoveTo
        /// leaves this object pointing at the old path, and CopyTo and Replace return a new info
        /// object for the destination.
        /// </summary>
        public StreamWriter AppendText() { return ptpts.suaoj(FullPath); }
        public VFileInfo CopyTo(string destFileName, bool overwrite) { ptpts.zqcaq(FullPath, destFileName, overwrite);  return  new VFileInfo(destFileName); }
        public VFileInfo CopyTo(string destFileName) { return CopyTo(destFileName, false); }

        public VFileStream Create() { return ptpts.hyyaq(FullPath); }
        public StreamWriter CreateText() { return ptpts.zsdcd(FullPath); }
        public void Delete() { ptpts.ukwjn(FullPath); }
        public void MoveTo(string destFileName) { ptpts.rypan(FullPath, destFileName); }
        public VFileStream Open(FileMode mode) { return ptpts.ajxyc(FullPath, mode); }
        public VFileStream Open(FileMode mode, FileAccess access) { return ptpts.bqnll(FullPath, mode, access); }
        public VFileStream Open(FileMode mode, FileAccess access, FileShare share) { return ptpts.drsuo(FullPath, mode, access, share); }
        public VFileStream OpenRead() { return ptpts.najai(FullPath); }
        public StreamReader OpenText() { return ptpts.eming(FullPath);  }
        public VFileStream OpenWrite() { return ptpts.gxlmj(FullPath); }

        public VFileInfo Replace(string destinationFileName, string destinationBackupFileName) { ptpts.eftlc(FullPath, destinationFileName, destinationBackupFileName); return new VFileInfo(destinationFileName); } 
        public VFileInfo Replace(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors) { ptpts.rvfjs(FullPath, destinationFileName, destinationBackupFileName, ignoreMetadataErrors); return new VFileInfo(destinationFileName); }  

        /// <summary>
        /// Reads Exists first, which may load the node. It then makes sure the parent directory has
        /// a node, calling huemm when it has none.
        /// </summary>
        internal FileNode CreateFileNode()
        {
            bool exists = Exists;
            ksesq directory = Directory;
            if (directory.Node == null)
                directory.huemm();
            yabdk directoryNode = directory.Node as yabdk;
            // An existing file loads its node; otherwise EnsureFileNode makes a node under the
            // parent for a file that does not exist yet.
            if (exists)
                EnsureNode();
            else
                EnsureFileNode(directoryNode, directory.Node);
            // The provider for the FileNode is the parent's dswij.mqlye taken as a cywyr.
            return new FileNode(Node, directoryNode.dswij.mqlye as cywyr);
        }

        private void EnsureFileNode(yabdk parent, bswza parentNode)
        {
            // A node that is already loaded is kept as it is.
            if (Node != null)
                return;
            // Creates a node named Name under the parent through finee with nuadm.nftgh, then
            // passes it through abzuf.kjlqo together with the parent's own node.
            jevfl fileNode = ((aczgz)parent.dswij).finee(Name, parent, nuadm.nftgh);
            fileNode = abzuf.kjlqo(fileNode, parentNode) as jevfl;
            Node = fileNode;
        }
        /// <summary>
        /// Raises a FileNotFoundException naming FullPath when LoadNode catches rgrdu.
        /// </summary>
        internal override Exception CreateNotFoundException(Exception innerException) { throw new FileNotFoundException(gwmwj.efmap("Cannot find the file on the path '{0}'.", FullPath)); }
        /// <summary>
        /// Exists compares the loaded node's umlth to this kind, so a directory at this path does
        /// not count as an existing file.
        /// </summary>
        internal override zwnbw GetNodeType() { return zwnbw.jevfl; }
    }
    #endregion
    #region VFileStream
    /// <summary>
    /// Forwards each stream member to the inner stream; Flush, Seek, SetLength, Read and Write also
    /// translate yoqan errors through qgbmb.
    /// </summary>
    public class VFileStream : Stream
    {
        private Stream innerStream;
        private readonly string fileName;
        private FileOptions options;

        /// <summary>
        /// Share, buffer size and the async flag are not passed on: these constructors open the
        /// file by mode and access only, through ptpts.bqnll.
        /// </summary>
        public VFileStream(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize, bool useAsync) : this(path, mode, access) { }
        public VFileStream(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize) : this(path, mode, access) { }
        public VFileStream(string path, FileMode mode, FileAccess access, FileShare share) : this(path, mode, access) { }
        
        /// <summary>
        /// The only public constructor that keeps FileOptions, which Dispose checks for
        /// DeleteOnClose.
        /// </summary>
        public VFileStream(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize, FileOptions options) : this(path, mode, access) { Options = options; }
        /// <summary>
        /// Mode alone opens the file with ReadWrite access.
        /// </summary>
        public VFileStream(string path, FileMode mode) : this(path, mode, FileAccess.ReadWrite) { }
        public VFileStream(string path, FileMode mode, FileAccess access) { innerStream = ptpts.bqnll(path, mode, access); fileName = path; }
        internal VFileStream(Stream innerStream, string fileName)
        {
            if (innerStream == null)
                throw new ArgumentNullException("innerStream");
            this.innerStream = innerStream;
            this.fileName = fileName;
        }
        public override bool CanRead { get { return innerStream.CanRead; } }
        public override bool CanSeek { get { return innerStream.CanSeek; } }
        public override bool CanWrite { get { return innerStream.CanWrite; } }
        public override long Length { get { return innerStream.Length; } }
        public override long Position { get { return innerStream.Position; } set { innerStream.Position = value; } }
        /// <summary>
        /// Returns false whatever useAsync was given.
        /// </summary>
        public virtual bool IsAsync { get { return false; } }
        public virtual string Name { get { return fileName; } }
        internal FileOptions Options { get { return options; } set { options = value; } }


        public override void Flush() { try { innerStream.Flush(); } catch (yoqan err) { throw err.qgbmb(); } }
        public override long Seek(long offset, SeekOrigin origin) { try { return innerStream.Seek(offset, origin); } catch (yoqan err) { throw err.qgbmb(); } }
        public override void SetLength(long value) { try { innerStream.SetLength(value); } catch (yoqan err) { throw err.qgbmb(); } }
        public override int Read(byte[] buffer, int offset, int count) { try { return innerStream.Read(buffer, offset, count); } catch (yoqan err) { throw err.qgbmb(); } }
        public override void Write(byte[] buffer, int offset, int count) { try { innerStream.Write(buffer, offset, count); } catch (yoqan err) { throw err.qgbmb(); } }


        protected override void Dispose(bool disposing)
        {
            // innerStream is set to null afterwards, so a second Dispose does nothing.
            if (disposing && innerStream != null)
            {
                innerStream.Dispose();
                // The inner stream is closed before the delete so the file is no longer held open;
                // any error from the delete is discarded.
                if (IsDeleteOnClose())
                {
                    try
                    {
                        ptpts.ukwjn(fileName);
                    }
                    catch(Exception)
                    {
                    }
                }
                innerStream = null;
            }
        }

        private bool IsDeleteOnClose()
        {
            return (Options & FileOptions.DeleteOnClose) == FileOptions.DeleteOnClose;
        }
    }
    #endregion
    #region VFileSystemInfo
    /// <summary>
    /// Members that need the node call EnsureNode first, so the first such call does the lookup and
    /// the rest reuse its result.
    /// </summary>
    public abstract class VFileSystemInfo
    {
        /// <summary>
        /// Fixed at construction, either taken from the node or converted from the full path.
        /// </summary>
        readonly xtsqy pathInfo;
        protected string FullPath;
        protected string OriginalPath;
        internal bswza Node;

        internal abstract Exception CreateNotFoundException(Exception innerException);
        internal abstract zwnbw GetNodeType();
        /// <summary>
        /// Used when the node is already known: the path comes from the node and no lookup is
        /// needed.
        /// </summary>
        internal VFileSystemInfo(bswza node)
        {
            if (node == null) throw new ArgumentNullException("node");
            Node = node;
            pathInfo = node.ixlaf;
            OriginalPath = FullPath = pathInfo.yykfe;
        }
        /// <summary>
        /// The path is made full by czobe.ogkfi and checked by nuadm.tekxs before anything is
        /// stored, and the node stays null until needed.
        /// </summary>
        protected VFileSystemInfo(string path)
        {
            try
            {
                string fullPath = czobe.ogkfi(path);
                nuadm.tekxs(fullPath);
                OriginalPath = FullPath = fullPath;
                pathInfo = (xtsqy)OriginalPath;
            }
            catch (yoqan err)
            {
                throw err.qgbmb();
            }
        }

        public FileAttributes Attributes
        {
            get
            {
                try
                {
                    // A path with nothing at it yields -1, with all bits set, instead of throwing.
                    if (Node == null && !Exists)
                        return (FileAttributes)(-1);
                    EnsureNode();
                    return Node.fwuys.bddbn;
                }
                catch (yoqan err)
                {
                    throw err.qgbmb();
                }
            }
            set
            {
                try
                {
                    EnsureNode();
                    // Replaces the loaded node with the one ejvzu returns for the new attributes.
                    Node = Node.ejvzu(new mrmha(value));
                }
                catch (yoqan err)
                {
                    throw err.qgbmb();
                }
            }
        }
        /// <summary>
        /// Time stamps are read and written through nuadm by path, so they neither use nor reload
        /// the loaded node.
        /// </summary>
        public DateTime CreationTime { get { try { return nuadm.hifxw(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.oujwu(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }
        public DateTime CreationTimeUtc { get { try { return nuadm.ujdfy(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.iuglc(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }
        public bool Exists
        {
            get
            {
                try
                {
                    // The node is loaded only when znwed.xazhz reports the path. Any exception,
                    // including a failed load, makes the result false.
                    if (Node == null && znwed.xazhz(pathInfo))
                        EnsureNode();
                    // All three must hold: a node exists, rwdds is true on it, and its kind
                    // matches GetNodeType.
                    return Node != null && Node.rwdds() && Node.umlth == this.GetNodeType();
                }
                catch
                {
                    return false;
                }
            }
        }
        public string Extension { get { return pathInfo.zsalh; } }
        public string FullName { get { return FullPath; } }
        public DateTime LastAccessTime { get { try { return nuadm.oyfwe(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.emgrg(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }
        public DateTime LastAccessTimeUtc { get { try { return nuadm.hxdne(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.hmpye(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }
        public DateTime LastWriteTime { get { try { return nuadm.npbjx(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.ajnrk(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }
        public DateTime LastWriteTimeUtc { get { try { return nuadm.wctcw(FullPath); } catch (yoqan err) { throw err.qgbmb(); } } set { try { nuadm.yzjxg(FullPath, value); } catch (yoqan err) { throw err.qgbmb(); } } }

        /// <summary>
        /// When gtacd is false, the name comes from pbqhv; otherwise the full yykfe text is used.
        /// </summary>
        public string Name { get { return (!PathInfo.gtacd) ? this.pathInfo.pbqhv : this.PathInfo.yykfe; } }
        internal xtsqy PathInfo { get { return this.pathInfo; } }

        /// <summary>
        /// Drops any loaded node and loads it again. Only FileNotFoundException is swallowed; the
        /// IOException from LoadNode still propagates.
        /// </summary>
        public void Refresh() { Node = null; try { EnsureNode(); } catch (FileNotFoundException) { } }
        public override string ToString() { return FullPath; }
       
        /// <summary>
        /// The first call loads the node; later calls reuse it until Refresh or a setter replaces
        /// it.
        /// </summary>
        internal void EnsureNode() { if (Node != null) return; LoadNode(); }
        private void LoadNode()
        {
            try
            {
                // For a link (ekxex), the loaded node is built by abzuf.dsdzf from the target, the
                // link's ixlaf and the target's dswij.
                Node = znwed.uuhff(pathInfo);
                if (Node.ekxex)
                {
                    bswza target = ((fataz)Node).yahka();
                    Node = abzuf.dsdzf(target, Node.ixlaf, target.dswij);
                }
            }
            catch (rgrdu err)
            {
                // rgrdu is turned into the subclass's not-found exception; for files that is a
                // FileNotFoundException.
                throw CreateNotFoundException(err);
            }
            catch (Exception err)
            {
                // Any other failure becomes an IOException whose message is FullPath and whose
                // inner exception is the cause. This catch must stay after the rgrdu catch.
                throw new IOException(FullPath, err);
            }
        }
    }
    #endregion
}
