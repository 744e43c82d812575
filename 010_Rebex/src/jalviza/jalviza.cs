/*
 * Defines an exception type derived from Rebex's FileSystemException, and a decorator that
 * subclasses vmdde around an inner nuxhf and falac settings. The oiaqa property calls gczmr before
 * reading a nested value, and omecg hands path handling to kjwfb.rqwmg.
 */
namespace jalviza
{
    [System.Serializable]
    class HybridFsException : Rebex.IO.FileSystem.FileSystemException
    {
        public HybridFsException()
        {
        }
        public HybridFsException(string message)
            : base(message)
        {
        }
        public HybridFsException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Together with the Serializable attribute, this constructor lets serialized instances be
        /// rebuilt.
        /// </summary>
        protected HybridFsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    class HybridFsAliasPathProviderDecorator : vmdde
    {
        const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(nuxhf inner, falac settings)
            : base(inner, settings)
        {
        }

        public override string oiaqa
        {
            get
            {
                // gczmr always runs before the value is read.
                gczmr();
                return cddrq.zlyua.buszc;
            }
        }

        protected override lggdr omecg(lggdr path, ovowi context)
        {
            // Passing this decorator lets rqwmg receive the calling instance along with the path
            // and context.
            return kjwfb.rqwmg(path, context, this);
        }

        public override string ToString()
        {
            // Returns the fixed constant, independent of the inner provider or settings.
            return DecoratorName;
        }
    }
}
