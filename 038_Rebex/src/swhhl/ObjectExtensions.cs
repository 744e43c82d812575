namespace swhhl {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Security.Permissions;
    using System.Security;


    /// <summary>Enables extension methods on <see cref="System.Object"/>.</summary>
    [System.Diagnostics.DebuggerStepThrough]
    [nrxir]
    internal static class ObjectExtensions {
        #region Withing
        
        /// <summary>Yields a singleton sequence from the specified source.
        /// </summary>
        [nrxir]
        public static IEnumerable<TInput> AsSingleton<TInput>(TInput source) {
            // The iterator is lazy and yields the same value on every enumeration. A null source
            // gives one null element.
            yield return source;
        }
        #endregion
    }
}
