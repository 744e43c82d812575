/*
 * Defines a read-only wrapper for virtual file system providers, a static registry that maps
 * protocol names to providers, and small value types and an options holder. The wrapper passes
 * each call to the inner provider held in ipzrg. Before it does, a DecoratorBehavior decides
 * through its predicates whether create, delete, content-save and two further operations are
 * refused. The remaining overridden calls, such as renames and attribute or time changes, always
 * throw FileSystemIsReadOnlyException. The wrapper also subscribes to the inner provider's events
 * and throws from the handlers, so changes raised inside the inner provider are refused too. The
 * registry resolves providers by protocol name and creates queued lazy custom providers whenever a
 * lookup misses or a listing is requested.
 */
namespace sjqkt
{
    using System;
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Pairs a name with an array of NamePart values, both stored exactly as given, with no null
    /// check or copy.
    /// </summary>
    internal struct NamedParts
    {
        [yfial]
        private string name;
        [yfial]
        private NamePart[] parts;
        public NamedParts(string name, NamePart[] parts)
        {
            this.name = name;
            this.parts = parts;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so element changes a caller makes show
        /// through every copy of this struct, since all copies share the same array reference.
        /// </summary>
        public NamePart[] GetParts()
        {
            return this.parts;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }
    }

    /// <summary>
    /// Wraps one string; a default(NamePart) has a null Name.
    /// </summary>
    internal struct NamePart
    {
        private string name;

        public NamePart(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Lets a plain string stand wherever a NamePart is expected, for example in an array
        /// initializer such as { "a", "b" }.
        /// </summary>
        public static implicit operator NamePart(string name)
        {
            return new NamePart(name);
        }
    }

    /// <summary>
    /// Read-only wrapper around an inner provider. The constructor hooks the inner provider's
    /// events, and only lmqwz with disposing true unhooks them, so the handlers stay attached to
    /// the inner provider until the decorator is disposed.
    /// </summary>
    internal class VfsProviderReadOnlyDecorator : pgnrt
    {
        public const string ReadOnlyMessage = "Operation is not supported on read-only file system.";
        private const string DecoratorName = "VfsProviderReadOnlyDecorator";
        /// <summary>
        /// Assigned only during construction. When it holds the shared Default instance, later
        /// property assignments on Default also change how this decorator decides.
        /// </summary>
        private readonly VfsProviderReadOnlyDecorator.DecoratorBehavior behavior;

        /// <summary>
        /// Starts with the shared Default behavior, which refuses everything. SubscribeToEvents
        /// reads ipzrg, so it runs only after the base constructor has received innerProvider.
        /// </summary>
        public VfsProviderReadOnlyDecorator(wwtzl innerProvider)
            : base(innerProvider)
        {
            this.behavior = VfsProviderReadOnlyDecorator.DecoratorBehavior.Default;
            this.SubscribeToEvents();
        }

        /// <summary>
        /// Chains to the first constructor, so the events are already hooked, then replaces the
        /// behavior; a null argument falls back to Default, so the field is never null.
        /// </summary>
        public VfsProviderReadOnlyDecorator(wwtzl innerProvider, VfsProviderReadOnlyDecorator.DecoratorBehavior behavior)
            : this(innerProvider)
        {
            this.behavior = behavior ?? VfsProviderReadOnlyDecorator.DecoratorBehavior.Default;
        }

        /// <summary>
        /// Creation under a parent node: the parent's xximb path and the child are passed to
        /// DenyCreate, and only a false result lets the call reach the inner provider.
        /// </summary>
        public override atzyw wtipf(atzyw parent, atzyw child)
        {
            this.hbcwn();
            this.ThrowIfCreateDenied(parent.xximb, child);
            return ((ftkuq)this.ipzrg).wtipf(parent, child);
        }

        /// <summary>
        /// Same DenyCreate check as wtipf, with the parent given as a path, so a single predicate
        /// covers both overloads.
        /// </summary>
        public override atzyw lomcb(kpyfk parentPath, atzyw child)
        {
            this.hbcwn();
            this.ThrowIfCreateDenied(parentPath, child);
            return ((ftkuq)this.ipzrg).lomcb(parentPath, child);
        }

