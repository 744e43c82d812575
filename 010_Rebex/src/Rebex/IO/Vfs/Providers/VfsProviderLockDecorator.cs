/*
 * Serialises access to a wrapped provider. Every file-system, content, keyed-value and
 * provider-setup override, and both property getters, take one per-instance lock before delegating
 * to the base class. Only one thread at a time therefore runs any of these calls through a given
 * instance. The lock covers only the delegated call itself, so anything a caller does later with a
 * returned sequence or NodeContent runs unlocked. rletp and ToString take no lock.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;

namespace Rebex.IO.Vfs.Providers
{
    internal class VfsProviderLockDecorator : ddich
    {
        private const string ProviderName = "VfsProviderLockDecorator";

        /// <summary>
        /// This private field is the only lock object, and no outside code can take it. It excludes
        /// only callers that go through this decorator, not code that uses the wrapped provider
        /// directly.
        /// </summary>
        private readonly object syncRoot;

        public VfsProviderLockDecorator(lynia provider)
            : base(provider)
        {
            syncRoot = new object();
        }

        /// <summary>
        /// The property getters take the lock too, so reading fjwsu or celuh cannot overlap a call
        /// running on another thread.
        /// </summary>
        public override wbovo fjwsu
        {
            get
            {
                lock (syncRoot)
                {
                    return base.fjwsu;
                }
            }
        }

        public override string celuh
        {
            get
            {
                lock (syncRoot)
                {
                    return base.celuh;
                }
            }
        }

        /// <summary>
        /// Monitor locks are re-entrant. If the base implementation calls back into overrides of
        /// this instance on the same thread, the nested lock is taken again without deadlock.
        /// </summary>
        public override ntvjs gaboc(ntvjs node, ntvjs other)
        {
            lock (syncRoot)
            {
                return base.gaboc(node, other);
            }
        }
        public override ntvjs adiix(ghgjg path, ntvjs node)
        {
            lock (syncRoot)
            {
                return base.adiix(path, node);
            }
        }

        public override ntvjs aznbu(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.aznbu(path);
            }
        }
        public override TNode hlamd<TNode>(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.hlamd<TNode>(path);
            }
        }

        public override ntvjs xiqdb(ntvjs source, ntvjs target)
        {
            lock (syncRoot)
            {
                return base.xiqdb(source, target);
            }
        }
        public override ntvjs daifm(ntvjs source, ghgjg targetPath)
        {
            lock (syncRoot)
            {
                return base.daifm(source, targetPath);
            }
        }
        public override ntvjs ocwud(ghgjg sourcePath, ntvjs target)
        {
            lock (syncRoot)
            {
                return base.ocwud(sourcePath, target);
            }
        }

        public override ghgjg saaob(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.saaob(node);
            }
        }
        public override ntvjs wztyt(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.wztyt(node);
            }
        }
        public override ntvjs iqfjj(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.iqfjj(path);
            }
        }

        public override bool nsbyn(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.nsbyn(node);
            }
        }
        public override bool tivyt(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.tivyt(path);
            }
        }

        /// <summary>
        /// The lock covers only producing the sequence. If the base returns a deferred sequence,
        /// the work done while the caller enumerates it runs without the lock and can interleave
        /// with other calls.
        /// </summary>
        public override IEnumerable<TNode> rhcck<TNode>(ntvjs node, NodeType nodeType = (NodeType)(-1))
        {
            lock (syncRoot)
            {
                return base.rhcck<TNode>(node, nodeType);
            }
        }
        public override IEnumerable<TNode> qqwau<TNode>(ghgjg path, NodeType nodeType = (NodeType)(-1))
        {
            lock (syncRoot)
            {
                return base.qqwau<TNode>(path, nodeType);
            }
        }

        public override NodeAttributes pgzxq(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.pgzxq(node);
            }
        }
        public override NodeAttributes tgvkn(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.tgvkn(path);
            }
        }

        public override NodeTimeInfo tncia(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.tncia(node);
            }
        }
        public override NodeTimeInfo xggvu(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.xggvu(path);
            }
        }

        public override long tzmen(ntvjs node)
        {
            lock (syncRoot)
            {
                return base.tzmen(node);
            }
        }
        public override long hqwfz(ghgjg path)
        {
            lock (syncRoot)
            {
                return base.hqwfz(path);
            }
        }

        /// <summary>
        /// The whole batch of paths is handed to the base in one locked call, so that call is not
        /// interleaved with other calls through this decorator.
        /// </summary>
        public override IEnumerable<ntvjs> ndtlx(IEnumerable<ghgjg> paths)
        {
            lock (syncRoot)
            {
                return base.ndtlx(paths);
            }
        }
        public override IEnumerable<TNode> lobyu<TNode>(IEnumerable<ghgjg> paths)
        {
            lock (syncRoot)
            {
                return base.lobyu<TNode>(paths);
            }
        }

        /// <summary>
        /// The keyed get here and the keyed set in ececd share the lock, so a read never runs at
        /// the same time as a write through this instance.
        /// </summary>
        public override T ztrxx<T>(object owner, string key)
        {
            lock (syncRoot)
            {
                return base.ztrxx<T>(owner, key);
            }
        }

        /// <summary>
        /// Only obtaining the NodeContent is locked. Whatever the caller does with the returned
        /// content afterwards happens outside the lock.
        /// </summary>
        public override Rebex.IO.FileSystem.NodeContent kdtjr(ntvjs node, NodeContentParameters contentParameters)
        {
            lock (syncRoot)
            {
                return base.kdtjr(node, contentParameters);
            }
        }
        public override Rebex.IO.FileSystem.NodeContent yoshn(ghgjg path, NodeContentParameters contentParameters)
        {
            lock (syncRoot)
            {
                return base.yoshn(path, contentParameters);
            }
        }

        /// <summary>
        /// These calls also hold the lock, so they wait for any running file-system call and block
        /// file-system calls while they run.
        /// </summary>
        public override nvojl burqk()
        {
            lock (syncRoot)
            {
                return base.burqk();
            }
        }
        public override nvojl nsfjt(string name, nvojl context, avecn options)
        {
            lock (syncRoot)
            {
                return base.nsfjt(name, context, options);
            }
        }
        public override peupm ugvnb(string name, nvojl context, avecn options)
        {
            lock (syncRoot)
            {
                return base.ugvnb(name, context, options);
            }
        }
        public override shzee ybxdp(string name, nvojl context, avecn options)
        {
            lock (syncRoot)
            {
                return base.ybxdp(name, context, options);
            }
        }

        public override ntvjs apwkh(ntvjs source, ntvjs target)
        {
            lock (syncRoot)
            {
                return base.apwkh(source, target);
            }
        }
        public override ntvjs mtdum(ghgjg sourcePath, ghgjg targetPath)
        {
            lock (syncRoot)
            {
                return base.mtdum(sourcePath, targetPath);
            }
        }

        public override ntvjs mbznn(ntvjs source, ghgjg targetPath)
        {
            lock (syncRoot)
            {
                return base.mbznn(source, targetPath);
            }
        }
        public override ntvjs izwrd(ghgjg sourcePath, ntvjs target)
        {
            lock (syncRoot)
            {
                return base.izwrd(sourcePath, target);
            }
        }

        /// <summary>
        /// vsffa runs under the lock, so it cannot overlap any other call made through this
        /// decorator.
        /// </summary>
        public override void vsffa(lynia provider)
        {
            lock (syncRoot)
            {
                base.vsffa(provider);
            }
        }

        public override lynia rletp(lynia provider)
        {
            // riwhk runs outside the lock. The returned decorator gets its own new lock object, so
            // calls through it and through this instance do not exclude each other.
            riwhk();
            return new VfsProviderLockDecorator(provider);
        }

        public override ntvjs xfzdk(ntvjs node, string name)
        {
            lock (syncRoot)
            {
                return base.xfzdk(node, name);
            }
        }
        public override ntvjs oqcfw(ghgjg path, string name)
        {
            lock (syncRoot)
            {
                return base.oqcfw(path, name);
            }
        }

        public override ntvjs nhlzg(ntvjs node, NodeAttributes attributes)
        {
            lock (syncRoot)
            {
                return base.nhlzg(node, attributes);
            }
        }
        public override ntvjs zodxx(ghgjg path, NodeAttributes attributes)
        {
            lock (syncRoot)
            {
                return base.zodxx(path, attributes);
            }
        }

        public override ntvjs etmnd(ntvjs node, NodeTimeInfo timeInfo)
        {
            lock (syncRoot)
            {
                return base.etmnd(node, timeInfo);
            }
        }
        public override ntvjs epyzm(ghgjg path, NodeTimeInfo timeInfo)
        {
            lock (syncRoot)
            {
                return base.epyzm(path, timeInfo);
            }
        }

        /// <summary>
        /// Writes keyed by owner and key hold the same lock as ztrxx, so a value is never read
        /// halfway through being set through this decorator.
        /// </summary>
        public override void ececd<T>(object owner, string key, T value)
        {
            lock (syncRoot)
            {
                base.ececd<T>(owner, key, value);
            }
        }

        /// <summary>
        /// Content writes hold the lock for the whole base call, so two writes through this
        /// decorator run one after another, never at the same time.
        /// </summary>
        public override ntvjs gzpri(ntvjs node, NodeContent content)
        {
            lock (syncRoot)
            {
                return base.gzpri(node, content);
            }
        }
        public override ntvjs bzfci(ghgjg path, NodeContent content)
        {
            lock (syncRoot)
            {
                return base.bzfci(path, content);
            }
        }

        /// <summary>
        /// Returns the fixed name without taking the lock, so it never waits on a call running on
        /// another thread.
        /// </summary>
        public override string ToString()
        {
            return ProviderName;
        }
    }
}
