/*
 * Wraps an alias path provider in a decorator that reports its local path from configuration and
 * hands path-policy setup to a shared helper. It also declares a serializable exception type
 * derived from FileSystemException.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace Zalranex.ScspCore.FileSystem.FileSystemExtensions
{
    internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecorator
    {
        private const string ZalranexHybridFsAlias = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(IInternalGeneratorRandom internalGenerator,
            IPathAliasProvider pathAliasProvider) : base(internalGenerator, pathAliasProvider)
        {
        }

        public override string LocalPath
        {
            get
            {
                // The disposal check runs before Configuration is read, so the path is only read
                // while the decorator is live.
                ThrowIfDisposed();

                return Configuration.LocalPath.Value;
            }
        }

        protected override IPathPolicyProvider InitializePathPolicyProvider(
            IPathPolicyProvider pathProvider, Options nestedFrom)
        {
            // Passes this decorator along so the helper can use the current instance when building
            // the policy.
            return FilesystemHelperMethods.InitializePathPolicyProvider(pathProvider, nestedFrom, this);
        }

        public override string ToString()
        {
            // Returns a fixed name, not the local path.
            return ZalranexHybridFsAlias;
        }


    }





    [Serializable]
    internal class HybridFsException : FileSystemException
    {
        public HybridFsException()
        {
        }

        public HybridFsException(string message) : base(message)
        {
        }

        public HybridFsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed for the Serializable attribute to restore the
        /// exception.
        /// </summary>
        protected HybridFsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

}
