namespace tvjhw;

/// <summary>
/// FileSystemProvider-specific exception
/// </summary>
internal class FileSystemProviderException : Rebex.IO.FileSystem.FileSystemException
{

	/// <summary>
	/// Initializes a new instance of the <see cref="FileSystemProviderException"/> class.
	/// </summary>
	public FileSystemProviderException()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="FileSystemProviderException"/> class.
	/// </summary>
	/// <param name="message">Text message.</param>
	public FileSystemProviderException(string message) : base(message)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="FileSystemProviderException"/> class.
	/// </summary>
	/// <param name="message">Text message.</param>
	/// <param name="innerException">Inner exception.</param>
	public FileSystemProviderException(string message, System.Exception innerException) : base(message, innerException)
	{
	}

}
