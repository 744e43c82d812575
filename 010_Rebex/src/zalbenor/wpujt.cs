namespace zalbenor
{
    /// <summary>
    /// Used with a private marker type to derive the common file system id; the result must be
    /// stable for the same key.
    /// </summary>
    internal interface wpujt
    {
        /// <summary>
        /// Converts the type of the given property name (<see cref="F:IKnownFolderId.PropertyName"/>)
        /// to the property name string <see cref="M:IKnownFolderId.LongName"/>).
        /// </summary>
        /// <param name="knownFolderId">Known folder ID to takePropertyKey</param>
        /// <returns>Property name string.</returns>
        string Format<TA>(TA knownFolderId);
    }
}
