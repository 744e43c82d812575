using Rebex.IO.FileSystem;
using StringHelper = Rebex.StringUtil;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Pair of a real path and the alias path displayed for it.
    /// </summary>
    internal class AliasProviderContent
    {
        /// <summary>
        /// Both fields are set only in the constructor, so after construction neither path is ever
        /// null or empty.
        /// </summary>
        private VfsPath realPath;
        private VfsPath aliasPath;

        /// <summary>
        /// Creates an instance of <see cref="AliasProviderContent"/>.
        /// </summary>
        /// <param name="realPath">Real path.</param>
        /// <param name="aliasPath">Alias path.</param>
        public AliasProviderContent(VfsPath realPath, VfsPath aliasPath)
        {
            this.RealPath = realPath;
            this.AliasPath = aliasPath;

            // Properties are assigned before validation, but a failed check throws, so no
            // half-built instance escapes.
            if (VfsPath.IsNullOrEmpty(realPath))
            {
                throw new System.ArgumentException("realPath");
            }
            if (VfsPath.IsNullOrEmpty(aliasPath))
            {
                throw new System.ArgumentException("aliasPath");
            }
        }

        /// <summary>
        /// Gets path in an underlaying file system provider..
        /// </summary>
        public VfsPath RealPath
        {
            get
            {
                return this.realPath;
            }
            private set
            {
                this.realPath = value;
            }
        }

        /// <summary>
        /// Gets path displayed in the virtual file system.
        /// </summary>
        public VfsPath AliasPath
        {
            get
            {
                return this.aliasPath;
            }
            private set
            {
                this.aliasPath = value;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Prints both paths, for example "RealPath: /data, AliasPath: /public".
            return StringHelper.Format("RealPath: {0}, AliasPath: {1}", new object[] { this.RealPath, this.AliasPath });
        }
    }
}
