/*
 * Exposes archive entries as public ZIP items and keeps them in a tree indexed by path. ZipItem
 * wraps one entry and reads its properties straight from it. Each of its changes, extractions,
 * deletions, renames and stream openings first checks disposal, write access and item state, then
 * runs through the owning archive between StartOperation and FinishOperation. ItemTree builds the
 * hierarchy as entries are added: it creates missing parent directories, raises ancestors' write
 * times to newer child times, and maps each normalized path to one node while counting extra
 * entries that share a path. Detach and Reattach unhook a subtree and register it again under its
 * new path. eqghk holds the close mode, log writer and option settings for closing an archive
 * stream.
 */
using FileSystemHelper = Rebex.FileSystemHelper;
using lpnbn = bovsh.ufprz;
using ZipItemCollection = Rebex.IO.Compression.ZipItemCollection;
using wxlup = bovsh.qqxew;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using TraversalMode = Rebex.IO.TraversalMode;
using ActionOnExistingFiles = Rebex.IO.ActionOnExistingFiles;
using ArchiveSaveAction = Rebex.IO.Compression.ArchiveSaveAction;
using ZipItem = Rebex.IO.Compression.ZipItem;
using StringUtil = Rebex.StringUtil;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using gxmkg;
using ArchiveStreamCloseMode = Rebex.IO.Compression.ArchiveStreamCloseMode;
using ILogWriter = Rebex.ILogWriter;

