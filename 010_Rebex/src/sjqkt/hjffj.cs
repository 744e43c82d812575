/*
 * Stands in as the provider of nodes that must not be used yet: every member throws tmlkq with the
 * coqri message, except pjpqy, fojxa, ToString, wtipf and Dispose. wtipf does not attach anything;
 * it records each (parent, node) pair in a thread-safe queue and returns the node unchanged.
 * Dispose then replays the recorded pairs in the order they were queued, so assignments made while
 * a node was detached take effect only once this provider is disposed. A reybb whose provider is
 * this class reaches wtipf from its qkgvo, so adding a child there is deferred in this way.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
    /// <summary>
    /// Provider to use for "detaching" nodes. Any operation on a detached node is rejected, except for assigning
    /// a node to a parent; such assignments are queued and replayed when the provider is disposed.
    /// </summary>
    sealed class hjffj : ftkuq, gbwxv, ylroc, IDisposable, yopcn
    {
        /// <summary>
        /// Shared message for every rejected call, so any use of a detached node fails with the
        /// same tmlkq text.
        /// </summary>
        public const string coqri = "Operation on detached (lazy) node is not valid.";
        /// <summary>
        /// Value reported by pjpqy; it differs from ProviderName, which only ToString returns.
        /// </summary>
        public const string vihjf = "!!DETACHED!!";

        /// <summary>
        /// Returned only by ToString, so the debug string and pjpqy give two different names for
        /// the same provider.
        /// </summary>
        private const string ProviderName = "VfsDetachedProvider";
        /// <summary>
        /// Backing field for fojxa, which can be read and written freely even though nearly
        /// everything else on this provider throws.
        /// </summary>
        private object customData;
        /// <summary>
        /// Holds (parent, node) pairs from wtipf until Dispose; the concurrent queue lets callers
        /// enqueue from several threads while keeping first-in, first-out replay order.
        /// </summary>
        private readonly ConcurrentQueue<Tuple<atzyw, atzyw>> pendingAssignments = new ConcurrentQueue<Tuple<atzyw, atzyw>>();

        public T bnzbg<T>(object owner, string name)
            => throw new tmlkq(coqri);

        public void ewstz<T>(object owner, string name, T value)
            => throw new tmlkq(coqri);

        public tgzxp wgtli(string name, jmdqe parent, akaso options)
            => throw new tmlkq(coqri);

        public cvtbz ecyga(string name, jmdqe parent, akaso options)
            => throw new tmlkq(coqri);

        public jmdqe ooxxd(string name, jmdqe parent, akaso options)
            => throw new tmlkq(coqri);

        /// <summary>
        /// A debug name to identify the stub provider.
        /// </summary>
        public string pjpqy => vihjf;
        /// <summary>
        /// Throws even on a plain read, unlike pjpqy and fojxa.
        /// </summary>
        public dulfy vtiyi => throw new tmlkq(coqri);
        public object fojxa { get => customData; set => customData = value; }

        public jmdqe axkal()
            => throw new tmlkq(coqri);

        public IEnumerable<atzyw> efzac(
            IEnumerable<kpyfk> paths)
            => throw new tmlkq(coqri);

        public atzyw huirn(
            kpyfk path)
            => throw new tmlkq(coqri);

        public bool gclwv(
            kpyfk path)
            => throw new tmlkq(coqri);

        public bool bfwov(atzyw node)
            => throw new tmlkq(coqri);

        /// <summary>
        /// The one structural operation allowed on a detached node: the assignment is recorded
        /// instead of performed, and nothing is checked here.
        /// </summary>
        public atzyw wtipf(
            atzyw parent,
            atzyw node)
        {
            pendingAssignments.Enqueue(Tuple.Create(parent, node));
            // The caller receives the same node it passed in, still without the new parent until
            // Dispose runs.
            return node;
        }

        public atzyw lomcb(
            kpyfk path,
            atzyw node)
            => throw new tmlkq(coqri);

        public atzyw ggjnx(
            atzyw node,
            string newName)
            => throw new tmlkq(coqri);

        public atzyw ahdbm(kpyfk path, string newName)
        {
            throw new tmlkq(coqri);
        }

        public atzyw ywkxb(atzyw source, atzyw target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw juqqo(atzyw source, kpyfk target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw jeaxf(kpyfk source, atzyw target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw xuuwm(atzyw source, atzyw target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw ghqoy(kpyfk source, kpyfk target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw wigdn(kpyfk source, atzyw target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw gnkuv(atzyw source, kpyfk target)
        {
            throw new tmlkq(coqri);
        }

        public atzyw tarnp(atzyw node)
        {
            throw new tmlkq(coqri);
        }

        public atzyw wwpjs(kpyfk path)
        {
            throw new tmlkq(coqri);
        }

        public NodeContent acumm(kpyfk path, NodeContentParameters contentParameters)
        {
            throw new tmlkq(coqri);
        }

        public NodeContent cebkl(atzyw node, NodeContentParameters contentParameters)
        {
            throw new tmlkq(coqri);
        }

        public atzyw uzolq(kpyfk path, NodeContent content)
        {
            throw new tmlkq(coqri);
        }

        public atzyw voxwb(atzyw node, NodeContent content)
        {
            throw new tmlkq(coqri);
        }

        public atzyw pkghe(atzyw node, NodeAttributes attributes)
        {
            throw new tmlkq(coqri);
        }

        public atzyw tyhni(kpyfk path, NodeAttributes attributes)
        {
            throw new tmlkq(coqri);
        }

        public long tfjac(atzyw node)
        {
            throw new tmlkq(coqri);
        }

        public long vlgff(kpyfk path)
        {
            throw new tmlkq(coqri);
        }

        public NodeAttributes uscng(atzyw node)
        {
            throw new tmlkq(coqri);
        }

        public NodeAttributes bzbhg(kpyfk path)
        {
            throw new tmlkq(coqri);
        }

        public NodeTimeInfo lwhdc(atzyw node)
        {
            throw new tmlkq(coqri);
        }

        public NodeTimeInfo prrak(kpyfk path)
        {
            throw new tmlkq(coqri);
        }

        public atzyw xqbbf(atzyw node, NodeTimeInfo timeInfo)
        {
            throw new tmlkq(coqri);
        }

        public atzyw betdp(kpyfk path, NodeTimeInfo timeInfo)
        {
            throw new tmlkq(coqri);
        }

        public IEnumerable<TNode> lbwgt<TNode>(atzyw parent, NodeType nodeType = (NodeType)(-1))
            where TNode : class, atzyw
        {
            throw new tmlkq(coqri);
        }

        public IEnumerable<TNode> eqcib<TNode>(kpyfk parentPath, NodeType nodeType = (NodeType)(-1))
            where TNode : class, atzyw
        {
            throw new tmlkq(coqri);
        }

        public kpyfk xmcob(atzyw node)
        {
            throw new tmlkq(coqri);
        }

        public IEnumerable<TNode> hrwjv<TNode>(IEnumerable<kpyfk> paths)
            where TNode : class, atzyw
        {
            throw new tmlkq(coqri);
        }

        public TNode wyvno<TNode>(kpyfk path)
            where TNode : class, atzyw
        {
            throw new tmlkq(coqri);
        }

        public override string ToString() => ProviderName;

        #region Implementation of IDisposable

        /// <summary>
        /// Drains the queue and applies each deferred assignment; because TryDequeue removes every
        /// entry, calling Dispose again finds an empty queue and does nothing.
        /// </summary>
        public void Dispose()
        {
            while (pendingAssignments.TryDequeue(out var assignment))
            {
                var parent = assignment.Item1;
                var node = assignment.Item2;

                // The stored parent is cast to jmdqe, so any parent queued through wtipf must
                // implement jmdqe or the replay throws an InvalidCastException at this point.
                node.encht((jmdqe)parent);

                // fcqbk runs only for nodes whose bwqiw returns false after encht has been
                // applied; nodes returning true are left as they are.
                if (!node.bwqiw())
                {
                    node.fcqbk();
                }
            }
        }

        #endregion
    }
}
