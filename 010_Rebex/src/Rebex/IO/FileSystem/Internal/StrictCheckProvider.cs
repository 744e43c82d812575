/*
 * Wraps another VfsProvider and checks its behaviour: after delegating each operation to the base
 * decorator, it throws a FileSystemException when the result breaks an expected rule. Most
 * overrides first require the input node to exist, then call the base, then validate the output
 * through the private Check helpers. These rules cover non-negative lengths, non-null content and
 * attributes, unique child names, returned nodes that match the node operated on, and PathExists
 * agreeing with GetNode. The only state it keeps is the wrapped provider held by the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex.IO.FileSystem;
using StringHelper = Rebex.StringUtil;


namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Debug information provider. 
	/// </summary>
	/// <remarks>
	/// This provider should NOT be used in a production environment!
	/// </remarks>
	internal class StrictCheckProvider : VfsProviderDecorator
	{

		private const string NullNodeText = "<NULL node>";
		private const string NodeNotExistMessage = "Strict check failed - node '{0}' does not exist.";
		private const string NodeExistsAfterDeleteMessage = "Strict check failed - node '{0}' exists after delete.";
		private const string NegativeLengthMessage = "Strict check failed - node '{0}' has negative length ({1}).";
		private const string NullContentMessage = "Strict check failed - node '{0}' returns null content.";
		private const string NullAttributesMessage = "Strict check failed - node '{0}' returns null attributes.";
		private const string UnexpectedAttributesMessage = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
		private const string UnexpectedTimeInfoMessage = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
		private const string ReadOnlyContentMessage = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
		private const string ExistsButNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
		private const string NotExistsButNotNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
		private const string ExistsButWrongPathMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
		private const string DuplicateNamesMessage = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
		private const int CheckLevel = 1;
		private const string RenameMismatchMessage = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
		private const string NullReturnNodeMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		private const string UnexpectedPathMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		private const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";
		private const string SetNodeAttributesOperation = "SetNodeAttributes";
		private const string CreateOperation = "Create";
		private const string DeleteOperation = "Delete";

		public StrictCheckProvider(VfsProvider vfsProvider)
			: base(vfsProvider)
		{
		}

		public override IVfsNode CreateNode(IVfsNode parent, IVfsNode child)
		{
			IVfsNode result = base.CreateNode(parent, child);
			// The check works on the nodes returned by VfsNodeHelper.Unwrap rather than on the
			// objects passed in and returned, so the comparison sees the underlying nodes.
			this.CheckCreated(parent.Path, VfsNodeHelper.Unwrap(child), VfsNodeHelper.Unwrap(result));
			return result;
		}

		public override IVfsNode CreateNodeAtPath(VfsPath path, IVfsNode child)
		{
			IVfsNode result = base.CreateNodeAtPath(path, child);
			this.CheckCreated(path, VfsNodeHelper.Unwrap(child), VfsNodeHelper.Unwrap(result));
			return result;
		}

		public override VfsProvider CreateDecorator(VfsProvider provider)
		{
			this.CheckNotDisposed();
			return new StrictCheckProvider(provider);
		}

		public override NodeAttributes GetAttributes(IVfsNode node)
		{
			this.CheckExists(node);
			NodeAttributes attributes = base.GetAttributes(node);
			if (attributes == null)
			{
				throw new FileSystemException(StringHelper.Format(NullAttributesMessage, new object[] { node.Path }));
			}
			return attributes;
		}

		public override IEnumerable<TNode> GetChildren<TNode>(IVfsNode node, NodeType nodeType = NodeType.Any)
		{
			this.CheckExists(node);
			// CheckUniqueNames enumerates the returned sequence before the caller sees it, so a
			// lazily produced sequence is enumerated more than once.
			IEnumerable<TNode> children = base.GetChildren<TNode>(node, nodeType);
			this.CheckUniqueNames<TNode>(children);
			return children;
		}

		public override IEnumerable<TNode> GetChildrenAtPath<TNode>(VfsPath path, NodeType nodeType = NodeType.Any)
		{
			// Unlike GetChildren, this path-based overload runs no existence check before
			// delegating, so only the uniqueness of child names is verified.
			IEnumerable<TNode> children = base.GetChildrenAtPath<TNode>(path, nodeType);
			this.CheckUniqueNames<TNode>(children);
			return children;
		}

		public override long GetLength(IVfsNode node)
		{
			this.CheckExists(node);
			long length = base.GetLength(node);
			// A length of zero is accepted; only values below zero, such as -1, are rejected.
			if (length < 0L)
			{
				throw new FileSystemException(StringHelper.Format(NegativeLengthMessage, new object[] { node.Path, length }));
			}
			return length;
		}

		public override NodeContent GetContent(IVfsNode node, NodeContentParameters parameters)
		{
			this.CheckExists(node);
			NodeContent content = base.GetContent(node, parameters);
			if (content == null)
			{
				throw new FileSystemException(StringHelper.Format(NullContentMessage, new object[] { node.Path }));
			}
			// Any AccessType other than Read counts as a write request, so read-only content is
			// only allowed for pure reads.
			if (IsWriteAccessRequired(parameters) && content.IsReadOnly)
			{
				throw new FileSystemException(StringHelper.Format(ReadOnlyContentMessage, new object[] { node.Path }));
			}
			return content;
		}

		public override IVfsNode Rename(IVfsNode node, string newName)
		{
			this.CheckExists(node);
			IVfsNode renamed = base.Rename(node, newName);
			// The renamed node must exist, and its Name must equal newName exactly under the
			// string != operator. For example, returning "a.txt" for a requested "A.txt" throws.
			this.CheckExists(renamed);
			if (renamed.Name != newName)
			{
				throw new FileSystemException(StringHelper.Format(RenameMismatchMessage, new object[] { newName, renamed.Name }));
			}
			return renamed;
		}

		public override NodeTimeInfo GetTimeInfo(IVfsNode node)
		{
			this.CheckExists(node);
			return base.GetTimeInfo(node);
		}

		public override IVfsNode SetAttributes(IVfsNode node, NodeAttributes attributes)
		{
			this.CheckExists(node);
			IVfsNode result = base.SetAttributes(node, attributes);
			this.CheckReturnedNode(SetNodeAttributesOperation, node, result);
			// The attributes are read back from the node passed in, not from the returned node.
			// The provider must therefore make the change visible through the original node.
			this.CheckAttributes(node, attributes);
			return result;
		}

		public override IVfsNode SetTimeInfo(IVfsNode node, NodeTimeInfo timeInfo)
		{
			this.CheckExists(node);
			IVfsNode result = base.SetTimeInfo(node, timeInfo);
			this.CheckReturnedNode(SetNodeTimeInfoOperation, node, result);
			this.CheckTimeInfo(node, timeInfo);
			return result;
		}

		private void CheckTimeInfo(IVfsNode node, NodeTimeInfo timeInfo)
		{
			NodeTimeInfo current = node.TimeInfo;
			if (!current.Equals(timeInfo))
			{
				throw new FileSystemException(StringHelper.Format(UnexpectedTimeInfoMessage, new object[] { SetNodeTimeInfoOperation, node.Path.StringPath }));
			}
		}

		public override IVfsNode SaveContent(IVfsNode node, NodeContent content)
		{
			this.CheckExists(node);
			IVfsNode result = base.SaveContent(node, content);
			// Only the identity of the returned node is checked here; the saved content itself is
			// not compared.
			this.CheckReturnedNode(SetNodeTimeInfoOperation, node, result);
			return result;
		}

		public override bool PathExists(VfsPath path)
		{
			bool exists = base.PathExists(path);
			// Each PathExists result is cross-checked against a GetNode lookup of the same path.
			// NodeExists also routes through this method, so it gets the same check.
			this.CheckExistsConsistency(path, exists);
			return exists;
		}

		public override bool NodeExists(IVfsNode node)
		{
			return this.PathExists(node.Path);
		}

		public override IVfsNode Delete(IVfsNode node)
		{
			this.CheckExists(node);
			IVfsNode deleted = base.Delete(node);
			return this.CheckDeleted(node, deleted);
		}

		public override IVfsNode DeleteAtPath(VfsPath path)
		{
			// The path is first resolved to a node, so path-based deletes get the same checks as
			// Delete. If GetNode yields null, CheckExists in Delete throws using the null-node
			// text.
			IVfsNode node = this.GetNode(path);
			return this.Delete(node);
		}

		private void CheckCreated(VfsPath path, IVfsNode expected, IVfsNode actual)
		{
			this.CheckExists(actual);
			this.CheckReturnedNode(CreateOperation, expected, actual);
		}

		private void CheckAttributes(IVfsNode node, NodeAttributes attributes)
		{
			NodeAttributes current = node.Attributes;
			if (current == null || !current.Equals(attributes))
			{
				throw new FileSystemException(StringHelper.Format(UnexpectedAttributesMessage, new object[] { SetNodeAttributesOperation, node.Path.StringPath }));
			}
		}

		/// <summary>
		/// Reports three inconsistencies: PathExists returned true but the node is missing;
		/// PathExists returned false but a node was found; or a node was found under a different
		/// path. A MissingNodeException from GetNode counts as missing, just like a null result.
		/// </summary>
		private void CheckExistsConsistency(VfsPath path, bool exists)
		{
			bool missing;
			IVfsNode node = null;
			try
			{
				node = this.GetNode(path);
				missing = (node == null);
			}
			catch (MissingNodeException)
			{
				missing = true;
			}

			if (missing && exists)
			{
				throw new FileSystemException(StringHelper.Format(ExistsButNullMessage, new object[] { path }));
			}

			if (!missing && !exists)
			{
				throw new FileSystemException(StringHelper.Format(NotExistsButNotNullMessage, new object[] { path }));
			}

			// This runs only when a node was found. For example, asking for "/a" and getting back
			// a node whose path is "/b" throws, even though PathExists agreed.
			if (node != null && node.Path != path)
			{
				throw new FileSystemException(StringHelper.Format(ExistsButWrongPathMessage, new object[] { path, node.Path }));
			}
		}

		private static bool IsWriteAccessRequired(NodeContentParameters parameters)
		{
			return parameters.AccessType != NodeContentAccess.Read;
		}

		/// <summary>
		/// The deleted node returned by the provider must pass CheckReturnedNode against the
		/// original node. After that, its Exists() must report false.
		/// </summary>
		private IVfsNode CheckDeleted(IVfsNode original, IVfsNode deleted)
		{
			this.CheckReturnedNode(DeleteOperation, original, deleted);
			if (deleted.Exists())
			{
				throw new FileSystemException(StringHelper.Format(NodeExistsAfterDeleteMessage, new object[] { deleted.Path }));
			}
			return deleted;
		}

		/// <summary>
		/// Returning the very same object passes at once. A null result fails. A result whose path
		/// or parent differs from the expected node also fails, unless the result is the root
		/// directory, which is accepted whatever its path.
		/// </summary>
		private void CheckReturnedNode(string operation, IVfsNode expected, IVfsNode actual)
		{
			if (object.ReferenceEquals(expected, actual))
			{
				return;
			}

			if (actual == null)
			{
				throw new FileSystemException(StringHelper.Format(NullReturnNodeMessage, new object[] { operation, expected.Path.StringPath, NullNodeText }));
			}

			if (expected.Path != actual.Path && !actual.IsRootDirectory)
			{
				throw new FileSystemException(StringHelper.Format(UnexpectedPathMessage, new object[] { operation, expected.Path.StringPath, actual.Path.StringPath }));
			}

			if (expected.Parent != actual.Parent && !actual.IsRootDirectory)
			{
				throw new FileSystemException(StringHelper.Format(UnexpectedPathMessage, new object[] { operation, expected.Path, actual.Path }));
			}
		}

		/// <summary>
		/// A node passes only when it is non-null and its Exists() returns true. A null node is
		/// reported with the placeholder text because it has no path to show.
		/// </summary>
		private void CheckExists(IVfsNode node)
		{
			if (node != null && node.Exists())
			{
				return;
			}

			string path = (node == null) ? NullNodeText : node.Path.StringPath;
			throw new FileSystemException(StringHelper.Format(NodeNotExistMessage, new object[] { path }));
		}

		/// <summary>
		/// Groups nodes by Name using the default string equality, so "a" and "A" count as distinct
		/// names. For names {a, b, a}, the group "a" has two members and the exception reports "a";
		/// only the first duplicated name is reported.
		/// </summary>
		private void CheckUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : class, IVfsNode
		{
			IEnumerable<IGrouping<string, TNode>> duplicates = nodes.GroupBy(new Func<TNode, string>(GetNodeName<TNode>)).Where(new Func<IGrouping<string, TNode>, bool>(HasDuplicates<TNode>));
			if (duplicates.Any())
			{
				throw new FileSystemException(StringHelper.Format(DuplicateNamesMessage, new object[] { duplicates.First().Key }));
			}
		}

		private static string GetNodeName<TNode>(TNode node) where TNode : class, IVfsNode
		{
			return node.Name;
		}

		private static bool HasDuplicates<TNode>(IGrouping<string, TNode> group) where TNode : class, IVfsNode
		{
			return group.Count() > 1;
		}
	}
}
