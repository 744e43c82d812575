using Rebex;
using Rebex.IO.FileSystem;

namespace llsyw
{
    /// <summary>
    /// Decorator that aliases paths of a wrapped file system path provider.
    /// </summary>
    internal class HybridFsAliasPathProviderDecorator : aycyh
    {
        /// <summary>
        /// A literal, so ToString output stays unchanged if the type is renamed.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        /// <summary>
        /// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class.</summary>
        public HybridFsAliasPathProviderDecorator(jpvdf provider, fhlcx options) : base(provider, options)
        {
        }

        /// <summary>
        /// Gets the current working directory of the decorator.
        /// </summary>
        public override string lrewd
        {
            get
            {
                // aighw() runs before the read, so the directory is only reported after the
                // readiness check.
                aighw();
                return glegp.ycuhb.rdwvo;
            }
        }

        protected override hyfhw ipvqz(hyfhw value, bmzff path)
        {
            // Path operations go through the shared bqlsd helper, which receives this decorator as
            // well as the value and path.
            return bqlsd.nwpwj(value, path, this);
        }

        /// <summary>
        /// Gets the name of the decorator.
        /// </summary>
        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
