using System;
using System.Runtime.Serialization;

namespace Rebex.Networking.Offline
{
	/// <summary>
	/// The exception that is thrown when an external cache entry is invalid.
	/// </summary>
	/// <include file='OverallExceptions.xml' path="docs/exceptions/*"/>
	internal class ExternalCacheEntryInvalidException : GeneralException
	{
		/// <summary>
		/// Built once for the type and shared by every instance. The three public constructors pass
		/// it to the base, so each of them reports the same Offline facility and
		/// ExternalCacheEntryInvalid reason, whatever message is supplied.
		/// </summary>
		private static readonly ErrorInfo<NetworkingErrorInfo> _resource = new NetworkingErrorInfo(ErrorFacility.Offline, ErrorReason.ExternalCacheEntryInvalid);

		/// <summary>
		/// The constructors call this from their base initializers, before any instance state
		/// exists. The static field is initialized before the first instance is created, so the
		/// value returned here is never null.
		/// </summary>
		private static ErrorInfo<NetworkingErrorInfo> GetResource()
		{
			return _resource;
		}

		/// <summary>
		/// Gets a value indicating what product (or protocol) throws this exception.
		/// </summary>
		public override ThrowingProduct ThrowingProductCode
		{
			// Fixed to the Offline code, which matches the facility in the shared resource.
			get { return ThrowingProduct.ProductCode_Offline; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalCacheEntryInvalidException"/> class.
		/// </summary>
		/// <include file='OverallExceptions.xml' path="docs/exceptions/*"/>
		public ExternalCacheEntryInvalidException() : base(GetResource()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalCacheEntryInvalidException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <include file='OverallExceptions.xml' path="docs/exceptions/*"/>
		public ExternalCacheEntryInvalidException(string message) : base(message, GetResource()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalCacheEntryInvalidException"/> class
		/// with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.
		/// If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		/// <include file='OverallExceptions.xml' path="docs/exceptions/*"/>
		public ExternalCacheEntryInvalidException(string message, Exception innerException) : base(message, innerException, GetResource()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalCacheEntryInvalidException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <include file='OverallExceptions.xml' path="docs/exceptions/*"/>
		protected ExternalCacheEntryInvalidException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
