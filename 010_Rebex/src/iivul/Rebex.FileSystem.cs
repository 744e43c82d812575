/*
 * Declares a serializable exception derived from Rebex's FileSystemException, and a muwnp subclass
 * built from a zdatw and hrwbz settings that hands path work in htaow to treit.cncfn.
 */
namespace iivul
{
    [System.SerializableAttribute()]
    internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public HybridFileSystemException() { }
        public HybridFileSystemException(string message) : base(message) { }
        public HybridFileSystemException(string message, System.Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Serialization constructor, so the runtime can rebuild the exception.
        /// </summary>
        protected HybridFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    internal class HybridFsAliasPathProviderDecorator : muwnp
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(zdatw innerProvider, hrwbz settings) : base(innerProvider, settings) { }
        public override string cwidi
        {
            get
            {
                // cmumi runs on every read of cwidi, before the value is fetched.
                cmumi();
                return dmtes.qjefi.qffkx;
            }
        }
        /// <summary>
        /// Passes this decorator along with path and context.
        /// </summary>
        protected override qofjw htaow(qofjw path, gkaxy context) { return treit.cncfn(path, context, this); }
        /// <summary>
        /// Returns the fixed name, not anything from the inner provider.
        /// </summary>
        public override string ToString() { return DecoratorName; }
    }
}
