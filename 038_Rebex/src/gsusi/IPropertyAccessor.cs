using System;
using System.Security.Cryptography;

namespace gsusi {
    /// <summary>
    /// Provides access to named properties of objects.
    /// </summary>
    internal interface IPropertyAccessor {
        /// <summary>
        /// Gets the specified property
        /// from an object that represents type or family of types.
        /// </summary>
        /// <typeparam name="T">
        /// Type of the value to return.
        /// </typeparam>
        /// <param name="that">The object.</param>
        /// <param name="name">The name of a property.</param>
        T GetProperty<T>(object that, string name);
        /// <summary>
        /// Sets the specified
        /// property of an object that represents type or family of types to
        /// specified value.
        /// </summary>
        /// <typeparam name="T">
        /// Type of the value to set.
        /// </typeparam>
        /// <param name="that">The object.</param>
        /// <param name="name">The name of a property.</param>
        /// <param name="value">The value.</param>
        void SetProperty<T>(object that, string name, T value);
    }

}
