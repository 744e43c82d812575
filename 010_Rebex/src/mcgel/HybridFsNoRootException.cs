/*
 * Defines a serializable file-system exception type with the usual constructor set.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace mcgel
{
	[Serializable]
	internal class HybridFsNoRootException : FileSystemException
	{
		public HybridFsNoRootException() : base() { }
		public HybridFsNoRootException(string message) : base(message) { }
		public HybridFsNoRootException(string message, Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// Lets the runtime rebuild the exception when it is deserialized.
		/// </summary>
		protected HybridFsNoRootException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
