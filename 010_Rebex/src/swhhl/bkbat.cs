/*
 * Adapts the file system object behind an lkytm<rzpef> holder to Rebex's
 * ReadWriteFileSystemProvider. Node-level callbacks (attributes, times, length, content, create,
 * delete, rename, save) forward straight to the NodeBase passed in. Existence checks, the root
 * directory, hosao and disposal go to the rzpef read from the holder's aeddk. The constructor
 * stores the provider in that object's demgo, linking the two.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace swhhl
{
    internal class bkbat : ReadWriteFileSystemProvider
    {
        /// <summary>
        /// Read through GetFileSystem on every call rather than cached, so each operation uses
        /// whatever aeddk yields at that moment.
        /// </summary>
        private readonly lkytm<rzpef> fileSystemHolder;

        public bkbat(lkytm<rzpef> usedRFileSystem)
            : base(usedRFileSystem)
        {
            if (usedRFileSystem == null)
            {
                throw new ArgumentNullException(nameof(usedRFileSystem));
            }

            this.fileSystemHolder = usedRFileSystem;

            var test = this.GetFileSystem().nojzh;

            // Stores this provider on the file system object during construction, before any
            // callback can run.
            this.GetFileSystem().demgo = this;
        }

        internal override IEnumerable<hsvpr> hosao()
        {
            return uhyjs.fqmsy<hsvpr>(base.hosao(), this.GetFileSystem());
        }

        private rzpef GetFileSystem()
        {
            return fileSystemHolder.aeddk;
        }

        protected override NodeAttributes GetAttributes(NodeBase node)
        {
            return node.Attributes;
        }

        protected override NodeTimeInfo GetTimeInfo(NodeBase node)
        {
            return node.TimeInfo;
        }

        protected override NodeBase GetChild(string name, DirectoryNode parent)
        {
            // String == is an ordinal, case-sensitive comparison, so "A.txt" and "a.txt" count as
            // different children.
            return yzjwh.snyjr<NodeBase>(parent.GetChildren(), p => p.Name == name);
        }

        protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
        {
            // The nodeType argument is not applied here; every child of parent is returned.
            return parent.GetChildren();
        }

        protected override bool Exists(NodePath path, NodeType nodeType)
        {
            // Both conditions must hold: pygrn must report the path and the node eftif returns
            // must have the requested type, so asking for a directory where a file exists gives
            // false. The && also keeps eftif from running on paths pygrn rejects.
            return this.GetFileSystem().pygrn(path) && this.GetFileSystem().eftif(path).NodeType == nodeType;
        }

        protected override long GetLength(NodeBase node)
        {
            return node.Length;
        }

        protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
        {
            return node.GetContent(contentParameters);
        }

        protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
        {
            // The parent argument is unused; the child node creates itself and the result is cast
            // back to DirectoryNode.
            return (DirectoryNode)child.Create();
        }

        protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
        {
            return (FileNode)child.Create();
        }

        protected override NodeBase Delete(NodeBase node)
        {
            return node.Delete();
        }

        protected override NodeBase Rename(NodeBase node, string newName)
        {
            return node.Rename(newName);
        }

        protected override NodeBase SaveContent(NodeBase node, NodeContent content)
        {
            return node.SetContent(content);
        }

        protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
        {
            return node.SetAttributes(attributes);
        }

        protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
        {
            return node.SetTimeInfo(newTimeInfo);
        }

        internal override DirectoryNode vmldd()
        {
            return this.GetFileSystem().cpzmj();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the rzpef currently held by the holder, whatever the disposing flag.
            this.GetFileSystem().Dispose();
        }
    }
}
