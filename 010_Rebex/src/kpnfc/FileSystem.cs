/*
 * Declares a file-system exception type and a decorator over an inner provider and its settings,
 * which hands path work to a shared helper along with itself.
 */
using Rebex;

namespace kpnfc
{
    internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public HybridFileSystemException() { }
        public HybridFileSystemException(string message) : base(message) { }
        public HybridFileSystemException(string message, System.Exception innerException) : base(message, innerException) { }
    }
    internal class HybridFsAliasPathProviderDecorator : zovfy
    {
        const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(ugzvg inner, udxef settings) : base(inner, settings) { }

        public override string dzoae
        {
            get
            {
                // yszcz runs on every get, before the value is read.
                yszcz();
                return tyfxn.eitvy.uewad;
            }
        }

        protected override zlvzx gitkz(zlvzx path, xyjzp context)
        {
            // Passes the path and context unchanged plus this decorator, and returns the helper's
            // result as-is.
            return sveas.nogva(path, context, this);
        }

        public override string ToString()
        {
            // Gives the fixed decorator name rather than the default full type name.
            return DecoratorName;
        }
    }
}
