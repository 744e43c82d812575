using Rebex.IO.FileSystem.Core;
using Rebex.IO.FileSystem.Providers;

namespace Rebex.IO.FileSystem.Notifications
{
	/// <summary>
	/// Extension methods.
	/// </summary>
	public static class FileSystemNotificationExtensions
	{
		/// <summary>
		/// Gets <see cref="T:Rebex.IO.FileSystem.Notifications.FileSystemNotifier" /> for the given provider.
		/// </summary>
		/// <param name="fileSystemProvider">A provider from a provider stack.</param>
		/// <returns>
		/// The instance of a <see cref="T:Rebex.IO.FileSystem.Notifications.FileSystemNotifier" /> class
		/// for the given provider.
		/// </returns>
		public static FileSystemNotifier GetFileSystemNotifier(this FileSystemProvider fileSystemProvider)
		{
			// The null check is needed because an extension method can be called on a null
			// reference without a NullReferenceException at the call site.
			if (fileSystemProvider == null)
			{
				throw new System.ArgumentNullException("fileSystemProvider");
			}
			// The cast throws InvalidCastException when the provider does not implement
			// IProviderServiceContainer.
			return ((IProviderServiceContainer)fileSystemProvider).GetService<FileSystemNotifier>();
		}
	}
}
