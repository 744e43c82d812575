/*
 * Folder node whose typed child listings and child insertion go through FileSystemProvider; PM
 * copies it and keeps the root flag.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// The base implementation of a directory.
	/// </summary>
	internal class QVN : KVN, XN
	{
		#region Definitions

		public const string YZ = "The node already has an existing parent  - ";

		#endregion

		#region Construction

		public QVN(string nodeName, XN parent = null, IN provider = null, NodeAttributes attributes = null, bool isRoot = false, NodeTimeInfo timeInfo = null, object context = null)
			: base(nodeName, NodeType.Folder, parent, provider, attributes, isRoot, timeInfo, context)
		{
		}

		#endregion

		#region XN implementation

		public IEnumerable<XN> PN()
		{
			return FileSystemProvider.FS<XN>(this, NodeType.Folder);
		}

		public IEnumerable<FN> EN()
		{
			return FileSystemProvider.FS<FN>(this, NodeType.File);
		}

		/// <summary>
		/// Only a node still parented by VDN.IY, that is one created without an owner, can be
		/// added. The provider's JK does the work and its result is returned.
		/// </summary>
		public virtual HN ZN(HN newNode)
		{
			// validate
			if (newNode == null)
				throw new System.ArgumentNullException(nameof(newNode));
			if (!ReferenceEquals(newNode.ParentNode, VDN.IY))
				throw new FileSystemException(YZ + newNode.MG);

			// we complete the task 
			var result = FileSystemProvider.JK(this, newNode);

			return result;
		}

		public IN GN()
		{
			// FolderMarker.Instance is passed to NDN.Q, and the result is combined with this
			// folder to build the returned BON.
			var render = new NDN();
			return new BON(this, render.Q(FolderMarker.Instance));
		}

		// Factory method allowing to process orientationally distinct nodes with mentioned implementation. 
		protected override HN PM(XN parent)
		{
			var child = new QVN(MG, parent, FileSystemProvider, Attributes, IsRootDirectory, KG, Context);
			return child;
		}

		#endregion

		private class FolderMarker
		{
			/// <summary>
			/// A single shared instance; the class has no members of its own.
			/// </summary>
			public static readonly FolderMarker Instance = new FolderMarker();
		}
	}
}
