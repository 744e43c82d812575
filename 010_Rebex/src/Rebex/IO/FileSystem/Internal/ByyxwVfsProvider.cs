/*
 * Wraps a VfsProvider so that each forwarded call is checked against the wrapped provider's
 * answer, and throws FileSystemException when that answer is inconsistent. Most overrides first
 * require the input node to exist, then call base, then inspect the result. Checks cover null,
 * negative or read-only results, duplicate child names, returned nodes with a different path or
 * parent, attributes or time info that differ from what was set, nodes that still exist after
 * delete, and Exists answers that disagree with a node lookup. PathAlias separately pairs a real
 * path with an alias path, and both must be non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal {
	/// <summary>
	/// Decorator that adds consistency checks on top of the provider passed to the constructor. It
	/// passes along every result that clears its checks.
	/// </summary>
	internal class StrictVfsProvider : VfsProviderDecorator {
		/// <summary>
		/// Shown in place of a path when the checked node is null, so messages can still be
		/// formatted.
		/// </summary>
		const string NullNodeText = "<NULL node>";
		const string NodeMissingMessage = "Strict check failed - node '{0}' does not exist.";
		const string NodeExistsAfterDeleteMessage = "Strict check failed - node '{0}' exists after delete.";
		const string NegativeLengthMessage = "Strict check failed - node '{0}' has negative length ({1}).";
		const string NullContentMessage = "Strict check failed - node '{0}' returns null content.";
		const string NullAttributesMessage = "Strict check failed - node '{0}' returns null attributes.";
		/// <summary>
		/// The first placeholder takes one of the operation names declared below, and the second
		/// takes the node path.
		/// </summary>
		const string UnexpectedAttributesMessage = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
		const string UnexpectedTimeInfoMessage = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
		const string ReadOnlyContentMessage = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
		const string ExistsButNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
		const string NotExistsButNotNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
		const string ExistsWithOtherPathMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
		const string DuplicateNamesMessage = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
		const string RenameNameMessage = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
		const string UnexpectedNodeMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		const string UnexpectedPathMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
		/// <summary>
		/// Operation labels that CheckReturnedNode and the attribute and time checks insert into
		/// messages.
		/// </summary>
		const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";
		const string SetNodeAttributesOperation = "SetNodeAttributes";
		const string CreateOperation = "Create";

		const string DeleteOperation = "Delete";

		public StrictVfsProvider(VfsProvider vfsProvider)
			: base(vfsProvider) { }

		public override IVfsNode CreateNode(IVfsNode parent, IVfsNode node) {
			IVfsNode result = base.CreateNode (parent, node);
			// Both the requested node and the result are unwrapped before checking, so the
			// returned node is compared against the node that was asked for.
			CheckCreated (parent.Path, NodeUtil.Unwrap (node), NodeUtil.Unwrap (result));
			return result;
		}

		public override IVfsNode CreateNode(VfsPath path, IVfsNode node) {
			IVfsNode result = base.CreateNode (path, node);
			CheckCreated (path, NodeUtil.Unwrap (node), NodeUtil.Unwrap (result));
			return result;
		}

		/// <summary>
		/// The new decorator wraps the given provider, not this instance's inner provider.
		/// </summary>
		public override VfsProvider CreateDecorator(VfsProvider provider) { ValidateWrapping(); return new StrictVfsProvider(provider); }

		public override NodeAttributes GetAttributes(IVfsNode node) {
			CheckExists (node);
			NodeAttributes attributes = base.GetAttributes (node);
			if (attributes == null)
				throw new FileSystemException (StringUtil.Format (NullAttributesMessage, node.Path));
			return attributes;
		}

		public override IEnumerable<TNode> GetChildren<TNode>(IVfsNode directory, NodeType nodeType = (NodeType)(-1)) {
			CheckExists (directory);
			IEnumerable<TNode> children = base.GetChildren<TNode>(directory, nodeType);
			// Runs before the caller receives the sequence, so a listing with duplicate names
			// never reaches the caller.
			CheckUniqueNames<TNode>(children);
			return children;
		}

		/// <summary>
		/// Unlike the node overload, the path is not checked for existence first, and only name
		/// uniqueness is enforced.
		/// </summary>
		public override IEnumerable<TNode> GetChildren<TNode>(VfsPath path, NodeType nodeType = (NodeType)(-1)) {
			IEnumerable<TNode> children = base.GetChildren<TNode>(path, nodeType);
			CheckUniqueNames<TNode>(children);
			return children;
		}

		public override long GetLength(IVfsNode node) {
			CheckExists (node);
			long length = base.GetLength (node);
			if (length < 0)
				throw new FileSystemException (StringUtil.Format (NegativeLengthMessage, node.Path, length));
			return length;
		}

		public override NodeContent GetContent(IVfsNode node, NodeContentParameters parameters) {
			CheckExists (node);
			NodeContent content = base.GetContent (node, parameters);
			// Casting to object makes this a plain reference null test that ignores any ==
			// operator the content type might define.
			if ((object)content == null)
				throw new FileSystemException (StringUtil.Format (NullContentMessage, node.Path));
			// Any access type other than Read counts as a write request, so read-only content
			// fails for it.
			if (IsWriteRequired (parameters) && content.IsReadOnly)
				throw new FileSystemException (StringUtil.Format (ReadOnlyContentMessage, node.Path));
			return content;
		}

		public override IVfsNode Rename(IVfsNode node, string newName) {
			CheckExists (node);
			IVfsNode result = base.Rename (node, newName);
			CheckExists (result);
			// Name comparison is ordinal and case-sensitive, so renaming to "File" fails if the
			// provider returns "file".
			if (result.Name != newName)
				throw new FileSystemException (StringUtil.Format (RenameNameMessage, newName, result.Name));
			return result;
		}

		public override NodeTimeInfo GetTimeInfo(IVfsNode node) { CheckExists (node); return base.GetTimeInfo(node); }

		public override IVfsNode SetAttributes(IVfsNode node, NodeAttributes attributes) {
			CheckExists (node);
			IVfsNode result = base.SetAttributes (node, attributes);
			CheckReturnedNode (SetNodeAttributesOperation, node, result);
			// Reads back the attributes of the original node, not the returned one, and compares
			// them with the requested value through Equals.
			CheckAttributes (node, attributes);
			return result;
		}

		public override IVfsNode SetTimeInfo(IVfsNode node, NodeTimeInfo timeInfo) {
			CheckExists (node);
			IVfsNode result = base.SetTimeInfo (node, timeInfo);
			CheckReturnedNode (SetNodeTimeInfoOperation, node, result);
			CheckTimeInfo (node, timeInfo);
			return result;
		}

		/// <summary>
		/// Compares the node's current TimeInfo with the requested value, and any difference fails
		/// the SetTimeInfo call.
		/// </summary>
		private void CheckTimeInfo(IVfsNode node, NodeTimeInfo timeInfo) { if (!node.TimeInfo.Equals (timeInfo)) throw new FileSystemException (StringUtil.Format (UnexpectedTimeInfoMessage, SetNodeTimeInfoOperation, node.Path.StringPath)); }

		public override IVfsNode SaveContent(IVfsNode node, NodeContent content) {
			CheckExists (node);
			IVfsNode result = base.SaveContent (node, content);
			CheckReturnedNode (SetNodeTimeInfoOperation, node, result);
			return result;
		}

		public override bool Exists(VfsPath path) {
			bool exists = base.Exists (path);
			// Cross-checks the boolean against an actual lookup of the same path.
			CheckExistsConsistency (path, exists);
			return exists;
		}

		private void CheckExists(IVfsNode node) {
			if (node != null && node.Exists ())
				return;
			// A null node and a node whose Exists() returns false both produce the same
			// missing-node message.
			throw new FileSystemException (StringUtil.Format (NodeMissingMessage, node == null ? NullNodeText : node.Path.StringPath));
		}

		/// <summary>
		/// Goes through the path overload, so the consistency check also runs for node-based
		/// queries.
		/// </summary>
		public override bool Exists(IVfsNode node) { return Exists (node.Path); }

		private void CheckUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : class, IVfsNode {
			// Groups the children by Name. For names "a", "b", "a", the group "a" has a count of
			// 2, and only that first duplicated name appears in the message.
			var duplicates = nodes.GroupBy (b => b.Name).Where (a => a.Count () > 1);
			if (!duplicates.Any ())
				return;
			throw new FileSystemException (StringUtil.Format (DuplicateNamesMessage, duplicates.First ().Key));
		}

		public override IVfsNode Delete(IVfsNode node) {
			CheckExists (node);
			IVfsNode result = base.Delete (node);
			return CheckDeleted (node, result);
		}

		public override IVfsNode Delete(VfsPath path) {
			// Resolves the path to a node and reuses the node overload, so the existence and
			// post-delete checks apply to both overloads.
			IVfsNode node = GetNode (path);
			return Delete (node);
		}

		private void CheckCreated(VfsPath path, IVfsNode node, IVfsNode result) {
			CheckExists (result);
			CheckReturnedNode (CreateOperation, node, result);
		}

		private IVfsNode CheckDeleted(IVfsNode node, IVfsNode result) {
			CheckReturnedNode (DeleteOperation, node, result);

			// After the returned-node check, the node must no longer exist. If the provider
			// returned the same node object, that means the deleted node itself.
			if (result.Exists ())
				throw new FileSystemException (StringUtil.Format (NodeExistsAfterDeleteMessage, result.Path));
			return result;
		}

		private void CheckExistsConsistency(VfsPath path, bool exists) {
			bool missing;
			IVfsNode node = null;
			try {
				// A MissingNodeException from the lookup counts as missing, the same as a null
				// result.
				node = GetNode (path);
				missing = node == null;
			} catch (MissingNodeException) {
				missing = true;
			}
			// The lookup and Exists must agree: found means true and missing means false.
			if (missing && exists)
				throw new FileSystemException (StringUtil.Format (ExistsButNullMessage, path));
			if (!missing && !exists)
				throw new FileSystemException (StringUtil.Format (NotExistsButNotNullMessage, path));
			// A found node must also carry exactly the path that was queried.
			if (node != null && node.Path != path)
				throw new FileSystemException (StringUtil.Format (ExistsWithOtherPathMessage, path, node.Path));
		}

		private void CheckReturnedNode(string operation, IVfsNode node, IVfsNode result) {
			// Returning the very same object passes immediately, with no path or parent
			// comparison.
			if ((object)node == (object)result)
				return;
			if (result == null)
				throw new FileSystemException(StringUtil.Format(UnexpectedPathMessage, operation, node.Path.StringPath, NullNodeText));
			// Path and parent differences are accepted only when the result reports
			// IsPathRedirected.
			if (node.Path != result.Path && !result.IsPathRedirected)
				throw new FileSystemException(StringUtil.Format(UnexpectedPathMessage, operation, node.Path.StringPath, result.Path.StringPath));
			if (node.Parent != result.Parent && !result.IsPathRedirected)
				throw new FileSystemException(StringUtil.Format(UnexpectedNodeMessage, operation, node.Path, result.Path));
		}

		private void CheckAttributes(IVfsNode node, NodeAttributes attributes) {
			NodeAttributes src = node.Attributes;
			// Null attributes on the node fail just as a mismatch does.
			if (src == null || !src.Equals(attributes))
				throw new FileSystemException (StringUtil.Format (UnexpectedAttributesMessage, SetNodeAttributesOperation, node.Path.StringPath));
		}

		private static bool IsWriteRequired(NodeContentParameters parameters) { return (parameters.AccessType != NodeContentAccess.Read); }
	}

	/// <summary>
	/// Immutable pairing of a real path with its alias path. It is created only with both paths
	/// non-empty.
	/// </summary>
	internal class PathAlias {
		public PathAlias(VfsPath realPath, VfsPath aliasPath) {
			// The properties are assigned before validation, but an invalid argument still aborts
			// construction with ArgumentException.
			RealPath = realPath;
			AliasPath = aliasPath;

			// The message of the exception is the name of the invalid parameter.
			if (VfsPath.IsNullOrEmpty (realPath))
				throw new ArgumentException ("realPath");
			if (VfsPath.IsNullOrEmpty (aliasPath))
				throw new ArgumentException ("aliasPath");
		}

		VfsPath realPathValue;
		public VfsPath RealPath { get { return realPathValue; } private set { realPathValue = value; } }
		VfsPath aliasPathValue;
		public VfsPath AliasPath { get { return aliasPathValue; } private set { aliasPathValue = value; } }

		public override string ToString() {
			return StringUtil.Format ("RealPath: {0}, AliasPath: {1}", RealPath, AliasPath);
		}
	}
}
