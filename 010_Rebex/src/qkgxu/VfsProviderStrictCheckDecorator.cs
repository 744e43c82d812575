using System;
using System.Collections.Generic;
using System.Linq;

namespace qkgxu
{
    /// <summary>
    /// VFS provider decorator that modifies underlying VFS provider by a strict behavior.
    /// </summary>
    internal class VfsProviderStrictCheckDecorator(kgzyq vfsProvider) : wecbs(vfsProvider)
    {
        /// <summary>
        /// Text used for a missing node.
        /// </summary>
        private const string NullNodeText = "<NULL node>";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' does not exist.</c>.
        /// </summary>
        private const string NodeNotExistMessage = "Strict check failed - node '{0}' does not exist.";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' exists after delete.</c>.
        /// </summary>
        private const string ExistsAfterDeleteMessage = "Strict check failed - node '{0}' exists after delete.";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' has negative length ({1}).</c>.
        /// </summary>
        private const string NegativeLengthMessage = "Strict check failed - node '{0}' has negative length ({1}).";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' returns null content.</c>.
        /// </summary>
        private const string NullContentMessage = "Strict check failed - node '{0}' returns null content.";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' returns null attributes.</c>.
        /// </summary>
        private const string NullAttributesMessage = "Strict check failed - node '{0}' returns null attributes.";

        /// <summary>
        /// Error - <c>Strict check failed {0} - node '{1}' returns unexpected attributes.</c>.
        /// </summary>
        private const string UnexpectedAttributesMessage = "Strict check failed {0} - node '{1}' returns unexpected attributes.";

        /// <summary>
        /// Error - <c>Strict check failed {0} - node '{1}' returns unexpected timeinfo.</c>.
        /// </summary>
        private const string UnexpectedTimeInfoMessage = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";

        /// <summary>
        /// Error - <c>Strict check failed - node '{0}' returns readonly content, but write access is required.</c>.
        /// </summary>
        private const string ReadOnlyContentMessage = "Strict check failed - node '{0}' returns readonly content, but write access is required.";

        /// <summary>
        /// Error - <c>Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.</c>.
        /// </summary>
        private const string ExistsButNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";

        /// <summary>
        /// Error - <c>Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null</c>.
        /// </summary>
        private const string NotExistsButNotNullMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";

        /// <summary>
        /// Error - <c>Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.</c>.
        /// </summary>
        private const string ExistsPathMismatchMessage = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";

        /// <summary>
        /// Error - <c>Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.</c>.
        /// </summary>
        private const string DuplicateNodesMessage = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";

        /// <summary>
        /// Constant <c>1</c>.
        /// </summary>
        private const int MaxNodesPerName = 1;

        /// <summary>
        /// Error - <c>Strict check failed - Rename - expected return node with name {0}, but was {1}.</c>.
        /// </summary>
        private const string RenameNameMismatchMessage = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";

        /// <summary>
        /// Error - <c>Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.</c>.
        /// </summary>
        private const string PathMismatchMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

        /// <summary>
        /// Error - <c>Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.</c>.
        /// </summary>
        private const string UnexpectedNodeMessage = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

        /// <summary>
        /// Constant <c>SetNodeTimeInfo</c>.
        /// </summary>
        private const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";

        /// <summary>
        /// Constant <c>SetNodeAttributes</c>.
        /// </summary>
        private const string SetNodeAttributesOperation = "SetNodeAttributes";

        /// <summary>
        /// Constant <c>Create</c>.
        /// </summary>
        private const string CreateOperation = "Create";

        /// <summary>
        /// Constant <c>Delete</c>.
        /// </summary>
        private const string DeleteOperation = "Delete";

        /// <summary>
        /// Name of this provider.
        /// </summary>
        private const string ProviderName = "VfsProviderStrictCheckDecorator";

        /// <inheritdoc />
        public override dveot dksgw(dveot node, dveot targetParent)
        {
            dveot result = base.dksgw(node, targetParent);
            // Both the parent and the result are passed through iipiv.kawyq before they are
            // compared.
            CheckCreated(node.gynvr, iipiv.kawyq(targetParent), iipiv.kawyq(result));
            return result;
        }

        /// <inheritdoc />
        public override dveot kxryu(oqqju oldPath, dveot newParent)
        {
            dveot result = base.kxryu(oldPath, newParent);
            CheckCreated(oldPath, iipiv.kawyq(newParent), iipiv.kawyq(result));
            return result;
        }

