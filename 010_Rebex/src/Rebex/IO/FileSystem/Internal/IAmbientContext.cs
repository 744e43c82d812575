namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents an ambient object.
    /// </summary>
    internal interface IAmbientContext : System.IDisposable
    {
        /// <summary>
        /// Retrieves an object of specified key.
        /// </summary>
        /// <typeparam name="T">The type of the searched value.</typeparam>
        /// <param name="key">The key of a searched value.</param>
        /// <returns>The object of specified key.</returns>
        T Get<T>(string key);

        /// <summary>
        /// Adds a value to the ambient context with specified key.
        /// </summary>
        /// <param name="key">The key of added value.</param>
        /// <param name="value">The value to add.</param>
        void Add(string key, object value);
    }
}
