using System;

namespace bovsh
{
    /// <summary>
    /// Root provider backed by a file system created from the given settings, rooted at the configured
    /// path when one is specified.
    /// </summary>
    public sealed class nxmnj : ucagr
    {
        private readonly sgani fileSystem;

        /// <summary>
        ///     Initializes a new instance of the <see cref="bovsh.nxmnj" /> class with default settings.
        /// </summary>
        public nxmnj() : this(abypx.cyvws)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="bovsh.nxmnj" /> class.
        /// </summary>
        /// <param name="settings">The configuration of the root provider.</param>
        public nxmnj(abypx settings)
        {
            // A null settings argument falls back to the defaults, so callers may pass null.
            settings = settings ?? abypx.cyvws;

            string rootPath = settings.snyjs;
            
            // An empty or missing root path builds an unrooted file system; otherwise the file
            // system is rooted at that path.
            fileSystem = string.IsNullOrEmpty(rootPath) ? sgani.glbon(settings) : sgani.iymiu(rootPath, settings);
            // The file system records this provider as its owner before any node is handed out.
            fileSystem.xmswb = this;
        }

        /// <summary>
        ///     Gets the root node of the file system.
        /// </summary>
        /// <value>
        ///     The root <see cref="ouefh" />.
        /// </value>
        public ouefh lktjs
        {
            get
            {
                return fileSystem.ttupt();
            }
        }

        public override ucagr qloeb(jlwfr path)
        {
            // The sub file system is resolved now, so an invalid path fails here rather than on
            // first use of the lazy value.
            var subFileSystem = fileSystem.guyis(path);
            return new fowyo(new Lazy<sgani>(() => subFileSystem));
        }

        internal override System.Collections.Generic.IEnumerable<puuhb> jetvk()
        {
            yield return fileSystem;
        }
    }
}