namespace Rebex.IO.Compression {
  /// <summary>
  /// Wraps one entry; almost every getter reads the entry directly, so values follow its current
  /// state, and AttachRealEntry can later swap the wrapped entry for a stored one at the same node.
  /// </summary>
  public class ZipItem : blszz {
    private yurvf entry;
    internal yurvf Entry {
      get {
        return entry;
      }
    }
    internal ZipItem(yurvf entry) {
      this.entry = entry;
    }
    /// <summary>
    /// targetPath only feeds the exception; callers extracting to a stream or byte array pass null.
    /// The message tells PKWARE strong encryption apart from other unsupported compression or
    /// encryption.
    /// </summary>
    internal void ThrowIfNotExtractable(string targetPath) {
      if (!Entry.zdzav(false)) {
        string reason = Entry.UsesPkwareStrongEncryption ? "This file uses PKWARE's proprietary encryption algorithm." : "Compression method or encryption method is not supported.";
        throw new ZipException("File cannot be extracted: " + reason, ArchiveProblemType.UnsupportedFeature, Path, targetPath);
      }
    }
    /// <summary>
    /// Replaces a virtual, not yet stored entry with the stored entry read for the same node. All
    /// three checks must pass: the current entry is virtual, the new one is stored, and both point
    /// at the same tree node, which is why ItemTree.AddEntry sets the new entry's Node before
    /// calling this.
    /// </summary>
    internal void AttachRealEntry(yurvf realEntry) {
      if (entry.IsStored) {
        throw new ZipException("Cannot perform operation. Item already exist.", ArchiveProblemType.InternalError);
      }
      if (!realEntry.IsStored) {
        throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
      }
      if (entry.Node != realEntry.Node) {
        throw new ZipException("Cannot perform operation. Items are not equivalent.", ArchiveProblemType.InternalError);
      }
      entry = realEntry;
    }
    /// <summary>
    /// Returns at once for stored entries; for a virtual entry it initializes its directory and,
    /// when the archive saves immediately, saves the central directory right away.
    /// </summary>
    private void MarkModified() {
      if (entry.IsStored) {
        return;
      }
      entry.InitializeDirectory();
      if (entry.ArchiveDirectory.Archive.SavesImmediately) {
        entry.ArchiveDirectory.CentralDirectory.Save(lpnbn.rxdzk);
      }
    }
    /// <summary>
    /// Shared guard for property setters; the checks run in this order, so a disposed archive is
    /// reported before read-only, deleted or root problems. The property name is used only in the
    /// messages.
    /// </summary>
    private void CheckCanSetProperty(string propertyName) {
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (entry.ArchiveDirectory.Archive.IsReadOnly) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot set the {0} property because the ZIP archive is not open for writing.", propertyName));
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot set the {0} property because the item is deleted.", propertyName));
      }
      if (entry.IsRoot) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot set the {0} property of the root directory.", propertyName));
      }
    }
    public override bool IsRootDirectory {
      get {
        return entry.IsRoot;
      }
    }
    public override bool kcrad {
      get {
        return entry.IsDeleted;
      }
    }
    public override bool rrjla {
      get {
        return entry.IsEncrypted;
      }
    }
    public override EncryptionAlgorithm smtah {
      get {
        return entry.Encryption;
      }
    }
    public override ArchiveItemType xyzzk {
      get {
        return entry.ItemType;
      }
    }
    public override bool IsFile {
      get {
        return entry.ItemType == ArchiveItemType.File;
      }
    }
    public override bool IsDirectory {
      get {
        return entry.ItemType == ArchiveItemType.Directory;
      }
    }
    public override bool IsLink {
      get {
        return entry.ItemType == ArchiveItemType.Link;
      }
    }
    public virtual string iijhm {
      get {
        return entry.LinkTarget;
      }
    }
    public virtual int? luour {
      get {
        return entry.UnixMode;
      }
    }
    public virtual long? bqsdx {
      get {
        return entry.pjfoz;
      }
    }
    public virtual long? ktgxw {
      get {
        return entry.qwbqu;
      }
    }
    /// <summary>
    /// True only for a directory node with no children; files and links give false because their
    /// node is not a DirectoryNode.
    /// </summary>
    public override bool fmzzi {
      get {
        var directory = entry.Node as ItemTree.DirectoryNode;
        return directory != null && directory.ChildCount == 0;
      }
    }
    public override string Name {
      get {
        return entry.FileName;
      }
    }
    public override string Path {
      get {
        return entry.NativePath;
      }
    }
    internal override string NormalizedPath {
      get {
        return entry.nkdze;
      }
    }
    public override long Length {
      get {
        return entry.UncompressedLength;
      }
    }
    public override long CompressedLength {
      get {
        return entry.CompressedLength;
      }
    }
    public override CompressionMethod ccrvl {
      get {
        return entry.ActualCompressionMethod;
      }
    }
    public override long vlfjh {
      get {
        return entry.Crc;
      }
    }
    public override bool grkwh {
      get {
        return entry.zdzav(false);
      }
    }
    /// <summary>
    /// DateTime.MinValue is the stored marker for no time: the getter turns it into null and the
    /// setter turns null into it, so setting null and reading back gives null.
    /// </summary>
    public override System.DateTime? LastWriteTime {
      get {
        if (entry.syxdn == System.DateTime.MinValue) {
          return null;
        }
        return entry.syxdn;
      }
      set {
        // The message given to StartOperation is reported when another operation is pending; the
        // checks sit inside try so FinishOperation still runs if CheckCanSetProperty throws.
        entry.ArchiveDirectory.Archive.StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "LastWriteTime"));
        try {
          CheckCanSetProperty("LastWriteTime");
          entry.syxdn = value ?? System.DateTime.MinValue;
          MarkModified();
        } finally {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
    /// <summary>
    /// Unlike LastWriteTime, the access time is kept as a nullable value, so null is stored as is.
    /// </summary>
    public override System.DateTime? LastAccessTime {
      get {
        return entry.sjkpa;
      }
      set {
        entry.ArchiveDirectory.Archive.StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "LastAccessTime"));
        try {
          CheckCanSetProperty("LastAccessTime");
          entry.sjkpa = value;
          MarkModified();
        } finally {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
    public override System.DateTime? CreationTime {
      get {
        return entry.pwsmp;
      }
      set {
        entry.ArchiveDirectory.Archive.StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "CreationTime"));
        try {
          CheckCanSetProperty("CreationTime");
          entry.pwsmp = value;
          MarkModified();
        } finally {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
    public override string Comment {
      get {
        return entry.Comment;
      }
      set {
        entry.ArchiveDirectory.Archive.StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "Comment"));
        try {
          CheckCanSetProperty("Comment");
          entry.Comment = value;
          MarkModified();
        } finally {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
    /// <summary>
    /// Checks run in order: stream null and writability, disposal, item kind (directories and links
    /// are refused with separate messages), deletion, then support of the method. The archive's
    /// extraction result is returned unchanged.
    /// </summary>
    public override bleqz scdad(System.IO.Stream outputStream) {
      if (outputStream == null) {
        throw new System.ArgumentNullException("outputStream", "Stream cannot be null.");
      }
      if (!outputStream.CanWrite) {
        throw new System.InvalidOperationException("Output stream is not opened for writing.");
      }
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (IsDirectory) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.", Path));
      }
      if (!IsFile) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract item other than file to a stream ('{0}').", Path));
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      // This runs before StartOperation, so an unsupported item fails without beginning an
      // operation.
      ThrowIfNotExtractable(null);
      entry.ArchiveDirectory.Archive.StartOperation();
      try {
        return entry.ArchiveDirectory.Archive.ExtractItemToStream(this, outputStream);
      } finally {
        entry.ArchiveDirectory.Archive.FinishOperation();
      }
    }
    public override byte[] lotju() {
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (IsDirectory) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.", Path));
      }
      if (!IsFile) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract item other than file to a byte array ('{0}').", Path));
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      // Anything above int.MaxValue is refused because the result must fit in one array and the
      // MemoryStream capacity is an int.
      if (entry.UncompressedLength > 2147483647) {
        throw new System.InvalidOperationException("File is too large.");
      }
      ThrowIfNotExtractable(null);
      // Capacity is preset to the expected length; Math.Max keeps a negative length from reaching
      // the constructor.
      using (var buffer = new System.IO.MemoryStream(System.Math.Max(0, (int) entry.UncompressedLength))) {
        entry.ArchiveDirectory.Archive.StartOperation();
        try {
          entry.ArchiveDirectory.Archive.ExtractItemToStream(this, buffer);
          // When the written bytes exactly fill the buffer it is returned without copying;
          // otherwise ToArray copies only the written part. Example: 1000 expected and 1000
          // written returns the buffer itself, while 900 written into a 1000-byte buffer returns a
          // new 900-byte array.
          if (buffer.GetBuffer().Length == buffer.Length) {
            return buffer.GetBuffer();
          }
          return buffer.ToArray();
        } finally {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
    /// <summary>
    /// Passes the default value of ActionOnExistingFiles.
    /// </summary>
    public override bleqz nyaxu(string targetFilePath) {
      return rktmm(targetFilePath, default(ActionOnExistingFiles));
    }
    /// <summary>
    /// The path must be non-null and not all whitespace. It is corrected before the extractability
    /// check so an exception carries the corrected target, and it is passed by ref, so the archive
    /// may change it again during extraction.
    /// </summary>
    public bleqz rktmm(string targetFilePath, ActionOnExistingFiles actionOnExistingFiles) {
      if (targetFilePath == null) {
        throw new System.ArgumentNullException("targetFilePath", "Path cannot be null.");
      }
      if (targetFilePath.Trim().Length == 0) {
        throw new System.ArgumentException("Path cannot be empty.", "targetFilePath");
      }
      eroee.CheckActionOnExistingFiles(actionOnExistingFiles, "defaultActionOnExistingFiles");
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (IsDirectory) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.", Path));
      }
      if (!IsFile) {
        throw new System.InvalidOperationException(StringUtil.Format("Cannot extract item other than file to a file ('{0}').", Path));
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      targetFilePath = FileSystemHelper.CorrectPath(targetFilePath);
      ThrowIfNotExtractable(targetFilePath);
      entry.ArchiveDirectory.Archive.StartOperation();
      try {
        return entry.ArchiveDirectory.Archive.ExtractItemToFile(this, ref targetFilePath, actionOnExistingFiles);
      } finally {
        entry.ArchiveDirectory.Archive.FinishOperation();
      }
    }
    /// <summary>
    /// Unlike the stream, array and file variants there is no file-only check, so directories can
    /// be extracted with the chosen traversal mode; the item must still not be deleted.
    /// </summary>
    public override bleqz ezbfm(string targetDirectoryPath, TraversalMode mode, ActionOnExistingFiles actionOnExistingFiles) {
      if (targetDirectoryPath == null) {
        throw new System.ArgumentNullException("targetDirectoryPath", "Path cannot be null.");
      }
      if (targetDirectoryPath.Trim().Length == 0) {
        throw new System.ArgumentException("Path cannot be empty.", "targetDirectoryPath");
      }
      bovsh.vbegm.CheckTraversalMode(mode, "mode");
      eroee.CheckActionOnExistingFiles(actionOnExistingFiles, "defaultActionOnExistingFiles");
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      targetDirectoryPath = FileSystemHelper.CorrectPath(targetDirectoryPath);
      ThrowIfNotExtractable(targetDirectoryPath);
      entry.ArchiveDirectory.Archive.StartOperation();
      try {
        return entry.ArchiveDirectory.Archive.ExtractItemToDirectory(this, targetDirectoryPath, mode, actionOnExistingFiles);
      } finally {
        entry.ArchiveDirectory.Archive.FinishOperation();
      }
    }
    /// <summary>
    /// Deletion needs a writable, undisposed archive and an item not yet deleted; mode and save
    /// action are validated first and then passed on to the archive, which performs the removal.
    /// </summary>
    public override bleqz zcvua(TraversalMode mode, ArchiveSaveAction action) {
      bovsh.vbegm.CheckTraversalMode(mode, "mode");
      eroee.CheckSaveAction(action, "action");
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (entry.ArchiveDirectory.Archive.IsReadOnly) {
        throw new System.InvalidOperationException("Cannot delete items because the ZIP archive is not open for writing.");
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      entry.ArchiveDirectory.Archive.StartOperation();
      try {
        return entry.ArchiveDirectory.Archive.dwibf(this, mode, action);
      } finally {
        entry.ArchiveDirectory.Archive.FinishOperation();
      }
    }
    /// <summary>
    /// The new path comes from replacing the last segment of the normalized path with newName, and
    /// the item's directory performs the move. Names holding any character from the archive's
    /// invalid-character set are refused.
    /// </summary>
    public override void tngut(string newName) {
      if (newName == null) {
        throw new System.ArgumentNullException("newName", "Name cannot be null.");
      }
      if (newName.Length == 0) {
        throw new System.ArgumentException("Name cannot be empty.", "newName");
      }
      if (newName.IndexOfAny(entry.ArchiveDirectory.Archive.Options.InvalidChars) >= 0) {
        throw new System.ArgumentException("Name contains invalid character.", "newName");
      }
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (entry.ArchiveDirectory.Archive.IsReadOnly) {
        throw new System.InvalidOperationException("Cannot move or rename items because the ZIP archive is not open for writing.");
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      if (entry.IsRoot) {
        throw new System.InvalidOperationException("Cannot rename root directory.");
      }
      entry.ArchiveDirectory.Archive.StartOperation();
      try {
        entry.ArchiveDirectory.MoveItem(this, kmyje.ReplaceLastSegment(entry.NormalizedPath, newName));
      } finally {
        entry.ArchiveDirectory.Archive.FinishOperation();
      }
    }
    /// <summary>
    /// Opens a readable stream over the file's data, with the same item checks as the other
    /// extraction methods.
    /// </summary>
    public override System.IO.Stream xndfg(string password) {
      if (entry.ArchiveDirectory.Archive.yewvb) {
        throw new System.ObjectDisposedException("ZipArchive", "ZipArchive object was already disposed.");
      }
      if (IsDirectory) {
        throw new System.InvalidOperationException("Cannot open stream from a directory item.");
      }
      if (!IsFile) {
        throw new System.InvalidOperationException("Cannot open stream from an item other than file.");
      }
      if (entry.IsDeleted) {
        throw new System.InvalidOperationException("Item is already deleted.");
      }
      ThrowIfNotExtractable(null);
      // opened records success: FinishOperation runs here only when opening fails, so on success
      // the operation begun with StartOperation(true) stays open together with the returned
      // stream.
      var opened = false;
      entry.ArchiveDirectory.Archive.StartOperation(true);
      try {
        System.IO.Stream stream = null;
        long length;
        // For an encrypted item a null password falls back first to the archive's stored password,
        // then to AskForPassword.
        if (rrjla) {
          if (password == null) {
            password = entry.ArchiveDirectory.Archive.jcjxq;
          }
          if (password == null) {
            password = entry.ArchiveDirectory.Archive.AskForPassword(null, Path, null, true);
          }
          // Each failure with a wrong-password, corrupted-archive or CRC problem asks again and
          // uses up one attempt; other problems, or any failure once attempts are gone, are
          // rethrown. Example: with the option set to 2, opening is tried at most three times.
          var attemptsLeft = entry.ArchiveDirectory.Archive.Options.ggknv;
          while (stream == null) {
            try {
              stream = entry.ArchiveDirectory.Archive.vavky(this, null, password, true, false, out length);
            } catch (ZipException ex) {
              if (attemptsLeft > 0) {
                if (ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || ex.ProblemType == ArchiveProblemType.CorruptedArchive || ex.ProblemType == ArchiveProblemType.CrcCheckFailed) {
                  password = entry.ArchiveDirectory.Archive.AskForPassword(ex, Path, null, true);
                  attemptsLeft--;
                  continue;
                }
              }
              throw ;
            }
          }
        } else {
          // Unencrypted items are opened once with whatever password was given, without retry.
          stream = entry.ArchiveDirectory.Archive.vavky(this, null, password, true, false, out length);
        }
        opened = true;
        return stream;
      } finally {
        if (!opened) {
          entry.ArchiveDirectory.Archive.FinishOperation();
        }
      }
    }
  }

}
namespace gxmkg {
  /// <summary>
  /// Tree of nodes mirroring the archive's paths. nodes maps each normalized path to one node, and
  /// duplicates counts further entries sharing that path, so several items can live under one path
  /// while the lookup points at one of them.
  /// </summary>
  internal class ItemTree {
    private jjadq archive;
    private DirectoryNode root;
    private System.Collections.Generic.Dictionary<string, Node> nodes;
    private System.Collections.Generic.Dictionary<string, int> duplicates;
    public ItemTree(jjadq archive) {
      this.archive = archive;
      // Options.rkais chooses ordinal or case-insensitive ordinal comparison; duplicates reuses
      // the same comparer so both dictionaries agree on which paths clash.
      nodes = new System.Collections.Generic.Dictionary<string, Node>(archive.Archive.Options.rkais ? System.StringComparer.Ordinal : System.StringComparer.OrdinalIgnoreCase);
      duplicates = new System.Collections.Generic.Dictionary<string, int>(nodes.Comparer);
      // The root node has no parent and wraps the archive's root item; it is not put in nodes and
      // is reached through paths that normalize to empty.
      root = new DirectoryNode(null, archive.RootItem);
    }
    /// <summary>
    /// Empties both lookups and the root's children but keeps the root node itself.
    /// </summary>
    public void Clear() {
      nodes.Clear();
      duplicates.Clear();
      root.ClearChildren();
    }
    /// <summary>
    /// Counts entries beyond the one held in the lookup. Example: three file entries at "x.txt"
    /// leave the first in nodes and a count of 2 here.
    /// </summary>
    private void AddDuplicate(string path) {
      int count;
      if (duplicates.TryGetValue(path, out count)) {
        duplicates[path] = count + 1;
        return;
      }
      duplicates[path] = 1;
    }
    /// <summary>
    /// Registers a new entry under its parent and returns its item, or null when a stored directory
    /// already exists at that path.
    /// </summary>
    public ZipItem AddEntry(yurvf entry) {
      Node node;
      var parent = GetParent(entry);
      // Files and links always get their own node and child slot; on a clash the earlier node
      // stays in the lookup and only the count grows.
      if (entry.ItemType != ArchiveItemType.Directory) {
        node = new FileNode(parent, new ZipItem(entry));
        parent.AddChild(node);
        if (nodes.ContainsKey(entry.nkdze)) {
          AddDuplicate(entry.nkdze);
        } else {
          nodes[entry.nkdze] = node;
        }
      } else if (nodes.TryGetValue(entry.nkdze, out node)) {
        // A directory clashing with a file takes over the lookup, so directory lookups resolve to
        // the directory.
        if (!node.Item.IsDirectory) {
          node = new DirectoryNode(parent, new ZipItem(entry));
          AddDuplicate(entry.nkdze);
          nodes[entry.nkdze] = node;
          parent.AddChild(node);
        } else {
          // A second stored directory entry for the same path is dropped. A virtual directory,
          // made earlier as a missing parent, is upgraded instead: entry.Node is set first because
          // AttachRealEntry requires both entries to share the node.
          if (node.Item.Entry.IsStored) {
            return null;
          }
          entry.Node = node;
          node.Item.AttachRealEntry(entry);
        }
      } else {
        node = new DirectoryNode(parent, new ZipItem(entry));
        nodes[entry.nkdze] = node;
        parent.AddChild(node);
      }
      return node.Item;
    }
    /// <summary>
    /// Finds or creates the parent directory node and raises ancestors' write times to the entry's.
    /// </summary>
    private DirectoryNode GetParent(yurvf entry) {
      // An entry that is already placed keeps its current parent.
      if (entry.Node != null && entry.Node.Parent != null) {
        return entry.Node.Parent;
      }
      var time = entry.syxdn;
      var slash = entry.nkdze.LastIndexOf('/');
      // Top-level entries go under the root; the root's time is set to the entry's when the root
      // has no children yet or its time is older.
      if (slash < 0) {
        if (root.ChildCount == 0 || root.Item.LastWriteTime < time) {
          root.Item.Entry.syxdn = time;
        }
        return root;
      }
      // Example: for "a/b/c.txt" the last slash is at index 3, so the parent path is "a/b".
      var parentPath = entry.nkdze.Substring(0, slash);
      Node node;
      // When the parent path is missing or held by a file, a directory entry with the child's time
      // is created and added through the archive, and the result relies on that entry's Node being
      // a DirectoryNode.
      if (!nodes.TryGetValue(parentPath, out node) || node is FileNode) {
        var parentFullPath = entry.NormalizedPath.Substring(0, slash);
        var parentEntry = archive.Owner.CreateEntry(parentFullPath, new rbbzq(time));
        archive.AddEntry(parentEntry);
        return parentEntry.Node as DirectoryNode;
      }
      var parent = (DirectoryNode) node;
      // Walks up from the parent, setting each virtual directory's time to the child's, and stops
      // at the first stored entry or at one whose time is already as new.
      do {
        if (node.Item.Entry.IsStored) {
          break;
        }
        if (node.Item.LastWriteTime >= time) {
          break;
        }
        node.Item.Entry.syxdn = time;
      } while ((node = node.Parent) != null);
      return parent;
    }
    /// <summary>
    /// Removes one node from the lookup while keeping the duplicate count in step.
    /// </summary>
    private void RemoveNode(Node node, string path) {
      int count;
      // If this node is the one in the lookup, a remaining duplicate takes its place and the count
      // drops by one, with no duplicates the key is removed; if another node holds the path, only
      // the count drops. Example: count 2 becomes 1, count 1 removes the key.
      if (nodes[path] == node) {
        if (duplicates.TryGetValue(path, out count)) {
          // A positive duplicate count means another child of the same parent carries this path,
          // so FindOtherChild finds it or throws.
          nodes[path] = node.Parent.FindOtherChild(path, node);
          if (count == 1) {
            duplicates.Remove(path);
          } else {
            duplicates[path] = count - 1;
          }
        } else {
          nodes.Remove(path);
        }
      } else {
        var remaining = duplicates[path];
        if (remaining == 1) {
          duplicates.Remove(path);
        } else {
          duplicates[path] = remaining - 1;
        }
      }
    }
    /// <summary>
    /// Detaches an entry and its whole subtree from the lookup and from its parent. The subtree
    /// stays linked inside the node, so Reattach can re-add it, as during a move.
    /// </summary>
    public void Detach(yurvf entry) {
      var node = entry.Node;
      RemoveNode(node, entry.nkdze);
      RemoveChildren(node);
      node.Parent = null;
    }
    /// <summary>
    /// Recursively drops the lookup and duplicate keys of every descendant while leaving the child
    /// lists untouched.
    /// </summary>
    private void RemoveChildren(Node node) {
      var directory = node as DirectoryNode;
      if (directory != null) {
        for (var i = 0; i < directory.ChildCount; i++) {
          nodes.Remove(directory[i].Item.Entry.nkdze);
          duplicates.Remove(directory[i].Item.Entry.nkdze);
          if (directory[i].Item.IsDirectory) {
            RemoveChildren(directory[i]);
          }
        }
      }
    }
    /// <summary>
    /// AddNode first registers the node and its descendants again. Detach left the node without a
    /// parent, so GetParent takes the path-based route for the entry's current path, and the Parent
    /// setter links the node there.
    /// </summary>
    public void Reattach(yurvf entry) {
      var node = entry.Node;
      AddNode(node);
      node.Parent = GetParent(entry);
    }
    /// <summary>
    /// On a path clash a directory takes over the lookup while a file only adds to the count. This
    /// mirrors AddEntry, so directory lookups keep resolving to directories.
    /// </summary>
    private void AddNode(Node node) {
      var path = node.Item.Entry.nkdze;
      if (nodes.ContainsKey(path)) {
        AddDuplicate(path);
        if (node.Item.IsDirectory) {
          nodes[path] = node;
        }
      } else {
        nodes[path] = node;
      }
      var directory = node as DirectoryNode;
      if (directory != null) {
        for (var i = 0; i < directory.ChildCount; i++) {
          AddNode(directory[i]);
        }
      }
    }
    /// <summary>
    /// A path that normalizes to empty gives the root's children; an unknown path raises
    /// ItemNotFound and a path held by a file raises InvalidPath.
    /// </summary>
    public ZipItemCollection GetDirectoryItems(string path) {
      var normalized = kmyje.SanitizePath(archive.Archive.Options, path, false);
      if (normalized.Length == 0) {
        return root.ChildItems;
      }
      Node node;
      if (!nodes.TryGetValue(normalized, out node)) {
        throw new ZipException(StringUtil.Format("Could not find a part of the archive path ('{0}').", path), ArchiveProblemType.ItemNotFound);
      }
      var directory = node as DirectoryNode;
      if (directory == null) {
        throw new ZipException(StringUtil.Format("Specified path is not a directory '{0}'.", path), ArchiveProblemType.InvalidPath);
      }
      return directory.ChildItems;
    }
    /// <summary>
    /// Returns the root item for a path that normalizes to empty and null, not an exception, for an
    /// unknown path; when several items share a path, the one in the lookup is returned.
    /// </summary>
    public ZipItem FindItem(string path) {
      var normalized = kmyje.SanitizePath(archive.Archive.Options, path, false);
      if (normalized.Length == 0) {
        return root.Item;
      }
      Node node;
      if (!nodes.TryGetValue(normalized, out node)) {
        return null;
      }
      return node.Item;
    }
    /// <summary>
    /// Base of the tree nodes: holds the wrapped item and its parent directory.
    /// </summary>
    internal abstract class Node {
      protected ZipItem item;
      protected DirectoryNode parentNode;
      public ZipItem Item {
        get {
          return item;
        }
      }
      /// <summary>
      /// Setting null removes the node from its current parent, so a parent must exist; setting a
      /// directory moves the node from any old parent to the new one. The field is updated last.
      /// </summary>
      public DirectoryNode Parent {
        get {
          return parentNode;
        }
        set {
          if (value == null) {
            parentNode.RemoveChild(this);
          } else {
            if (parentNode != null) {
              parentNode.RemoveChild(this);
            }
            value.AddChild(this);
          }
          parentNode = value;
        }
      }
      /// <summary>
      /// The constructor links the entry back to this node but does not add the node to the
      /// parent's children, so callers call AddChild themselves.
      /// </summary>
      public Node(DirectoryNode parent, ZipItem entryItem) {
        parentNode = parent;
        item = entryItem;
        entryItem.Entry.Node = this;
      }
      public override string ToString() {
        return item.ToString();
      }
    }

    internal class FileNode : Node {
      public FileNode(DirectoryNode parent, ZipItem entryItem) : base(parent, entryItem) {
      }
    }

    /// <summary>
    /// children keeps nodes in insertion order and is created on the first AddChild; childList is
    /// the public item collection built from it on demand.
    /// </summary>
    internal class DirectoryNode : Node {
      private System.Collections.Generic.List<Node> children;
      private ZipItemCollection childList;
      public DirectoryNode(DirectoryNode parent, ZipItem entryItem) : base(parent, entryItem) {
      }
      /// <summary>
      /// Zero until a child is added, since the list is created lazily.
      /// </summary>
      public int ChildCount {
        get {
          if (children != null) {
            return children.Count;
          }
          return 0;
        }
      }
      public Node this[int idx] {
        get {
          return children[idx];
        }
      }
      /// <summary>
      /// The child list is built lazily and then kept in step with every AddChild and RemoveChild, so it
      /// must not be rebuilt separately.
      /// </summary>
      public ZipItemCollection ChildItems {
        get {
          if (childList == null) {
            if (children == null) {
              childList = ZipItemCollection.Create(item.Entry.ArchiveDirectory.Archive.Options.rkais);
            } else {
              childList = ZipItemCollection.Create(children.Count, item.Entry.ArchiveDirectory.Archive.Options.rkais);
              for (var i = 0; i < children.Count; i++) {
                childList.AddItem(children[i].Item);
              }
            }
          }
          return childList;
        }
      }
      /// <summary>
      /// Updates the public collection only if it was already built; otherwise ChildItems includes
      /// this child when it builds the collection.
      /// </summary>
      public void AddChild(Node child) {
        if (childList != null) {
          childList.AddItem(child.Item);
        }
        if (children == null) {
          children = new System.Collections.Generic.List<Node>();
        }
        children.Add(child);
      }
      /// <summary>
      /// Relies on children existing, that is, on at least one earlier AddChild.
      /// </summary>
      public void RemoveChild(Node child) {
        if (childList != null) {
          childList.RemoveItem(child.Item);
        }
        children.Remove(child);
      }
      /// <summary>
      /// Looks for another child with the same path, using the same case rule as the lookup, and
      /// throws an InternalError ZipException when there is none.
      /// </summary>
      public Node FindOtherChild(string path, Node excluded) {
        for (var i = 0; i < children.Count; i++) {
          if (string.Equals(children[i].Item.Entry.nkdze, path,
              item.Entry.ArchiveDirectory.Archive.Options.rkais
                ? System.StringComparison.Ordinal
                : System.StringComparison.OrdinalIgnoreCase)) {
            if (children[i] != excluded) {
              return children[i];
            }
          }
        }
        throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
      }
      /// <summary>
      /// Empties both lists but keeps their instances, so a collection already handed out also
      /// becomes empty.
      /// </summary>
      public void ClearChildren() {
        if (children != null) {
          children.Clear();
        }
        if (childList != null) {
          childList.ClearItems();
        }
      }
    }
  }

  /// <summary>
  /// Settings for closing an archive stream: the close mode, a log writer and an option object.
  /// </summary>
  public class eqghk {
    private ArchiveStreamCloseMode currentCloseMode;
    private ILogWriter extraOption;
    private wxlup optionValue;
    public ArchiveStreamCloseMode mltwx {
      get {
        return currentCloseMode;
      }
      // Invalid close modes are rejected by CheckStreamCloseMode before being stored.
      set {
        eroee.CheckStreamCloseMode(value, "value");
        currentCloseMode = value;
      }
    }
    public ILogWriter dfhvl {
      get {
        return extraOption;
      }
      set {
        extraOption = value;
      }
    }
    public wxlup rzgix {
      get {
        return optionValue;
      }
      set {
        optionValue = value;
      }
    }
    /// <summary>
    /// Defaults apply to an archive-close options object created directly. FromCloseMode sets only the
    /// close mode, after validating it.
    /// </summary>
    public eqghk() {
      currentCloseMode = ArchiveStreamCloseMode.Close;
      rzgix = wxlup.CreateDefault();
    }
    /// <summary>
    /// The object initializer runs after the parameterless constructor, so rzgix keeps its default
    /// and only the validated close mode is replaced.
    /// </summary>
    internal static eqghk FromCloseMode(ArchiveStreamCloseMode closeMode) {
      eroee.CheckStreamCloseMode(closeMode, "closeMode");
      return new eqghk {currentCloseMode = closeMode};
    }
  }
}
