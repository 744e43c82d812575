using System.Runtime.Serialization;
using Rebex.IO.FileSystem;
namespace hxvox
{
	/// <summary>
	///     The exception is raised when the Hybrid file system manipulates with a given alias file.
	/// </summary>
	[System.Serializable]
	class HybridFsAliasException : FileSystemException
	{

		/// <summary>
		///     Default constructor.
		/// </summary>
		public HybridFsAliasException ()
		{
		}

		/// <summary>
		///     Constructor with error message.
		/// </summary>
		/// <param name="message">The error message.</param>
		public HybridFsAliasException (string message)
			: base (message)
		{
		}

		/// <summary>
		///     Constructor with error message and inner exception.
		/// </summary>
		/// <param name="message">The error message.</param>
		/// <param name="inner">The inner exception.</param>
		public HybridFsAliasException (string message, System.Exception inner)
			: base (message, inner)
		{
		}

		/// <summary>
		///     Constructor with the serialization info and the context.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected HybridFsAliasException (SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
	}
}
