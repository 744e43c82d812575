using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// An extended properties collection.
    /// Provides read-only access into property values.
    /// </summary>
    internal interface IReadOnlyExtendedProperties
    {
        /// <summary>
        /// Gets the specified <see cref="object"/> for this key.
        /// </summary>
        /// <value>Property value for the key.</value>
        /// <param name="key">Name of the extended property.</param>
        /// <returns>Value for the extended property or <c>null</c> for values not specified.</returns>
        object this[string key] { get; }

        /// <summary>
        /// Returns a collection of keys available in this object.
        /// </summary>
        /// <value>A collection of available keys.</value>
        ICollection<string> Keys { get; }

        /// <summary>
        /// Returns a collection of values available in this object.
        /// </summary>
        /// <value>A collection of available key values.</value>
        ICollection<object> Values { get; }

        /// <summary>
        /// Determines whether this object contains the specified key.
        /// </summary>
        /// <param name="key">Extended property key to find.</param>
        /// <returns><c>true</c> if there is a value specified for requested key; otherwise <c>false</c>.</returns>
        bool ContainsKey(string key);

        /// <summary>
        /// Returns an enumerator that iterates through available key-value pairs.
        /// </summary>
        /// <returns>An iterator of key-value pairs.</returns>
        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }
}
