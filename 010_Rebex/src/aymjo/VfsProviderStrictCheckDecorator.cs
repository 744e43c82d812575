/*
 * Wraps an inner provider and re-checks what it returns, throwing FileSystemException with a
 * "Strict check failed" message whenever a result breaks an expected rule. Many overrides first
 * require the incoming node to exist, then delegate to the base class. They then validate the
 * returned node, attributes, length, content, child names or existence answer. The private Check
 * helpers hold these rules and are shared across the overrides. fdrnt wraps a replacement provider
 * in a new decorator, so the checks stay in force.
 */
namespace aymjo
{
    using Rebex.IO.FileSystem;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class VfsProviderStrictCheckDecorator : pzzoz
    {
        /// <summary>
        /// Delegation to innerProvider is left to the pzzoz base class.
        /// </summary>
        public VfsProviderStrictCheckDecorator(cuxuu innerProvider) : base(innerProvider)
        {
        }
        
        /// <summary>
        /// The returned node must exist and must match the node that cuplv.gcdls derives from
        /// newNode; CheckCreatedNode does not use the path it receives.
        /// </summary>
        public override ghsrh ieclj(ghsrh node, ghsrh newNode)
        {
            ghsrh result;
            
            result = base.ieclj(node, newNode);
            this.CheckCreatedNode(node.cwevv, cuplv.gcdls(newNode), cuplv.gcdls(result));
            
            return result;
        }

        public override ghsrh sxwix(wqmsy path, ghsrh newNode)
        {
            ghsrh result;
            
            result = base.sxwix(path, newNode);
            this.CheckCreatedNode(path, cuplv.gcdls(newNode), cuplv.gcdls(result));
            
            return result;
        }

        /// <summary>
        /// cnhne runs before a fresh decorator is built around the given provider, so the new
        /// provider is checked the same way.
        /// </summary>
        public override cuxuu fdrnt(cuxuu provider)
        {
            this.cnhne();
            return new VfsProviderStrictCheckDecorator(provider);
        }

        public override NodeAttributes qyqlm(ghsrh node)
        {
            this.CheckNodeExists(node);

            NodeAttributes attrs = base.qyqlm(node);

            if (attrs == null)
            {
                throw new FileSystemException(yvbhm.qjjot(NullAttributesMessage, node.cwevv));
            }

            return attrs;
        }

        /// <summary>
        /// The default nodeType of (NodeType)(-1) is passed through unchanged to the base class.
        /// </summary>
        public override IEnumerable<TNode> tqxpu<TNode>(ghsrh node, NodeType nodeType = ((NodeType) (-1)))
        {
            this.CheckNodeExists(node);

            IEnumerable<TNode> items = base.tqxpu<TNode>(node, nodeType);
            // The uniqueness check enumerates the sequence here, and the caller enumerates it
            // again, so a lazily built sequence is produced twice.
            this.CheckUniqueNames<TNode>(items);

            return items;
        }
        
        public override IEnumerable<TNode> zrccp<TNode>(wqmsy path, NodeType nodeType = ((NodeType) (-1)))
        {
            IEnumerable<TNode> items;
            
            items = base.zrccp<TNode>(path, nodeType);
            this.CheckUniqueNames<TNode>(items);

            return items;
        }

        public override long lueqy(ghsrh node)
        {
            this.CheckNodeExists(node);

            long length = base.lueqy(node);
            // Zero is accepted, and only a length below zero fails.
            if (length < 0L)
            {
                throw new FileSystemException(yvbhm.fpssw(NegativeLengthMessage, node.cwevv, length));
            }

            return length;
        }

        public override NodeContent wokcz(ghsrh node, NodeContentParameters parameters)
        {
            this.CheckNodeExists(node);

            NodeContent nodeContent = base.wokcz(node, parameters);
            if (nodeContent == null)
            {
                throw new FileSystemException(yvbhm.qjjot(NullContentMessage, node.cwevv));
            }

            // Any access type other than Read counts as a write, so a read-only stream is rejected
            // whenever the caller asked for more than reading.
            if (IsWriteAccessRequired(parameters) && nodeContent.IsReadOnly)
            {
                throw new FileSystemException(yvbhm.qjjot(ReadOnlyContentMessage, node.cwevv));
            }

            return nodeContent;
        }

        public override ghsrh pxpdx(ghsrh node, string newName)
        {
            this.CheckNodeExists(node);

            ghsrh result = base.pxpdx(node, newName);
            // The renamed node must exist, and its gxlco must equal newName by plain string
            // comparison.
            this.CheckNodeExists(result);

            if (result.gxlco != newName)
            {
                throw new FileSystemException(yvbhm.fpssw(UnexpectedRenameMessage, newName, result.gxlco));
            }

            return result;
        }

        public override NodeTimeInfo lichs(ghsrh node)
        {
            this.CheckNodeExists(node);
            return base.lichs(node);
        }
        
        public override ghsrh idpdj(ghsrh node, NodeAttributes attributes)
        {
            this.CheckNodeExists(node);

            ghsrh result = base.idpdj(node, attributes);
            // The result is compared with the original node, and then the original node's fjpyn is
            // compared with the requested attributes.
            this.CheckReturnedNode(SetNodeAttributesOperation, node, result);
            this.CheckAttributes(node, attributes);

            return result;
        }
        
        public override ghsrh vthza(ghsrh node, NodeTimeInfo timeInfo)
        {
            this.CheckNodeExists(node);

            ghsrh result = base.vthza(node, timeInfo);
            this.CheckReturnedNode(SetNodeTimeInfoOperation, node, result);
            // As with attributes, the time info is read back from the original node and not from
            // the returned one.
            this.CheckTimeInfo(node, timeInfo);

            return result;
        }

        private void CheckTimeInfo(ghsrh node, NodeTimeInfo expectedTimeInfo)
        {
            // Equals is called on the node's value, so a time info that differs in any compared
            // field fails with the node's kftdj text.
            if (!node.rmved.Equals(expectedTimeInfo))
            {
                throw new FileSystemException(yvbhm.fpssw(UnexpectedTimeInfoMessage, SetNodeTimeInfoOperation, node.cwevv.kftdj));
            }
        }

        public override ghsrh zfyyp(ghsrh node, NodeContent content)
        {
            this.CheckNodeExists(node);

            ghsrh result = base.zfyyp(node, content);
            this.CheckReturnedNode(SetNodeTimeInfoOperation, node, result);

            return result;
        }

        public override bool kkjze(wqmsy path)
        {
            bool result;

            result = base.kkjze(path);
            this.CheckExistsConsistency(path, result);

            return result;
        }
        
        public override bool hfrbv(ghsrh node)
        {
            // Routed through this class's kkjze, so the existence answer for a node is
            // cross-checked as well.
            return this.kkjze(node.cwevv);
        }

        public override ghsrh phbex(ghsrh node)
        {
            this.CheckNodeExists(node);

            ghsrh result = base.phbex(node);

            return this.CheckDeletedNode(node, result);
        }

        public override ghsrh xmmfl(wqmsy path)
        {
            // The path is resolved first, and deletion then goes through phbex so that the
            // existence and post-delete checks apply.
            ghsrh node = this.tccpn(path);
            return this.phbex(node);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
        
        private void CheckCreatedNode(wqmsy path, ghsrh expectedNode, ghsrh actualNode)
        {
            this.CheckNodeExists(actualNode);
            this.CheckReturnedNode(CreateOperation, expectedNode, actualNode);
        }

        private void CheckAttributes(ghsrh node, NodeAttributes expectedAttributes)
        {
            NodeAttributes resultAttributes = node.fjpyn;

            if (resultAttributes == null || !resultAttributes.Equals(expectedAttributes))
            {
                throw new FileSystemException(yvbhm.fpssw(UnexpectedAttributesMessage, SetNodeAttributesOperation, node.cwevv.kftdj));
            }
        }

        /// <summary>
        /// Compares the provider's existence answer with a lookup through tccpn, where either a
        /// null result or a MissingNodeException counts as missing. For example, if kkjze returns
        /// true but the lookup throws, ExistsButNullMessage is raised. If kkjze returns false but
        /// the lookup returns a node, NotExistsButNotNullMessage is raised. A found node must also
        /// report the same path that was asked for.
        /// </summary>
        private void CheckExistsConsistency(wqmsy path, bool exists)
        {
            bool isMissing;
            ghsrh node = null;
            try
            {
                node = this.tccpn(path);
                isMissing = node == null;
            }
            catch (MissingNodeException)
            {
                isMissing = true;
            }

            if (isMissing && exists)
            {
                throw new FileSystemException(yvbhm.qjjot(ExistsButNullMessage, path));
            }

            if (!isMissing && !exists)
            {
                throw new FileSystemException(yvbhm.qjjot(NotExistsButNotNullMessage, path));
            }

            // node is non-null only when the lookup succeeded, so this check is reached only for a
            // consistent answer of true.
            if (node != null && node.cwevv != path)
            {
                throw new FileSystemException(yvbhm.fpssw(ExistsButDifferentPathMessage, path, node.cwevv));
            }
        }

        private static bool IsWriteAccessRequired(NodeContentParameters parameters)
        {
            return parameters.AccessType != NodeContentAccess.Read;
        }

        /// <summary>
        /// The returned node must first pass the usual identity check, and vcuui must then report
        /// false on it.
        /// </summary>
        private ghsrh CheckDeletedNode(ghsrh node, ghsrh result)
        {
            this.CheckReturnedNode(DeleteOperation, node, result);

            if (result.vcuui())
            {
                throw new FileSystemException(yvbhm.qjjot(NodeExistsAfterDeleteMessage, result.cwevv));
            }

            return result;
        }

        /// <summary>
        /// The same reference passes at once, while null always fails and uses NullNodeText as the
        /// actual value. A difference in path (cwevv) or in eozae is tolerated only when the actual
        /// node's qidfh is true. For example, expected "/a" against a returned "/b" with qidfh
        /// false throws UnexpectedNodeMessage.
        /// </summary>
        private void CheckReturnedNode(string operation, ghsrh expectedNode, ghsrh actualNode)
        {
            if (ReferenceEquals(expectedNode, actualNode))
            {
                return;
            }

            if (actualNode == null)
            {
                throw new FileSystemException(yvbhm.ezcuh(UnexpectedNullNodeMessage, operation, expectedNode.cwevv.kftdj, NullNodeText));
            }

            if (expectedNode.cwevv != actualNode.cwevv && !actualNode.qidfh)
            {
                throw new FileSystemException(yvbhm.ezcuh(UnexpectedNodeMessage, operation, expectedNode.cwevv.kftdj, actualNode.cwevv.kftdj));
            }

            if (expectedNode.eozae != actualNode.eozae && !actualNode.qidfh)
            {
                // This message passes the wqmsy paths themselves rather than their kftdj text.
                throw new FileSystemException(yvbhm.ezcuh(UnexpectedNodeMessage, operation, expectedNode.cwevv, actualNode.cwevv));
            }
        }

        /// <summary>
        /// Passes only for a non-null node whose vcuui returns true, and a null node is reported as
        /// "&lt;NULL node&gt;".
        /// </summary>
        private void CheckNodeExists(ghsrh node)
        {
            if (node != null && node.vcuui())
            {
                return;
            }

            string nodePath = (node != null) ? node.cwevv.kftdj : NullNodeText;

            throw new FileSystemException(yvbhm.qjjot(NodeDoesNotExistMessage, nodePath));
        }

        /// <summary>
        /// Groups the nodes by gxlco with the default string comparer and fails if any group holds
        /// more than MaxNodesWithSameName nodes. For example, names a, b, a give group "a" a count
        /// of 2, and the exception names "a". An empty sequence passes.
        /// </summary>
        private void CheckUniqueNames<TNode>(IEnumerable<TNode> nodes) where TNode : class, ghsrh
        {
            var duplicates = nodes
                .GroupBy(node => node.gxlco)
                .Where(group => group.Count() > MaxNodesWithSameName);

            if (duplicates.Any())
            {
                throw new FileSystemException(yvbhm.qjjot(DuplicateNamesMessage, duplicates.First().Key));
            }
        }

        private const string NullNodeText  = "<NULL node>";
        private const string NodeDoesNotExistMessage  = "Strict check failed - node '{0}' does not exist.";
        private const string NodeExistsAfterDeleteMessage  = "Strict check failed - node '{0}' exists after delete.";
        private const string NegativeLengthMessage  = "Strict check failed - node '{0}' has negative length ({1}).";
        private const string NullContentMessage  = "Strict check failed - node '{0}' returns null content.";
        private const string NullAttributesMessage  = "Strict check failed - node '{0}' returns null attributes.";
        private const string UnexpectedAttributesMessage  = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
        private const string UnexpectedTimeInfoMessage  = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
        private const string ReadOnlyContentMessage  = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
        private const string ExistsButNullMessage  = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
        private const string NotExistsButNotNullMessage  = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
        private const string ExistsButDifferentPathMessage  = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
        private const string DuplicateNamesMessage  = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
        /// <summary>
        /// With a limit of 1, any name that appears twice in a listing is a duplicate.
        /// </summary>
        private const int MaxNodesWithSameName  = 1;
        private const string UnexpectedRenameMessage  = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
        /// <summary>
        /// Uses the same format as UnexpectedNodeMessage, and its third argument is NullNodeText.
        /// </summary>
        private const string UnexpectedNullNodeMessage  = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
        private const string UnexpectedNodeMessage  = "Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.";
        private const string SetNodeTimeInfoOperation  = "SetNodeTimeInfo";
        private const string SetNodeAttributesOperation  = "SetNodeAttributes";
        private const string CreateOperation  = "Create";
        private const string DeleteOperation  = "Delete";
        private const string DecoratorName  = "VfsProviderStrictCheckDecorator";
    }
}