        /// <summary>
        /// Always refused; no DecoratorBehavior predicate can allow this call, whatever its
        /// arguments.
        /// </summary>
        public override atzyw ywkxb(atzyw node, atzyw target)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw juqqo(atzyw node, kpyfk targetPath)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw jeaxf(kpyfk path, atzyw target)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw xuuwm(atzyw node, atzyw target)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw ghqoy(kpyfk path, kpyfk targetPath)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw wigdn(kpyfk path, atzyw target)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw gnkuv(atzyw node, kpyfk targetPath)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// The node's xximb path goes to DenyDelete, so a predicate written against paths governs
        /// both delete overloads.
        /// </summary>
        public override atzyw tarnp(atzyw node)
        {
            this.hbcwn();
            this.ThrowIfDeleteDenied(node.xximb);
            return ((ftkuq)this.ipzrg).tarnp(node);
        }

        /// <summary>
        /// Delete is passed on only when DenyDelete returns false for the path.
        /// </summary>
        public override atzyw wwpjs(kpyfk path)
        {
            this.hbcwn();
            this.ThrowIfDeleteDenied(path);
            return ((ftkuq)this.ipzrg).wwpjs(path);
        }

        /// <summary>
        /// Renames are refused outright, unlike create and delete, which a custom behavior can
        /// allow.
        /// </summary>
        public override atzyw ggjnx(atzyw node, string newName)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw ahdbm(kpyfk path, string newName)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// Attribute changes are refused in both overloads, with no predicate consulted.
        /// </summary>
        public override atzyw pkghe(atzyw node, NodeAttributes attributes)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw tyhni(kpyfk path, NodeAttributes attributes)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw xqbbf(atzyw node, NodeTimeInfo timeInfo)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        public override atzyw betdp(kpyfk path, NodeTimeInfo timeInfo)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// Generic value setter, refused for any owner, name and type argument.
        /// </summary>
        public override void ewstz<T>(object owner, string name, T value)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// Saves content to a node only when DenySaveContent returns false for the node's xximb
        /// path together with the content.
        /// </summary>
        public override atzyw voxwb(atzyw node, NodeContent content)
        {
            this.hbcwn();
            this.ThrowIfSaveContentDenied(node.xximb, content);
            return ((ftkuq)this.ipzrg).voxwb(node, content);
        }

        public override atzyw uzolq(kpyfk path, NodeContent content)
        {
            this.hbcwn();
            this.ThrowIfSaveContentDenied(path, content);
            return ((ftkuq)this.ipzrg).uzolq(path, content);
        }

        /// <summary>
        /// Gated by DenyFirstOperation, which takes no arguments, so its decision cannot depend on
        /// id, item or settings; with Default it always throws.
        /// </summary>
        public override jmdqe ooxxd(string id, jmdqe item, akaso settings)
        {
            this.hbcwn();
            if (this.behavior.DenyFirstOperation())
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }

            return ((ylroc)this.ipzrg).ooxxd(id, item, settings);
        }

        /// <summary>
        /// Unlike ooxxd and wgtli, this call has no predicate and is always refused.
        /// </summary>
        public override cvtbz ecyga(string id, jmdqe item, akaso settings)
        {
            this.hbcwn();
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// Gated by DenySecondOperation in the same way ooxxd is gated by DenyFirstOperation.
        /// </summary>
        public override tgzxp wgtli(string id, jmdqe item, akaso settings)
        {
            this.hbcwn();
            if (this.behavior.DenySecondOperation())
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }

            return ((ylroc)this.ipzrg).wgtli(id, item, settings);
        }

        /// <summary>
        /// Wraps a different inner provider in a new decorator with its own copy of the behavior.
        /// The copy shares the predicate delegates, but later property assignments on either object
        /// do not affect the other. The new decorator also subscribes to innerProvider's events.
        /// </summary>
        public override wwtzl dwecm(wwtzl innerProvider)
        {
            this.hbcwn();
            VfsProviderReadOnlyDecorator.DecoratorBehavior behaviorCopy = new VfsProviderReadOnlyDecorator.DecoratorBehavior(this.behavior);
            return new VfsProviderReadOnlyDecorator(innerProvider, behaviorCopy);
        }

        /// <summary>
        /// Opens content only for access types without the Write bit; the base result is then
        /// passed through ncgec before it is returned.
        /// </summary>
        public override NodeContent cebkl(atzyw node, NodeContentParameters parameters)
        {
            this.hbcwn();
            VfsProviderReadOnlyDecorator.ThrowIfWriteAccess(parameters);
            return base.cebkl(node, parameters).ncgec();
        }

        public override string ToString()
        {
            return VfsProviderReadOnlyDecorator.DecoratorName;
        }

