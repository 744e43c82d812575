namespace Rebex.IO
{
	// Specifies the initial position of the pointer.
	internal enum StorageSeekOrigin
	{
		/// <summary>
		/// Begin is zero, so it is the default origin.
		/// </summary>
		Begin,
		Current,
		End
	}
}
