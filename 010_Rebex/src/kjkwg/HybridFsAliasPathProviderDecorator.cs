using Rebex.IO.FileSystem;

namespace kjkwg
{
    /// <summary>
    ///     Decorator for converting between alias file path name of the virtual provider and the actual path name
    ///     on the file system.
    /// </summary>
    internal class HybridFsAliasPathProviderDecorator : kcvdu
    {
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(spxxg innerProvider, fihvu options)
            : base(innerProvider, options)
        {
        }

        public override string hamfh
        {
            get
            {
                ckozg();
                return bukyn.kkhdx.tfsqx;
            }
        }

        protected override txyje eyefc(txyje path, ewqzx direction)
        {
            // Both conversion directions go through this single call; the direction argument
            // selects the conversion, and this decorator instance is passed along with the path.
            return xibbi.ljfdh(path, direction, this);
        }

        /// <summary>
        /// Returns the fixed decorator name, not a description of the inner provider.
        /// </summary>
        public override string ToString()
        {
            return ProviderName;
        }
    }
}
