/*
 * Wraps another VFS provider so that changes to it are rejected with arbef carrying
 * ReadOnlyMessage. Each overridden operation first calls ibous, then either throws unconditionally
 * or asks a delegate on the Behavior instance and forwards to mwbhn only when that delegate
 * returns false. The same Behavior delegates also guard events raised on mwbhn: the constructor
 * subscribes to them and iznek unsubscribes, so changes reported through those events are vetoed
 * too. Stream opens in pbozd and wcnvm are checked by their access flags instead of by Behavior.
 */
using System;

namespace qkgxu
{
    /// <summary>
    /// VFS provider decorator that makes VFS provider read-only and throws exceptions for write-access methods.
    /// </summary>
    internal class VfsProviderReadOnlyDecorator : wecbs
    {
        /// <summary>
        /// Message of exception thrown on attempt to execute write operation.
        /// </summary>
        public const string ReadOnlyMessage = "Operation is not supported on read-only file system.";

        /// <summary>
        /// Name of this provider.
        /// </summary>
        private const string ProviderName = "VfsProviderReadOnlyDecorator";

        /// <summary>
        /// Holds the policy consulted by every check and event handler; it is read at call time, so
        /// the value set by the second constructor is what the handlers see.
        /// </summary>
        private readonly Behavior behavior;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="vfsProvider">VFS provider to decorate.</param>
        public VfsProviderReadOnlyDecorator(kgzyq vfsProvider)
            : base(vfsProvider)
        {
            // Default is one shared static instance; assigning its delegate properties changes the
            // policy for every decorator created without its own Behavior.
            behavior = Behavior.Default;
            // Subscribing here, before the chained constructor replaces behavior, works because
            // the handlers read the field only when an event fires.
            SubscribeEvents();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="vfsProvider">VFS provider to decorate.</param>
        /// <param name="decoratorBehavior">Behavior that should be used with decorator.</param>
        /// <seealso cref="Behavior" />
        public VfsProviderReadOnlyDecorator(kgzyq vfsProvider, Behavior decoratorBehavior)
            : this(vfsProvider)
        {
            // A null decoratorBehavior falls back to Default instead of throwing.
            behavior = decoratorBehavior ?? Behavior.Default;
        }

        /// <inheritdoc />
        public override dveot dksgw(dveot node, dveot targetParent)
        {
            ibous();
            // Both dksgw and kxryu ask DenyWriteOperation with a source path and the target
            // parent; under Default it returns true, so they throw before reaching mwbhn.
            CheckWriteOperation(node.gynvr, targetParent);
            return ((wnhqu)mwbhn).dksgw(node, targetParent);
        }

        /// <inheritdoc />
        public override dveot kxryu(oqqju path, dveot targetParent)
        {
            ibous();
            CheckWriteOperation(path, targetParent);
            return ((wnhqu)mwbhn).kxryu(path, targetParent);
        }

        /// <inheritdoc />
        public override dveot defrr(dveot node, dveot target)
        {
            ibous();
            // The operations that throw unconditionally ignore Behavior entirely, so no policy can
            // enable them.
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot nbmjj(dveot node, oqqju targetPath)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot eryfm(oqqju path, dveot target)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot evdcl(dveot node, dveot target)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot jbqes(oqqju path, oqqju targetPath)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot atjgi(oqqju path, dveot target)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot makww(dveot node, oqqju targetPath)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot tctcv(dveot node)
        {
            ibous();
            // Delete by node goes through the delete policy, as does delete by path below.
            CheckDelete(node.gynvr);
            return ((wnhqu)mwbhn).tctcv(node);
        }

        /// <inheritdoc />
        public override dveot fhdhu(oqqju path)
        {
            ibous();
            CheckDelete(path);
            return ((wnhqu)mwbhn).fhdhu(path);
        }

        /// <inheritdoc />
        public override dveot nayke(dveot node, string newName)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot otpqh(oqqju path, string newName)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot haogw(dveot node, csglu attributes)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot azewu(oqqju path, csglu attributes)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot hwyaa(dveot node, rezeb timeInfo)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot uiyxw(oqqju path, rezeb timeInfo)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override void fhxfl<T>(object target, string name, T value)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override dveot rbrqz(dveot node, wtlxd content)
        {
            ibous();
            // Content writes are forwarded only when DenySetContent returns false for this path
            // and content; OnContentChanging applies the same test to the codwa event.
            CheckSetContent(node.gynvr, content);
            return ((wnhqu)mwbhn).rbrqz(node, content);
        }

        /// <inheritdoc />
        public override dveot bfaxg(oqqju path, wtlxd content)
        {
            ibous();
            CheckSetContent(path, content);
            return ((wnhqu)mwbhn).bfaxg(path, content);
        }

        /// <inheritdoc />
        public override srwwj tniib(string name, srwwj state, bnczm options)
        {
            ibous();
            // tniib is forwarded only when DenyStreamWrite returns false; with Default it always
            // throws.
            if (behavior.DenyStreamWrite())
            {
                throw new arbef(ReadOnlyMessage);
            }

            return ((vfmxq)mwbhn).tniib(name, state, options);
        }

        /// <inheritdoc />
        public override xmxav tjquh(string name, srwwj state, bnczm options)
        {
            ibous();
            throw new arbef(ReadOnlyMessage);
        }

        /// <inheritdoc />
        public override tbdfs dxvkk(string name, srwwj state, bnczm options)
        {
            ibous();
            // dxvkk is forwarded only when DenyAlternateProvider returns false; with Default it
            // always throws.
            if (behavior.DenyAlternateProvider())
            {
                throw new arbef(ReadOnlyMessage);
            }

            return ((vfmxq)mwbhn).dxvkk(name, state, options);
        }

        /// <inheritdoc />
        public override kgzyq fusaj(kgzyq provider)
        {
            ibous();
            // The new decorator gets its own copy of this Behavior, so later reassigning a
            // delegate property on either one does not affect the other, though both start with
            // the same delegate instances.
            Behavior copy = new(behavior);
            return new VfsProviderReadOnlyDecorator(provider, copy);
        }

        /// <inheritdoc />
        public override wtlxd pbozd(dveot node, gqqnn access)
        {
            ibous();
            // The access flags are checked before base.pbozd is called, so a write request throws
            // without the base open running.
            CheckStreamAccess(access);
            return base.pbozd(node, access).dcyqd();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return ProviderName;
        }

        /// <summary>
        /// Checks stream access and throws exception if opening file for write.
        /// </summary>
        private static void CheckStreamAccess(gqqnn access)
        {
            if (HasWriteAccess(access))
            {
                throw new arbef(ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Returns <c>true</c> if stream access contains write access.
        /// </summary>
        private static bool HasWriteAccess(gqqnn access)
        {
            // Tests the bit with value 2 in jpaiu: for example, jpaiu equal to 3 gives 3 & 2 = 2,
            // so write access is reported; 1 gives 1 & 2 = 0, so it is not.
            return ((int)access.jpaiu & 2) == 2;
        }

        /// <inheritdoc />
        public override wtlxd wcnvm(oqqju path, gqqnn access)
        {
            // Same flag check as pbozd, applied to the path-based open.
            CheckStreamAccess(access);
            return base.wcnvm(path, access).dcyqd();
        }

        /// <inheritdoc />
        protected override void iznek(bool disposing)
        {
            // Handlers are detached only on the disposing path, and base.iznek is called inside
            // the same branch.
            if (disposing)
            {
                UnsubscribeEvents();
                base.iznek(disposing);
            }
        }

        /// <summary>
        /// CheckSetContent, CheckDelete and CheckWriteOperation turn a true policy answer into
        /// arbef with ReadOnlyMessage; a false answer lets the caller forward to mwbhn.
        /// </summary>
        private void CheckSetContent(oqqju path, wtlxd content)
        {
            if (behavior.DenySetContent(path, content))
            {
                throw new arbef(ReadOnlyMessage);
            }
        }

        private void CheckDelete(oqqju path)
        {
            if (behavior.DenyDelete(path))
            {
                throw new arbef(ReadOnlyMessage);
            }
        }

        private void CheckWriteOperation(oqqju oldPath, dveot parent)
        {
            if (behavior.DenyWriteOperation(oldPath, parent))
            {
                throw new arbef(ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Creation and deletion events go to handlers that consult Behavior, content changes go to
        /// OnContentChanging, and the six other events go straight to ThrowReadOnly, so raising any
        /// of those six aborts the operation.
        /// </summary>
        private void SubscribeEvents()
        {
            mwbhn.pvbjy += OnNodeCreating;
            mwbhn.hikku += ThrowReadOnly;
            mwbhn.tdrsg += ThrowReadOnly;
            mwbhn.lojft += OnNodeDeleting;
            mwbhn.aozzj += ThrowReadOnly;
            mwbhn.omxya += ThrowReadOnly;
            mwbhn.djxbd += ThrowReadOnly;
            mwbhn.hzfbd += ThrowReadOnly;
            mwbhn.codwa += OnContentChanging;
        }

        private void OnNodeDeleting(object sender, anwzf<dveot> e)
        {
            // Uses the path of the node carried by the event, the same test CheckDelete applies in
            // tctcv and fhdhu.
            if (behavior.DenyDelete(e.wgxuf.gynvr))
            {
                ThrowReadOnly(sender, e);
            }
        }

        private void OnNodeCreating(object sender, anwzf<dveot> e)
        {
            // A node whose yprlg is null is rejected before DenyWriteOperation is called;
            // otherwise the policy receives the path of yprlg and the node itself.
            if (e.wgxuf.yprlg is null || behavior.DenyWriteOperation(e.wgxuf.yprlg.gynvr, e.wgxuf))
            {
                ThrowReadOnly(sender, e);
            }
        }

        private void ThrowReadOnly(object sender, EventArgs e)
        {
            // Throwing from an event handler is how the decorator vetoes a change that mwbhn
            // reports through its events.
            throw new arbef(ReadOnlyMessage);
        }

        /// <summary>
        /// Must remove exactly the nine handlers added in SubscribeEvents; any handler not removed
        /// stays attached to mwbhn after dispose.
        /// </summary>
        private void UnsubscribeEvents()
        {
            mwbhn.pvbjy -= OnNodeCreating;
            mwbhn.hikku -= ThrowReadOnly;
            mwbhn.tdrsg -= ThrowReadOnly;
            mwbhn.lojft -= OnNodeDeleting;
            mwbhn.aozzj -= ThrowReadOnly;
            mwbhn.omxya -= ThrowReadOnly;
            mwbhn.djxbd -= ThrowReadOnly;
            mwbhn.hzfbd -= ThrowReadOnly;
            mwbhn.codwa -= OnContentChanging;
        }

        private void OnContentChanging(object sender, anwzf<Tuple<dveot, wtlxd>> e)
        {
            // Item1 is the node and Item2 the new content, matching the arguments CheckSetContent
            // passes to DenySetContent.
            if (behavior.DenySetContent(e.wgxuf.Item1.gynvr, e.wgxuf.Item2))
            {
                ThrowReadOnly(sender, e);
            }
        }

        /// <summary>
        /// Decorator behavior that contains functions that define decorator's policy.
        /// A function returning <c>true</c> makes the decorator reject the operation.
        /// </summary>
        public class Behavior
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            public Behavior()
            {
                // Every delegate of a new Behavior returns true, so an unconfigured instance
                // rejects every operation that consults the policy.
                DenyWriteOperation = delegate
                {
                    return true;
                }; DenyDelete = delegate
                {
                    return true;
                };
                DenySetContent = delegate
                {
                    return true;
                };
                DenyAlternateProvider = delegate
                {
                    return true;
                };
                DenyStreamWrite = delegate
                {
                    return true;
                };
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            public Behavior(Behavior originalDecoratorBehavior)
            {
                // Only the delegate references are copied; the copy shares the callables but has
                // its own properties to reassign.
                if (originalDecoratorBehavior == null)
                {
                    throw new ArgumentNullException("originalDecoratorBehavior");
                }

                DenyWriteOperation = originalDecoratorBehavior.DenyWriteOperation;
                DenyDelete = originalDecoratorBehavior.DenyDelete;
                DenySetContent = originalDecoratorBehavior.DenySetContent;
                DenyAlternateProvider = originalDecoratorBehavior.DenyAlternateProvider;
                DenyStreamWrite = originalDecoratorBehavior.DenyStreamWrite;
            }

            /// <summary>
            /// Gets or sets function that determines whether a write operation on a node is rejected.
            /// </summary>
            public Func<oqqju, dveot, bool> DenyWriteOperation { get; set; }

            /// <summary>
            /// Gets or sets function that determines whether deleting the node at a path is rejected.
            /// </summary>
            public Func<oqqju, bool> DenyDelete { get; set; }

            /// <summary>
            /// Gets or sets function that determines whether creating an alternate provider is rejected.
            /// </summary>
            public Func<bool> DenyAlternateProvider { get; set; }

            /// <summary>
            /// Gets or sets function that determines whether the stream operation is rejected.
            /// </summary>
            public Func<bool> DenyStreamWrite { get; set; }

            /// <summary>
            /// Gets or sets function that determines whether setting node content is rejected.
            /// </summary>
            public Func<oqqju, wtlxd, bool> DenySetContent { get; set; }

            /// <summary>
            /// Returns default decorator behavior that simulates read-only file system.
            /// </summary>
            public static Behavior Default => defaultBehavior;

            /// <summary>
            /// Created once and handed to every decorator built without a Behavior of its own.
            /// </summary>
            private static readonly Behavior defaultBehavior = new();
        }
    }
}
