/*
 * Holds two registries for the virtual file-system layer. TMM maps protocol names to providers
 * (IN) in a concurrent dictionary and resolves paths by routing to the provider named by the
 * path's protocol. JMM wraps a file system and, after each call to base, checks the result and
 * throws FileSystemException with a "Strict check failed" message when a provider returns
 * something inconsistent: a missing or different node, null content or attributes, a negative
 * length, duplicate child names, or an Exists answer that disagrees with node lookup. VMM is a bag
 * of option values with defaults, and BMM pairs a real path with an alias path.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A process-wide registry; providers registered here are visible to every caller through these
    /// static members.
    /// </summary>
    internal static class TMM
    {
        private const string AlreadyRegisteredFormat = "VFS provider already registered for protocol {0}.";
        private const string NotRegisteredFormat = "VFS provider is not registered for protocol {0}.";
        private static readonly ConcurrentDictionary<string, IN> Providers = new ConcurrentDictionary<string, IN>();
        /// <summary>
        /// One LTN instance created with the class and returned by EE on every access.
        /// </summary>
        private static readonly GDN DefaultInstance = new LTN();

        public static HN Q(RN nodePath)
        {
            // Empty paths are rejected before any lookup, because they have no protocol to route
            // by.
            if (nodePath.IsEmpty)
            {
                throw new ArgumentException("nodePath");
            }
            string protocol = nodePath.WE;
            IN provider = L(protocol);
            // Path resolution goes to the provider registered for the path's WE value. An
            // unregistered protocol throws FileSystemException from L before CK is reached.
            return ((UN)provider).CK(nodePath);
        }

        public static IN L(string protocolName)
        {
            IN provider = Find(protocolName);
            if (provider == null)
            {
                throw new FileSystemException(string.Format(NotRegisteredFormat, protocolName));
            }
            return provider;
        }

        /// <summary>
        /// Returns fallback, which may itself be null, instead of throwing when nothing is
        /// registered for protocolName.
        /// </summary>
        public static IN L(string protocolName, IN fallback)
        {
            IN provider = Find(protocolName);
            IN result = provider;
            if (provider == null)
            {
                result = fallback;
            }
            return result;
        }

        private static IN Find(string protocolName)
        {
            IN provider;
            // ConcurrentDictionary.TryGetValue throws ArgumentNullException for a null key, so
            // both L overloads fail on a null protocol name rather than returning the fallback.
            Providers.TryGetValue(protocolName, out provider);
            return provider;
        }

        public static void D(string protocolName, IN vfsProviderBase)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }
            if (vfsProviderBase == null)
            {
                throw new ArgumentNullException("vfsProviderBase");
            }
            // ContainsKey rejects known duplicates early. TryAdd still covers a second thread that
            // registers the same name between the two calls, so a duplicate always ends in
            // ArgumentException and never replaces an existing provider.
            if (Providers.ContainsKey(protocolName) || !Providers.TryAdd(protocolName, vfsProviderBase))
            {
                throw new ArgumentException(string.Format(AlreadyRegisteredFormat, protocolName), "protocolName");
            }
        }

        public static void C(string protocolName)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }
            IN removed;
            // Removing a protocol that is not registered is silently ignored.
            Providers.TryRemove(protocolName, out removed);
        }

        public static bool J(RN nodePath)
        {
            if (nodePath.IsEmpty)
            {
                throw new ArgumentException("nodePath");
            }
            string protocol = nodePath.WE;
            IN provider = L(protocol);
            // Works like Q, but asks the provider whether the path exists instead of resolving it.
            return ((UN)provider).TK(nodePath);
        }

        public static IEnumerable<string> B()
        {
            // ConcurrentDictionary.Keys returns a snapshot, so later registrations or removals do
            // not appear in an enumeration already obtained.
            return Providers.Keys;
        }

        internal static IEnumerable<IN> PE()
        {
            return Providers.Values;
        }
        public static GDN EE
        {
            get
            {
                return DefaultInstance;
            }
        }
    }

    internal class VMM
    {
        /// <summary>
        /// Every flag starts false; the constructor also sets a fresh SWN as the node resolver and
        /// RMM.N as the mount capability.
        /// </summary>
        public VMM()
        {
            EnableDepthSearchForLinks = false;
            EnablePersistentLinks = false;
            RegisterProtocolForGlobalUse = false;
            EnableFastExistsMethod = false;
            NodeResolver = new SWN();
            MountFileSystemCapabilityValue = RMM.N;
            EnableStrictChecks = false;
        }
        public bool EnablePersistentLinks { get; set; }
        public bool EnableStrictChecks { get; set; }
        /// <summary>
        /// Has a private setter and is set only in this constructor, so outside code cannot turn it
        /// on.
        /// </summary>
        public bool EnableDepthSearchForLinks { get; private set; }
        public bool RegisterProtocolForGlobalUse { get; set; }
        public bool EnableFastExistsMethod { get; set; }
        public IWN NodeResolver { get; set; }
        public RMM MountFileSystemCapabilityValue { get; set; }
    }

    /// <summary>
    /// The checks here run after base has done its work, so a failure is reported only once the
    /// operation has already been carried out.
    /// </summary>
    internal class JMM : EZM
    {
        private const string NullNodeText = "<NULL node>";
        private const string NodeMissingFormat = "Strict check failed - node '{0}' does not exist.";
        private const string NodeExistsAfterDeleteFormat = "Strict check failed - node '{0}' exists after delete.";
        private const string NegativeLengthFormat = "Strict check failed - node '{0}' has negative length ({1}).";
        private const string NullContentFormat = "Strict check failed - node '{0}' returns null content.";
        private const string NullAttributesFormat = "Strict check failed - node '{0}' returns null attributes.";
        private const string UnexpectedAttributesFormat = "Strict check failed {0} - node '{1}' returns unexpected attributes.";
        private const string UnexpectedTimeInfoFormat = "Strict check failed {0} - node '{1}' returns unexpected timeinfo.";
        private const string ReadOnlyContentFormat = "Strict check failed - node '{0}' returns readonly content, but write access is required.";
        private const string ExistsButNullFormat = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node is null.";
        private const string NotExistsButNotNullFormat = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns false, but resulting node is not null";
        private const string ExistsDifferentPathFormat = "Strict check failed - Inconsistent provider behavior. Exists for path '{0}' returns true, but resulting node has path {1}.";
        private const string DuplicateNamesFormat = "Strict check failed - node names must be unique in directory. Found duplicated nodes: {0}.";
        private const string RenameNameMismatchFormat = "Strict check failed - Rename - expected return node with name {0}, but was {1}.";
        private const string SetNodeTimeInfoOperation = "SetNodeTimeInfo";
        private const string SetNodeAttributesOperation = "SetNodeAttributes";
        private const string CreateOperation = "Create";
        private const string DeleteOperation = "Delete";

        public JMM(QWN fileSystem)
            : base(fileSystem)
        {
        }
        public override HN JK(HN parent, HN node)
        {
            HN created = base.JK(parent, node);
            // Both the requested node and the created node pass through VEM.D before being
            // compared, and the created node must also exist.
            CheckCreated(parent.UG, VEM.D(node), VEM.D(created));
            return created;
        }
        public override HN JK(RN parentPath, HN node)
        {
            HN created = base.JK(parentPath, node);
            CheckCreated(parentPath, VEM.D(node), VEM.D(created));
            return created;
        }

        public override QWN RB(QWN fileSystem)
        {
            XEE();
            return new JMM(fileSystem);
        }

        /// <summary>
        /// A null attribute object from the provider is reported as a failure instead of being
        /// passed to the caller.
        /// </summary>
        public override NodeAttributes US(HN node)
        {
            CheckNodeExists(node);
            NodeAttributes attributes = base.US(node);
            if (attributes == null)
            {
                throw new FileSystemException(string.Format(NullAttributesFormat, node.UG));
            }
            return attributes;
        }

        public override IEnumerable<T> FS<T>(HN node, NodeType nodeType = NodeType.Any)
        {
            CheckNodeExists(node);
            IEnumerable<T> children = base.FS<T>(node, nodeType);
            // The same sequence is returned after the duplicate check, so a lazy sequence is
            // enumerated once here and again by the caller.
            this.CheckUniqueNames<T>(children);
            return children;
        }

        /// <summary>
        /// Unlike the node overload, the path is not checked for existence first; only the
        /// children's names are checked.
        /// </summary>
        public override IEnumerable<T> FS<T>(RN path, NodeType nodeType = NodeType.Any)
        {
            IEnumerable<T> children = base.FS<T>(path, nodeType);
            this.CheckUniqueNames<T>(children);
            return children;
        }

        public override long YS(HN node)
        {
            CheckNodeExists(node);
            long length = base.YS(node);
            // Zero is accepted; for example, a provider reporting -1 makes this throw with the
            // node path and the value -1.
            if (length < 0L)
            {
                throw new FileSystemException(string.Format(NegativeLengthFormat, node.UG, length));
            }
            return length;
        }

        public override NodeContent GS(HN node, NodeContentParameters parameters)
        {
            CheckNodeExists(node);
            NodeContent content = base.GS(node, parameters);
            if (content == null)
            {
                throw new FileSystemException(string.Format(NullContentFormat, node.UG));
            }
            // Write access here means anything other than exactly Read. Unlike CMM's bitwise test,
            // Write alone or Read combined with Write both require content that is not read-only.
            if (RequiresWriteAccess(parameters))
            {
                if (content.IsReadOnly)
                {
                    throw new FileSystemException(string.Format(ReadOnlyContentFormat, node.UG));
                }
            }
            return content;
        }

        public override HN BK(HN node, string newName)
        {
            CheckNodeExists(node);
            HN renamed = base.BK(node, newName);
            // The node returned by the rename must exist and carry exactly newName; the comparison
            // is an ordinal string comparison, so a change in letter case counts as a mismatch.
            CheckNodeExists(renamed);
            if (renamed.MG != newName)
            {
                throw new FileSystemException(string.Format(RenameNameMismatchFormat, newName, renamed.MG));
            }
            return renamed;
        }

        public override NodeTimeInfo IS(HN node)
        {
            CheckNodeExists(node);
            return base.IS(node);
        }

        public override HN MS(HN node, NodeAttributes attributes)
        {
            CheckNodeExists(node);
            // After the set, the returned node must match the input, and the input node's
            // Attributes must equal what was requested. The attributes are read back from node,
            // not from result.
            HN result = base.MS(node, attributes);
            CheckSameNode(SetNodeAttributesOperation, node, result);
            CheckAttributes(node, attributes);
            return result;
        }

        public override HN HS(HN node, NodeTimeInfo timeInfo)
        {
            CheckNodeExists(node);
            // Same pattern as MS: the returned node must match, then node.KG must equal the
            // requested time info.
            HN result = base.HS(node, timeInfo);
            CheckSameNode(SetNodeTimeInfoOperation, node, result);
            CheckTimeInfo(node, timeInfo);
            return result;
        }
        private void CheckTimeInfo(HN node, NodeTimeInfo expected)
        {
            NodeTimeInfo actual = node.KG;
            if (!actual.Equals(expected))
            {
                throw new FileSystemException(string.Format(UnexpectedTimeInfoFormat, SetNodeTimeInfoOperation, node.UG.LE));
            }
        }

        public override HN NS(HN node, NodeContent content)
        {
            CheckNodeExists(node);
            HN result = base.NS(node, content);
            // Only node identity is checked after a content write; the content itself is not read
            // back.
            CheckSameNode(SetNodeTimeInfoOperation, node, result);
            return result;
        }

        public override bool TK(RN path)
        {
            bool exists = base.TK(path);
            // The provider's Exists answer is checked against an actual lookup of the same path,
            // so every Exists call also resolves the node once.
            CheckExists(path, exists);
            return exists;
        }

        public override bool TK(HN node)
        {
            return TK(node.UG);
        }

        public override HN ZS(HN node)
        {
            CheckNodeExists(node);
            HN deleted = base.ZS(node);
            return CheckDeleted(node, deleted);
        }

        public override HN ZS(RN path)
        {
            // Resolves the path and then goes through the node overload, so the existence and
            // after-delete checks run exactly once.
            HN node = CK(path);
            return ZS(node);
        }
        private void CheckCreated(RN parentPath, HN expected, HN created)
        {
            CheckNodeExists(created);
            CheckSameNode(CreateOperation, expected, created);
        }
        private void CheckAttributes(HN node, NodeAttributes expected)
        {
            NodeAttributes actual = node.Attributes;
            if (actual == null || !actual.Equals(expected))
            {
                throw new FileSystemException(string.Format(UnexpectedAttributesFormat, SetNodeAttributesOperation, node.UG.LE));
            }
        }
        private void CheckExists(RN path, bool exists)
        {
            // A lookup that throws MissingNodeException counts the same as one that returns null.
            // For example, if exists is true but CK throws, the result is ExistsButNullFormat; if
            // exists is false but CK returns a node, the result is NotExistsButNotNullFormat.
            bool missing = false;
            HN node = null;
            try
            {
                node = CK(path);
                missing = node == null;
            }
            catch (MissingNodeException)
            {
                missing = true;
            }
            if (missing)
            {
                if (exists)
                {
                    throw new FileSystemException(string.Format(ExistsButNullFormat, path));
                }
            }
            if (!missing && !exists)
            {
                throw new FileSystemException(string.Format(NotExistsButNotNullFormat, path));
            }
            if (node != null)
            {
                // Even when both answers agree, a node found by lookup is rejected when RN.GZ
                // returns true for its path and the requested path.
                if (RN.GZ(node.UG, path))
                {
                    throw new FileSystemException(string.Format(ExistsDifferentPathFormat, path, node.UG));
                }
            }
        }
        private static bool RequiresWriteAccess(NodeContentParameters parameters)
        {
            return !(parameters.AccessType == NodeContentAccess.Read);
        }
        private HN CheckDeleted(HN node, HN deleted)
        {
            CheckSameNode(DeleteOperation, node, deleted);
            // A delete passes only if the returned node matches the original and its RG() now
            // returns false.
            if (deleted.RG())
            {
                throw new FileSystemException(string.Format(NodeExistsAfterDeleteFormat, deleted.UG));
            }
            return deleted;
        }
        private void CheckSameNode(string operation, HN expected, HN actual)
        {
            // The same reference passes at once. Otherwise the node must be non-null, and a
            // mismatch reported by RN.GZ on the paths, or a different IG, is tolerated only when
            // actual.FG is true.
            if (object.ReferenceEquals(expected, actual))
            {
                return;
            }
            if (actual == null)
            {
                throw new FileSystemException(string.Format("Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.", operation, expected.UG.LE, NullNodeText));
            }
            if (RN.GZ(expected.UG, actual.UG))
            {
                if (!actual.FG)
                {
                    throw new FileSystemException(string.Format("Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.", operation, expected.UG.LE, actual.UG.LE));
                }
            }
            if (expected.IG != actual.IG)
            {
                if (!actual.FG)
                {
                    throw new FileSystemException(string.Format("Strict check failed - {0} - expected return node with path '{1}', but was '{2}'.", operation, expected.UG, actual.UG));
                }
            }
        }
        private void CheckNodeExists(HN node)
        {
            // Fails both for a null node and for a node whose RG() returns false; the message
            // shows "<NULL node>" in the first case so formatting never dereferences null.
            if (node != null)
            {
                if (node.RG())
                {
                    return;
                }
            }
            string nodeText = node == null ? NullNodeText : node.UG.LE;
            throw new FileSystemException(string.Format(NodeMissingFormat, nodeText));
        }
        private void CheckUniqueNames<T>(IEnumerable<T> nodes) where T : class, HN
        {
            // Children are grouped by MG, and any group with more than one member is a duplicate.
            // For example, names "a", "b", "a" give group "a" with count 2, and the message
            // reports only the first duplicate group's key.
            IEnumerable<IGrouping<string, T>> duplicates = Enumerable.Where<IGrouping<string, T>>(Enumerable.GroupBy<T, string>(nodes, new Func<T, string>(GetName<T>)), new Func<IGrouping<string, T>, bool>(HasDuplicates<T>));
            if (Enumerable.Any<IGrouping<string, T>>(duplicates))
            {
                throw new FileSystemException(string.Format(DuplicateNamesFormat, Enumerable.First<IGrouping<string, T>>(duplicates).Key));
            }
        }
        private static string GetName<T>(T node) where T : class, HN
        {
            return node.MG;
        }
        private static bool HasDuplicates<T>(IGrouping<string, T> group) where T : class, HN
        {
            return Enumerable.Count<T>(group) > 1;
        }
    }

    internal class BMM
    {
        /// <summary>
        /// Both paths are stored before validation, but the ArgumentException thrown for an
        /// argument where RN.HZ returns true aborts construction, so no half-checked instance
        /// escapes.
        /// </summary>
        public BMM(RN realPath, RN aliasPath)
        {
            RealPath = realPath;
            AliasPath = aliasPath;
            if (RN.HZ(realPath))
            {
                throw new ArgumentException("realPath");
            }
            if (RN.HZ(aliasPath))
            {
                throw new ArgumentException("aliasPath");
            }
        }
        public RN RealPath { get; private set; }
        public RN AliasPath { get; private set; }
        public override string ToString()
        {
            return string.Format("RealPath: {0}, AliasPath: {1}", RealPath, AliasPath);
        }
    }
}
