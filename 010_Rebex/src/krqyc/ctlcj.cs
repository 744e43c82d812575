using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace krqyc;

/// <summary>
/// Represents error that occurred during file system operation.
/// </summary>
public class ctlcj : FileSystemException
{
	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ctlcj()
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ctlcj(string message)
		: base(message)
	{
	}

	/// <summary>
	/// Creates new instance of this exception.
	/// </summary>
	public ctlcj(string message, global::System.Exception innerException)
		: base(message, innerException)
	{
	}

}
