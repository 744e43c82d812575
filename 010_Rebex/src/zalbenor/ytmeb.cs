using System;

namespace zalbenor
{
    /// <summary>
    /// Disposable and self-referencing through Parent; a path may lead back to the same object.
    /// </summary>
    internal interface ytmeb : IDisposable
    {
        /// <summary>
        /// Gets a managed path leading to current native object.
        /// </summary>
        ytmeb Parent { get; }
    }
}
