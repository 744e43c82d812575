/*
 * Wraps another provider and checks that what it returns is consistent, throwing fzvds when a
 * check fails. Each override calls the matching base member and then inspects the result. Most
 * node operations also require the incoming node to exist first, through gpewr. Returned nodes are
 * compared with the expected node by reference, path and jeanm. Listings are checked for duplicate
 * names, lengths must not be negative, and content must not be null. Existence answers are checked
 * against a separate xtlog lookup of the same path.
 */
using System.Linq;
using System;
using System.Collections.Generic;

namespace grcdc
{
	internal class bvmvc : oifed
	{
		private const string NullNodeText = "<NULL node>";

		private const string NodeDoesNotExistMessage = "Strict check failed - node '{0}' does not exist.";

		private const string NodeExistsAfterDeleteMessage = "Strict check failed - node '{0}' exists after delete.";

		private const string NegativeLengthMessage = "Strict check failed - node '{0}' has negative length ({1}).";

		private const string NullContentMessage = "Strict check failed - node '{0}' returns null content.";

		private const string NullAttributesMessage = "Strict check failed - node '{0}' returns null attributes.";

		private const string UnexpectedAttributesMessage = "Strict check failed {0} - node '{1}' returns unexpected attributes.";

		private const string UnexpectedTimeInfoMessage = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";

		private const string ExistsTrueNodeNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";

		private const string ExistsFalseNodeNotNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";

		private const string ExistsPathMismatchMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";

		private const string DuplicateNodesMessage = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";

		private const int MaxNodesWithSameName = 1;

		private const string ReadOnlyContentMessage = "Strict check failed - node '{0}' returns readonly content, but write access is required.";

		private const string RenameMismatchMessage = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";

		private const string PathMismatchMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

		private const string ReturnPathMismatchMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

		private const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";

		private const string SetNodeAttributesOperation = "SetNodeAttributes";

		private const string CreateOperation = "Create";

		private const string DeleteOperation = "Delete";

		private const string DecoratorName = "VfsProviderStrictCheckDecorator";

		/// <summary>
		/// The wrapped provider goes to the base class, and every base call below reaches it
		/// through that.
		/// </summary>
		public bvmvc(ntajn provider)
			: base(provider)
		{
		}

		/// <summary>
		/// The returned node must exist and must match target once jrrff.nhoaz is applied to both;
		/// the result is returned unchanged when it passes.
		/// </summary>
		public override xtecu xyofy(xtecu node, xtecu target)
		{
			xtecu result = base.xyofy(node, target);
			CheckTargetNode(node.tsopm, jrrff.nhoaz(target), jrrff.nhoaz(result));
			return result;
		}

		public override xtecu mretg(figwy path, xtecu target)
		{
			xtecu result = base.mretg(path, target);
			CheckTargetNode(path, jrrff.nhoaz(target), jrrff.nhoaz(result));
			return result;
		}

		/// <summary>
		/// wntjb runs first, then the new provider is wrapped in a fresh bvmvc so the checks carry
		/// over to it.
		/// </summary>
		public override ntajn xlgyz(ntajn provider)
		{
			wntjb();
			return new bvmvc(provider);
		}

