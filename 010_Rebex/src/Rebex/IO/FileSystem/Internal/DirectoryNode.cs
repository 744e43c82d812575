/*
 * Specializes the node for directories. It lists child directories or files through the provider
 * by passing a single node type, and adds a node as a child. It builds an AUO provider over this
 * directory, and copies itself under a new parent when MX needs a new instance.
 */
namespace Rebex.IO.FileSystem.Internal {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using Rebex.IO.FileSystem;

	/// <summary>
	/// The directory node instance.
	/// </summary>
	internal class DirectoryNode : BasicNode, TT, NT, IEnumerable<NT>, IEnumerable {
		public const string YN = "The node already has an existing parent  - ";

		public DirectoryNode(string nodeName, TT parent=null, DT provider=null, NodeAttributes attributes=null
				, bool isRootDirectory=false, NodeTimeInfo timeInfo=null, object context=null):

				base(nodeName, NodeType.Directory, parent, provider, attributes, isRootDirectory, timeInfo, context) {
		}

		/// <summary>
		/// Gets the list of directories the directory this node represents contains directly.
		/// </summary>
		public IEnumerable<TT> YX() {
			return this.FileSystemProvider.OU<TT>(this, NodeType.Directory);
		}

		/// <summary>
		/// Gets the list of files the directory this node represents contains.
		/// </summary>
		public IEnumerable<XT> QX() {
			return this.FileSystemProvider.OU<XT>(this, NodeType.File);
		}

		public virtual NT IX(NT newNode) {
			if (newNode == null) {
				throw new ArgumentNullException("newNode");
			}

			// Only a node whose parent is exactly EBO.HW, compared by reference, may be added; any
			// other node is rejected with its name in the message.
			if(!ReferenceEquals(newNode.ParentNode, EBO.HW))
				throw new FileSystemException(YN + newNode.NX);

			NT added = this.FileSystemProvider.EH(this, newNode);
			return added;
		}

		public DT SX() {
			MUO factory = new MUO();
			return new AUO(this, factory.J<SnapshotToken>(SnapshotToken.Instance));
		}

		protected override NT ZO(TT parent) {
			// Attributes and AX are read through the current behavior, so once this node has
			// switched, the copy gets the values as the provider reports them.
			return new DirectoryNode(NX, parent, this.FileSystemProvider, Attributes, IsRootDirectory, AX, Context);
		}

		private class SnapshotToken {
			public SnapshotToken() {
			}

			public static readonly SnapshotToken Instance = new SnapshotToken();
		}
	}
}
