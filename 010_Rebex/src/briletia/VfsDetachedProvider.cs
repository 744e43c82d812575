/*
 * Acts as the provider of detached (lazy) nodes. Almost every operation throws vttui, so any read,
 * write or lookup that reaches a node still bound here fails at once. Three members behave
 * otherwise: emtty returns the provider name, staiz keeps a tag, and ajeue records a (parent,
 * node) replacement instead of performing it. The recorded replacements are applied only when
 * Dispose drains the queue, attaching each node to its parent. Callers must therefore queue
 * through ajeue and then dispose the provider to finish the work.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace briletia
{
    internal sealed class VfsDetachedProvider: briletia.cbpht
    {
        /// <summary>
        /// Message text for reporting an invalid operation on a detached node.
        /// </summary>
        public const string DetachedOperationMessage = "Operation on detached (lazy) node is not valid.";

        public const string DetachedName = "!!DETACHED!!";

        private const string ProviderName = "VfsDetachedProvider";

        public VfsDetachedProvider()
        {
        }

        /// <summary>
        /// Replacements recorded by ajeue, each stored as (parent, replacement node); the
        /// concurrent queue lets several threads enqueue while Dispose drains it.
        /// </summary>
        private readonly ConcurrentQueue<Tuple<eylkk, eylkk>> pendingReplacements = new ConcurrentQueue<Tuple<eylkk, eylkk>>();

        /// <summary>
        /// The generic getter and setter throw as well, whatever the type argument.
        /// </summary>
        public T kquoy<T>(object p0, string p1) => throw new vttui("Internal failure: detached node operation.");

        public void bukdb<T>(object p0, string p1, T p2) => throw new vttui("Internal failure: detached node operation.");

        public ampne qdzej(string p0, cgxrb p1, ipcph p2) => throw new vttui("Internal failure: detached node operation.");

        public lkrfi wondm(string p0, cgxrb p1, ipcph p2) => throw new vttui("Internal failure: detached node operation.");

        public cgxrb zkisg(string p0, cgxrb p1, ipcph p2) => throw new vttui("Internal failure: detached node operation.");

        /// <summary>
        /// One of the few members that works on this provider: it returns a fixed name.
        /// </summary>
        public string emtty => "VfsDetachedProvider";
        public dbdgt lsnwi => throw new vttui("Internal failure: detached node operation.");
        /// <summary>
        /// Plain storage for a tag object with no checks; together with the queue, this is the only
        /// state the provider holds.
        /// </summary>
        public object staiz
        {
            get => tag;
            set => tag = value;
        }

        private object tag;

#pragma warning disable 162

        /// <summary>
        /// Root lookup, path resolution, content, length, attribute, time and child-listing calls
        /// below all throw the same vttui.
        /// </summary>
        public cgxrb hhtbk() => throw new vttui("Internal failure: detached node operation.");

        public IEnumerable<eylkk> hefyt(IEnumerable<htuzc> p0) => throw new vttui("Internal failure: detached node operation.");

        public eylkk roxqe(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public bool kuzhr(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public bool pavwy(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        /// <summary>
        /// Defers the replacement: the pair is queued and p1 is returned unchanged, so the caller
        /// gets the node before it is attached. When VfsDirectoryNode.ycyun reaches this provider,
        /// p0 is that directory, which satisfies the cgxrb cast in Dispose.
        /// </summary>
        public eylkk ajeue(eylkk p0, eylkk p1)
        {
            pendingReplacements.Enqueue(Tuple.Create(p0, p1));
            return p1;
        }

        public eylkk dciez(htuzc p0, eylkk p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk clnee(eylkk p0, string p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk dpnxg(htuzc p0, string p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk hfdml(eylkk p0, eylkk p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk nidel(eylkk p0, htuzc p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk gccmt(htuzc p0, eylkk p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk qrtdg(eylkk p0, eylkk p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk awbpd(htuzc p0, htuzc p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk sptud(htuzc p0, eylkk p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk vrejw(eylkk p0, htuzc p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk bmhqc(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        public eylkk fbifo(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public rkuth nxkum(htuzc p0, tvxss p1) => throw new vttui("Internal failure: detached node operation.");

        public rkuth kecjo(eylkk p0, tvxss p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk foird(htuzc p0, rkuth p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk tyznp(eylkk p0, rkuth p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk ghwjh(eylkk p0, dgklh p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk vnvye(htuzc p0, dgklh p1) => throw new vttui("Internal failure: detached node operation.");

        public long ooflr(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        public long oakxc(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public dgklh bborx(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        public dgklh vcnms(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public twjaa wdmft(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        public twjaa slgxi(htuzc p0) => throw new vttui("Internal failure: detached node operation.");

        public eylkk gavjt(eylkk p0, twjaa p1) => throw new vttui("Internal failure: detached node operation.");

        public eylkk udcrm(htuzc p0, twjaa p1) => throw new vttui("Internal failure: detached node operation.");

        public IEnumerable<TNode> fmxwm<TNode>(eylkk p0, yfuhu p1) where TNode : class, eylkk => throw new vttui("Internal failure: detached node operation.");

        public IEnumerable<TNode> immsr<TNode>(htuzc p0, yfuhu p1) where TNode : class, eylkk => throw new vttui("Internal failure: detached node operation.");

        public htuzc piwyj(eylkk p0) => throw new vttui("Internal failure: detached node operation.");

        public IEnumerable<TNode> tvpvd<TNode>(IEnumerable<htuzc> p0) where TNode : class, eylkk => throw new vttui("Internal failure: detached node operation.");

        public TNode virqs<TNode>(htuzc p0) where TNode : class, eylkk => throw new vttui("Internal failure: detached node operation.");
#pragma warning restore 162

        public override string ToString() => "axqhq";

        /// <summary>
        /// Applies the queued replacements in the order they were queued: each node is attached to
        /// its parent through hkkzu, and jtimv then runs for any node whose sbrod check returns
        /// false.
        /// </summary>
        public void Dispose()
        {
            Tuple<eylkk, eylkk> pending;
            // Loops until the queue is empty, so pairs added during the drain are applied in the
            // same call; a second Dispose finds nothing unless more pairs were queued.
            while (this.pendingReplacements.TryDequeue(out pending))
            {
                // Item1 must be a cgxrb; any other node type throws InvalidCastException here and
                // leaves the rest of the queue unapplied.
                cgxrb parent = (cgxrb)pending.Item1;
                eylkk node = pending.Item2;
                node.hkkzu(parent);
                // jtimv is skipped for nodes where sbrod already returns true.
                if (!node.sbrod())
                    node.jtimv();
            }
        }
    }
}