		public override jpzxs eiquc(xtecu node)
		{
			EnsureNodeExists(node);
			jpzxs content = base.eiquc(node);
			if (content == null)
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1059), (object)node.tsopm));
			return content;
		}

		/// <summary>
		/// EnsureUniqueNames enumerates the sequence and the caller then enumerates it again, so a
		/// lazily produced listing is produced twice.
		/// </summary>
		public override IEnumerable<TNode> ypgba<TNode>(xtecu node, zxeln filter = zxeln.gwqyg)
		{
			EnsureNodeExists(node);
			IEnumerable<TNode> nodes = base.ypgba<TNode>(node, filter);
			EnsureUniqueNames<TNode>(nodes);
			return nodes;
		}

		/// <summary>
		/// Unlike the node overload, no existence check is made before listing the path.
		/// </summary>
		public override IEnumerable<TNode> dmwlp<TNode>(figwy path, zxeln filter = zxeln.gwqyg)
		{
			IEnumerable<TNode> nodes = base.dmwlp<TNode>(path, filter);
			EnsureUniqueNames<TNode>(nodes);
			return nodes;
		}

		public override long hzstr(xtecu node)
		{
			EnsureNodeExists(node);
			long length = base.hzstr(node);
			// Any negative value fails, for example -1; zero is accepted.
			if (length < 0)
				throw new fzvds(global::grcdc.xtexa.jtszp(global::k.z(1129), (object)node.tsopm, (object)length));
			return length;
		}

		public override crhyx rgdwe(xtecu node, itrlf access)
		{
			EnsureNodeExists(node);
			crhyx content = base.rgdwe(node, access);
			if (content == null)
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1453), (object)node.tsopm));
			// Only content flagged read-only through xnmeb fails, and only when the requested mode
			// is not xttmi.dumwe.
			if (RequiresWriteAccess(access) && content.xnmeb)
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1430), (object)node.tsopm));
			return content;
		}

		public override xtecu dcddu(xtecu node, string newName)
		{
			EnsureNodeExists(node);
			xtecu result = base.dcddu(node, newName);
			// The comparison uses string inequality, so it is ordinal and case-sensitive: renaming
			// to "b.txt" and getting back "B.txt" fails.
			EnsureNodeExists(result);
			if (result.ppwcu != newName)
				throw new fzvds(global::grcdc.xtexa.jtszp(global::k.z(1341), (object)newName, (object)result.ppwcu));
			return result;
		}

		public override mcied vyxpf(xtecu node)
		{
			EnsureNodeExists(node);
			return base.vyxpf(node);
		}

		public override xtecu bcrdh(xtecu node, jpzxs content)
		{
			EnsureNodeExists(node);
			xtecu result = base.bcrdh(node, content);
			// The returned node is checked before the content, so a mismatched return is reported
			// even if the content also differs.
			CheckReturnedNode(global::k.z(2603), node, result);
			CheckContent(node, content);
			return result;
		}

		public override xtecu vgxjq(xtecu node, mcied attributes)
		{
			EnsureNodeExists(node);
			xtecu result = base.vgxjq(node, attributes);
			CheckReturnedNode(global::k.z(2574), node, result);
			CheckAttributes(node, attributes);
			return result;
		}

		private void CheckAttributes(xtecu node, mcied attributes)
		{
			// Uses mcied's Equals on the node's xynoo against the attributes passed in, so
			// equality is whatever that type defines.
			if (!node.xynoo.Equals(attributes))
				throw new fzvds(global::grcdc.xtexa.jtszp(global::k.z(1357), (object)global::k.z(2574), (object)node.tsopm.yztuw));
		}

		public override xtecu ghmme(xtecu node, crhyx content)
		{
			EnsureNodeExists(node);
			xtecu result = base.ghmme(node, content);
			CheckReturnedNode(global::k.z(2574), node, result);
			return result;
		}

		public override bool fqrhg(figwy path)
		{
			bool exists = base.fqrhg(path);
			CheckExistsConsistency(path, exists);
			return exists;
		}

		/// <summary>
		/// Routed through fqrhg so the node form gets the same consistency check as the path form.
		/// </summary>
		public override bool ztxuw(xtecu node)
		{
			return fqrhg(node.tsopm);
		}

		public override xtecu exwmd(xtecu node)
		{
			EnsureNodeExists(node);
			xtecu result = base.exwmd(node);
			return CheckDeleteResult(node, result);
		}

		public override xtecu wzovf(figwy path)
		{
			// A path that xtlog resolves to null then fails the existence check inside exwmd.
			xtecu node = xtlog(path);
			return exwmd(node);
		}

		public override string ToString()
		{
			return global::k.z(1675);
		}

		private void CheckTargetNode(figwy path, xtecu expected, xtecu actual)
		{
			EnsureNodeExists(actual);
			CheckReturnedNode(global::k.z(2343), expected, actual);
		}

		private void CheckContent(xtecu node, jpzxs content)
		{
			jpzxs nodeContent = node.hbwjw;
			if (nodeContent == null || !nodeContent.Equals(content))
				throw new fzvds(global::grcdc.xtexa.jtszp(global::k.z(1771), (object)global::k.z(2603), (object)node.tsopm.yztuw));
		}

		/// <summary>
		/// A gukgo thrown by the lookup counts as missing instead of propagating. The check fails
		/// when the lookup and exists disagree in either direction, or when a found node's path
		/// differs from the queried one.
		/// </summary>
		private void CheckExistsConsistency(figwy path, bool exists)
		{
			xtecu node = null;
			bool missing;
			try
			{
				node = xtlog(path);
				missing = (object)node == null;
			}
			catch (gukgo)
			{
				missing = true;
			}
			if (missing && exists)
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1575), (object)path));
			if (!missing && !exists)
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1617), (object)path));
			if ((object)node != null && node.tsopm != path)
				throw new fzvds(global::grcdc.xtexa.jtszp(global::k.z(2007), (object)path, (object)node.tsopm));
		}

		private static bool RequiresWriteAccess(itrlf access)
		{
			// Every mode other than xttmi.dumwe counts as a write.
			return access.nqkku != xttmi.dumwe;
		}

		private xtecu CheckDeleteResult(xtecu original, xtecu deleted)
		{
			string operation = global::k.z(5855);
			CheckReturnedNode(operation, original, deleted);
			// The node handed back by delete must no longer report existence through gpewr.
			if (deleted.gpewr())
				throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(1884), (object)deleted.tsopm));
			return deleted;
		}

		/// <summary>
		/// An identical reference passes at once, and a null actual always fails. A path or jeanm
		/// difference fails only when actual.kccut is false, so a node flagged kccut may come back
		/// under another path.
		/// </summary>
		private void CheckReturnedNode(string operation, xtecu expected, xtecu actual)
		{
			if ((object)expected == (object)actual)
				return;
			if ((object)actual == null)
				throw new fzvds(global::grcdc.xtexa.tmsnd(global::k.z(134), (object)operation, (object)expected.tsopm.yztuw, (object)global::k.z(213)));
			if (expected.tsopm != actual.tsopm && !actual.kccut)
				throw new fzvds(global::grcdc.xtexa.tmsnd(global::k.z(134), (object)operation, (object)expected.tsopm.yztuw, (object)actual.tsopm.yztuw));
			if (expected.jeanm != actual.jeanm && !actual.kccut)
				throw new fzvds(global::grcdc.xtexa.tmsnd(global::k.z(134), (object)operation, (object)expected.tsopm, (object)actual.tsopm));
		}

		private void EnsureNodeExists(xtecu node)
		{
			// Passes only a non-null node for which gpewr is true; otherwise the name in the
			// message is the path's yztuw, or k.z(213) for a null node.
			if ((object)node != null && node.gpewr())
				return;
			string name = (((object)node == null) ? global::k.z(213) : node.tsopm.yztuw);
			throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(41), name));
		}

		private void EnsureUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : class, xtecu
		{
			// Groups by ppwcu with default string equality, so "a" and "A" are not duplicates;
			// only the first duplicated name is reported.
			IEnumerable<IGrouping<string, TNode>> duplicates = nodes.GroupBy((TNode node) => node.ppwcu).Where((IGrouping<string, TNode> group) => group.Count() > 1);
			if (!duplicates.Any())
				return;
			throw new fzvds(global::grcdc.xtexa.pygjj(global::k.z(24), duplicates.First().Key));
		}
	}
}
