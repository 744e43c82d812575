/*
 * Defines an internal subclass of FileSystemException whose constructors pass message and inner
 * exception unchanged to the matching base constructors.
 */
namespace Rebex.IO.FileSystem
{
	internal class FileSystemExceptionInternal : FileSystemException
	{
		public FileSystemExceptionInternal()
			: base()
		{
		}

		public FileSystemExceptionInternal(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		public FileSystemExceptionInternal(string message)
			: base(message)
		{
		}
	}
}
