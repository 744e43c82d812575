/*
 * Helpers and supporting types for a graph of virtual file system nodes. cuplv builds and caches
 * NodeBase wrappers for ghsrh nodes, rewraps nodes under a new path and parent through
 * aqnoo.vxiez, walks ancestors, and lists child directories and files, resolving links to their
 * targets. iqrgx wraps node functions so that each call runs under a recursion breaker keyed by
 * node path, method name and thread. acaii is a bare node with a path and a type but no children,
 * and it rejects content and change operations. czqcj is a decorator that vetoes inner events
 * touching links by throwing a read-only exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

namespace aymjo
{
    internal static class cuplv
    {
        /// <summary>
        /// One factory per node type. The link entry resolves the target once and calls the factory
        /// for the target's type, but passes the link node and its name, so a link to a directory
        /// becomes a DirectoryNode over the link itself.
        /// </summary>
        private static readonly Dictionary<NodeType, Func<ghsrh, pyixh, string, NodeBase>> NodeFactories;

        static cuplv() => NodeFactories = new Dictionary<NodeType, Func<ghsrh, pyixh, string, NodeBase>>
        {
            [NodeType.File] = (node, vfs, name) => new FileNode(node, vfs, name),
            [NodeType.Directory] = (node, vfs, name) => new DirectoryNode(node, vfs, name),
            [NodeType.Link] = (node, vfs, name) =>
            {
                var target = ((dmqrs)node).rnlak();
                return NodeFactories[target.eozae].Invoke(node, vfs, name);
            }
        };

        public static T mggxl<T>(this ghsrh vfsNode, pyixh vfs) where T : NodeBase
        {
            if (vfsNode == null) throw new ArgumentNullException("vfsNode");
            // The wrapper is cached in pbczb and built only while that is null, so later calls
            // return the cached object whatever vfs they pass. The cast to T happens before
            // caching: a wrapper of another type is not stored, and the call returns null.
            vfsNode.pbczb = vfsNode.pbczb ?? CreateNode(vfsNode, vfs) as T;
            return vfsNode.pbczb as T;
        }

        /// <summary>
        /// A null node yields null instead of throwing. The vfs comes from the node's own
        /// mpmlb.efhle.
        /// </summary>
        public static T ztuqb<T>(this ghsrh node) where T : NodeBase => node != null ? node.mggxl<T>(node.mpmlb.efhle as pyixh) : default(T);

        public static ghsrh zihex(this ghsrh node, wqmsy fullPath, onxet target) => rqcve(node, fullPath, target, null, false);

        public static ghsrh rqcve(this ghsrh node, wqmsy fullPath, onxet target, ejbpv vfs, bool recreate)
        {
            if (node == null) throw new ArgumentNullException("node");
            return aqnoo.vxiez(node, fullPath, target, vfs, recreate);
        }

        /// <summary>
        /// Moves node under parent. A parent that is not yet an aqnoo but is a link is first
        /// wrapped at its own path and parent. If no aqnoo results, for example when parent is
        /// null, node is returned unchanged. Otherwise the new path is the parent path joined with
        /// the node name.
        /// </summary>
        public static ghsrh fcjfp(this ghsrh node, ghsrh parent)
        {
            if (node == null) return null;
            var newParent = parent as aqnoo;
            if (newParent == null && parent != null && parent.qidfh)
                newParent = aqnoo.vxiez(parent, parent.cwevv, parent.pgiqu, parent.mpmlb, true) as aqnoo;
            if (newParent == null) return node;
            var fullPath = newParent.cwevv.uggow(node.gxlco);
            return aqnoo.vxiez(node, fullPath, newParent, null, true);
        }

        public static ghsrh gcdls(this ghsrh node)
        {
            if (node == null) return null;
            var wrapper = node as tyzyh;
            return wrapper != null ? wrapper.ezoli() : node;
        }

        public static ghsrh vnjul(this ghsrh node)
        {
            if (node == null) return null;
            var wrapper = node as tyzyh;
            return wrapper != null ? wrapper.cccbr() : node;
        }

        private static NodeBase CreateNode(ghsrh node, pyixh vfs) => NodeFactories[node.eozae].Invoke(node, vfs, node.gxlco);

        /// <summary>
        /// Builds a chain of parent wrappers, one for each index below parentPath.ilufz(), each
        /// parented to the previous one, then hangs node at fullPath under the last link in the
        /// chain.
        /// </summary>
        public static ghsrh azaqn(this ghsrh node, wqmsy fullPath, ejbpv vfsProvider)
        {
            if (vfsProvider == null) throw new ArgumentNullException("vfsProvider");
            if (node == null) return null;
            onxet parent = null;
            var parentPath = fullPath.czyhg;
            for (int index = 0; index < parentPath.ilufz(); index++)
            {
                var segmentPath = parentPath.rehxm(index);
                // Target lookup is deferred into this closure, so the provider is queried only
                // when the wrapper needs it. A link found there is followed once via rnlak.
                Func<onxet> targetFactory = () =>
                {
                    var target = ((cukxo)vfsProvider).tccpn(segmentPath);
                    if (target.qidfh) target = ((dmqrs)target).rnlak();
                    return target as onxet;
                };
                Func<ejbpv> providerFactory = () => vfsProvider;
                parent = (onxet)rqcve(new quhbj(targetFactory, providerFactory), segmentPath, parent, vfsProvider, true);
            }
            return node.rqcve(fullPath, parent, vfsProvider, true);
        }

        /// <summary>
        /// The starting node is always yielded, even when it is the root itself. After that,
        /// ancestors are yielded until one whose path equals rootPath, which is excluded. Example:
        /// a node at /a/b/c with root /a yields c and then b.
        /// </summary>
        public static IEnumerable<ghsrh> qmjjy(this ghsrh node, wqmsy rootPath = null)
        {
            rootPath = rootPath ?? wqmsy.toauf;
            var current = node;
            do
            {
                yield return current;
                current = current.pgiqu;
            } while (current != null && !current.cwevv.Equals(rootPath));
        }

        public static bool ssqkl(this ghsrh node)
        {
            var wrapper = node as tyzyh;
            // True only for a wrapper whose context value for the mount-context key reads true. A
            // node that is not a tyzyh is never treated as mounted.
            return wrapper != null && wrapper.xddxv.tqpjr<bool>(node, "___Rebex.MountContext");
        }

        public static wqmsy xwzri(this ghsrh node)
        {
            var wrapper = node as tyzyh;
            // Wrappers report their own path; other nodes get theirs from zbont.cfkuh.
            return wrapper != null ? wrapper.lsxrp() : zbont.cfkuh(node);
        }

        public static IEnumerable<onxet> lgidg(this ghsrh node)
        {
            // Real child directories, plus links whose target is an onxet. Each such target is
            // rewrapped at the link's path under the link's parent, so it appears where the link
            // sits. Links to files drop out as null.
            var directories = node.blaij(NodeType.Directory).Cast<onxet>();
            var linkedDirectories = node.blaij(NodeType.Link)
                .Select(link =>
                {
                    var target = ((dmqrs)link).rnlak() as onxet;
                    if (target == null) return target;
                    return zihex(target, link.cwevv, (onxet)link.pgiqu) as onxet;
                })
                .Where(directory => directory != null);
            // A directory whose path fails zpxao against this node's path is rewrapped at this
            // node's path plus its name, with node.pgiqu as parent. The sequence is lazy, so each
            // enumeration redoes the resolution.
            return directories.Concat(linkedDirectories)
                .Select(directory => directory.cwevv.zpxao(node.cwevv)
                    ? directory
                    : zihex(directory, node.cwevv.uggow(directory.gxlco), (onxet)node.pgiqu) as onxet);
        }

        /// <summary>
        /// The same rewrapping for child files; links are not followed here.
        /// </summary>
        public static IEnumerable<rsthc> hixsx(this ghsrh node) => node.blaij(NodeType.File).Cast<rsthc>()
            .Select(file => file.cwevv.zpxao(node.cwevv)
                ? file
                : zihex(file, node.cwevv.uggow(file.gxlco), (onxet)node.pgiqu) as rsthc);
    }

    internal static class iqrgx
    {
        /// <summary>
        /// The key combines node path, method name and managed thread id, so the same method on the
        /// same node in another thread gets its own breaker.
        /// </summary>
        private const string RecursionKeyFormat = "[RecursionKey from VfsNodeRecursionPolicyExtensions] NodePath: {0} - Method: {1} - TID: {2}";

        internal static Func<ghsrh, TR> jktri<TR>(this Func<ghsrh, TR> method, string methodName, Func<ghsrh, TR> fallback, stfyc recursionPolicy)
        {
            var guardedMethod = duyzj.pmvuo<ghsrh, TR>(method, recursionPolicy);
            return node =>
            {
                string key = yvbhm.ezcuh(RecursionKeyFormat, node.cwevv, methodName, System.Threading.Thread.CurrentThread.ManagedThreadId);
                // A breaker is fetched or created for each call by key, with the fallback handed
                // to it. The wrapped call runs through duyzj's guarded delegate under that
                // breaker.
                var guard = recursionPolicy.GetOrCreateBreaker<ghsrh, TR>(key, fallback);
                return guardedMethod.Invoke(guard, node, key);
            };
        }

        /// <summary>
        /// Same guard with no fallback supplied.
        /// </summary>
        internal static Func<ghsrh, TR> pfngn<TR>(this Func<ghsrh, TR> method, string methodName, stfyc recursionPolicy) => jktri<TR>(method, methodName, null, recursionPolicy);

        internal static Func<TNode, TA1, TR> sdmvi<TNode, TA1, TR>(this Func<TNode, TA1, TR> method, string methodName, stfyc recursionPolicy) where TNode : ghsrh
        {
            var guardedMethod = duyzj.pckas<TNode, TA1, TR>(method, recursionPolicy);
            return (node, argument) =>
            {
                string key = yvbhm.ezcuh(RecursionKeyFormat, node.cwevv, methodName, System.Threading.Thread.CurrentThread.ManagedThreadId);
                // The two-argument form takes no fallback, and the argument does not take part in
                // the key, so calls differing only in argument share a breaker.
                var guard = recursionPolicy.GetOrCreateBreaker<TNode, TR>(key);
                return guardedMethod.Invoke(guard, node, argument, key);
            };
        }

        internal static Func<ghsrh, TA1, TR> uswqw<TA1, TR>(this Func<ghsrh, TA1, TR> method, string methodName, stfyc recursionPolicy) => sdmvi<ghsrh, TA1, TR>(method, methodName, recursionPolicy);
    }

    /// <summary>
    /// Node with a fixed path and type and no real backing. It reports no children, and every
    /// content, rename, copy, move, attribute or delete call throws enkjh.
    /// </summary>
    internal class acaii : ghsrh, IEnumerable<ghsrh>
    {
        private readonly wqmsy nodePath;
        private readonly NodeType type;
        private readonly NodeTimeInfo timeInfo;
        private readonly qgalv context;

        public acaii(wqmsy fullPath, NodeType nodeType)
        {
            if (fullPath == null) throw new ArgumentNullException("fullPath");
            nodePath = fullPath;
            type = nodeType;
            // Defaults: normal attributes, all three times null, size 0, and a fresh context for
            // each instance.
            fjpyn = new NodeAttributes(System.IO.FileAttributes.Normal);
            timeInfo = new NodeTimeInfo(null, null, null);
            pwnwa = false;
            urvlq = 0;
            context = new qgalv();
        }

        public IEnumerator<ghsrh> GetEnumerator() => vzyxt().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public ejbpv mpmlb { get; set; }
        public string xyttl => nodePath.wchhm;
        public string gxlco => nodePath.flnsg;
        public string esmam => nodePath.gcmwf;
        public wqmsy cwevv => nodePath;
        public NodeType eozae => type;
        public ghsrh pgiqu { get; set; }
        public bool gvuww => type == NodeType.Directory;
        public bool lvorp { get; set; }
        public bool jlxur => type == NodeType.File;
        public bool qidfh => type == NodeType.Link;
        public long urvlq { get; set; }
        public NodeAttributes fjpyn { get; set; }
        public NodeTimeInfo rmved => timeInfo;
        public bool pwnwa { get; set; }
        public object pbczb { get; set; }

        public IEnumerable<ghsrh> vzyxt() => Enumerable.Empty<ghsrh>();
        /// <summary>
        /// Ignores nodeType and always returns an empty sequence.
        /// </summary>
        public IEnumerable<ghsrh> blaij(NodeType nodeType) => vzyxt();

        public NodeContent wrnrp(NodeContentParameters parameters) => throw new enkjh();
        public ghsrh tyjpo() => throw new enkjh();
        public ghsrh ompsa() => throw new enkjh();
        public ghsrh okvub(string name) => throw new enkjh();
        public ghsrh leqtt(ghsrh target) => throw new enkjh();
        public ghsrh frbmv(ghsrh target) => throw new enkjh();
        public ghsrh gkwvu(NodeContent content) => throw new enkjh();
        public ghsrh pzsot(NodeAttributes attributes) => throw new enkjh();
        public ghsrh yscct(NodeTimeInfo times) => throw new enkjh();
        public bool vcuui() => throw new enkjh();
        public ghsrh gsjfl(onxet target) => throw new enkjh();
        public bool snnoa(Func<ghsrh, bool> predicate) => throw new enkjh();

        public qgalv svezz => context;
    }

    /// <summary>
    /// Decorator that subscribes to three events of the inner object and throws
    /// FileSystemIsReadOnlyException when the node in an event is a link.
    /// </summary>
    internal class czqcj : pzzoz
    {
        private const string DecoratorName = "VfsProtectLinksDecorator";
        public const string bfwdl = "Could not change mount point (link)  - {0}.";

        public czqcj(cuxuu inner) : base(inner)
        {
            inner.hoiyg += this.OnNodeEvent;
            inner.ijhxb += this.OnNamedNodeEvent;
            inner.cwwqe += this.OnNodePairEvent;
        }

        /// <summary>
        /// Calls cnhne on this instance, then returns a new decorator around the given inner
        /// object, which subscribes its own handlers.
        /// </summary>
        public override cuxuu fdrnt(cuxuu inner)
        {
            this.cnhne();
            return new czqcj(inner);
        }

        public override string ToString() => DecoratorName;

        /// <summary>
        /// Handlers are removed from sxxbk only on explicit disposal, before base cleanup.
        /// </summary>
        protected override void wltzt(bool disposing)
        {
            if (disposing)
            {
                sxxbk.hoiyg -= this.OnNodeEvent;
                sxxbk.cwwqe -= this.OnNodePairEvent;
                sxxbk.ijhxb -= this.OnNamedNodeEvent;
            }
            base.wltzt(disposing);
        }

        /// <summary>
        /// For node-pair events only the first node of the pair is checked.
        /// </summary>
        private void OnNodePairEvent(object sender, hndlh<Tuple<ghsrh, ghsrh>> args) => this.ThrowIfLink(args.fomsb.Item1);

        /// <summary>
        /// For named events only the node, the second item, is checked; the name is ignored.
        /// </summary>
        private void OnNamedNodeEvent(object sender, hndlh<Tuple<string, ghsrh>> args) => this.ThrowIfLink(args.fomsb.Item2);

        private void OnNodeEvent(object sender, hndlh<ghsrh> args)
        {
            var node = args.fomsb;
            // A link that carries the mount-context flag is let through for single-node events
            // only; pair and named events reject every link.
            if (node.qidfh && cuplv.ssqkl(node)) return;
            this.ThrowIfLink(node);
        }

        private void ThrowIfLink(ghsrh node)
        {
            // The message is formatted with the link path's kftdj value.
            if (node.qidfh) throw new FileSystemIsReadOnlyException(yvbhm.qjjot(bfwdl, node.cwevv.kftdj));
        }
    }
}
