namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents an element used to mark a string value as "unsafe".
    /// </summary>
    internal interface IUnsafeStringMarker
    {
        /// <summary>
        /// Gets the marker string for the specified value.
        /// </summary>
        /// <typeparam name="T">A type of the value.</typeparam>
        /// <param name="value">The value to mark.</param>
        /// <returns>A marker string for the value.</returns>
        string GetMarker<T>(T value);
    }
}
