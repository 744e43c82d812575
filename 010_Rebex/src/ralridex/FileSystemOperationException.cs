/*
 * Exception type whose three constructors pass no arguments, a message, or a message with inner
 * exception to its base qwxwo unchanged.
 */
namespace ralridex
{
	class FileSystemOperationException : qwxwo
	{
		public FileSystemOperationException()
		{
		}
		public FileSystemOperationException(string message) : base(message)
		{
		}
		public FileSystemOperationException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
