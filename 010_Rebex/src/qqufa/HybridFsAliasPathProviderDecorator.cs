/*
 * Decorator deriving from zjfuo that forwards both constructor arguments to its base, overrides
 * kfddx and pfwgc, and reports a fixed name from ToString.
 */
using Rebex.IO.FileSystem;
using xwmyh;

namespace qqufa
{
    /// <exclude/>
    internal class HybridFsAliasPathProviderDecorator : zjfuo
    {
        private const string LoggingDecoratorName = "HybridFsAliasPathProviderDecorator"; // nazwa dekoratora

        public HybridFsAliasPathProviderDecorator(twhfh p0, vyiel p1) : base(p0, p1) { }

        public override string kfddx
        {
            get
            {
                // ggtpf is called on every read of kfddx, before vrref.jhlqq is returned.
                ggtpf();
                return vrref.jhlqq;
            }
        }

        protected override tcjhn pfwgc(tcjhn p0, xusyg p1)
        {
            // Hands this decorator instance to xbkwl.hcedu along with both inputs.
            return xbkwl.hcedu(p0, p1, this);
        }

        /// <summary>
        /// Zwraca nazwę dekoratora.
        /// </summary>
        public override string ToString()
        {
            return LoggingDecoratorName;
        }
    }
}
