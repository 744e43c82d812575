using System;
using System.Runtime.Serialization;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Exception thrown when the decompression operation failed because of invalid compressed data.
	/// </summary>
	[Serializable]
	class InvalidCompressedDataException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <b>InvalidCompressedDataException</b> class.
		/// </summary>
		protected InvalidCompressedDataException()
			: base(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>InvalidCompressedDataException</b> class with a specified error message.
		/// </summary>
		/// <param name="message">message</param>
		internal InvalidCompressedDataException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>InvalidCompressedDataException</b> class with serialized data.
		/// </summary>
		/// <param name="info"><b>SerializationInfo</b> that holds the serialized object data about the exception.</param>
		/// <param name="context"><b>StreamingContext</b> that contains contextual information about the source or destination.</param>
		protected InvalidCompressedDataException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
