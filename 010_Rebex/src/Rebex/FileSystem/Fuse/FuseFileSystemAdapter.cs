/*
 * Wraps a local file system adapter that is created lazily and exposes it through the
 * decorator-based adapter base. The constructor forces that adapter into existence and registers
 * this object as its owner. Most overrides then pass straight through to the node or path table
 * they receive. The local adapter also supplies the root nodes, is placed first in the decorator
 * enumeration, and is disposed along with this adapter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Rebex.FileSystem.BaseDecorators;
using Rebex.FileSystem.LocalFileSystem;

namespace Rebex.FileSystem.Fuse
{
	internal class FuseFileSystemAdapter :
		DecoratorFileSystemAdapterBase
	{
		private readonly Lazy<LocalFileSystemAdapter> localFileSystem;

		public FuseFileSystemAdapter([NotNull] Lazy<LocalFileSystemAdapter> localFileSystem)
			: base(localFileSystem)
		{
			// This check runs only after the base constructor has already been given the same
			// argument.
			if (localFileSystem == null) throw new ArgumentNullException(nameof(localFileSystem));

			this.localFileSystem = localFileSystem;
			// ReSharper disable once UnusedVariable
			var mountPoint = LocalFileSystem.MountPoint;
			LocalFileSystem.Owner = this;
		}

		private LocalFileSystemAdapter LocalFileSystem => localFileSystem.Value;

		internal override IEnumerable<IFileSystemDecorator> EnumerateDecorators()
		{
			// The local adapter comes first, ahead of every decorator the base class yields.
			return base.EnumerateDecorators().Prepend(LocalFileSystem);
		}

		protected override IStorage GetRealStorage(Node self)
		{
			return self.RealStorage;
		}

		protected override IDummyStorage GetDummyStorage(Node self)
		{
			return self.DummyStorage;
		}

		protected override Node GetChildByName([NotNull] string argName, [NotNull] PathTable argChildNodes)
		{
			// Names are compared with ordinal, case-sensitive string equality. The result is null
			// when nothing matches, and SingleOrDefault throws InvalidOperationException if two
			// nodes share the name.
			return argChildNodes.GetNodes().SingleOrDefault(node => node.Name == argName);
		}

		protected override IEnumerable<Node> GetChildren([NotNull] PathTable argChildNodes, NodeType argNodeType)
		{
			// argNodeType is ignored, so nodes of every type are returned.
			return argChildNodes.GetNodes();
		}

		protected override bool WasCreatedLocally(NodePath argPathAlias, NodeType argNodeType)
		{
			// True only when the path exists locally and the node found there has the requested
			// type. For example, a directory at that path, queried as a file, gives false.
			return LocalFileSystem.Exists(argPathAlias) &&
				LocalFileSystem.GetRequiredNode(argPathAlias).NodeType == argNodeType;
		}

		protected override long GetNodeLength(Node argNode)
		{
			return argNode.Length;
		}

		protected override PathState GetNodeState(Node node, StateKind stateKind)
		{
			return node.GetState(stateKind);
		}

		protected override PathTable CloneChildNodes(PathTable source, PathTable childNodes)
		{
			// Only childNodes is cloned; source is not consulted.
			return (PathTable)childNodes.Clone();
		}

		protected override NodeData CloneNodeData(PathTable source, NodeData nodeData)
		{
			return (NodeData)nodeData.Clone();
		}

		protected override Node GetParent(Node subject)
		{
			return subject.GetParent();
		}

		protected override Node DecorateName(Node subject, string newName)
		{
			return subject.Decorate(newName);
		}

		protected override Node DecorateState(Node subject, PathState newState)
		{
			return subject.Decorate(newState);
		}

		protected override Node DecorateRealStorage(Node subject, IStorage newRealStorage)
		{
			return subject.Decorate(newRealStorage);
		}

		protected override Node DecorateDummyStorage(Node subject, IDummyStorage newDummyStorage)
		{
			return subject.Decorate(newDummyStorage);
		}

		internal override PathTable GetRootNodes()
		{
			return LocalFileSystem.GetRootNodes();
		}

		/// <summary>
		/// The disposing flag is not checked, so the local adapter is disposed on either path.
		/// </summary>
		protected override void DisposeCore(bool disposing) => LocalFileSystem.Dispose();
	}
}
