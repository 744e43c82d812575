using System;
using System.Runtime.Serialization;

namespace zalbenor
{
    /// <summary>
    /// Serializes an object by using <see cref="T:IFormatter"/>, <see cref="T:SerializationInfo"/> and a set of files.
    /// </summary>
    internal interface vnazr : IDisposable
    {
        /// <summary>
        /// Gets a value defined by a key from the current virtual file.
        /// </summary>
        /// <param name="key">Key of registered value in the stream.</param>
        /// <returns>The value associated with a given key.</returns>
        T GetValue<T>(string key);

        /// <summary>
        /// Stores a value defined by a key in the current virtual file and thus will be persisted.
        /// </summary>
        /// <param name="key">Key for values to be stored under.</param>
        /// <param name="value">Value to be associated with the given key.</param>
        void SetValue(string key, object value);
    }
}
