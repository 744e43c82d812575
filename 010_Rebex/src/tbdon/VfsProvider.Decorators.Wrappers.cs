/*
 * Wraps another provider and passes each operation to the base class, then checks the inputs and
 * results against a fixed set of consistency rules. When a check fails, it throws vjjmr with a
 * message built by rkkrt.nmiry from one of the format constants. Most mutating operations first
 * require the input node to exist, then run the base call, then check that the returned node
 * matches the input by reference, path or dbqwj. Existence queries re-resolve the path through
 * gdedo and compare that answer with the boolean that was returned. No state is kept between calls
 * beyond the wrapped provider given to the base constructor.
 */
using System.Collections.Generic;
using static k;
using System.Linq;

namespace tbdon
{
    /// <summary>
    /// Each override checks what it can, but the base result is still returned unchanged whenever
    /// every check passes.
    /// </summary>
    internal class VfsProviderStrictCheckDecorator : vnvun
    {
        const string NullNode = "<NULL node>";

        const string NodeDoesNotExist = "Strict check failed - node '{0}' does not exist.";
        const string NodeExistsAfterDelete = "Strict check failed - node '{0}' exists after delete.";
        const string NegativeLength = "Strict check failed - node '{0}' has negative length ({1}).";
        const string NullContent = "Strict check failed - node '{0}' returns null content.";
        const string NullAttributes = "Strict check failed - node '{0}' returns null attributes.";
        const string UnexpectedAttributes = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
        const string UnexpectedTimeInfo = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
        const string ReadOnlyContent = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
        const string ExistsButNodeNull = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
        const string NotExistsButNodeNotNull = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
        const string ExistsButPathDiffers = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";

        const string DuplicateNodeNames = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";

        const int DuplicateThreshold = 1;
        const string RenameUnexpectedName = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
        const string UnexpectedPath = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
        const string UnexpectedResultPath = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";

        const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";
        const string SetNodeAttributesOperation = "SetNodeAttributes";
        const string CreateOperation = "Create";
        const string DeleteOperation = "Delete";

        const string DecoratorName = "VfsProviderStrictCheckDecorator";

        public VfsProviderStrictCheckDecorator(lbqpo vfsProvider) : base(vfsProvider)
        {
        }

        /// <summary>
        /// The source must be a live node, and the returned node must exist and pass CheckSameNode
        /// against qrbqq(target). The source path is handed to CheckResultNode, which does not read
        /// it.
        /// </summary>
        override public qecxt wucgi(qecxt source, qecxt target)
        {
            qecxt result = base.wucgi(source, target);
            CheckResultNode(source.iucdm, orfcf.qrbqq(target), orfcf.qrbqq(result));
            return result;
        }

        override public qecxt kfgua(hicne path, qecxt target)
        {
            qecxt result = base.kfgua(path, target);
            CheckResultNode(path, orfcf.qrbqq(target), orfcf.qrbqq(result));
            return result;
        }

        /// <summary>
        /// Wraps the given provider in a new decorator of this type after calling nvuea, so the
        /// strict checks also apply to it.
        /// </summary>
        override public lbqpo ysaio(lbqpo provider)
        {
            nvuea();
            return new VfsProviderStrictCheckDecorator(provider);
        }

        override public zetmi oilgr(qecxt node)
        {
            CheckNodeExists(node);
            zetmi result = base.oilgr(node);
            if (result == null)
            {
                throw new vjjmr(rkkrt.nmiry(NullAttributes, new object[] { node.iucdm }));
            }

            return result;
        }

        /// <summary>
        /// The directory must exist before listing. The returned sequence is grouped by name inside
        /// CheckUniqueNames and then handed back as the same instance.
        /// </summary>
        override public IEnumerable<TNode> mhfjw<TNode>(qecxt directory, dqvkn filter = dqvkn.qaggz)
        {
            CheckNodeExists(directory);
            IEnumerable<TNode> result = base.mhfjw<TNode>(directory, filter);
            CheckUniqueNames(result);
            return result;
        }

        /// <summary>
        /// Unlike mhfjw, this checks no directory node first, because only a path is passed. Name
        /// uniqueness is still enforced on the result.
        /// </summary>
        override public IEnumerable<TNode> jrawk<TNode>(hicne path, dqvkn filter = dqvkn.qaggz)
        {
            IEnumerable<TNode> result = base.jrawk<TNode>(path, filter);
            CheckUniqueNames(result);
            return result;
        }

