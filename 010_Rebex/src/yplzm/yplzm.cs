using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;
namespace yplzm{
    /// <summary>
    /// Exception raised by the hybrid file system.
    /// </summary>
    [Serializable]
    internal class HybridFileSystemException : FileSystemException
    {
        /// <summary>
        /// Creates a new instance of the <see cref="HybridFileSystemException"/> class.
        /// </summary>
        public HybridFileSystemException()
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HybridFileSystemException"/> class.
        /// </summary>
        /// <param name="message">An exception message.</param>
        public HybridFileSystemException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HybridFileSystemException"/> class.
        /// </summary>
        /// <param name="message">An exception message.</param>
        /// <param name="innerException">An inner exception.</param>
        public HybridFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="HybridFileSystemException"/> class.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected HybridFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }


    internal class HybridFsAliasPathProviderDecorator : huqzw
    {
        /// <summary>
        /// ToString returns this fixed text, so renaming the class leaves the output unchanged.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(mtefr provider, pfxfl settings) : base(provider, settings)
        {
        }



        public override string bnaun
        {
            // The value is not cached here: qfapc() runs on every get, before atuep.fldov.ctkjs is
            // read, so anything it throws surfaces before a value is returned.
            get { qfapc(); return atuep.fldov.ctkjs; }
        }

        protected override mdmum dqisl(mdmum node, zrfak request)
        {
            // Passes node and request through unchanged, and passes this decorator so that
            // loxhb.gqaxo can reach it.
            return loxhb.gqaxo(node, request, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
