// ReSharper disable SuggestBaseTypeForParameter
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable CheckNamespace

namespace Rebex.FileSystem
{
	/// <summary>
	/// In case provider implementation is not safe decorate it with this class.
	/// Hence it will check at least for invariant actions.
	/// </summary>
	class VfsProviderStrictCheckDecorator : VfsProviderDecorator
	{
		#region Error messages

		private const string s_nullNode = "<NULL node>";

		private const string x_provider_getNodeExists_node_doesnt_exists = "Strict check failed - node '{0}' does not exist.";
		private const string x_provider_getNodeExists_node_exists = "Strict check failed - node '{0}' exists after delete.";
		private const string x_provider_getNodeLength_negative = "Strict check failed - node '{0}' has negative length ({1}).";
		private const string x_provider_getNodeContent_null = "Strict check failed - node '{0}' returns null content.";
		private const string x_provider_getNodeAttributes_null = "Strict check failed - node '{0}' returns null attributes.";
		private const string x_provider_setNodeAttributes_invalid = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
		private const string x_provider_setNodeTimeInfo_invalid = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
		private const string x_provider_getNodeContent_readOnly = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
		private const string x_getNode_not_exists_but_node_is_not_null = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
		private const string x_getNode_exists_but_node_is_null = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
		private const string x_getNode_path_differ = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
		private const string x_directory_nodes_not_uniq = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
		private const int s_maxNodesWithSameName = 1;
		private const string x_renameCreate_mismatch = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
		private const string x_mismatchedNodeCreate = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		private const string x_mismatchedNodeRename = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

		#endregion

		private const string x_method_SetNodeTimeInfo = "SetNodeTimeInfo";
		private const string x_method_SetNodeAttributes = "SetNodeAttributes";
		private const string x_method_Create = "Create";
		private const string x_method_Delete = "Delete";
		private const string s_proxyName = "VfsProviderStrictCheckDecorator";

		/// <summary>
		/// Every public override below forwards to the wrapped provider through the base class and
		/// adds checks before or after the call, throwing VfsException when a check fails.
		/// </summary>
		public VfsProviderStrictCheckDecorator(IVfsProvider oInnerVfsProvider) : base(oInnerVfsProvider) { }

		#region Node Operations

		/// <summary>
		/// The new node must exist after creation and match the requested node's path and
		/// filesystem, unless it is redirected.
		/// </summary>
		public override VfsNode CreateDirectoryNode(VfsNode parentNode, VfsNode node)
		{
			VfsNode oResultingNode = base.CreateDirectoryNode(parentNode, node);
			// The requested and returned nodes both pass through VfsNodeHelper.Unwrap before the
			// comparison, so the checks see the unwrapped forms rather than any wrapping nodes.
			PostprocessCreateNode(parentNode.NodePath, VfsNodeHelper.Unwrap(node), VfsNodeHelper.Unwrap(oResultingNode));
			return oResultingNode;
		}

		public override VfsNode CreateFileNode(VfsPath parentPath, VfsNode node)
		{
			VfsNode oResultingNode = base.CreateFileNode(parentPath, node);
			PostprocessCreateNode(parentPath, VfsNodeHelper.Unwrap(node), VfsNodeHelper.Unwrap(oResultingNode));
			return oResultingNode;
		}

		/// <summary>
		/// EnsureGoodVfsNode runs first, so a null or non-existing result fails with the "does not
		/// exist" message before any path comparison.
		/// </summary>
		private void PostprocessCreateNode(VfsPath parentPath, VfsNode requestedNode, VfsNode oResultingNode)
		{
			EnsureGoodVfsNode(oResultingNode);
			EnsureSameNodeFilesystem(x_method_Create, requestedNode, oResultingNode);
		}

		/// <summary>
		/// The new decorator wraps the provider passed in, not this instance; ThrowIfDisposed stops
		/// a disposed decorator from producing new ones.
		/// </summary>
		public override IVfsProvider CreateDecorator(IVfsProvider innerProvider)
		{
			ThrowIfDisposed();
			return new VfsProviderStrictCheckDecorator(innerProvider);
		}

