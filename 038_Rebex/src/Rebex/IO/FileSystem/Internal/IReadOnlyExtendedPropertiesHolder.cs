namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Expresses the ability to report changes to the collection of key-value objects
    /// for an implementing class.
    /// </summary>
    internal interface IReadOnlyExtendedPropertiesHolder
    {
        /// <summary>
        /// Gets an <see cref="IReadOnlyExtendedProperties"/> wrapper.
        /// </summary>
        /// <value>An object implementing a set of key-value pairs.</value>
        /// <remarks>This property never returns <c>null</c>, even if the set of available keys is empty.</remarks>
        IReadOnlyExtendedProperties ExtendedProperties { get; }
    }
}
