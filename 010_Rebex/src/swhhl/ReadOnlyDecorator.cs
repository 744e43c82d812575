namespace swhhl;

using System;
using Rebex;
using Rebex.IO.FileSystem;

/// <summary>
/// Wraps an inner provider so that changes fail with FileSystemIsReadOnlyException while reads pass
/// through.
/// </summary>
internal class ReadOnlyDecorator : ddich
{
  /// <summary>
  /// Error message for <see cref="FileSystemIsReadOnlyException"/>.
  /// </summary>
  public const string ReadOnlyErrorMessage = "Operation is not supported on read-only file system.";
    /// <summary>
    /// Holds the delegates that decide which changes are refused; each one returns true to refuse.
    /// </summary>
    public class Behavior
    {
        /// <summary>
        /// By default every creation, deletion, content write and lock request is refused.
        /// </summary>
        public Behavior()
        {
            this.IsNodeCreationProhibited = (ghgjg path, ntvjs node) => true;
            this.IsNodeDeletionProhibited = (ghgjg path) => true;
            this.IsContentWriteProhibited = (ghgjg path, NodeContent content) => true;
            this.IsLockExtensionProhibited = () => true;
            this.IsLockAcquisitionProhibited = () => true;
        }

        /// <summary>
        /// Copies the delegate references, so later reassignment on either instance does not affect
        /// the other.
        /// </summary>
        public Behavior(ReadOnlyDecorator.Behavior originalDecoratorBehavior)
        {
            if (originalDecoratorBehavior == null)
            {
                throw new ArgumentNullException("originalDecoratorBehavior");
            }
            this.IsNodeCreationProhibited = originalDecoratorBehavior.IsNodeCreationProhibited;
            this.IsNodeDeletionProhibited = originalDecoratorBehavior.IsNodeDeletionProhibited;
            this.IsContentWriteProhibited = originalDecoratorBehavior.IsContentWriteProhibited;
            this.IsLockExtensionProhibited = originalDecoratorBehavior.IsLockExtensionProhibited;
            this.IsLockAcquisitionProhibited = originalDecoratorBehavior.IsLockAcquisitionProhibited;
        }

        public jfpio<ghgjg, ntvjs, bool> IsNodeCreationProhibited
        {
            get
            {
                return this.isNodeCreationProhibited;
            }
            set
            {
                this.isNodeCreationProhibited = value;
            }
        }

        public kgbsq<ghgjg, bool> IsNodeDeletionProhibited
        {
            get
            {
                return this.isNodeDeletionProhibited;
            }
            set
            {
                this.isNodeDeletionProhibited = value;
            }
        }

        /// <summary>
        /// Gets or sets delegate that decides whether lock extension is refused.
        /// </summary>
        public mrdfz<bool> IsLockExtensionProhibited
        {
            get
            {
                return this.isLockExtensionProhibited;
            }
            set
            {
                this.isLockExtensionProhibited = value;
            }
        }

        /// <summary>
        /// Gets or sets delegate that decides whether lock acquisition is refused.
        /// </summary>
        public mrdfz<bool> IsLockAcquisitionProhibited
        {
            get
            {
                return this.isLockAcquisitionProhibited;
            }
            set
            {
                this.isLockAcquisitionProhibited = value;
            }
        }

        public jfpio<ghgjg, NodeContent, bool> IsContentWriteProhibited
        {
            get
            {
                return this.isContentWriteProhibited;
            }
            set
            {
                this.isContentWriteProhibited = value;
            }
        }

        /// <summary>
        /// Shared instance; changing its delegates changes every decorator built without its own
        /// behavior.
        /// </summary>
        public static ReadOnlyDecorator.Behavior Default
        {
            get
            {
                return ReadOnlyDecorator.Behavior.DefaultInstance;
            }
        }

        private jfpio<ghgjg, ntvjs, bool> isNodeCreationProhibited;

        private kgbsq<ghgjg, bool> isNodeDeletionProhibited;

        private mrdfz<bool> isLockExtensionProhibited;

        private mrdfz<bool> isLockAcquisitionProhibited;

        private jfpio<ghgjg, NodeContent, bool> isContentWriteProhibited;

