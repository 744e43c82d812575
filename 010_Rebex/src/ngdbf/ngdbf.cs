namespace ngdbf {

    [System.Serializable]
    internal class HybridFsAliasPathUnconfiguredException : Rebex.IO.FileSystem.FileSystemException {
        /* Initializes a new instance of the
        * <b>HybridFsAliasPathUnconfiguredException</b> class.
        */
        public HybridFsAliasPathUnconfiguredException() {
        }
        /* Initializes a new instance of the
        * <b>HybridFsAliasPathUnconfiguredException</b> class with a specified
        * error message.
        */
        public HybridFsAliasPathUnconfiguredException(string message) : base(message) {
        }
        /* Initializes a new instance of the
        * <b>HybridFsAliasPathUnconfiguredException</b> class with a specified
        * error message and a reference to the inner exception that is the cause
        * of this exception.
        */
        public HybridFsAliasPathUnconfiguredException(string message, System.Exception innerException) : base(message, innerException) {
        }
        /// <summary>
        /// Required by the [Serializable] contract; without this constructor the runtime cannot
        /// deserialize the exception, for example when it crosses an app-domain boundary.
        /// </summary>
        protected HybridFsAliasPathUnconfiguredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }

    internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecoratorBase {
        private const string TypeName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(FileSystemProvider innerProvider, ServerSideAliasPathResolver serverSideAliasPathResolver) : base(innerProvider, serverSideAliasPathResolver) {
        }
        public override string Name {
            get {
                CheckDisposed();
                return ProviderNames.Default.LocalAliasPath;
            }
        }
        /// <summary>
        /// Turns the alias file system built by the base class into the client-facing one, handing
        /// over this decorator rather than the inner provider.
        /// </summary>
        protected override AliasFileSystem ConvertToDerivedFs(AliasFileSystem inputFs, AliasPathResolver aliasPathResolver) {
            return HybridFsConverter.ConvertToClientAliasFileSystem(inputFs, aliasPathResolver, this);
        }
        /// <summary>
        /// Returns a fixed type name, so the text never includes the wrapped provider or any path.
        /// </summary>
        public override string ToString() {
            return TypeName;
        }
    }

}