        override public long doqvt(qecxt node)
        {
            CheckNodeExists(node);
            long length = base.doqvt(node);
            // Zero is accepted. Only a strictly negative length, for example -1, is reported, and
            // the message includes the value.
            if (length < 0L)
            {
                throw new vjjmr(rkkrt.nmiry(NegativeLength, new object[] { node.iucdm, length }));
            }

            return length;
        }

        override public mqnhi bwnui(qecxt node, vahrb access)
        {
            CheckNodeExists(node);
            mqnhi content = base.bwnui(node, access);
            if (content == null)
            {
                throw new vjjmr(rkkrt.nmiry(NullContent, new object[] { node.iucdm }));
            }

            // Any access whose kgfto is not qazhw.Read counts as needing write, so content that
            // reports mjyuv is rejected for it.
            if (RequiresWrite(access) && content.mjyuv)
            {
                throw new vjjmr(rkkrt.nmiry(ReadOnlyContent, new object[] { node.iucdm }));
            }

            return content;
        }

        override public qecxt ivbfb(qecxt node, string newName)
        {
            CheckNodeExists(node);
            qecxt result = base.ivbfb(node, newName);
            // Both the node before renaming and the node returned must pass the existence check.
            // The returned name must then equal newName under ordinary string inequality, which is
            // case-sensitive.
            CheckNodeExists(result);
            if (result.wwqeb != newName)
            {
                throw new vjjmr(rkkrt.nmiry(RenameUnexpectedName, new object[] { newName, result.wwqeb }));
            }

            return result;
        }

        override public eymuz vgjha(qecxt node)
        {
            CheckNodeExists(node);
            return base.vgjha(node);
        }

        override public qecxt eerpe(qecxt node, zetmi attributes)
        {
            CheckNodeExists(node);
            qecxt result = base.eerpe(node, attributes);
            CheckSameNode(z(11258), node, result);
            // Attributes are read back from the node passed in rather than from the returned node.
            // A null or unequal value throws.
            CheckAttributes(node, attributes);
            return result;
        }

        override public qecxt meqhk(qecxt node, eymuz timeInfo)
        {
            CheckNodeExists(node);
            qecxt result = base.meqhk(node, timeInfo);
            CheckSameNode(CreateOperation, node, result);
            // The stored time info of the input node must Equals the requested value after the
            // call.
            CheckTimeInfo(node, timeInfo);
            return result;
        }

        private void CheckTimeInfo(qecxt node, eymuz expected)
        {
            if (!node.zodnk.Equals(expected))
            {
                throw new vjjmr(rkkrt.nmiry(z(11416), new object[] { CreateOperation, node.iucdm.njyjv }));
            }
        }

        override public qecxt axlyv(qecxt node, mqnhi content)
        {
            CheckNodeExists(node);
            qecxt result = base.axlyv(node, content);
            CheckSameNode(CreateOperation, node, result);
            return result;
        }

        override public bool lsoms(hicne path)
        {
            bool exists = base.lsoms(path);
            CheckExists(path, exists);
            return exists;
        }

        /// <summary>
        /// Delegates to lsoms so the existence check also runs for node-based queries.
        /// </summary>
        override public bool artzl(qecxt node)
        {
            return lsoms(node.iucdm);
        }

        override public qecxt cppgq(qecxt node)
        {
            CheckNodeExists(node);
            qecxt result = base.cppgq(node);
            // The node must exist before the call. After the call, the returned node must match it
            // and must no longer report tcaws.
            return CheckNonExistingNode(node, result);
        }

        /// <summary>
        /// Resolves the path to a node first, then goes through cppgq so the same before and after
        /// checks apply.
        /// </summary>
        override public qecxt whpii(hicne path)
        {
            var node = gdedo(path);
            return cppgq(node);
        }

        public override string ToString() => z(12122);

        void CheckResultNode(hicne path, qecxt expected, qecxt result)
        {
            CheckNodeExists(result);
            CheckSameNode(z(10494), expected, result);
        }

