using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace qbmws
{
/// <summary>
/// This exception is thrown when an overlay WorkingFolder cannot catch an Access or SharingViolation exception.
/// </summary>
[Serializable]
internal class HybridFsUnexpectedAccessOrSharingViolationException : FileSystemException
{
	/// <summary>
	/// Initializes a new instance of the <see cref="HybridFsUnexpectedAccessOrSharingViolationException"/> class.
	/// </summary>
	public HybridFsUnexpectedAccessOrSharingViolationException()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="HybridFsUnexpectedAccessOrSharingViolationException"/> class
	/// with a specified error message.
	/// </summary>
	/// <param name="exceptionMessage">The message that describes the error.</param>
	public HybridFsUnexpectedAccessOrSharingViolationException(string exceptionMessage)
		: base(exceptionMessage)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="HybridFsUnexpectedAccessOrSharingViolationException"/> class
	/// with a specified error message and a reference to the inner exception that is the cause of this exception.
	/// </summary>
	/// <param name="exceptionMessage">The message that describes the error.</param>
	/// <param name="inner">The exception that is the cause of the current exception, or a null reference
	/// (Nothing in Visual Basic) if no inner exception is specified.</param>
	public HybridFsUnexpectedAccessOrSharingViolationException(string exceptionMessage, Exception inner)
		: base(exceptionMessage, inner)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="HybridFsUnexpectedAccessOrSharingViolationException"/> class.
	/// </summary>
	/// <param name="info">The serialized object data about the exception being thrown.</param>
	/// <param name="context">The contextual information about the source or destination.</param>
	/// <exception cref="ArgumentNullException">The info parameter is null.</exception>
	/// <exception cref="SerializationException">The class name is null or InnerException is null.</exception>
	protected HybridFsUnexpectedAccessOrSharingViolationException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
}