        /// <inheritdoc />
        public override kgzyq fusaj(kgzyq provider)
        {
            ibous();
            return new VfsProviderStrictCheckDecorator(provider);
        }

        /// <inheritdoc />
        public override csglu dsdmg(dveot node)
        {
            CheckNodeExists(node);
            csglu attributes = base.dsdmg(node);
            // A null attribute set from the wrapped provider is reported as a failed check instead
            // of being returned.
            return !(attributes is null) ? attributes : throw new sdrht(dxcxl.xvfki(NullAttributesMessage, node.gynvr));
        }

        /// <inheritdoc />
        public override IEnumerable<TNode> kgecg<TNode>(dveot node, fzrys filter = (fzrys)(-1))
        {
            CheckNodeExists(node);
            IEnumerable<TNode> nodes = base.kgecg<TNode>(node, filter);
            // Grouping enumerates the sequence, so a lazy sequence is walked here and again by the
            // caller.
            this.CheckUniqueNames(nodes);
            return nodes;
        }

        /// <inheritdoc />
        public override IEnumerable<TNode> fbwyl<TNode>(oqqju path, fzrys filter = (fzrys)(-1))
        {
            IEnumerable<TNode> nodes = base.fbwyl<TNode>(path, filter);
            this.CheckUniqueNames(nodes);
            return nodes;
        }

        /// <inheritdoc />
        public override long juclz(dveot node)
        {
            CheckNodeExists(node);
            long length = base.juclz(node);
            // Zero is allowed; only a negative length fails.
            return length >= 0L ? length : throw new sdrht(dxcxl.qbfnf(NegativeLengthMessage, node.gynvr, length));
        }

        /// <inheritdoc />
        public override wtlxd pbozd(dveot node, gqqnn access)
        {
            CheckNodeExists(node);
            wtlxd content = base.pbozd(node, access);
            if (content is null)
            {
                throw new sdrht(dxcxl.xvfki(NullContentMessage, node.gynvr));
            }

            // Any access other than value 1 needs writable content; read-only content then fails
            // the check.
            return RequiresAccess(access) && content.zxhsp ? throw new sdrht(dxcxl.xvfki(ReadOnlyContentMessage, node.gynvr)) : content;
        }

        /// <inheritdoc />
        public override dveot nayke(dveot node, string newName)
        {
            CheckNodeExists(node);
            dveot renamed = base.nayke(node, newName);
            CheckNodeExists(renamed);
            // The name is compared with ordinal string equality, so a provider that changes the
            // case fails.
            return renamed.ihcwx == newName ? renamed : throw new sdrht(dxcxl.qbfnf(RenameNameMismatchMessage, newName, renamed.ihcwx));
        }

        /// <inheritdoc />
        public override rezeb flwfb(dveot node)
        {
            CheckNodeExists(node);
            return base.flwfb(node);
        }

        /// <inheritdoc />
        public override dveot haogw(dveot node, csglu attributes)
        {
            CheckNodeExists(node);
            dveot result = base.haogw(node, attributes);
            CheckReturnedNode(SetNodeAttributesOperation, node, result);
            CheckAttributes(node, attributes);
            return result;
        }

        /// <inheritdoc />
        public override dveot hwyaa(dveot node, rezeb timeInfo)
        {
            CheckNodeExists(node);
            dveot result = base.hwyaa(node, timeInfo);
            CheckReturnedNode(SetNodeTimeInfoOperation, node, result);
            // Reads the time info back from the node passed in, not from the returned node.
            CheckTimeInfo(node, timeInfo);
            return result;
        }

        private void CheckTimeInfo(dveot node, rezeb timeInfo)
        {
            if (!node.spvbt.Equals(timeInfo))
            {
                throw new sdrht(dxcxl.qbfnf(UnexpectedTimeInfoMessage, SetNodeTimeInfoOperation, node.gynvr.cszmt));
            }
        }

        /// <inheritdoc />
        public override dveot rbrqz(dveot node, wtlxd content)
        {
            CheckNodeExists(node);
            dveot result = base.rbrqz(node, content);
            // Passes the time-info operation name, so failures here are reported under that
            // operation.
            CheckReturnedNode(SetNodeTimeInfoOperation, node, result);
            return result;
        }

