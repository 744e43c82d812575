/*
 * Builds a directory tree of ZipItem nodes with a flat dictionary that maps each
 * FileSystemSafeName to one node. A second dictionary counts further items with the same name.
 * Nodes and entries point at each other through itemObserver. AddItem, RemoveItem and MoveItem
 * keep the tree and both dictionaries consistent, and they create missing parent directories
 * through the catalog's session. GetItem and GetDirectoryItems normalize a path before looking it
 * up. ErrorMessages holds the message strings and format templates used in exceptions.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Rebex.IO.Compression;
using System.Security;

namespace ZipArchiving {
    internal class ItemTree {
        private EntryCatalog catalog;
        private DirectoryNode root;
        /// <summary>
        /// Holds one node per key. For duplicate files the first one added stays, while a directory
        /// replaces a file with the same key.
        /// </summary>
        private Dictionary<String, TreeNode> nodes; 		// contains nodes
        /// <summary>
        /// Counts items beyond the indexed one; no key means the name is unique. For three files
        /// named "a.txt", nodes holds the first and the count is 2.
        /// </summary>
        private Dictionary<String, Int32> duplicateCounts;	// contains count of duplicate nodes

        public ItemTree(EntryCatalog owner) {
            catalog = owner;
            nodes = new Dictionary<String, TreeNode>();
            duplicateCounts = new Dictionary<String, Int32>();
            // The root has no parent and wraps the catalog's root item.
            root = new DirectoryNode(null, owner.rootItem);
        }

        public void Clear() {
            nodes.Clear();
            duplicateCounts.Clear();
            root.Clear();
        }

        // count of duplicates
        private void IncrementDuplicateCount(String val) {
            Int32 count;
            if (duplicateCounts.TryGetValue(val, out count)) {
                duplicateCounts[val] = count + 1;
            } else {
                duplicateCounts[val] = 1;
            }
        }

        // adds an item
        public ZipItem AddItem(ZipItem2 entry) {
            // Files are always added as a new child. A directory whose key already names a
            // directory is merged: the existing node takes the new entry, except when the existing
            // item is new, in which case null is returned.
            TreeNode item;
            DirectoryNode parent = GetParentDirectory(entry);
            if (entry.ItemType != ArchiveItemType.Directory) {
                item = new FileNode(parent, new ZipItem(entry));
                parent.AddChild(item);
                if (nodes.ContainsKey(entry.FileSystemSafeName)) {
                    IncrementDuplicateCount(entry.FileSystemSafeName);
                } else {
                    nodes[entry.FileSystemSafeName] = item;
                }
            } else {
                if (nodes.TryGetValue(entry.FileSystemSafeName, out item)) {
                    if (item.Item.IsDirectory) {
                        // if dir exists then modify its properties (used for update)
                        if (item.Item.InnerItem.IsNewItem) return null;
                        // The incoming entry is bound to the existing node so later tree lookups
                        // for it find this node.
                        entry.itemObserver = item;
                        item.Item.ReplaceEntry(entry);
                    } else {
                        item = new DirectoryNode(parent, new ZipItem(entry));
                        IncrementDuplicateCount(entry.FileSystemSafeName);
                        nodes[entry.FileSystemSafeName] = item;
                        parent.AddChild(item);
                    }
                } else {
                    item = new DirectoryNode(parent, new ZipItem(entry));
                    nodes[entry.FileSystemSafeName] = item;
                    parent.AddChild(item);
                }
            }
            return item.Item;
        }

        private DirectoryNode GetParentDirectory(ZipItem2 entry) {
            // An entry whose node is still attached keeps its current parent.
            if (entry.itemObserver != null && entry.itemObserver.Parent != null) return entry.itemObserver.Parent;
            DateTime lastWrite = entry.LastWriteTime;
            Int32 slashIndex = entry.FileSystemSafeName.LastIndexOf('/');
            if (slashIndex < 0) { // root
                // The root's last-write time rises to the newest item placed at top level, or is
                // set by the first one.
                if (root.ChildCount == 0 || root.Item.LastWriteTime < lastWrite) root.Item.InnerItem.LastWriteTime = lastWrite;
                return root;
            }
            String parentPath = entry.FileSystemSafeName.Substring(0, slashIndex);
            TreeNode cParent;
            // An existing directory parent is reused. A file with that path does not count, so a
            // directory is created instead.
            if (nodes.TryGetValue(parentPath, out cParent) && !(cParent is FileNode)) { // parent exists
                DirectoryNode parent = (DirectoryNode)cParent;
                // Raises last-write times up the ancestor chain until a new item or an already
                // newer ancestor. For "a/b/c.txt" with time T, "a/b", then "a", then the root are
                // raised while each is older than T.
                do {
                    if (cParent.Item.InnerItem.IsNewItem) break;
                    if (cParent.Item.LastWriteTime >= lastWrite) break;
                    cParent.Item.InnerItem.LastWriteTime = lastWrite;
                    cParent = cParent.Parent;
                } while (cParent != null);
                return parent;
            }
            // parent does not exist, create it
            String noslash = entry.SanitizedPath.Substring(0, slashIndex);
            ZipItem2 di = catalog.session.CreateDirectoryItem(noslash, new ItemOptions(lastWrite));
            catalog.RegisterItem(di);
            return di.itemObserver as DirectoryNode;
        }

        /// <summary>
        /// If the node being removed is the indexed one and duplicates remain, another same-named
        /// child of its parent takes its place. Otherwise only the count drops, and the key goes
        /// when it reaches zero.
        /// </summary>
        private void RemoveFromIndex(TreeNode old, String val) {
            TreeNode cchn = nodes[val];
            if (cchn == old) {
                Int32 count;
                if (duplicateCounts.TryGetValue(val, out count)) {
                    nodes[val] = old.Parent.FindDuplicateChild(val, old);
                    if (count == 1) {
                        duplicateCounts.Remove(val);
                    } else {
                        duplicateCounts[val] = count - 1;
                    }
                } else {
                    nodes.Remove(val);
                }
            } else {
                var count = duplicateCounts[val];
                if (count == 1) {
                    duplicateCounts.Remove(val);
                } else {
                    duplicateCounts[val] = count - 1;
                }
            }
        }

        // deletes an item
        public void RemoveItem(ZipItem2 entry) {
            // Setting Parent to null also removes the node from its parent's children, so the node
            // must still be attached.
            TreeNode old = entry.itemObserver;
            RemoveFromIndex(old, entry.FileSystemSafeName);
            RemoveChildrenFromIndex(old);
            old.Parent = null;
        }

        // deletes recursively all children references
        private void RemoveChildrenFromIndex(TreeNode old) {
            DirectoryNode oldD = old as DirectoryNode;
            if (oldD != null) {
                // Descendants' keys and their duplicate counts are dropped completely, even if
                // items elsewhere share those names.
                for (int i = 0; i < oldD.ChildCount; i++) {
                    nodes.Remove(oldD[i].Item.InnerItem.FileSystemSafeName);
                    duplicateCounts.Remove(oldD[i].Item.InnerItem.FileSystemSafeName);
                    if (oldD[i].Item.IsDirectory) RemoveChildrenFromIndex(oldD[i]);
                }
            }
        }

        /// <summary>
        /// The entry must already carry its new name. GetParentDirectory reuses an attached node's
        /// parent, so the node must be detached first (as RemoveItem does) for the new path to be
        /// resolved.
        /// </summary>
        public void MoveItem(ZipItem2 entry) {
            TreeNode old = entry.itemObserver;
            AddToIndex(old);
            old.Parent = GetParentDirectory(entry);
        }

        /// <summary>
        /// Adds the node and all its descendants. A file with a name already in use only raises the
        /// count, while a directory takes over the key.
        /// </summary>
        private void AddToIndex(TreeNode old) {
            String val = old.Item.InnerItem.FileSystemSafeName;
            if (nodes.ContainsKey(val)) {
                IncrementDuplicateCount(val);
                if (old.Item.IsDirectory) nodes[val] = old;
            } else {
                nodes[val] = old;
            }
            DirectoryNode oldD = old as DirectoryNode;
            if (oldD != null) {
                for (int i = 0; i < oldD.ChildCount; i++) AddToIndex(oldD[i]);
            }
        }

        public ZipItemCollection GetDirectoryItems(String path) {
            // An empty normalized path means the root. Other paths are looked up by the key
            // PathSanitizer builds from the archive options.
            String name = PathSanitizer.NormalizePath(catalog.Archive.Options, path, false);
            if (name.Length == 0) {
                return root.Items;
            } else {
                TreeNode item;
                if (!nodes.TryGetValue(PathSanitizer.GetLookupKey(catalog.Archive.Options, name), out item)) {
                    throw new ZipException(String.Format(ZipArchive.Culture, ErrorMessages.ArchivePathNotFoundMessage, path), ArchiveProblemType.ItemNotFound);
                }
                DirectoryNode col = item as DirectoryNode;
                // A path that names a file throws rather than returning a collection.
                if (col == null) throw new ZipException(String.Format(ZipArchive.Culture, ErrorMessages.PathNotDirectoryMessage, path), ArchiveProblemType.InvalidPath);
                return col.Items;
            }
        }

        /// <summary>
        /// Unlike GetDirectoryItems, a missing path returns null instead of throwing.
        /// </summary>
        public ZipItem GetItem(String path) {
            path = PathSanitizer.NormalizePath(catalog.Archive.Options, path, false);
            if (path.Length == 0) {
                return root.Item;
            } else {
                TreeNode result;
                return (nodes.TryGetValue(PathSanitizer.GetLookupKey(catalog.Archive.Options, path), out result)) ? result.Item : null;
            }
        }

        internal abstract class TreeNode {
            // item
            protected ZipItem _item;
            public ZipItem Item {
                get { return _item; }
            }
            // parent
            protected DirectoryNode _parent;
            /// <summary>
            /// Null detaches from the current parent, which must exist. Any other value moves the
            /// node from its old parent to the new one.
            /// </summary>
            public DirectoryNode Parent {
                get { return _parent; }
                set {
                    if (value == null) {
                        _parent.RemoveChild(this);
                        _parent = null;
                    } else {
                        if (_parent != null) _parent.RemoveChild(this);
                        value.AddChild(this);
                        _parent = value;
                    }
                }
            }
            /// <summary>
            /// The constructor does not add the node to the parent's children, so callers call
            /// AddChild themselves. It also links the item back to this node.
            /// </summary>
            public TreeNode(DirectoryNode parent, ZipItem item) {
                _parent = parent;
                _item = item;
                item.InnerItem.itemObserver = this;
            }
            public override String ToString() {
                return _item.ToString();
            }
        }
        internal class FileNode : TreeNode {
            public FileNode(DirectoryNode parent, ZipItem item) : base(parent, item) { }
        }
        internal class DirectoryNode : TreeNode {
            /// <summary>
            /// Stays null until the first child is added; ChildCount and Clear handle that.
            /// </summary>
            private List<TreeNode> children; // create on demand
            // returns const subcollection
            public ZipItemCollection Items {
                get {
                    if (itemCollection == null) {
                        if (children == null) {
                            itemCollection = new ZipItemCollection();
                        } else {
                            itemCollection = new ZipItemCollection(children.Count);
                            for (int i = 0; i < children.Count; i++) itemCollection.Add(children[i].Item);
                        }
                    }
                    return itemCollection;
                }
            }
            // number of children
            public Int32 ChildCount {
                get { return (children == null) ? 0 : children.Count; }
            }

            [System.Runtime.CompilerServices.IndexerName("Child")]
            public TreeNode this[Int32 index] {
                get { return children[index]; }
            }

            // helping variable for ReadOnlyCollection backing
            private ZipItemCollection itemCollection;

            public DirectoryNode(DirectoryNode parent, ZipItem item) : base(parent, item) { }

            public void AddChild(TreeNode newChild) {
                if (itemCollection != null) itemCollection.Add(newChild.Item);
                if (children == null) children = new List<TreeNode>();
                children.Add(newChild);
            }
            public void RemoveChild(TreeNode oldChild) {
                if (itemCollection != null) itemCollection.InternalRemove(oldChild.Item);
                children.Remove(oldChild);
            }
            /// <summary>
            /// Searches only this directory's direct children and throws if no other child has the
            /// name.
            /// </summary>
            public TreeNode FindDuplicateChild(String val, TreeNode excluded) {
                for (int i = 0; i < children.Count; i++) {
                    if (children[i].Item.InnerItem.FileSystemSafeName == val && children[i] != excluded) return children[i];
                }
                throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
            }
            public void Clear() {
                if (children != null) children.Clear();
                if (itemCollection != null) itemCollection.InternalClear();
            }
        }
    }

    // error message strings
    internal sealed class ErrorMessages {
        public const String ArchiveDisposedMessage = "ZipArchive object was disposed.";
        public const String OperationPendingMessage = "Another operation is pending.";
        public const String ReadOnlyCollectionMessage = "Collection is read-only.";
        public const String NameNullMessage = "Name cannot be null.";
        public const String NameEmptyMessage = "Name cannot be empty.";
        public const String NameInvalidCharMessage = "Name contains invalid character.";
        public const String WrongPasswordMessage = "Specified password is incorrect or encrypted data is corrupted.";
        public const String CorruptedArchiveMessage = "Invalid or corrupted ZIP archive.";
        public const String CorruptedExtraFieldMessage = "Corrupted extra field in ZIP item header.";
        public const String CorruptedDataMessage = "Compressed data is corrupted.";
        public const String DataEndMismatchMessage = "Compressed data doesn't end properly or compressed length is invalid.";
        /// <summary>
        /// Templates with {0} are filled by String.Format, e.g. with the property name or the path,
        /// as GetDirectoryItems does.
        /// </summary>
        public const String SetPropertyNotWritableMessage = "Cannot set the {0} property because the ZIP archive is not open for writing.";
        public const String SetPropertyDeletedItemMessage = "Cannot set the {0} property because the item is deleted.";
        public const String SetPropertyRootMessage = "Cannot set the {0} property of the root directory.";
        public const String SetPropertyPendingMessage = "Cannot set the {0} property because another operation is pending.";
        public const String ExtractDirectoryToStreamMessage = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
        public const String ExtractDirectoryToBytesMessage = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
        public const String ExtractDirectoryToFileMessage = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
        public const String ExtractNonFileToStreamMessage = "Cannot extract item other than file to a stream ('{0}').";
        public const String ExtractNonFileToBytesMessage = "Cannot extract item other than file to a byte array ('{0}').";
        public const String ExtractNonFileToFileMessage = "Cannot extract item other than file to a file ('{0}').";
        public const String DeleteDirectoryAsFileMessage = "Cannot delete file because it is a directory ('{0}').";
        public const String DeleteNonFileMessage = "Cannot delete file because it is not a file ('{0}').";
        public const String AddArchiveItselfMessage = "Cannot add the file that represents the ZIP archive itself.";
        public const String AddNotWritableMessage = "Cannot add files because the ZIP archive is not open for writing.";
        public const String CreateDirectoryNotWritableMessage = "Cannot create directory because the ZIP archive is not open for writing.";
        public const String DeleteNotWritableMessage = "Cannot delete items because the ZIP archive is not open for writing.";
        public const String MoveNotWritableMessage = "Cannot move or rename items because the ZIP archive is not open for writing.";
        public const String SaveNotWritableMessage = "Cannot save the ZIP archive because it is not open for writing.";
        public const String ArchivePathNotFoundMessage = "Could not find a part of the archive path ('{0}').";
        public const String ExternalPathNotFoundMessage = "Could not find a part of the external path ('{0}').";
        public const String PathNotDirectoryMessage = "Specified path is not a directory '{0}'.";
        public const String OutputNotWritableMessage = "Output stream is not opened for writing.";
        public const String InputNotReadableMessage = "Input stream is not opened for reading.";

        /// <summary>
        /// The private constructor prevents instances; only the constants are used.
        /// </summary>
        private ErrorMessages() { }
    }
}
