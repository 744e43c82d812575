/*
 * Declares an internal exception type based on FileSystemException, and a decorator over an inner
 * zcnay whose path step is handed to qbbqt.jbkfa.
 */
using Rebex.IO.FileSystem;
namespace rzlhf
{
    [System.Serializable]
    internal class FileSystemInternalException : FileSystemException {
        public FileSystemInternalException() { }
        public FileSystemInternalException(string message) : base(message) { }
        public FileSystemInternalException(string message, System.Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Passes the serialization data to the base so the exception can be rebuilt when
        /// deserialized.
        /// </summary>
        protected FileSystemInternalException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    internal class HybridFsAliasPathProviderDecorator : sbnzd {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(zcnay inner, jttzh context) : base(inner, context) { }
        public override string rhfpd {
            get {
                kahiy();
                return imamr.ucekz.slcar;
            }
        }
        /// <summary>
        /// Passes the decorator itself to qbbqt.jbkfa along with the path and options.
        /// </summary>
        protected override yjusw mikzd(yjusw path, xikkd options) {
            return qbbqt.jbkfa(path, options, this);
        }
        /// <summary>
        /// Returns the fixed DecoratorName constant rather than any detail of the inner object.
        /// </summary>
        public override string ToString() {
            return DecoratorName;
        }
    }
}