        /// <inheritdoc />
        public override bool pgciy(oqqju path)
        {
            bool exists = base.pgciy(path);
            // Each existence query also runs a lookup, so the provider's exists and lookup must
            // agree.
            CheckExistsConsistency(path, exists);
            return exists;
        }

        /// <inheritdoc />
        public override bool xfrkz(dveot node)
        {
            // A node is checked by its path, so the consistency rule applies here as well.
            return pgciy(node.gynvr);
        }

        /// <inheritdoc />
        public override dveot tctcv(dveot node)
        {
            CheckNodeExists(node);
            dveot result = base.tctcv(node);
            return CheckDeleted(node, result);
        }

        /// <inheritdoc />
        public override dveot fhdhu(oqqju path)
        {
            // Lookup goes through this decorator, so a missing path fails the check on delete.
            dveot node = jwezh(path);
            return tctcv(node);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// 
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ProviderName;
        }

        private void CheckCreated(oqqju sourcePath, dveot targetParent, dveot result)
        {
            // The source path is not used; only the result and its parent are checked.
            CheckNodeExists(result);
            CheckReturnedNode(CreateOperation, targetParent, result);
        }

        private void CheckAttributes(dveot node, csglu expected)
        {
            csglu attributes = node.njmnn;
            if (attributes is null || !attributes.Equals(expected))
            {
                throw new sdrht(dxcxl.qbfnf(UnexpectedAttributesMessage, SetNodeAttributesOperation, node.gynvr.cszmt));
            }
        }

        private void CheckExistsConsistency(oqqju path, bool exists)
        {
            bool missing = false;
            dveot result = null;
            try
            {
                // A lookup exception of this type counts as a missing node rather than an error.
                result = jwezh(path);
                missing = result is null;
            }
            catch (wxkae)
            {
                missing = true;
            }

            switch (missing)
            {
                case true when exists:
                    throw new sdrht(dxcxl.xvfki(ExistsButNullMessage, path));
                case false when !exists:
                    throw new sdrht(dxcxl.xvfki(NotExistsButNotNullMessage, path));
            }

            // A found node must report exactly the path that was queried.
            if (!(result is null) && result.gynvr != path)
            {
                throw new sdrht(dxcxl.qbfnf(ExistsPathMismatchMessage, path, result.gynvr));
            }
        }

        /// <summary>
        /// Returns true if newAccess has at least read or write access.
        /// </summary>
        private static bool RequiresAccess(gqqnn newAccess)
        {
            return !(newAccess.jpaiu == (zxylv)1);
        }

        private dveot CheckDeleted(dveot node, dveot result)
        {
            CheckReturnedNode(DeleteOperation, node, result);

            return result.dhthc() ? throw new sdrht(dxcxl.xvfki(ExistsAfterDeleteMessage, result.gynvr)) : result;
        }

        private void CheckReturnedNode(string operation, dveot source, dveot target)
        {
            // The same instance passes at once, so providers that change a node in place are
            // accepted.
            if (ReferenceEquals(source, target))
            {
                return;
            }

            _ = target ?? throw new sdrht(dxcxl.yjbdu(UnexpectedNodeMessage, operation, source.gynvr.cszmt, NullNodeText));
            // Nodes whose cjkoo flag is set may come back with a different path or pxoqg value.
            if (source.gynvr != target.gynvr && !target.cjkoo)
            {
                throw new sdrht(dxcxl.yjbdu(UnexpectedNodeMessage, operation, source.gynvr.cszmt, target.gynvr.cszmt));
            }

            if (source.pxoqg != target.pxoqg && !target.cjkoo)
            {
                throw new sdrht(dxcxl.yjbdu(PathMismatchMessage, operation, source.gynvr, target.gynvr));
            }
        }

        private void CheckNodeExists(dveot node)
        {
            // Null and nodes that report non-existence both fail; the message uses a placeholder
            // text for null.
            if (!(node is null) && node.dhthc())
            {
                return;
            }

            string path = node is null ? NullNodeText : node.gynvr.cszmt;
            throw new sdrht(dxcxl.xvfki(NodeNotExistMessage, path));
        }

        private void CheckUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : dveot
        {
            var source = from p in nodes
                         group p by p.ihcwx into g
                         where g.Count() > 1
                         select g;

            if (source.Any())
            {
                // Only the first duplicated name is reported, even when several names are
                // duplicated.
                throw new sdrht(dxcxl.xvfki(DuplicateNodesMessage, source.First().Key));
            }
        }
    }
}
