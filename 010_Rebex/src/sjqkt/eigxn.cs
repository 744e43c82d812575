/*
 * Rebex read-write file system provider backed by a lazily built jyykh. The constructor forces
 * that object into existence and sets its cizep to this provider. Node queries and changes then go
 * straight to the Rebex node objects. Existence checks, the directory returned by ngfpf and the
 * head of the rkksa sequence come from the jyykh instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

namespace sjqkt {
    internal class eigxn : ReadWriteFileSystemProvider {

        private readonly Lazy<jyykh> fileSystem;

        public eigxn(Lazy<jyykh> usedRFileSystem) : base(usedRFileSystem) {
            if (usedRFileSystem == null) {
                throw new ArgumentNullException($"usedRFileSystem");
            }
            this.fileSystem = usedRFileSystem;
            // Reading qvbpp runs the Lazy factory here rather than on first use; the value read is
            // discarded.
            _ = this.GetFileSystem().qvbpp;
            this.GetFileSystem().cizep = this;
        }

        internal override IEnumerable<zjubh> rkksa() {
            return base.rkksa().Prepend(this.GetFileSystem());
        }

        private jyykh GetFileSystem() {
            return this.fileSystem.Value;
        }

        protected override NodeAttributes GetAttributes(NodeBase node) {
            return node.Attributes;
        }

        protected override NodeTimeInfo GetTimeInfo(NodeBase node) {
            return node.TimeInfo;
        }

        /// <summary>
        /// SingleOrDefault returns null when no child has the name and throws if two or more do.
        /// </summary>
        protected override NodeBase GetChild(string name, DirectoryNode parent) {
            return parent.GetChildren().SingleOrDefault(child => child.Name == name);
        }

        /// <summary>
        /// nodeType is not applied, so every child is returned whatever type was asked for.
        /// </summary>
        protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType) {
            return parent.GetChildren();
        }

        protected override bool Exists(NodePath path, NodeType nodeType) {
            // The ljqzi check short-circuits, so tpyhr is only called for paths it accepts; a node
            // of a different type counts as not existing.
            return this.GetFileSystem().ljqzi(path) && this.GetFileSystem().tpyhr(path).NodeType == nodeType;
        }

        protected override long GetLength(NodeBase node) {
            return node.Length;
        }

        protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters) {
            return node.GetContent(contentParameters);
        }

        /// <summary>
        /// parent is unused; the child node creates itself and the result is cast back to a
        /// directory.
        /// </summary>
        protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child) {
            return (DirectoryNode) child.Create();
        }

        protected override FileNode CreateFile(DirectoryNode parent, FileNode child) {
            return (FileNode) child.Create();
        }

        protected override NodeBase Delete(NodeBase node) {
            return node.Delete();
        }

        protected override NodeBase Rename(NodeBase node, string newName) {
            return node.Rename(newName);
        }

        protected override NodeBase SaveContent(NodeBase node, NodeContent content) {
            return node.SetContent(content);
        }

        protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes) {
            return node.SetAttributes(attributes);
        }

        protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo) {
            return node.SetTimeInfo(newTimeInfo);
        }

        internal override DirectoryNode ngfpf() {
            return this.GetFileSystem().soctc();
        }

        /// <summary>
        /// Disposes the jyykh that the constructor already created.
        /// </summary>
        protected override void Dispose(bool disposing) {
            this.GetFileSystem().Dispose();
        }
    }
}