		public override VfsAttributes GetNodeAttributes(VfsNode node)
		{
			EnsureGoodVfsNode(node);
			VfsAttributes attributes = base.GetNodeAttributes(node);
			if (attributes == null)
			{
				throw new VfsException(Formatter.Format(x_provider_getNodeAttributes_null, node.NodePath));
			}

			return attributes;
		}

		/// <summary>
		/// Checks only that names are unique; the provider's result is handed back to the caller as
		/// it is.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<TNode> ListDirectory<TNode>(VfsNode directory, VfsListOptions options = VfsListOptions.Default)
		{
			EnsureGoodVfsNode(directory);
			System.Collections.Generic.IEnumerable<TNode> result = base.ListDirectory<TNode>(directory, options);
			// CheckDirectory enumerates the result before it is returned, so the caller's own loop
			// enumerates it again.
			CheckDirectory(result);
			return result;
		}

		/// <summary>
		/// There is no node to check for existence here, so only the listing itself is checked.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<TNode> ListDirectory<TNode>(VfsPath directory, VfsListOptions options = VfsListOptions.Default)
		{
			System.Collections.Generic.IEnumerable<TNode> result = base.ListDirectory<TNode>(directory, options);
			CheckDirectory(result);
			return result;
		}

		#endregion

		#region File Operations

		/// <summary>
		/// A zero length is accepted; only a value below zero throws, and the message includes that
		/// value.
		/// </summary>
		public override long GetNodeLength(VfsNode node)
		{
			EnsureGoodVfsNode(node);
			long length = base.GetNodeLength(node);
			if (length < 0)
			{
				throw new VfsException(
					Formatter.Format(x_provider_getNodeLength_negative, node.NodePath, length));
			}

			return length;
		}

		public override NodeContent GetNodeContent(VfsNode node, ContentParams contentParameters)
		{
			EnsureGoodVfsNode(node);
			NodeContent content = base.GetNodeContent(node, contentParameters);
			// Casting to object forces a reference comparison to null, so an overloaded == on
			// NodeContent cannot affect the result.
			if ((object) content == null)
			{
				throw new VfsException(Formatter.Format(x_provider_getNodeContent_null, node.NodePath));
			}

			// Any access type other than Read counts as a write request, so content flagged
			// read-only is then rejected.
			if (CanWrite(contentParameters) && content.IsReadOnly)
			{
				throw new VfsException(Formatter.Format(x_provider_getNodeContent_readOnly, node.NodePath));
			}

			return content;
		}

		public override VfsNode RenameNode(VfsNode node, string newNodeName)
		{
			EnsureGoodVfsNode(node);
			VfsNode newNode = base.RenameNode(node, newNodeName);
			EnsureGoodVfsNode(newNode);

			// This is an exact, case-sensitive comparison: a rename to "a.txt" that comes back as
			// "A.txt" throws.
			if (newNode.NodeName != newNodeName)
			{
				throw new VfsException(
					Formatter.Format(
						x_renameCreate_mismatch,
						newNodeName,
						newNode.NodeName));
			}

			return newNode;
		}

		public override VfsTimeInfo GetNodeTimeInfo(VfsNode node)
		{
			EnsureGoodVfsNode(node);
			return base.GetNodeTimeInfo(node);
		}

		#region SetNode(TimeInfo|Attributes)

		/// <summary>
		/// The returned node may be a different instance, but it must keep the path and filesystem
		/// unless it is redirected, and it must report exactly the attributes that were set.
		/// </summary>
		public override VfsNode SetNodeAttributes(VfsNode node, VfsAttributes attributes)
		{
			EnsureGoodVfsNode(node);
			VfsNode resultingNode = base.SetNodeAttributes(node, attributes);
			EnsureSameNodeFilesystem(x_method_SetNodeAttributes, node, resultingNode);
			CheckAttributes(resultingNode, attributes);
			return resultingNode;
		}

