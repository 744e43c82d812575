using System;
using System.Collections.Generic;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Passing additional informations from file systems to client library
    /// </summary>
    class NodeContext
        : YDN
        , IDisposable
    {
        /// <summary>
        /// The dictionary is created lazily, so a context that is never written to never allocates
        /// it.
        /// </summary>
        readonly KT<Dictionary<string, object>> _context;
        /// <summary>
        /// Instantiate the context
        /// </summary>
        public NodeContext()
        {
            // The factory runs only on first access to the value, not here.
            _context = new KT<Dictionary<string, object>>(() => new Dictionary<string, object>());
        }
        /// <summary>
        /// Gets the property of generic type with given name
        /// </summary>
        /// <typeparam name="T">Type of the property</typeparam>
        public T U<T>(string name)
        {
            // Reading before any write would otherwise force the dictionary into existence;
            // returning the default keeps reads allocation free.
            if (!_context.C)
                return default(T);
            object value;
            // A missing name gives default(T) rather than an exception.
            bool valueRef = _context.O.TryGetValue(name, out value);
            if (!valueRef)
                return default(T);
            // The cast throws InvalidCastException when the stored value is not a T; a stored null
            // gives null, but unboxing it to a value type throws.
            return (T) value;
        }
        /// <summary>
        /// Sets the property with given name
        /// </summary>
        public void I(string name, object property)
        {
            // Writing always creates the dictionary if needed and overwrites any earlier value
            // under the same name.
            _context.O[name] = property;
        }
        /// <summary>
        /// Releases the resources, the context
        /// </summary>
        public void Dispose()
        {
            // Skips disposal when the dictionary was never created, so disposing an unused context
            // does no work.
            if (_context.C)
                _context.Dispose();
        }
    }
}
