using System;

namespace Rebex.FileSystem;
/// <summary>
/// Represents a generic reference to a file system.
/// </summary>
public class FileSystemReference : FileSystemObject
{
    #region fields

    private readonly Tuple<IFileSystemReferenceInternal, IFileSystemReferenceInternal> innerRefs;
    private readonly IFileSystemInternal definitiveFs;
    private IFileSystemInternal localInternalRef;

    #endregion

    internal FileSystemReference(Tuple<IFileSystemReferenceInternal, IFileSystemReferenceInternal> innerRef)
    {
        if (innerRef == null)
        {
            throw new ArgumentNullException(nameof(innerRef));
        }
        this.innerRefs = innerRef;
        // The wrapper of the local inner reference is cleared before it is resolved.
        innerRef.Item1.wrapper = null;
        this.localInternalRef = ReferenceHelper.Resolve<IFileSystemInternal>(innerRef.Item1);
        // The definitive file system is resolved once and never replaced; only the local layer can
        // change later.
        this.definitiveFs = ReferenceHelper.Resolve<IFileSystemInternal>(innerRef.Item2);
    }

    /// <summary>
    /// Gets a reference to the definitive file system.
    /// </summary>
    public IFileSystemInternal DefinitiveFileSystem => definitiveFs;

    /// <summary>
    /// Gets or sets a reference to the first file system in the chain.
    /// </summary>
    public IFileSystemInternal LocalFileSystemReference
    {
        get => localInternalRef;
        set
        {
            localInternalRef = value;
            // Each setter refreshes the hash code because the mutable state takes part in it.
            RefreshHashCode();
        }
    }

    internal override ChainItem SaveInner()
    {
        // Saving rebuilds the local reference from the current property value while keeping the
        // original definitive reference.
        return ChainItem.CreateChain(Tuple.Create(ReferenceFactory.Create(LocalFileSystemReference), innerRefs.Item2));
    }
}

/// <summary>
/// Represents a reference to a file system provided by a provider.
/// </summary>
public class ProviderReference : FileSystemObject
{
    #region fields

    private readonly IStorageFileSystem storage;
    private readonly ProviderDescriptor descriptor;
    private readonly Tuple<IFileSystemProvider, IFileSystemReferenceInternal, IFileSystemReferenceInternal> innerRefs;
    private IFileSystemInternal replacementFs;
    private IFileSystemInternal originalFs;

    #endregion

    internal ProviderReference(Tuple<IFileSystemProvider, IFileSystemReferenceInternal, IFileSystemReferenceInternal> innerRef)
    {
        if (innerRef == null)
        {
            throw new ArgumentNullException(nameof(innerRef));
        }
        this.innerRefs = innerRef;
        this.descriptor = innerRef.Item1.GetDescriptor();
        // The original file system is fixed at construction; the replacement starts empty and is
        // set afterwards.
        OriginalFileSystem = ReferenceHelper.Resolve<IFileSystemInternal>(innerRef.Item2);
        this.replacementFs = null;
        this.storage = ReferenceHelper.Resolve<IStorageFileSystem>(innerRef.Item3);
    }

    /// <summary>
    /// Gets the file system the reference was created with.
    /// </summary>
    public IFileSystemInternal OriginalFileSystem
    {
        get => originalFs;
        private set => originalFs = value;
    }

    /// <summary>
    /// Gets the descriptor of the provider.
    /// </summary>
    public ProviderDescriptor Descriptor => descriptor;

    /// <summary>
    /// Gets or sets the file system that replaces the original one.
    /// </summary>
    public IFileSystemInternal ReplacementFileSystem
    {
        get => replacementFs;
        set
        {
            replacementFs = value;
            RefreshHashCode();
        }
    }

    /// <summary>
    /// Gets the storage file system.
    /// </summary>
    public IStorageFileSystem Storage => storage;

    internal override ChainItem SaveInner()
    {
        // Provider and storage references are saved unchanged; only the replacement is rebuilt
        // from current state, which may be null.
        return ChainItem.CreateChain(Tuple.Create(innerRefs.Item1, ReferenceFactory.Create(ReplacementFileSystem), innerRefs.Item3));
    }
}

/// <summary>
/// Represents a file system reference that can be enabled or disabled.
/// </summary>
public class FileSystemToggle : FileSystemObject
{
    #region fields

    private readonly Tuple<IFileSystemReferenceInternal, bool> innerState;
    private readonly ProviderDescriptor descriptor;
    private bool isEnabled;

    #endregion

    internal FileSystemToggle(Tuple<IFileSystemReferenceInternal, bool> state)
    {
        // Unlike the other references there is no null check, so a null state throws when its
        // items are read.
        this.innerState = state;
        this.descriptor = state.Item1.Provider.GetDescriptor();
        this.isEnabled = state.Item2;
    }

    /// <summary>
    /// Gets the descriptor of the provider of the referenced file system.
    /// </summary>
    public ProviderDescriptor Descriptor => descriptor;

    /// <summary>
    /// Gets or sets a value indicating whether the referenced file system is enabled.
    /// </summary>
    public bool IsEnabled
    {
        get => isEnabled;
        set
        {
            isEnabled = value;
            RefreshHashCode();
        }
    }

    internal override ChainItem SaveInner()
    {
        // The saved flag is the current IsEnabled, not the value passed in at construction.
        return ChainItem.CreateChain(Tuple.Create(innerState.Item1, IsEnabled));
    }
}
