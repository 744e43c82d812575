using Rebex.IO.FileSystem;

namespace wyysf
{
	/// <summary>
	///   Represents a failure of an operation on file system.
	/// </summary>
	internal class FileSystemExecutionException :
		FileSystemException
	{
		#region Initialization / Cleanup 

		/// <summary>
		///   Initializes a new instance of the <see cref="FileSystemExecutionException" /> class.
		/// </summary>
		public FileSystemExecutionException ()
		{
			// nop
		}

		/// <summary>
		///   Initializes a new instance of the <see cref="FileSystemExecutionException" /> class
		///   with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FileSystemExecutionException (string message) :
			base (message)
		{
			// nop
		}

		/// <summary>
		///   Initializes a new instance of the <see cref="FileSystemExecutionException" /> class
		///   with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If <c>innerException</c> is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public FileSystemExecutionException (string message, System.Exception innerException) :
			base (message, innerException)
		{
			// nop
		}

		#endregion
	}
}
