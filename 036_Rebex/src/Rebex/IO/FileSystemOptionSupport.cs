namespace Rebex.IO
{
	/// <summary>
	/// Specifies whether or not a particular option is supported by a file system provider.
	/// </summary>
	internal enum FileSystemOptionSupport
	{
		/// <summary>
		/// The file system provider does not support the attribute.
		/// </summary>
		No,

		/// <summary>
		/// The file system provider supports the attribute.
		/// </summary>
		Yes,

		/// <summary>
		/// The file system provider does not know if it supports the attribute.
		/// </summary>
		Unknown,

		/// <summary>
		/// The attribute is not supported. The file system provider can not provide the value.
		/// </summary>
		NotSupported
	}
}