		/// <summary>
		/// The returned node's TimeInfo must equal the value that was set, judged by
		/// VfsTimeInfo.Equals.
		/// </summary>
		public override VfsNode SetNodeTimeInfo(VfsNode node, VfsTimeInfo timeInfo)
		{
			EnsureGoodVfsNode(node);
			VfsNode resultingNode = base.SetNodeTimeInfo(node, timeInfo);
			EnsureSameNodeFilesystem(x_method_SetNodeTimeInfo, node, resultingNode);
			CheckTimeInfo(resultingNode, timeInfo);
			return resultingNode;
		}

		private void CheckTimeInfo(VfsNode node, VfsTimeInfo timeInfo)
		{
			if (!node.TimeInfo.Equals(timeInfo))
			{
				throw new VfsException(
					Formatter.Format(x_provider_setNodeTimeInfo_invalid, x_method_SetNodeTimeInfo, node.NodePath.Path));
			}
		}

		#endregion

		public override VfsNode SaveNodeContent(VfsNode node, NodeContent content)
		{
			EnsureGoodVfsNode(node);
			VfsNode resultingNode = base.SaveNodeContent(node, content);
			EnsureSameNodeFilesystem(x_method_SetNodeTimeInfo, node, resultingNode);
			return resultingNode;
		}

		#endregion

		/// <summary>
		/// Existence is checked against GetNode for the same path, so the two provider answers must
		/// agree.
		/// </summary>
		public override bool NodeExists(VfsPath path)
		{
			bool exists = base.NodeExists(path);
			CheckExists(path, exists);
			return exists;
		}

		/// <summary>
		/// Goes through the path overload, so the same consistency check applies to node arguments.
		/// </summary>
		public override bool NodeExists(VfsNode node)
		{
			return NodeExists(node.NodePath);
		}

		public override VfsNode DeleteNode(VfsNode node)
		{
			EnsureGoodVfsNode(node);
			VfsNode resultingNode = base.DeleteNode(node);
			return PostprocessDeleteNode(node, resultingNode);
		}

		/// <summary>
		/// The path is resolved first and then passes through the node overload, so the existence
		/// and post-delete checks run here too.
		/// </summary>
		public override VfsNode DeleteNode(VfsPath path)
		{
			VfsNode node = GetNode(path);
			return DeleteNode(node);
		}

		public override string ToString()
		{
			return s_proxyName;
		}

		#region AuxMethods

		/// <summary>
		/// A null attribute set on the returned node fails, as does any set that is not equal to
		/// the one requested.
		/// </summary>
		private void CheckAttributes(VfsNode node, VfsAttributes attributes)
		{
			VfsAttributes nodeAttributes = node.Attributes;
			if (nodeAttributes == null || !nodeAttributes.Equals(attributes))
			{
				throw new VfsException(
					Formatter.Format(x_provider_setNodeAttributes_invalid, x_method_SetNodeAttributes, node.NodePath.Path));
			}
		}

		/// <summary>
		/// A VfsNodeNotFoundException from GetNode is treated the same as a null result, meaning
		/// the node is missing. The check throws when the exists flag disagrees with that outcome,
		/// or when a found node reports a different path from the one asked for.
		/// </summary>
		private void CheckExists(VfsPath path, bool exists)
		{
			bool nodeMissing;
			VfsNode node = null;
			try
			{
				node = GetNode(path);
				nodeMissing = (object) node == null;
			}
			catch (VfsNodeNotFoundException)
			{
				nodeMissing = true;
			}

			if (nodeMissing && exists)
				throw new VfsException(
					Formatter.Format(x_getNode_not_exists_but_node_is_not_null, path));
			if (!nodeMissing && !exists)
				throw new VfsException(
					Formatter.Format(x_getNode_exists_but_node_is_null, path));
			if ((object) node != null && node.NodePath != path)
				throw new VfsException(
					Formatter.Format(x_getNode_path_differ, path, node.NodePath));
		}

		private static bool CanWrite(ContentParams contentParameters)
		{
			return contentParameters.AccessType != NodeContentAccess.Read;
		}

