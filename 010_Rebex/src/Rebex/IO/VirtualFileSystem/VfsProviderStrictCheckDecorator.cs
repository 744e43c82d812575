/*
 * Wraps another virtual file system and checks each provider call against its expected contract,
 * throwing FileSystemException on any breach. Many operations first require the input node to be
 * non-null and existing. After the inner call, the result is checked: attributes and content must
 * not be null, length must not be negative, content must be writable when write access is asked
 * for, listings must have unique names, and a renamed node must carry the new name. Returned nodes
 * must also match the input's path and type. Exists answers are cross-checked through Get, and a
 * deleted node must no longer exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace Rebex.IO.VirtualFileSystem
{
	/// <summary>
	/// Decorator enforcing strict check of <see cref="ProviderFileSystem"/>.
	/// </summary>
	internal class VfsProviderStrictCheckDecorator : VfsDecoratorBase
	{
		/// <summary>
		/// Used in messages in place of a path when the checked node is null.
		/// </summary>
		private const string NullNodeDescription = "<NULL node>";
		private const string UnexpectedExistsOnNode = "Strict check failed - node '{0}' does not exist.";
		private const string ExistsAfterDelete = "Strict check failed - node '{0}' exists after delete.";
		private const string NegativeLength = "Strict check failed - node '{0}' has negative length ({1}).";
		private const string NullContent = "Strict check failed - node '{0}' returns null content.";
		private const string NullAttributes = "Strict check failed - node '{0}' returns null attributes.";
		private const string UnexpectedAttributeValue = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
		private const string UnexpectedTimeInfoValue = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
		private const string ReadOnlyContent = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
		private const string ExistsNullNode = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
		private const string ExistsNotNullNode = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
		private const string ExistsDifferentNodePath = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
		private const string DuplicatedNodeNames = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
		/// <summary>
		/// Sets how many times one name may appear in a listing. With 1, two entries named "a" fail
		/// the check.
		/// </summary>
		private const int DuplicityThreshold = 1;
		private const string UnexpectedName = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
		private const string SameOperationResultsMismatchErrorMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		private const string DeleteIsDifferentNodeErrorMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		private const string SetTimeOperationName = "SetNodeTimeInfo";
		private const string SetAttributesOperationName = "SetNodeAttributes";
		private const string CreateOperationName = "Create";
		private const string DeleteOperationName = "Delete";
		private const string Name = "VfsProviderStrictCheckDecorator";

		public VfsProviderStrictCheckDecorator(IVfsFileSystem fileSystem)
			: base(fileSystem)
		{
		}

		/// <summary>
		/// The unwrapped result must exist and match the unwrapped target by reference, or by path
		/// and type unless it is virtual. The alias path is passed on, but the comparison does not
		/// use it.
		/// </summary>
		public override INode OpenOrCreate(INode alias, INode target)
		{
			var node = base.OpenOrCreate(alias, target);

			CompareCreationResults(alias.Path, VfsNodeHelper.Unwrap(target), VfsNodeHelper.Unwrap(node));

			return node;
		}

		public override INode CreateNew(NodePath path, INode target)
		{
			var node = base.CreateNew(path, target);

			CompareCreationResults(path, VfsNodeHelper.Unwrap(target), VfsNodeHelper.Unwrap(node));

			return node;
		}

		/// <summary>
		/// Runs the base state check before it wraps the given file system in a fresh strict-check
		/// layer.
		/// </summary>
		public override IVfsFileSystem ApplyDecorator(IVfsFileSystem fileSystem)
		{
			CheckReadOnlyState();
			return new VfsProviderStrictCheckDecorator(fileSystem);
		}

		public override NodeAttributes GetAttributes(INode node)
		{
			CheckNode(node);

			var result = base.GetAttributes(node);
			// A provider that returns no attributes fails the check, even for a node that exists.
			if (result == null)
			{
				throw new FileSystemException(string.Format(NullAttributes, node.Path));
			}

			return result;
		}

		/// <summary>
		/// The parent must exist before listing, and the listing is then scanned for repeated
		/// names.
		/// </summary>
		public override IEnumerable<TNode> List<TNode>(INode parentNode, NodeType typeFilter = NodeType.Any)
		{
			CheckNode(parentNode);

			var result = base.List<TNode>(parentNode, typeFilter);

			EnsureNoDuplicates(result);

			return result;
		}

		/// <summary>
		/// This path overload does not check that the path exists. It only checks the listing for
		/// duplicate names.
		/// </summary>
		public override IEnumerable<TNode> List<TNode>(NodePath path, NodeType typeFilter = NodeType.Any)
		{
			var result = base.List<TNode>(path, typeFilter);
			EnsureNoDuplicates(result);

			return result;
		}

		public override long GetLength(INode node)
		{
			CheckNode(node);

			var result = base.GetLength(node);
			// Zero is a valid length. Only negative values fail.
			if (result < 0)
			{
				throw new FileSystemException(string.Format(NegativeLength, node.Path, result));
			}

			return result;
		}

		public override NodeContent OpenContent(INode node, NodeContentParameters parameters)
		{
			CheckNode(node);

			var result = base.OpenContent(node, parameters);
			if (result == null)
			{
				throw new FileSystemException(string.Format(NullContent, node.Path));
			}

			// Every access type other than Read counts as a write request, so read-only content
			// fails here.
			if (HasWriteAccess(parameters) && result.IsReadOnly)
			{
				throw new FileSystemException(string.Format(ReadOnlyContent, node.Path));
			}

			return result;
		}

		public override INode Rename(INode node, string name)
		{
			CheckNode(node);

			var returnNode = base.Rename(node, name);
			// The node returned by the provider must itself exist. Its name must equal the
			// requested name exactly, compared by ordinal, case-sensitive string inequality.
			CheckNode(returnNode);

			if (returnNode.Name != name)
			{
				throw new FileSystemException(string.Format(UnexpectedName, name, returnNode.Name));
			}

			return returnNode;
		}

		public override NodeTimeInfo GetTimeInfo(INode node)
		{
			CheckNode(node);
			return base.GetTimeInfo(node);
		}

		public override INode SetAttributes(INode node, NodeAttributes attributes)
		{
			CheckNode(node);

			var returnNode = base.SetAttributes(node, attributes);
			// The returned node must match the input. The attributes are then read back from the
			// original node and must equal the ones that were set.
			CompareReturnNode(SetAttributesOperationName, node, returnNode);
			CheckNodeAttributes(node, attributes);

			return returnNode;
		}

		public override INode SetTimeInfo(INode node, NodeTimeInfo timeInfo)
		{
			CheckNode(node);

			var returnNode = base.SetTimeInfo(node, timeInfo);
			// As with attributes, the time info is read back from the original node and must equal
			// the value that was set.
			CompareReturnNode(SetTimeOperationName, node, returnNode);
			CheckNodeTimeInfo(node, timeInfo);

			return returnNode;
		}

		private void CheckNodeTimeInfo(INode node, NodeTimeInfo timeInfo)
		{
			if (!node.TimeInfo.Equals(timeInfo))
			{
				throw new FileSystemException(string.Format(UnexpectedTimeInfoValue, SetTimeOperationName, node.Path.Path));
			}
		}

		public override INode SetContent(INode node, NodeContent content)
		{
			CheckNode(node);

			var returnNode = base.SetContent(node, content);
			CompareReturnNode(SetTimeOperationName, node, returnNode);

			return returnNode;
		}

		public override bool Exists(NodePath path)
		{
			// The inner answer is cross-checked against Get before it is returned.
			var result = base.Exists(path);
			ExistsCheck(path, result);

			return result;
		}

		public override bool Exists(INode node)
		{
			// Goes through the path overload so that the same Get cross-check runs.
			return Exists(node.Path);
		}

		public override INode Delete(INode node)
		{
			CheckNode(node);

			var result = base.Delete(node);
			// The returned node must match the input and must report that it no longer exists.
			return CheckNodeSameAsExists(node, result);
		}

		public override INode Delete(NodePath path)
		{
			// Resolves the node first, so the node overload performs the existence check and the
			// post-delete verification.
			var node = Get(path);

			return Delete(node);
		}

		public override string ToString()
		{
			return Name;
		}

		private void CompareCreationResults(NodePath path, INode target, INode returnNode)
		{
			CheckNode(returnNode);
			CompareReturnNode(CreateOperationName, target, returnNode);
		}

		private void CheckNodeAttributes(INode node, NodeAttributes attributes)
		{
			var nodeAttr = node.Attributes;
			if (nodeAttr == null || !nodeAttr.Equals(attributes))
			{
				throw new FileSystemException(string.Format(UnexpectedAttributeValue, SetAttributesOperationName, node.Path.Path));
			}
		}

		/// <summary>
		/// A node counts as absent when Get returns null or throws MissingNodeException, and Exists
		/// must agree with that. For example, if Exists returns true but Get throws, nodeException
		/// is true and the first check throws.
		/// </summary>
		private void ExistsCheck(NodePath nodePath, bool exists)
		{
			var nodeException = false;
			INode node = null;
			try
			{
				node = Get(nodePath);
				nodeException = node == null;
			}
			catch (MissingNodeException)
			{
				nodeException = true;
			}

			// not exist but is no error code
			if (nodeException && exists)
			{
				throw new FileSystemException(string.Format(ExistsNullNode, nodePath));
			}

			// exists but error code
			if (!nodeException && !exists)
			{
				throw new FileSystemException(string.Format(ExistsNotNullNode, nodePath));
			}

			// A node found for the path must report that same path, not some other location.
			if (node != null && node.Path != nodePath)
			{
				// node not found on right path
				throw new FileSystemException(string.Format(ExistsDifferentNodePath, nodePath, node.Path));
			}
		}

		private static bool HasWriteAccess(NodeContentParameters parameters)
		{
			return !(parameters.AccessType == NodeContentAccess.Read);
		}

		private INode CheckNodeSameAsExists(INode node, INode returnNode)
		{
			CompareReturnNode(DeleteOperationName, node, returnNode);
			if (returnNode.Exists())
			{
				throw new FileSystemException(string.Format(ExistsAfterDelete, returnNode.Path));
			}

			return returnNode;
		}

		private void CompareReturnNode(string operationName, INode originNode, INode returnNode)
		{
			// The same instance passes at once. Otherwise a null result fails, and a difference in
			// path or node type fails only when the returned node is not virtual.
			if (ReferenceEquals(originNode, returnNode))
			{
				return;
			}

			if (returnNode == null)
			{
				throw new FileSystemException($"Strict check failed - {operationName} - expected return node with path '{originNode.Path.Path}', but was '{NullNodeDescription}'.");
			}

			if (originNode.Path != returnNode.Path && !returnNode.IsVirtualNode)
			{
				throw new FileSystemException($"Strict check failed - {operationName} - expected return node with path '{originNode.Path.Path}', but was '{returnNode.Path.Path}'.");
			}

			if (originNode.NodeType != returnNode.NodeType && !returnNode.IsVirtualNode)
			{
				throw new FileSystemException($"Strict check failed - {operationName} - expected return node with path '{originNode.Path}', but was '{returnNode.Path}'.");
			}
		}

		private void CheckNode(INode node)
		{
			// A null node and a node that reports it does not exist both fail with the same
			// message. The placeholder replaces the path when the node is null.
			if (node != null && node.Exists())
			{
				return;
			}

			var nullNode = node == null ? NullNodeDescription : node.Path.Path;
			throw new FileSystemException(string.Format(UnexpectedExistsOnNode, nullNode));
		}

		private void EnsureNoDuplicates<TNode>(IEnumerable<TNode> nodes)
			where TNode : class, INode
		{
			// Groups the listed names and keeps the groups above the threshold. For names a, b, a
			// the group "a" has a count of 2, so only "a" is reported, because just the first
			// duplicate group goes into the message.
			var duplicatedNodes = nodes.Select(node => node.Name).GroupBy(name => name).Where(group => group.Count() > DuplicityThreshold);
			if (duplicatedNodes.Any())
			{
				throw new FileSystemException(string.Format(DuplicatedNodeNames, duplicatedNodes.First().Key));
			}
		}
	}
}