        /// <summary>
        /// Single point where a write request becomes FileSystemIsReadOnlyException, shared by both
        /// content-opening overloads.
        /// </summary>
        private static void ThrowIfWriteAccess(NodeContentParameters parameters)
        {
            if (VfsProviderReadOnlyDecorator.IsWriteAccess(parameters))
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Tests the Write bit alone, so a combined access value such as read plus write counts as
        /// write access and is refused.
        /// </summary>
        private static bool IsWriteAccess(NodeContentParameters parameters)
        {
            return (parameters.AccessType & NodeContentAccess.Write) == NodeContentAccess.Write;
        }

        /// <summary>
        /// Path overload of opening content, with the same write-access check as cebkl.
        /// </summary>
        public override NodeContent acumm(kpyfk path, NodeContentParameters parameters)
        {
            VfsProviderReadOnlyDecorator.ThrowIfWriteAccess(parameters);
            return base.acumm(path, parameters).ncgec();
        }

        /// <summary>
        /// Detaches the event handlers before the base cleanup; with disposing false, neither step
        /// runs.
        /// </summary>
        protected override void lmqwz(bool disposing)
        {
            if (disposing)
            {
                this.UnsubscribeFromEvents();
                base.lmqwz(disposing);
            }
        }

        /// <summary>
        /// Turns a true DenySaveContent result into the read-only exception for the two save
        /// overrides.
        /// </summary>
        private void ThrowIfSaveContentDenied(kpyfk path, NodeContent content)
        {
            if (this.behavior.DenySaveContent(path, content))
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Turns a true DenyDelete result into the read-only exception for the two delete
        /// overrides.
        /// </summary>
        private void ThrowIfDeleteDenied(kpyfk path)
        {
            if (this.behavior.DenyDelete(path))
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Turns a true DenyCreate result into the read-only exception for the two create
        /// overrides.
        /// </summary>
        private void ThrowIfCreateDenied(kpyfk parentPath, atzyw child)
        {
            if (this.behavior.DenyCreate(parentPath, child))
            {
                throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
            }
        }

        /// <summary>
        /// Hooks nine inner-provider events. Three go to handlers that consult the behavior, and
        /// the other six go straight to OnModification, which always throws. UnsubscribeFromEvents
        /// must remove exactly the same event and handler pairs.
        /// </summary>
        private void SubscribeToEvents()
        {
            this.ipzrg.fcnfl += this.OnNodeCreating;
            this.ipzrg.cvxrh += this.OnModification;
            this.ipzrg.jtzxy += this.OnModification;
            this.ipzrg.juxzk += this.OnNodeDeleting;
            this.ipzrg.fkdlm += this.OnModification;
            this.ipzrg.mtkgl += this.OnModification;
            this.ipzrg.jvsep += this.OnModification;
            this.ipzrg.rrzzn += this.OnModification;
            this.ipzrg.dvvzg += this.OnContentSaving;
        }

        /// <summary>
        /// Refuses a deletion raised by the inner provider only when DenyDelete is true for the
        /// node's xximb path, matching the direct delete overrides.
        /// </summary>
        private void OnNodeDeleting(object sender, ValueEventArgs<atzyw> e)
        {
            if (this.behavior.DenyDelete(e.Value.xximb))
            {
                this.OnModification(sender, e);
            }
        }

        /// <summary>
        /// A node whose hgpop is null is refused without asking DenyCreate, since there is no
        /// parent path to pass; otherwise the parent's xximb path and the node go to DenyCreate.
        /// </summary>
        private void OnNodeCreating(object sender, ValueEventArgs<atzyw> e)
        {
            if (e.Value.hgpop == null || this.behavior.DenyCreate(e.Value.hgpop.xximb, e.Value))
            {
                this.OnModification(sender, e);
            }
        }

        /// <summary>
        /// Throws from inside the event handler, so the exception propagates out of the event
        /// invocation to the inner-provider code that raised the event.
        /// </summary>
        private void OnModification(object sender, EventArgs e)
        {
            throw new FileSystemIsReadOnlyException(VfsProviderReadOnlyDecorator.ReadOnlyMessage);
        }

        /// <summary>
        /// Mirrors SubscribeToEvents handler for handler. C# treats removing a delegate that was
        /// never added as a no-op, but a pair missing here would leave that handler attached after
        /// disposal.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            this.ipzrg.fcnfl -= this.OnNodeCreating;
            this.ipzrg.cvxrh -= this.OnModification;
            this.ipzrg.jtzxy -= this.OnModification;
            this.ipzrg.juxzk -= this.OnNodeDeleting;
            this.ipzrg.fkdlm -= this.OnModification;
            this.ipzrg.mtkgl -= this.OnModification;
            this.ipzrg.jvsep -= this.OnModification;
            this.ipzrg.rrzzn -= this.OnModification;
            this.ipzrg.dvvzg -= this.OnContentSaving;
        }

        /// <summary>
        /// Item1 is the node and Item2 the content being saved; the same DenySaveContent predicate
        /// used by voxwb makes the decision.
        /// </summary>
        private void OnContentSaving(object sender, ValueEventArgs<Tuple<atzyw, NodeContent>> e)
        {
            if (this.behavior.DenySaveContent(e.Value.Item1.xximb, e.Value.Item2))
            {
                this.OnModification(sender, e);
            }
        }

        /// <summary>
        /// Set of predicates that return true to refuse an operation. The decorator invokes each
        /// one directly, so a property set to null makes the matching operation throw
        /// NullReferenceException instead of the read-only exception.
        /// </summary>
        public class DecoratorBehavior
        {
            private Func<kpyfk, atzyw, bool> denyCreate;
            private Func<kpyfk, bool> denyDelete;
            private Func<bool> denySecondOperation;
            private Func<bool> denyFirstOperation;
            private Func<kpyfk, NodeContent, bool> denySaveContent;

            /// <summary>
            /// Every predicate returns true, so a decorator using these defaults refuses create,
            /// delete, content save and both gated operations.
            /// </summary>
            public DecoratorBehavior()
            {
                this.DenyCreate = (parentPath, child) => true;
                this.DenyDelete = path => true;
                this.DenySaveContent = (path, content) => true;
                this.DenySecondOperation = () => true;
                this.DenyFirstOperation = () => true;
            }

            /// <summary>
            /// Copies the five delegate references and throws ArgumentNullException for a null
            /// source. dwecm uses it so that each newly wrapped provider gets its own behavior
            /// object.
            /// </summary>
            public DecoratorBehavior(VfsProviderReadOnlyDecorator.DecoratorBehavior originalDecoratorBehavior)
            {
                if (originalDecoratorBehavior == null)
                {
                    throw new ArgumentNullException("originalDecoratorBehavior");
                }

                this.DenyCreate = originalDecoratorBehavior.DenyCreate;
                this.DenyDelete = originalDecoratorBehavior.DenyDelete;
                this.DenySaveContent = originalDecoratorBehavior.DenySaveContent;
                this.DenySecondOperation = originalDecoratorBehavior.DenySecondOperation;
                this.DenyFirstOperation = originalDecoratorBehavior.DenyFirstOperation;
            }

            public Func<kpyfk, atzyw, bool> DenyCreate
            {
                get
                {
                    return this.denyCreate;
                }

                set
                {
                    this.denyCreate = value;
                }
            }

            public Func<kpyfk, bool> DenyDelete
            {
                get
                {
                    return this.denyDelete;
                }

                set
                {
                    this.denyDelete = value;
                }
            }

            public Func<bool> DenySecondOperation
            {
                get
                {
                    return this.denySecondOperation;
                }

                set
                {
                    this.denySecondOperation = value;
                }
            }

            public Func<bool> DenyFirstOperation
            {
                get
                {
                    return this.denyFirstOperation;
                }

                set
                {
                    this.denyFirstOperation = value;
                }
            }

            public Func<kpyfk, NodeContent, bool> DenySaveContent
            {
                get
                {
                    return this.denySaveContent;
                }

                set
                {
                    this.denySaveContent = value;
                }
            }

            /// <summary>
            /// Returns one shared instance, not a new one. Because its properties are settable,
            /// assigning a predicate on Default changes every decorator that holds it.
            /// </summary>
            public static VfsProviderReadOnlyDecorator.DecoratorBehavior Default
            {
                get
                {
                    return VfsProviderReadOnlyDecorator.DecoratorBehavior.defaultBehavior;
                }
            }

            private static readonly VfsProviderReadOnlyDecorator.DecoratorBehavior defaultBehavior = new VfsProviderReadOnlyDecorator.DecoratorBehavior();
        }
    }

    /// <summary>
    /// Static registry shared across the process; each member reads or changes the same two caches.
    /// </summary>
    internal static class VfsProviderRegistry
    {
        private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";
        private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";
        /// <summary>
        /// Keys compare with StringComparer.OrdinalIgnoreCase, so "ABC" and "abc" name the same
        /// provider.
        /// </summary>
        private static readonly WeakValueCache<string, ftkuq> providers = new WeakValueCache<string, ftkuq>(StringComparer.OrdinalIgnoreCase, 8);
        /// <summary>
        /// Queued lazy providers, each under a fresh Guid, so the same Lazy added twice takes two
        /// entries; passing null selects the default key comparer.
        /// </summary>
        private static readonly WeakValueCache<Guid, Lazy<jyykh>> lazyProviders = new WeakValueCache<Guid, Lazy<jyykh>>(null, 8);
        private static readonly IValueFormatter defaultInstance = new nepbg();

        /// <summary>
        /// Throws ArgumentException when nodePath.vrtbk is set. Otherwise the provider is resolved
        /// from nodePath.mstdv, so an unregistered name surfaces as FileSystemException from
        /// GetProvider.
        /// </summary>
        public static atzyw GetNode(kpyfk nodePath)
        {
            if (nodePath.vrtbk)
            {
                throw new ArgumentException("nodePath");
            }

            return ((yopcn)VfsProviderRegistry.GetProvider(nodePath.mstdv)).huirn(nodePath);
        }

        /// <summary>
        /// Throws FileSystemException naming the protocol when nothing is found, which happens only
        /// after FindProvider has already tried the pending lazy providers.
        /// </summary>
        public static ftkuq GetProvider(string protocolName)
        {
            ftkuq provider = VfsProviderRegistry.FindProvider(protocolName);
            if (provider == null)
            {
                throw new FileSystemException(okgsh.hbwtj(VfsProviderRegistry.NotRegisteredMessage, (object)protocolName));
            }

            return provider;
        }

        /// <summary>
        /// Same lookup, but it returns defaultProvider, which may itself be null, instead of
        /// throwing.
        /// </summary>
        public static ftkuq GetProviderOrDefault(string protocolName, ftkuq defaultProvider)
        {
            ftkuq provider = VfsProviderRegistry.FindProvider(protocolName);
            return provider ?? defaultProvider;
        }

        /// <summary>
        /// A hit returns at once without touching the lazy queue. On a miss, every pending lazy
        /// provider is created; their values are discarded here, so a new entry can only come from
        /// a side effect of that creation. The lookup is then retried once and may still return
        /// null.
        /// </summary>
        public static ftkuq FindProvider(string protocolName)
        {
            ftkuq provider;
            if (VfsProviderRegistry.providers.TryGetValue(protocolName, out provider))
            {
                return provider;
            }

            VfsProviderRegistry.CreatePendingProviders();
            VfsProviderRegistry.providers.TryGetValue(protocolName, out provider);
            return provider;
        }

        /// <summary>
        /// Refuses a name already present in any letter casing. ContainsKey and TryAdd are separate
        /// steps, so a failed TryAdd also gives ArgumentException when another thread adds the name
        /// in between. Pending lazy providers are not created first.
        /// </summary>
        public static void RegisterProvider(string protocolName, ftkuq vfsProviderBase)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }

            if (vfsProviderBase == null)
            {
                throw new ArgumentNullException("vfsProviderBase");
            }

            if (VfsProviderRegistry.providers.ContainsKey(protocolName) || !VfsProviderRegistry.providers.TryAdd(protocolName, vfsProviderBase))
            {
                throw new ArgumentException(okgsh.hbwtj(VfsProviderRegistry.AlreadyRegisteredMessage, (object)protocolName), "protocolName");
            }
        }

