using Rebex.Net.Tls13;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable

namespace przdo;

/// <summary>
/// This class represents a set of handshake extensions.
/// </summary>
internal class gprer : rqkhl<rwvrz, uucuq>, fdayw, IDisposable
{
    /// <summary>
    /// An empty set of handshake extensions.
    /// </summary>
    private class EmptyExtensions : fdayw, IDisposable
    {
        public IEnumerable<uucuq> veevm => Enumerable.Empty<uucuq>();

        public krgyz<uucuq> zcatx => krgyz<uucuq>.snfsr;

        public int rprtd => 0;

        public krgyz<uucuq> jeqty(rwvrz extensionType)
        {
            return krgyz<uucuq>.snfsr;
        }

        public int qzytk()
        {
            return 0;
        }

        public bool kxeer(rwvrz extensionType)
        {
            return false;
        }

        public void ffwpa(uucuq extension)
        {
        }

        public void vzzaw()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Default pool size of handshake extensions.
    /// </summary>
    private const int DefaultPoolSize = 50;

    /// <summary>
    /// Events message of the exception throwed when add message with the same extension type.
    /// </summary>
    public const string ovpdz = "HandshakeExtensionsOwner - Extension {0} could not be added to extension collection. Check that the handshake message contains only one extension of the same type.";

    private const string ReplaceFailedMessage = "Could not find to be replaced extension.";

    private readonly kxvke<gprer> pool;

    private static fdayw emptyExtensions = new EmptyExtensions();

    /// <summary>
    /// The pool's factory ties each new instance to sharedPool, so its Dispose can return it there.
    /// </summary>
    private static kxvke<gprer> sharedPool = new kxvke<gprer>(DefaultPoolSize, () => new gprer(sharedPool));

    private int? cachedSize;

    private int cachedCount;

    private szxxp disposeState;

    public gprer()
    {
        disposeState = new szxxp();
    }

    private gprer(kxvke<gprer> ownerPool)
    {
        pool = ownerPool;
        disposeState = new szxxp();
    }

    /// <summary>
    /// Gets the extension enumerable.
    /// </summary>
    /// <value>
    /// The extensions.
    /// </value>
    public IEnumerable<uucuq> veevm => base.ydest;

    public krgyz<uucuq> zcatx
    {
        get
        {
            int count = base.Count;
            if (count != 0)
            {
                // Returns the entry at the last index, or an empty value when the table is empty.
                return (krgyz<uucuq>)base.oxlbq(base.Count - 1).Value;
            }

            return krgyz<uucuq>.snfsr;
        }
    }

    public int rprtd => base.Count;

    /// <summary>
    /// Gets the empty extension collection.
    /// </summary>
    public static fdayw sazzz => emptyExtensions;

    /// <summary>
    /// Attempts to get an extension of the specified type.
    /// </summary>
    /// <param name="extensionType">The type of the extension.</param>
    /// <returns>The extension, or an empty value if the extension was not present in this table.</returns>
    public krgyz<uucuq> jeqty(rwvrz extensionType)
    {
        if (!TryGetValue(extensionType, out var value))
        {
            return krgyz<uucuq>.snfsr;
        }

        return (krgyz<uucuq>)value;
    }

    public int qzytk()
    {
        // The cached size counts as valid only while the entry count is unchanged. Replacing an
        // entry keeps the count, so ffwpa and vzzaw clear the cache explicitly.
        if (cachedSize.HasValue && cachedCount == rprtd)
        {
            return cachedSize.Value;
        }

        cachedCount = rprtd;
        cachedSize = CalculateSize();
        return cachedSize.Value;
    }

    /// <summary>
    /// Determines whether this collection contains an extension of the specified type.
    /// </summary>
    /// <param name="extensionType">The type to check.</param>
    public bool kxeer(rwvrz extensionType)
    {
        return ContainsKey(extensionType);
    }

    /// <summary>
    /// Replaces an extension of the same type with a new version.
    /// </summary>
    /// <param name="extension">The extension replacing the one with the same type.</param>
    public void ffwpa(uucuq extension)
    {
        // Clears the cached size before the lookup, so the cache is gone even when no matching
        // extension exists.
        ResetSize();
        int index = ittsp(extension.mmlfm);
        if (index != -1)
        {
            xdruz(index, extension);
            return;
        }
        // Replacement never adds; a type that is not already present is an error.
        throw new ArgumentException(gp.he(40750));
    }

    public void vzzaw()
    {
        ResetSize();
    }

    /// <summary>
    /// Adds the specified extension.
    /// </summary>
    public void tugmh(uucuq extension)
    {
        Add(extension.mmlfm, extension);
    }

    public void ngtaw(uucuq extension)
    {
        try
        {
            // A duplicate extension type in one message is reported as a semantic TLS error rather
            // than an argument error.
            Add(extension.mmlfm, extension);
        }
        catch (ArgumentException innerException)
        {
            throw new Tls13SemanticException(roihn.ihwnc(gp.he(40711), extension.mmlfm), innerException);
        }
    }

    /// <summary>
    /// Prepares a rented instance: it drops the stale size and resets the dispose state so Dispose
    /// works again.
    /// </summary>
    public void eugqg()
    {
        cachedSize = null;
        disposeState.feypv();
    }

    /// <summary>
    /// Releases all resources used by this <see cref="T:przdo.gprer" />.
    /// </summary>
    public void Dispose()
    {
        if (disposeState.fixqq)
        {
            return;
        }

        // Only the caller that wins the state transition clears the table and returns it to the
        // pool.
        if (!disposeState.sifee())
        {
            return;
        }

        // Clears the table before returning it to the pool, so the next renter gets an empty
        // table.
        Clear();
        if (pool != null)
        {
            if (ovcec.nyrfv)
            {
                ((oqkxd<gprer>)pool).aflfg(this);
            }
        }
    }

    /// <summary>
    /// Rents the handshake extensions from the shared pool.
    /// </summary>
    public static gprer ramsu()
    {
        // A rented instance must be reset before use, or it would still be marked as disposed.
        gprer extensions = ((oqkxd<gprer>)sharedPool).uxjkc();
        extensions.eugqg();
        return extensions;
    }

    private int CalculateSize()
    {
        int size = 0;
        foreach (uucuq item in base.ydest)
        {
            size += item.rglmk();
        }
        return size;
    }

    /// <summary>
    /// Clears size calculated.
    /// </summary>
    private void ResetSize()
    {
        cachedSize = null;
    }
}
