using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;


namespace briletia
{
    /// <summary>
    /// Reports that the point a provider was asked to bind to is not valid.
    /// </summary>
    public class InvalidFileSystemProviderBindPointException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidFileSystemProviderBindPointException"/> class.
        /// </summary>
        public InvalidFileSystemProviderBindPointException() { }


        /// <inheritdoc cref="InvalidFileSystemProviderBindPointException()"/>
        public InvalidFileSystemProviderBindPointException(string message) : base(message) { }


        /// <inheritdoc cref="InvalidFileSystemProviderBindPointException()"/>
        public InvalidFileSystemProviderBindPointException(string message, Exception innerException) : base(message, innerException) { }  
    }
}
