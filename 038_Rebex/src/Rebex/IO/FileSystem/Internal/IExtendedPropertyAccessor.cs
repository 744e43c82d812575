using System;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Declares access methods for additional extended properties of <see cref="IVfsNode"/>.
    /// </summary>
    internal interface IExtendedPropertyAccessor
    {
        /// <summary>
        /// Retrieves a value from node.
        /// </summary>
        /// <param name="obj">Node that contains values.</param>
        /// <param name="key">Key of the requested value.</param>
        /// <typeparam name="T">Type of the requested value.</typeparam>
        /// <returns>Value of type <typeparamref name="T"/> or <c>null</c> if the key was not found.</returns>
        T GetPropertyValue<T>(object obj, string key);

		/// <summary>
		/// Stores the value under the key on obj and is the counterpart of
		/// GetPropertyValue&lt;T&gt;; obj is the node that holds the values.
		/// </summary>
		void SetPropertyValue<T>(object obj, string key, T value);
    }
}
