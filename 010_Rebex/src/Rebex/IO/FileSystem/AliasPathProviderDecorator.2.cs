namespace Rebex.IO.FileSystem
{
    /// <summary>
    /// Exception thrown by the hybrid file system.
    /// </summary>
    internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        /// <overloads> Initializes a new instance of the HybridFileSystemException class.</overloads>
        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException"/> class.
        /// </summary>
        public HybridFileSystemException() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A <see cref="System.String"/> that describes the error.</param>
        public HybridFileSystemException(string message) : base(message) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFileSystemException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A <see cref="System.String"/> that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current
        /// exception is raised in a catch block that handles the inner exception.</param>
        public HybridFileSystemException(string message, System.Exception innerException) : base(message, innerException) { }
    }


    /// <summary>
    /// Path provider decorator that redirects paths of an alias location.
    /// </summary>
    internal class HybridFsAliasPathProviderDecorator : lxfpk
    {
        /// <summary>
        /// ToString returns this fixed name, so every instance prints the same text whatever
        /// provider or path it wraps.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(xwozh decoratedProvider, ggnxs path)
            : base(decoratedProvider, path)
        { }

        #region Overridden members

        
        public override string xdlby
        {
            get
            {
                // eugpw runs on every read and always before the value is fetched, so moving the
                // lookup above it would change what callers observe.
                eugpw();
                return sithg.yujki.yqake;
            }
        }

        
        /// <summary>
        /// Redirection is handed entirely to oxjwi.kkupm, which also receives this decorator, so
        /// any change to how alias paths map belongs there rather than here.
        /// </summary>
        protected override vpzjx oogiy(vpzjx pathToRedirect, aiixa fileSystemChange)
            => oxjwi.kkupm(pathToRedirect, fileSystemChange, this);

        
        public override string ToString() => DecoratorName;
        #endregion
    }
}