        /// <summary>
        /// Pending lazy providers are created first, so one whose creation registers this name is
        /// removed now instead of turning up on a later lookup. An unknown name is ignored without
        /// error.
        /// </summary>
        public static void UnregisterProvider(string protocolName)
        {
            if (protocolName == null)
            {
                throw new ArgumentNullException("protocolName");
            }

            VfsProviderRegistry.CreatePendingProviders();
            ftkuq provider;
            VfsProviderRegistry.providers.TryRemove(protocolName, out provider);
        }

        public static bool NodeExists(kpyfk nodePath)
        {
            if (nodePath.vrtbk)
            {
                throw new ArgumentException("nodePath");
            }

            return ((yopcn)VfsProviderRegistry.GetProvider(nodePath.mstdv)).gclwv(nodePath);
        }

        /// <summary>
        /// Empties both caches; queued lazy providers are discarded without being created.
        /// </summary>
        public static void Clear()
        {
            VfsProviderRegistry.providers.Clear();
            VfsProviderRegistry.lazyProviders.Clear();
        }

        /// <summary>
        /// Creates pending lazy providers first, so any names their creation registers appear among
        /// the returned keys.
        /// </summary>
        public static IEnumerable<string> GetProtocolNames()
        {
            VfsProviderRegistry.CreatePendingProviders();
            return VfsProviderRegistry.providers.Keys;
        }

