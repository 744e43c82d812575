namespace Rebex.IO
{
	// Provides subset of filesystem storage operations with support of closing a handle without notification.
	internal interface IShellFileStorage : IFileStorage
	{
		/// <summary>
		/// With notify false the handle closes without upload or download events.
		/// </summary>
		void Close(SSC handle, bool notify);
	}
}
