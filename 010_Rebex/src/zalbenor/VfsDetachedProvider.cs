/*
 * Provides a lazy, detached provider that defers node additions instead of performing them. gfquc
 * records each parent and node pair in a concurrent queue and returns the node unchanged, so no
 * parent-child link exists until disposal. Dispose then drains the queue first in, first out,
 * attaching each node to its parent through lagkn and calling nujpa where rwdds returns false.
 * Apart from gfquc, the name uasek, the user-data property mqlye, ToString and Dispose, every
 * member throws txpbn with InvalidOperationMessage, so a node using this provider can only collect
 * children until the provider is disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace zalbenor
{
    /// <summary>
    /// Virtual file system tree provider supporting lazy tree members building.
    /// </summary>
    /// <remarks>
    /// Adding children to the node attached to this provider, no actual node is created.
    /// Actual node is attached when this provider is disposed.
    /// </remarks>
    internal sealed class VfsDetachedProvider : fgqyg,
        ygclz, aczgz,
        IDisposable, gwkzt
    {
        /// <summary>
        /// Error message used when accessing the detached node.
        /// </summary>
        public const string InvalidOperationMessage = "Operation on detached (lazy) node is not valid.";

        /// <summary>
        /// The name of this provider instance.
        /// </summary>
        public const string DetachedName = "!!DETACHED!!";

        /// <summary>
        /// Returned by ToString only; uasek reports DetachedName instead, so the two names differ.
        /// </summary>
        private const string TypeDisplayName = "VfsDetachedProvider";

        /// <summary>
        /// Backing field for mqlye, the only state besides the queue; it stays readable and
        /// writable while all other operations throw.
        /// </summary>
        private object userData;

        /// <summary>
        /// The "lazy" node additions.
        /// </summary>
        private readonly ConcurrentQueue<Tuple<bswza, bswza>> pendingAdditions = new ConcurrentQueue<Tuple<bswza, bswza>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="VfsDetachedProvider"/> class.
        /// </summary>
        public VfsDetachedProvider()
        {
        }

        /// <summary>
        /// Generic reads and writes through nreer and ldzar are rejected like everything else, so
        /// callers get txpbn rather than a default value.
        /// </summary>
        public T nreer<T>(object target, string name)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public void ldzar<T>(object target, string name, T value)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public fataz fffbn(string key, yabdk parent, faobh options)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public jevfl finee(string key, yabdk parent, faobh options)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public yabdk jmufy(string key, yabdk parent, faobh options)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Read from the DetachedName constant, so the name is available without throwing, unlike
        /// xuilh on the next member.
        /// </summary>
        public string uasek => DetachedName;

        /// <summary>
        /// The expression-bodied getter throws txpbn on every read.
        /// </summary>
        public btsot xuilh => throw new txpbn(InvalidOperationMessage);

        public object mqlye
        {
            get => userData;
            set => userData = value;
        }

        public yabdk lqatu()
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Shared-key lookups throw, so a caller that resolves an added node through rdrpg, as
        /// VfsContainerNodeWrapper.nijsf does, gets txpbn when its provider is this one.
        /// </summary>
        public IEnumerable<bswza> ahfnl(IEnumerable<xtsqy> sharedKeys)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza rdrpg(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bool wcdiq(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bool nvnzr(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }


        /// <summary>
        /// Neither node is touched here; the pair waits in the queue. Example: adding A and then B
        /// under parent P returns A and then B at once, and Dispose later attaches A to P before B.
        /// </summary>
        public bswza gfquc(bswza parent, bswza node)
        {
            this.pendingAdditions.Enqueue(Tuple.Create(parent, node));
            return node;
        }

        /// <summary>
        /// From here down, every detach, move, lookup and setter throws txpbn; gfquc above is the
        /// only operation that is queued instead of rejected.
        /// </summary>
        public bswza wvivj(xtsqy sharedKey, bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza xmnzd(bswza node, string key)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza zndml(xtsqy sharedKey, string key)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza zsspe(bswza node, bswza other)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza atzhf(bswza node, xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza lvber(xtsqy sharedKey, bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza ehhcm(bswza node, bswza other)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza aaajb(xtsqy sharedKey, xtsqy otherKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza lexys(xtsqy sharedKey, bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza uoulx(bswza node, xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza hmmyh(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza ndhfw(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Time reads and writes, for both node and shared-key forms, are rejected, so no node time
        /// can be read before disposal.
        /// </summary>
        public udxbu zesuv(xtsqy sharedKey, fwovq scope)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public udxbu bgynb(bswza node, fwovq scope)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza lckyw(xtsqy sharedKey, udxbu time)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza ywuxu(bswza node, udxbu time)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza pwcpi(bswza node, mrmha userProperty)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza btyfy(xtsqy sharedKey, mrmha userProperty)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Size, user property and subtree counter accessors all throw as well, for both the node
        /// and the shared-key overloads.
        /// </summary>
        public long ultxp(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public long yjroc(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public mrmha lmium(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public mrmha ozlzo(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public betnd oqdcz(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public betnd djrjn(xtsqy sharedKey)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza earfm(bswza node, betnd counter)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public bswza pscfd(xtsqy sharedKey, betnd counter)
        {
            throw new txpbn(InvalidOperationMessage);
        }


        /// <summary>
        /// This method has no yield, so it throws at the call itself rather than on first
        /// iteration; enumerating children of a node backed by this provider fails immediately.
        /// </summary>
        public IEnumerable<TNode> zuvwj<TNode>(bswza parent, zwnbw relationship = zwnbw.Common)
            where TNode : class, bswza
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public IEnumerable<TNode> odzum<TNode>(xtsqy sharedKey, zwnbw relationship = zwnbw.Common)
            where TNode : class, bswza
        {
            throw new txpbn(InvalidOperationMessage);
        }

        public xtsqy vkhex(bswza node)
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Gets shared nodes instances for a given set of shared keys.
        /// </summary>
        /// <typeparam name="TNode">The expected type of a shared node instances.</typeparam>
        /// <param name="sharedNodeKeys">Enumeration of shared keys.</param>
        /// <returns>Enumeration of shared nodes.</returns>
        public IEnumerable<TNode> klqww<TNode>(IEnumerable<xtsqy> sharedNodeKeys)
            where TNode : class, bswza
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Gets the shared node instance.
        /// </summary>
        /// <typeparam name="TNode">The type of node.</typeparam>
        /// <param name="sharedKey">Node's shared key.</param>
        /// <returns>The shared node instance.</returns>
        public TNode wcdbp<TNode>(xtsqy sharedKey)
            where TNode : class, bswza
        {
            throw new txpbn(InvalidOperationMessage);
        }

        /// <summary>
        /// Returns object name ("VfsDetachedProvider").
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return TypeDisplayName;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // attach all items accumulated during being 'detached'
            // in the order in which they were added
            while (pendingAdditions.TryDequeue(out Tuple<bswza, bswza> addition))
            {
                // TryDequeue drains the queue until it is empty, so a later Dispose handles only
                // additions queued since the previous call, and with nothing queued it does
                // nothing.
                bswza parent = addition.Item1, node = addition.Item2;
                // gfquc stored the parent as bswza, so a parent that is not a yabdk throws
                // InvalidCastException here and leaves the remaining pairs in the queue.
                node.lagkn((yabdk)parent);
                // nujpa runs only for nodes whose rwdds check returns false once they are
                // attached.
                if (!node.rwdds())
                {
                    node.nujpa();
                }
            }
        }
    }
}
