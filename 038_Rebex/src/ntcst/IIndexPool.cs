namespace ntcst;

/// <summary>
/// Represents a mechanism of translating a set of identifiers of any kind, into a set of integer numbers.
/// </summary>
internal interface IIndexPool
{
    /// <summary>
    /// Gets the extended index of the item being created if it does not exist, or already
    /// exists with the ID specified.
    /// </summary>
    knejf GetOrCreateIndex(nbuvr idType, string id);

    /// <summary>
    /// Gets the encoded index of the item specified by its extended index.
    /// </summary>
    xwfjz GetEncodedIndex(knejf id, string context);
}
