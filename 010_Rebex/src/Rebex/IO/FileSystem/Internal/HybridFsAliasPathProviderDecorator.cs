namespace Rebex.IO.FileSystem.Internal {
    using Rebex;
    using Rebex.IO;

    internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecorator {
        
        const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        
        /// <param name="innerProvider">The path provider that is to be decorated.</param>
        /// <param name="alias">The path alias.</param>
        public HybridFsAliasPathProviderDecorator(FileSystemProvider innerProvider, HybridPathAlias alias) : 
        base(innerProvider, alias) {
        }
        
        /// <summary>
        /// Gets the directory path corresponding to this path alias.
        /// </summary>
        /// <value>The alias directory path.</value>
        public override string Directory {
            get {
                // The initialization check comes before the configuration is read, so Directory
                // never reports the alias directory of a decorator that has not finished
                // initializing.
                this.CheckInitializationState();
                return this.Configuration.Alias.Directory;
            }
        }
        
        /// <summary>
        /// Translates the specified path using this decorator.
        /// </summary>
        /// <param name="p0">The path to translate.</param>
        /// <param name="p1">The path provider.</param>
        protected override EntryName TranslatePathOrCreateException(EntryName p0, PathProvider p1) {
            // Path translation is left to the shared AliasPathTranslator, which receives this
            // decorator along with the path and provider.
            return AliasPathTranslator.Translate(p0, p1, this);
        }
        
        /// <exclude/>
        /// <devdoc>
        /// Returns the name of the decorator.
        /// </devdoc>
        public override string ToString() {
            // The fixed name is the same for every instance and does not include the alias or its
            // directory.
            return DecoratorName;
        }
    }
}