        /// <summary>
        /// Same forcing step as GetProtocolNames, so the returned providers include those
        /// registered by queued lazy providers.
        /// </summary>
        internal static IEnumerable<ftkuq> GetProviders()
        {
            VfsProviderRegistry.CreatePendingProviders();
            return VfsProviderRegistry.providers.Values;
        }

        public static IValueFormatter DefaultInstance
        {
            get
            {
                return VfsProviderRegistry.defaultInstance;
            }
        }

        /// <summary>
        /// Queues a provider factory for later. It runs only when a lookup misses, or when a
        /// listing or an unregister call drains the queue.
        /// </summary>
        internal static void AddLazyCustomProvider(Lazy<jyykh> lazyCustomFsProvider)
        {
            if (lazyCustomFsProvider == null)
            {
                throw new ArgumentNullException("lazyCustomFsProvider");
            }

            VfsProviderRegistry.lazyProviders.TryAdd(Guid.NewGuid(), lazyCustomFsProvider);
        }

        /// <summary>
        /// Works from a ToArray snapshot and removes each entry before forcing it, so an entry
        /// whose creation throws is not retried on later calls. Such exceptions are swallowed, and
        /// that provider simply stays unregistered.
        /// </summary>
        private static void CreatePendingProviders()
        {
            // Quick exit for the common case of an empty queue, avoiding the snapshot.
            if (VfsProviderRegistry.lazyProviders.Count == 0)
            {
                return;
            }

            if (!VfsProviderRegistry.lazyProviders.IsEmpty)
            {
                foreach (KeyValuePair<Guid, Lazy<jyykh>> current in VfsProviderRegistry.lazyProviders.ToArray())
                {
                    Lazy<jyykh> lazy;
                    VfsProviderRegistry.lazyProviders.TryRemove(current.Key, out lazy);
                    // A Lazy whose value was already created elsewhere is only removed from the
                    // queue, not forced again.
                    if (!current.Value.IsValueCreated)
                    {
                        try
                        {
                            _ = current.Value.Value;
                        }

                        catch (Exception)
                        {
                        }
                    }
                }
            }

            VfsProviderRegistry.lazyProviders.Purge();
        }
    }