        private static readonly ReadOnlyDecorator.Behavior DefaultInstance = new ReadOnlyDecorator.Behavior();
    }

    /// <summary>
    /// Name of this instance type for ToString() purposes.
    /// </summary>
    private const string ToStringInstanceName = "VfsProviderReadOnlyDecorator";

    /// <summary>
    /// Current behavior.
    /// </summary>
    private readonly ReadOnlyDecorator.Behavior behavior;

    #region Construction

    /// <summary>
    /// Initializes instance of this object with default <see cref="Behavior"/>.
    /// </summary>
    public ReadOnlyDecorator(lynia innerProvider)
        : base(innerProvider)
    {
        // Handlers are attached to the inner provider here, so the second constructor (which
        // chains to this one) also gets them.
        this.behavior = ReadOnlyDecorator.Behavior.Default;
        this.AttachInnerHandlers();
    }

    public ReadOnlyDecorator(lynia innerProvider, ReadOnlyDecorator.Behavior behavior)
        : this(innerProvider)
    {
        // Overrides the default set by the chained constructor; a null argument keeps the default.
        this.behavior = behavior ?? ReadOnlyDecorator.Behavior.Default;
    }
    #endregion
    #region Working methods

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs gaboc(ntvjs parent, ntvjs child)
    {
        // Every public operation first runs riwhk before doing anything else.
        this.riwhk();
        // Creation is checked against the parent's path, so a permitting delegate can allow some
        // locations only.
        this.CheckCreation(parent.cysun, child);
        return ((jqsat)this.uqjgk).gaboc(parent, child);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs adiix(ghgjg path, ntvjs child)
    {
        this.riwhk();
        this.CheckCreation(path, child);
        return ((jqsat)this.uqjgk).adiix(path, child);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs xiqdb(ntvjs source, ntvjs target)
    {
        this.riwhk();
        // Unlike creation, this operation is refused unconditionally and is not governed by
        // Behavior.
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs daifm(ntvjs source, ghgjg targetPath)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs ocwud(ghgjg sourcePath, ntvjs target)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs apwkh(ntvjs source, ntvjs target)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs mtdum(ghgjg sourcePath, ghgjg targetPath)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs izwrd(ghgjg sourcePath, ntvjs target)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs mbznn(ntvjs source, ghgjg targetPath)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs wztyt(ntvjs node)
    {
        this.riwhk();
        // Deletion is the only change here that Behavior can permit; rename, attributes and times
        // never can.
        this.CheckDeletion(node.cysun);
        return ((jqsat)this.uqjgk).wztyt(node);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs iqfjj(ghgjg nodePath)
    {
        this.riwhk();
        this.CheckDeletion(nodePath);
        return ((jqsat)this.uqjgk).iqfjj(nodePath);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs xfzdk(ntvjs node, string newName)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs oqcfw(ghgjg nodePath, string newName)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs nhlzg(ntvjs node, NodeAttributes attributes)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs zodxx(ghgjg nodePath, NodeAttributes attributes)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs etmnd(ntvjs node, NodeTimeInfo timeInfo)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs epyzm(ghgjg nodePath, NodeTimeInfo timeInfo)
    {
        this.riwhk();
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override void ececd<T>(object target, string name, T value)
    {
        this.riwhk();
        // Setting a named value is always refused.
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs gzpri(ntvjs node, NodeContent content)
    {
        this.riwhk();
        // With the default Behavior this always throws; a custom delegate may let the write
        // through.
        this.CheckContentWrite(node.cysun, content);
        return ((jqsat)this.uqjgk).gzpri(node, content);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override ntvjs bzfci(ghgjg nodePath, NodeContent content)
    {
        this.riwhk();
        this.CheckContentWrite(nodePath, content);
        return ((jqsat)this.uqjgk).bzfci(nodePath, content);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override nvojl nsfjt(string protocolName, nvojl clientId, avecn onProviderLocked)
    {
        this.riwhk();

        // The delegate is invoked without a null check, so a Behavior whose delegate is set to
        // null throws here.
        if (this.behavior.IsLockAcquisitionProhibited())
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyErrorMessage);
        }

        return ((ybjns)this.uqjgk).nsfjt(protocolName, clientId, onProviderLocked);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override peupm ugvnb(string protocolName, nvojl clientId, avecn onProviderUnlocked)
    {
        this.riwhk();
        // Releasing a lock is always passed through, so a permitted lock can be released.
        return ((ybjns)this.uqjgk).ugvnb(protocolName, clientId, onProviderUnlocked);
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override shzee ybxdp(string protocolName, nvojl clientId, avecn onLockTimedOut)
    {
        this.riwhk();

        if (this.behavior.IsLockExtensionProhibited())
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyErrorMessage);
        }

        return ((ybjns)this.uqjgk).ybxdp(protocolName, clientId, onLockTimedOut);
    }

    public override lynia rletp(lynia innerProvider)
    {
        this.riwhk();
        // Copies the behavior so the new decorator is not affected by later changes to this one's
        // delegates.
        ReadOnlyDecorator.Behavior behaviorCopy = new ReadOnlyDecorator.Behavior(this.behavior);
        return new ReadOnlyDecorator(innerProvider, behaviorCopy);
    }

    public override NodeContent kdtjr(ntvjs node, NodeContentParameters contentParameters)
    {
        this.riwhk();
        // Write-mode opens are refused before the inner provider is asked for the content.
        ReadOnlyDecorator.ThrowIfWriteAccess(contentParameters);
        // The returned content is passed through ruwmw before it reaches the caller.
        return base.kdtjr(node, contentParameters).ruwmw();
    }

    /// <summary>
    /// See base class <see cref="object"/> for method documentation.
    /// </summary>
    public override string ToString()
    {
        return ReadOnlyDecorator.ToStringInstanceName;
    }

    /// <summary>
    /// Raises an exception if <paramref name="contentParameters"/> allows write-access.
    /// </summary>
    /// <param name="contentParameters"></param>
    private static void ThrowIfWriteAccess(NodeContentParameters contentParameters)
    {
        if (ReadOnlyDecorator.HasWriteAccess(contentParameters))
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
        }
    }

    /// <summary>
    /// Tests weather <paramref name="contentParameters"/> contains a write-access flag or not.
    /// </summary>
    /// <param name="contentParameters"></param>
    private static bool HasWriteAccess(NodeContentParameters contentParameters)
    {
        // Tests bit value 2 of the access type; for example an access type of 3 has it set and is
        // refused, 1 is not.
        return ((uint)contentParameters.AccessType & 2U) == 2U;
    }

    /// <summary>
    /// See base class <see cref="jqsat"/> for method documentation.
    /// </summary>
    public override NodeContent yoshn(ghgjg nodePath, NodeContentParameters contentParameters)
    {
        // Unlike the other overrides, this one does not call riwhk first.
        ReadOnlyDecorator.ThrowIfWriteAccess(contentParameters);
        return base.yoshn(nodePath, contentParameters).ruwmw();
    }

    /// <summary>
    /// Disposes all resources (including all inner decorators).
    /// </summary>
    protected override void gjsfs(bool disposing)
    {
        if (disposing)
        {
            // Handlers are detached only when disposing, so the inner provider stops calling back
            // into this instance.
            this.DetachInnerHandlers();
            base.gjsfs(disposing);
        }
    }

    /// <summary>
    /// Raises an exception if <paramref name="path"/> or <paramref name="content"/> is not allowed to be edited for write-access.
    /// </summary>
    /// <param name="path"></param>
    /// <param name="content"></param>
    private void CheckContentWrite(ghgjg path, NodeContent content)
    {
        if (this.behavior.IsContentWriteProhibited(path, content))
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
        }
    }

    /// <summary>
    /// Raises an exception if <paramref name="path"/> is not allowed to be deleted.
    /// </summary>
    /// <param name="path"></param>
    private void CheckDeletion(ghgjg path)
    {
        if (this.behavior.IsNodeDeletionProhibited(path))
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
        }
    }

    /// <summary>
    /// Raises an exception if <paramref name="node"/> is not allowed to be created under <paramref name="path"/>.
    /// </summary>
    /// <param name="path"/>
    /// <param name="node"/>
    private void CheckCreation(ghgjg path, ntvjs node)
    {
        if (this.behavior.IsNodeCreationProhibited(path, node))
        {
            throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
        }
    }

    /// <summary>
    /// Initializes all events handlers that surround inner VFS Provider.
    /// </summary>
    private void AttachInnerHandlers()
    {
        // The inner provider's events are guarded too, so changes that reach it by another route
        // are also refused.
        this.uqjgk.tkehm += this.OnInnerNodeCreating;
        this.uqjgk.ngpvp += this.OnInnerWriteAttempt;
        this.uqjgk.eucfq += this.OnInnerWriteAttempt;
        this.uqjgk.dvygq += this.OnInnerNodeDeleting;
        this.uqjgk.phctf += this.OnInnerWriteAttempt;
        this.uqjgk.kiaer += this.OnInnerWriteAttempt;
        this.uqjgk.eqyyr += this.OnInnerWriteAttempt;
        this.uqjgk.qnlyf += this.OnInnerWriteAttempt;

        // Content methods
        this.uqjgk.engte += this.OnInnerContentWriting;
    }

    /// <summary>
    /// Raises <see cref="FileSystemIsReadOnlyException"/> if deleting the node is prohibited.
    /// </summary>
    private void OnInnerNodeDeleting(object sender, nnlvb<ntvjs> e)
    {
        if (this.behavior.IsNodeDeletionProhibited(e.Value.cysun))
        {
            // Reuses the common handler only to throw the read-only exception.
            this.OnInnerWriteAttempt(sender, e);
        }
    }

    /// <summary>
    /// Raises <see cref="FileSystemIsReadOnlyException"/> if the node has no parent
    /// or creating it under its parent is prohibited.
    /// </summary>
    private void OnInnerNodeCreating(object sender, nnlvb<ntvjs> e)
    {
        // A node without a parent is always refused; otherwise the creation delegate decides using
        // the parent's path.
        if (!(e.Value.sxsph == null)
            && !this.behavior.IsNodeCreationProhibited(e.Value.sxsph.cysun, e.Value))
        {
            return;
        }

        this.OnInnerWriteAttempt(sender, e);
    }

    /// <summary>
    /// Delegate strictly to throw an exception.
    /// </summary>
    private void OnInnerWriteAttempt(object sender, EventArgs e)
    {
        throw new FileSystemIsReadOnlyException(ReadOnlyDecorator.ReadOnlyErrorMessage);
    }

    /// <summary>
    /// Release resources associated to this class.
    /// </summary>
    private void DetachInnerHandlers()
    {
        // Must remove exactly the same handlers that AttachInnerHandlers added, or the decorator
        // stays referenced by the inner provider.
        this.uqjgk.tkehm -= this.OnInnerNodeCreating;
        this.uqjgk.ngpvp -= this.OnInnerWriteAttempt;
        this.uqjgk.eucfq -= this.OnInnerWriteAttempt;
        this.uqjgk.dvygq -= this.OnInnerNodeDeleting;
        this.uqjgk.phctf -= this.OnInnerWriteAttempt;
        this.uqjgk.kiaer -= this.OnInnerWriteAttempt;
        this.uqjgk.eqyyr -= this.OnInnerWriteAttempt;
        this.uqjgk.qnlyf -= this.OnInnerWriteAttempt;

        // Content methods
        this.uqjgk.engte -= this.OnInnerContentWriting;
    }

    /// <summary>
    /// Raises <see cref="FileSystemIsReadOnlyException"/> if writing the content is prohibited
    /// by the active <see cref="Behavior"/>.
    /// </summary>
    /// <param name="sender">Delegate sender.</param>
    /// <param name="e">Delegate arguments.</param>
    private void OnInnerContentWriting(object sender, nnlvb<nmnsq<ntvjs, NodeContent>> e)
    {
        // Checks the node's path together with the new content, like the direct write overloads.
        if (this.behavior.IsContentWriteProhibited(e.Value.xabiw.cysun, e.Value.naawg))
        {
            this.OnInnerWriteAttempt(sender, e);
        }
    }
    #endregion
}
