using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace krqyc;

/// <summary>
/// Represents error that occurred during file system operation.
/// </summary>
public class rxerg : FileSystemException
{
	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public rxerg()
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public rxerg(string message)
		: base(message)
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public rxerg(string message, global::System.Exception innerException)
		: base(message, innerException)
	{
	}

}
