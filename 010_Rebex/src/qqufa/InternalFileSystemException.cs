using System;
using Rebex.IO.FileSystem;

namespace qqufa
{
    /// <exclude/>
    internal class InternalFileSystemException : FileSystemException
    {
        /// <summary>
        /// Tworzy i inicjalizuje nowe wystąpienie klasy.
        /// </summary>
        public InternalFileSystemException() { }

        /// <summary>
        /// Tworzy i inicjalizuje nowe wystąpienie klasy z określonym komunikatem.
        /// </summary>
        public InternalFileSystemException(string message) : base(message) { }

        /// <summary>
        /// Tworzy i inicjalizuje nowe wystąpienie klasy z określonym komunikatem i określonym spowodowanym błędem.
        /// </summary>
        public InternalFileSystemException(string message, Exception innerException) : base(message, innerException) { }
    }
}
