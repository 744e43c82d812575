using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace krqyc;

/// <summary>
/// Represents error that occurred during file system operation.
/// </summary>
public class ezbbi : FileSystemException
{
	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ezbbi()
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ezbbi(string message)
		: base(message)
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ezbbi(string message, global::System.Exception innerException)
		: base(message, innerException)
	{
	}

}