    /// <summary>
    /// Holds nine settings with defaults assigned in the constructor: seven flags false, Settings a
    /// new ktibi and Mode ydebe.asoje.
    /// </summary>
    internal class VfsProviderOptions
    {
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private bool flag5;
        private bool flag6;
        private ssrwe settings;
        private ydebe mode;
        private bool flag7;
        public VfsProviderOptions()
        {
            this.Flag4 = false;
            this.Flag2 = false;
            this.Flag5 = false;
            this.Flag6 = false;
            this.Settings = new ktibi();
            this.Mode = ydebe.asoje;
            this.Flag3 = false;
            this.Flag1 = false;
            this.Flag7 = false;
        }

        public bool Flag1
        {
            get
            {
                return this.flag1;
            }

            set
            {
                this.flag1 = value;
            }
        }

        public bool Flag2
        {
            get
            {
                return this.flag2;
            }

            set
            {
                this.flag2 = value;
            }
        }

        public bool Flag3
        {
            get
            {
                return this.flag3;
            }

            set
            {
                this.flag3 = value;
            }
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so Flag4 stays false for the
        /// life of the object.
        /// </summary>
        public bool Flag4
        {
            get
            {
                return this.flag4;
            }

            private set
            {
                this.flag4 = value;
            }
        }

        public bool Flag5
        {
            get
            {
                return this.flag5;
            }

            set
            {
                this.flag5 = value;
            }
        }

        public bool Flag6
        {
            get
            {
                return this.flag6;
            }

            set
            {
                this.flag6 = value;
            }
        }

        /// <summary>
        /// Can be set to any value, including null; each options object starts with its own ktibi
        /// instance rather than a shared one.
        /// </summary>
        public ssrwe Settings
        {
            get
            {
                return this.settings;
            }

            set
            {
                this.settings = value;
            }
        }

        public ydebe Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        public bool Flag7
        {
            get
            {
                return this.flag7;
            }

            set
            {
                this.flag7 = value;
            }
        }
    }
}
