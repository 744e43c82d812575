using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace aymjo
{
    /// <summary>
    /// Provides access to the file tree through synchronous thread-safe lock.
    /// </summary>
    internal class fnyvc : pzzoz
    {
        /// <summary>
        /// ToString returns this fixed text, so every instance reports the same name whichever
        /// provider it wraps.
        /// </summary>
        private const string DecoratorName = "VfsProviderLockDecorator";

        /// <summary>
        /// One private monitor per wrapper instance. Code outside this class cannot lock on it, so
        /// only the overrides below take part in this synchronization. Two wrappers never share it,
        /// even around the same provider.
        /// </summary>
        private readonly object syncRoot;

        /// <summary>
        /// Initializes a new instance of the <see cref="fnyvc"/> class.
        /// </summary>
        /// <param name="provider">The provider.</param>
        public fnyvc(cuxuu provider)
            : base(provider)
        {
            // This is created once in the constructor and never reassigned, so every call on this
            // instance always locks the same object. C# lock is reentrant for the owning thread.
            // If a base call re-enters another override on this same instance, it takes the lock
            // again instead of blocking itself.
            syncRoot = new object();
        }

        /// <summary>
        /// Gets implementation of read-only virtual file system.
        /// </summary>
        public override brgls hmkbv
        {
            // Property reads go through the same lock as the methods, so a read never overlaps a
            // call that is running on another thread.
            get { lock (syncRoot) return base.hmkbv; }
        }

        /// <summary>
        /// Gets the underlying value.
        /// </summary>
        public override string neuad
        {
            get { lock (syncRoot) return base.neuad; }
        }

        /// <summary>
        /// Retrieves information about file or other node. Follows symbolic links if particular provider implements them.
        /// </summary>
        /// <param name="baseNode">The node to map from.</param>
        /// <param name="target">The node to locate.</param>
        /// <returns>Instance representing the node found.</returns>
        public override ghsrh ieclj(ghsrh baseNode, ghsrh target)
        {
            // Every override follows one pattern: it takes syncRoot, forwards to the base with the
            // arguments unchanged, and returns the base result. At most one call per instance runs
            // inside the base at a time. Exceptions from the base pass through unchanged, and the
            // lock is released on the way out.
            lock (syncRoot) return base.ieclj(baseNode, target);
        }

        /// <summary>
        /// Retrieves information about file or other node without traversing final node (if it is a symbolic link).
        /// </summary>
        /// <param name="baseId">The node to map from.</param>
        /// <param name="target">The node to locate.</param>
        /// <returns>Instance representing the node found.</returns>
        public override ghsrh sxwix(wqmsy baseId, ghsrh target)
        {
            lock (syncRoot) return base.sxwix(baseId, target);
        }

        /// <summary>
        /// Returns information about particular node.
        /// </summary>
        /// <param name="id">Node unique identifier.</param>
        /// <returns>Instance representing associated file or folder.</returns>
        public override ghsrh tccpn(wqmsy id)
        {
            lock (syncRoot) return base.tccpn(id);
        }

        /// <summary>
        /// Returns specified node.
        /// </summary>
        public override TNode hcaek<TNode>(wqmsy id)
        {
            lock (syncRoot) return base.hcaek<TNode>(id);
        }

        /// <summary>
        /// Retrieves information about subnode of specified node.
        /// </summary>
        /// <param name="parent">Node that specifies base for relative search.</param>
        /// <param name="child">Subnode to locate related to <paramref name="parent" />.</param>
        /// <returns>Instance representing the node found.</returns>
        public override ghsrh jdtbk(ghsrh parent, ghsrh child)
        {
            lock (syncRoot) return base.jdtbk(parent, child);
        }

        /// <summary>
        /// Retrieves information about subnode of specified node.
        /// </summary>
        /// <param name="root">Root node that specifies base for search.</param>
        /// <param name="childId">Subnode to locate specified by its unique identifier.</param>
        /// <returns>Instance representing the node found.</returns>
        public override ghsrh uwutu(ghsrh root, wqmsy childId)
        {
            lock (syncRoot) return base.uwutu(root, childId);
        }

        /// <summary>
        /// Retrieves information about node specified by node identifier and its relative path.
        /// </summary>
        /// <param name="baseId">Node that specifies base for relative search.</param>
        /// <param name="relative">Subnode to locate relative to <paramref name="baseId" />.</param>
        /// <returns>Instance representing the node found.</returns>
        public override ghsrh yuzsn(wqmsy baseId, ghsrh relative)
        {
            lock (syncRoot) return base.yuzsn(baseId, relative);
        }

        /// <summary>
        /// Generates unique identifier of particular node.
        /// </summary>
        /// <param name="node">Instance representing file or folder in the file system.</param>
        /// <returns>Unique identifier of <paramref name="node" />.</returns>
        public override wqmsy qcgog(ghsrh node)
        {
            lock (syncRoot) return base.qcgog(node);
        }

        /// <summary>
        /// Retrieves parent node of a specified node.
        /// </summary>
        /// <param name="node">Node that specifies base for relative search.</param>
        /// <returns>Instance representing parent of the node specified by <paramref name="node" />.</returns>
        public override ghsrh phbex(ghsrh node)
        {
            lock (syncRoot) return base.phbex(node);
        }

        /// <summary>
        /// Retrieves parent of a specified node.
        /// </summary>
        /// <param name="id">Node that is to find parent of.</param>
        /// <returns>Object representing parent of the node represented by <paramref name="id" />.</returns>
        public override ghsrh xmmfl(wqmsy id)
        {
            lock (syncRoot) return base.xmmfl(id);
        }

        /// <summary>
        /// Retrieves value indicating whether specified node represents directory.
        /// </summary>
        /// <param name="node">Node to test.</param>
        /// <returns><c>true</c> if the node is directory; otherwise, <c>false</c>.</returns>
        public override bool hfrbv(ghsrh node)
        {
            lock (syncRoot) return base.hfrbv(node);
        }

        /// <summary>
        /// Determines whether node configured by id exists.
        /// </summary>
        /// <param name="id">Subject to check.</param>
        /// <returns><c>true</c> if specified node exists; <c>false</c> otherwise.</returns>
        public override bool kkjze(wqmsy id)
        {
            lock (syncRoot) return base.kkjze(id);
        }

        /// <summary>
        /// Returns specific collection of child nodes contained in specified directory.
        /// </summary>
        /// <param name="folder">Node that specifies folder to enumerate.</param>
        /// <param name="filter">Node type filter.</param>
        /// <returns>Collection of child nodes.</returns>
        public override IEnumerable<TNode> tqxpu<TNode>(ghsrh folder, NodeType filter = NodeType.All)
        {
            // The lock covers only the call that produces the sequence. If the base returns a
            // lazily evaluated sequence, the work done when a caller enumerates it runs later,
            // outside syncRoot.
            lock (syncRoot) return base.tqxpu<TNode>(folder, filter);
        }

        /// <summary>
        /// Returns specific collection of child nodes contained in specified directory.
        /// </summary>
        /// <param name="folderId">Node identifier that specifies folder to enumerate.</param>
        /// <param name="filter">Node type filter.</param>
        /// <returns>Collection of child nodes.</returns>
        public override IEnumerable<TNode> zrccp<TNode>(wqmsy folderId, NodeType filter = NodeType.All)
        {
            // Same as the node-based overload. The lock is released when the sequence is returned,
            // not when enumeration finishes.
            lock (syncRoot) return base.zrccp<TNode>(folderId, filter);
        }

        /// <summary>
        /// Retrieves file or folder flags.
        /// </summary>
        /// <param name="node">File or folder to obtain flags of.</param>
        /// <returns>Combination of file or folder flags.</returns>
        public override NodeAttributes qyqlm(ghsrh node)
        {
            lock (syncRoot) return base.qyqlm(node);
        }

        /// <summary>
        /// Retrieves file or folder flags.
        /// </summary>
        /// <param name="id">Identifier of file or folder to obtain flags of.</param>
        /// <returns>Combination of file or folder flags.</returns>
        public override NodeAttributes zjini(wqmsy id)
        {
            lock (syncRoot) return base.zjini(id);
        }

        /// <summary>
        /// Retrieves file or folder access, write, create and change time stamps.
        /// </summary>
        /// <param name="node">File or folder to obtain time stamps from.</param>
        /// <returns>Time stamps of <paramref name="node" />.</returns>
        public override NodeTimeInfo lichs(ghsrh node)
        {
            lock (syncRoot) return base.lichs(node);
        }

        /// <summary>
        /// Retrieves file or folder access, write, create and change time stamps.
        /// </summary>
        /// <param name="id">Identifier of file or folder to obtain time stamps from.</param>
        /// <returns>Time stamps of specified file or folder.</returns>
        public override NodeTimeInfo ckvoa(wqmsy id)
        {
            lock (syncRoot) return base.ckvoa(id);
        }

        /// <summary>
        /// Returns actually used physical space in bytes by specified file.
        /// </summary>
        /// <param name="file">Node representing a file to return size of.</param>
        /// <returns>Size in bytes actually used on disk.</returns>
        public override long lueqy(ghsrh file)
        {
            lock (syncRoot) return base.lueqy(file);
        }

        /// <summary>
        /// Returns actually used physical space in bytes by specified file.
        /// </summary>
        /// <param name="fileId">Node identifier of a file to return size of.</param>
        /// <returns>Size in bytes actually used on disk.</returns>
        public override long tkvlt(wqmsy fileId)
        {
            lock (syncRoot) return base.tkvlt(fileId);
        }

        /// <summary>
        /// Returns specific collection of two or more nodes values in same order.
        /// </summary>
        /// <param name="ids">Node identifiers each specifying node to obtain.</param>
        /// <returns>Collection of nodes.</returns>
        public override IEnumerable<ghsrh> rngvv(IEnumerable<wqmsy> ids)
        {
            // The ids sequence is passed through as given. Only the part of it that the base
            // consumes during the call is read while the lock is held.
            lock (syncRoot) return base.rngvv(ids);
        }

        /// <summary>
        /// Returns specific collection of two or more nodes in same order.
        /// </summary>
        /// <param name="ids">Node identifiers each specifying node to obtain.</param>
        /// <returns>Collection of nodes.</returns>
        public override IEnumerable<TNode> nbvmn<TNode>(IEnumerable<wqmsy> ids)
        {
            // This is the generic form of the batch lookup above. The same rule applies: the lock
            // covers the call, not any later enumeration of the result.
            lock (syncRoot) return base.nbvmn<TNode>(ids);
        }

        /// <summary>
        /// Returns value of specified node property.
        /// </summary>
        /// <param name="node">Node to get property from.</param>
        /// <param name="propertyName">Property name to get.</param>
        /// <returns>Property value.</returns>
        public override T tqpjr<T>(object node, string propertyName)
        {
            lock (syncRoot) return base.tqpjr<T>(node, propertyName);
        }

        /// <summary>
        /// Obtains content of a file.
        /// </summary>
        /// <param name="node">Node to obtain content of.</param>
        /// <param name="parameters">Specifies how is node content to be opened.</param>
        /// <returns>Object determining access to associated file content.</returns>
        public override NodeContent wokcz(ghsrh node, NodeContentParameters parameters)
        {
            // The returned content object is handed to the caller after the lock is released. Any
            // use of it after this method returns is not covered by syncRoot.
            lock (syncRoot) return base.wokcz(node, parameters);
        }

        /// <summary>
        /// Obtains content of a file.
        /// </summary>
        /// <param name="id">Unique identifier of node.</param>
        /// <param name="parameters">Specifies how is node content to be opened.</param>
        /// <returns>Object determining access to associated file content.</returns>
        public override NodeContent enusm(wqmsy id, NodeContentParameters parameters)
        {
            lock (syncRoot) return base.enusm(id, parameters);
        }

        /// <summary>
        /// Enters context.
        /// </summary>
        /// <returns>Context object.</returns>
        public override onxet pquqe()
        {
            // The context object is returned after the lock is released. The caller keeps it and
            // passes it back later to the locking methods below.
            lock (syncRoot) return base.pquqe();
        }

        /// <summary>
        /// Returns an object which controls synchronization on specific node.
        /// </summary>
        /// <param name="path">Node path to acquire the lock for.</param>
        /// <param name="context">Optional context of acquisition.</param>
        /// <param name="mode">Specifies whether to acquire exclusively or as shared.</param>
        /// <returns>Object representing an acquired lock.</returns>
        public override onxet jhxbe(string path, onxet context, qgalv mode)
        {
            // Node-level locks sit inside this wrapper-wide lock. While the base call runs, and
            // for as long as it blocks waiting for the node, every other call on this instance
            // waits on syncRoot. Releasing the returned lock object happens later, outside
            // syncRoot.
            lock (syncRoot) return base.jhxbe(path, context, mode);
        }

        /// <summary>
        /// Returns an object which controls synchronization on specific node.
        /// </summary>
        /// <param name="path">Node to acquire the lock for.</param>
        /// <param name="context">Optional context of acquisition.</param>
        /// <param name="mode">Specifies whether to acquire exclusively or as shared.</param>
        /// <returns>Object representing an acquired lock.</returns>
        public override rsthc ceyij(string path, onxet context, qgalv mode)
        {
            // Same ordering as the method above. syncRoot is held only while the node lock is
            // being acquired and is released when the result is returned.
            lock (syncRoot) return base.ceyij(path, context, mode);
        }

        /// <summary>
        /// Starts asynchronous wait for specific node lock.
        /// </summary>
        /// <param name="path">Node to acquire the lock for.</param>
        /// <param name="context">Optional lock context.</param>
        /// <param name="mode">Specifies whether to acquire exclusively or as shared.</param>
        /// <returns>Object representing the asynchronous wait.</returns>
        public override dmqrs iqyud(string path, onxet context, qgalv mode)
        {
            // Only starting the wait is serialized here. Completing it, or acting on the returned
            // wait object, happens after syncRoot is released.
            lock (syncRoot) return base.iqyud(path, context, mode);
        }

        /// <summary>
        /// Copies source file or folder into target.
        /// </summary>
        /// <param name="target">Node to copy to.</param>
        /// <param name="source">Node to copy from.</param>
        /// <returns>File or folder in the file system representing target of the copy.</returns>
        public override ghsrh zrnxd(ghsrh target, ghsrh source)
        {
            // The whole copy runs under one hold of the lock, so for a folder no other call on
            // this instance can interleave with the copy, whatever its size.
            lock (syncRoot) return base.zrnxd(target, source);
        }

        /// <summary>
        /// Copies source file or folder into target.
        /// </summary>
        /// <param name="target">Node to copy to.</param>
        /// <param name="source">Node to copy from.</param>
        /// <returns>File or folder in the file system representing target of the copy.</returns>
        public override ghsrh idljy(wqmsy target, wqmsy source)
        {
            // This is the identifier form of the copy. The same single hold of the lock covers the
            // whole operation.
            lock (syncRoot) return base.idljy(target, source);
        }

        /// <summary>
        /// Restores deleted node hierarchy into the tree.
        /// </summary>
        /// <param name="target">Target folder to restore deleted file or folder to.</param>
        /// <param name="deleted">Deleted file or folder to restore.</param>
        /// <returns>Restored node representing file or folder in the file system.</returns>
        public override ghsrh pyftp(ghsrh target, wqmsy deleted)
        {
            // A restore is serialized against lookups and updates on this instance, so no other
            // call runs inside the base while the hierarchy is being put back.
            lock (syncRoot) return base.pyftp(target, deleted);
        }

        /// <summary>
        /// Restores deleted node hierarchy into the tree.
        /// </summary>
        /// <param name="target">Target folder to restore deleted file or folder to.</param>
        /// <param name="deleted">Deleted file or folder to restore.</param>
        /// <returns>Restored node representing file or folder in the file system.</returns>
        public override ghsrh topma(wqmsy target, ghsrh deleted)
        {
            // This is the mirror overload of the restore above, with the same locking rule.
            lock (syncRoot) return base.topma(target, deleted);
        }

        /// <summary>
        /// Clears the hosted.
        /// </summary>
        public override void sygqm(cuxuu hosted)
        {
            // This call returns nothing, so the lock statement wraps a plain call. It is still
            // released if the base throws.
            lock (syncRoot) base.sygqm(hosted);
        }

        /// <summary>
        /// Creates a new instance decorating the specified provider.
        /// </summary>
        public override cuxuu fdrnt(cuxuu provider)
        {
            // This runs without taking syncRoot.
            cnhne();
            // The new wrapper gets its own new syncRoot. Calls made through it are not serialized
            // with calls made through this instance, even when both end up using the same
            // underlying data.
            return new fnyvc(provider);
        }

        /// <summary>
        /// Maps the specified path to node.
        /// </summary>
        /// <param name="baseNode">The node to map from.</param>
        /// <param name="path">The path.</param>
        public override ghsrh pxpdx(ghsrh baseNode, string path)
        {
            // Path mapping is serialized like every other lookup, so the path is resolved in one
            // step with no update interleaving on this instance.
            lock (syncRoot) return base.pxpdx(baseNode, path);
        }

        /// <summary>
        /// Maps the specified path to node.
        /// </summary>
        /// <param name="baseId">The node to map from.</param>
        /// <param name="path">The path.</param>
        public override ghsrh pvfqg(wqmsy baseId, string path)
        {
            lock (syncRoot) return base.pvfqg(baseId, path);
        }

        /// <summary>
        /// Sets the node flags.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attributes">The flags.</param>
        public override ghsrh idpdj(ghsrh node, NodeAttributes attributes)
        {
            // Every setter takes the same lock as the readers. A read on this instance sees an
            // update either fully applied or not started, as far as the base call is concerned.
            lock (syncRoot) return base.idpdj(node, attributes);
        }

        /// <summary>
        /// Sets the node flags.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="attributes">The flags.</param>
        public override ghsrh wbnzg(wqmsy id, NodeAttributes attributes)
        {
            lock (syncRoot) return base.wbnzg(id, attributes);
        }

        /// <summary>
        /// Sets the node timestamps.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="times">The time.</param>
        public override ghsrh vthza(ghsrh node, NodeTimeInfo times)
        {
            lock (syncRoot) return base.vthza(node, times);
        }

        /// <summary>
        /// Sets the node timestamps.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="times">The time.</param>
        public override ghsrh cwenf(wqmsy id, NodeTimeInfo times)
        {
            // The timestamps object is forwarded as given. Any later change the caller makes to it
            // is not covered by the lock.
            lock (syncRoot) return base.cwenf(id, times);
        }

        /// <summary>
        /// Sets the node property.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The property value.</param>
        public override void smoei<T>(object node, string propertyName, T value)
        {
            // This generic setter has no return value and follows the same pattern: lock, forward
            // to the base, release.
            lock (syncRoot) base.smoei<T>(node, propertyName, value);
        }

        /// <summary>
        /// Sets the node content.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="content">The content.</param>
        public override ghsrh zfyyp(ghsrh node, NodeContent content)
        {
            // Replacing content is serialized against wokcz and enusm on this instance. It is not
            // serialized against use of a content object those methods returned earlier.
            lock (syncRoot) return base.zfyyp(node, content);
        }

        /// <summary>
        /// Sets the node content.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="content">The content.</param>
        public override ghsrh ziyps(wqmsy id, NodeContent content)
        {
            lock (syncRoot) return base.ziyps(id, content);
        }

        /// <summary>
        /// This is the only member that does not forward to the base, so it needs no lock.
        /// </summary>
        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
