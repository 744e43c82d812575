using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Rebex.IO.FileSystem;

namespace ixcdq
{
	/// <summary>
	/// The exception that is thrown when an error occurs while resolving alias paths of the hybrid file system.
	/// </summary>
	[Serializable]
	class HybridFsAliasPathException : FileSystemException
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public HybridFsAliasPathException()
            : base()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HybridFsAliasPathException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HybridFsAliasPathException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        /// <summary>
		/// Constructor.
		/// </summary>
        protected HybridFsAliasPathException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