		/// <summary>
		/// The node returned from a delete must not exist any more. EnsureSameNodeFilesystem throws
		/// on a null result before Exists is called on it.
		/// </summary>
		private VfsNode PostprocessDeleteNode(VfsNode node, VfsNode oResultingNode)
		{
			EnsureSameNodeFilesystem(x_method_Delete, node, oResultingNode);
			if (oResultingNode.Exists())
			{
				throw new VfsException(
					Formatter.Format(x_provider_getNodeExists_node_exists, oResultingNode.NodePath));
			}

			return oResultingNode;
		}

		#endregion

		#region Node checks

		/// <summary>
		/// This check passes at once when the same instance comes back. A null result always
		/// throws. A different path or containing filesystem throws only when the result is not
		/// redirected. For example, a request for /a/b that returns /a/c throws unless the returned
		/// node is redirected.
		/// </summary>
		private void EnsureSameNodeFilesystem(string method, VfsNode originalNode, VfsNode resultNode)
		{
			if (ReferenceEquals(originalNode, resultNode))
				return;

			if ((object) resultNode == null)
			{
				throw new VfsException(
					Formatter.Format(x_mismatchedNodeCreate, method, originalNode.NodePath.Path, s_nullNode));
			}

			bool pathDiffers = originalNode.NodePath != resultNode.NodePath;
			if (pathDiffers && !resultNode.IsRedirected)
			{
				throw new VfsException(
					Formatter.Format(x_mismatchedNodeCreate, method, originalNode.NodePath.Path, resultNode.NodePath.Path));
			}

			if (originalNode.ContainingFilesystem != resultNode.ContainingFilesystem && !resultNode.IsRedirected)
			{
				throw new VfsException(
					Formatter.Format(
						x_mismatchedNodeCreate,
						method,
						originalNode.NodePath,
						resultNode.NodePath));
			}
		}

		private void EnsureGoodVfsNode(VfsNode fsNode)
		{
			// A null node is reported using the placeholder text, because it has no path to show.
			if ((object) fsNode != null && fsNode.Exists())
				return;

			throw
				new VfsException(
					Formatter.Format(x_provider_getNodeExists_node_doesnt_exists, ((object) fsNode == null) ? s_nullNode : fsNode.NodePath.Path));
		}

		private void CheckDirectory<TNode>(System.Collections.Generic.IEnumerable<TNode> nodes)
			where TNode : class, VfsNode
		{
			// A group with more nodes than s_maxNodesWithSameName (1) is a duplicate. Given names
			// a, b, a, the group "a" has two nodes and is the one named in the exception; if there
			// are several duplicates, only the first group's key is reported.
			System.Collections.Generic.IEnumerable<System.Linq.IGrouping<string, TNode>> groups = from g in nodes.GroupBy(n => n.NodeName)
																								  where g.Count() > s_maxNodesWithSameName
																								  select g;
			if (groups.Any<System.Linq.IGrouping<string, TNode>>())
			{
				throw new VfsException(
					Formatter.Format(x_directory_nodes_not_uniq, groups.First<System.Linq.IGrouping<string, TNode>>().Key));
			}
		}

		#endregion
	}

	/// <summary>
	/// Holds a requested path and the path actually received, and describes the pair in ToString.
	/// </summary>
	class mismatchedNode
	{
		private VfsPath m_requestedPath;
		private VfsPath m_actualPath;

		public mismatchedNode(VfsPath requestedPath, VfsPath actualPath)
		{
			RequestedPath = requestedPath;
			ActualPath = actualPath;

			// The properties are assigned before validation, and a null or empty path on either
			// side throws ArgumentException.
			if (VfsPath.IsNullOrEmpty(requestedPath))
				throw new ArgumentException("Requested path is not specified.");
			if (VfsPath.IsNullOrEmpty(actualPath))
				throw new ArgumentException("Actual path is not specified.");
		}

		public VfsPath RequestedPath
		{
			get { return m_requestedPath; }
			private set { m_requestedPath = value; }
		}

		public VfsPath ActualPath
		{
			get { return m_actualPath; }
			private set { m_actualPath = value; }
		}

		public override string ToString()
		{
			return Formatter.Format("(Mismatched node. Requested {0}, got {1})", RequestedPath, ActualPath);
		}
	}
}