        private void CheckAttributes(qecxt node, zetmi expected)
        {
            var actualValue = node.giick;
            if (actualValue == null || !actualValue.Equals(expected))
            {
                throw new vjjmr(rkkrt.nmiry(UnexpectedAttributes, new object[] { z(11258), node.iucdm.njyjv }));
            }
        }

        /// <summary>
        /// A vjjmr-free lookup failure of type euvlw counts as missing, just like a null node.
        /// Missing with expectedExists true gives NodeDoesNotExist. Found with expectedExists false
        /// gives NodeExistsAfterDelete. A found node whose path differs from the asked path is
        /// rejected as well.
        /// </summary>
        private void CheckExists(hicne path, bool expectedExists)
        {
            bool missing;
            qecxt node = null;
            try
            {
                node = gdedo(path);
                missing = node == null;
            }
            catch (euvlw)
            {
                missing = true;
            }

            if (missing && expectedExists)
            {
                throw new vjjmr(rkkrt.nmiry(NodeDoesNotExist, new object[] { path }));
            }

            if (!missing && !expectedExists)
            {
                throw new vjjmr(rkkrt.nmiry(NodeExistsAfterDelete, new object[] { path }));
            }

            if (node != null && node.iucdm != path)
            {
                throw new vjjmr(rkkrt.nmiry(ExistsButPathDiffers, new object[] { path, node.iucdm }));
            }
        }

        /// <summary>
        /// Only an access whose kgfto is exactly qazhw.Read returns false. Every other value counts
        /// as a write.
        /// </summary>
        private static bool RequiresWrite(vahrb hostFileAccess) => !(hostFileAccess.kgfto == qazhw.Read);

        private qecxt CheckNonExistingNode(qecxt oldNode, qecxt nullableNode)
        {
            CheckSameNode(z(16265), oldNode, nullableNode);
            if (nullableNode.tcaws())
            {
                throw new vjjmr(rkkrt.nmiry(NotExistsButNodeNotNull, new object[] { nullableNode.iucdm }));
            }

            return nullableNode;
        }

        /// <summary>
        /// Identical references pass at once. Otherwise a null result throws, and a result
        /// differing in path or in dbqwj throws unless it reports iehgp. Of the three messages,
        /// only the last one passes path objects instead of their njyjv text.
        /// </summary>
        private void CheckSameNode(string caller, qecxt sender, qecxt result)
        {
            if ((object)sender == (object)result)
            {
                return;
            }

            if ((object)result == null)
            {
                throw new vjjmr(rkkrt.nmiry(UnexpectedPath, new object[] { caller, sender.iucdm.njyjv, NullNode }));
            }

            bool pathDiffers = sender.iucdm != result.iucdm;
            if (pathDiffers && !result.iehgp)
            {
                throw new vjjmr(rkkrt.nmiry(UnexpectedPath, new object[] { caller, sender.iucdm.njyjv, result.iucdm.njyjv }));
            }

            if (sender.dbqwj != result.dbqwj && !result.iehgp)
            {
                throw new vjjmr(rkkrt.nmiry(UnexpectedPath, new object[] { caller, sender.iucdm, result.iucdm }));
            }
        }

        /// <summary>
        /// Passes only for a non-null node whose tcaws returns true. Otherwise the message names
        /// the node's path text, or the NullNode placeholder when the node is null.
        /// </summary>
        void CheckNodeExists(qecxt node)
        {
            if ((object)node != null && node.tcaws())
            {
                return;
            }

            string arg = ((object)node == null) ? NullNode : node.iucdm.njyjv;
            throw new vjjmr(rkkrt.nmiry(ExistsButNodeNull, new object[] { arg }));
        }

        /// <summary>
        /// Groups by wwqeb and keeps groups with more than one member. Only the first duplicate key
        /// is reported; for example, names a, b, a yield a group "a" of two, and "a" appears in the
        /// message.
        /// </summary>
        void CheckUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : class, qecxt
        {
            IEnumerable<IGrouping<string, TNode>> duplicates = nodes.GroupBy(n => n.wwqeb).Where(g => g.Count() > 1);
            if (duplicates.Any())
            {
                throw new vjjmr(rkkrt.nmiry(DuplicateNodeNames, new object[] { duplicates.First().Key }));
            }
        }
    }
}
