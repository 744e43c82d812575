using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace krqyc;

/// <summary>
/// Represents error that occurred during file system operation.
/// </summary>
public class ymgca : FileSystemException
{
	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ymgca()
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ymgca(string message)
		: base(message)
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ymgca(string message, global::System.Exception innerException)
		: base(message, innerException)
	{
	}

}
