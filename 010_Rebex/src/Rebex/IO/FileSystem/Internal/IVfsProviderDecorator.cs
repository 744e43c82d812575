using System;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// A contract for decorating VFS provider functionality
    /// </summary>
    interface IVfsProviderDecorator : IDisposable
    {
        /// <summary>
        /// Inner VFS provider
        /// </summary>
        IVfsProviderDecorator Next { get; }
    }
}
