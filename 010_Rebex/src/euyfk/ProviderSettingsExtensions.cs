using Rebex.IO.FileSystem;

namespace euyfk
{
	/// <summary>
	/// Internal class that adapts <see cref="FileSystemProviderSettings"/> to methods that operates over references to <see cref="ezygv"/>.
	/// </summary>
	internal static class ProviderSettingsExtensions
	{
		/// <summary>
		/// Modifies given file system provider to return virtual file systems instances (logging, strict). Works with respect to values of file system provider settings.
		/// </summary>
		/// <param name="settings">File system provider settings.</param>
		/// <param name="vfsProvider">File system provider.</param>
		/// <returns>File system provider with additional functionality. If no additional functionality is enabled, returns original <paramref name="vfsProvider">provider</paramref>.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="vfsProvider"/> is null.</exception>
		internal static ihqks ApplySettings(this FileSystemProviderSettings settings, ihqks vfsProvider)
		{
			if (vfsProvider == null)
			{
				throw new System.ArgumentNullException(nameof(vfsProvider));
			}

			var provider = vfsProvider;
			// Strict checks wrap first and logging wraps outside them, so logging sees calls
			// before strict checking does.
			if (settings.EnableStrictChecks)
			{
				provider = jeenq.jyqfb(provider);
			}
			// With neither option on, the same instance that was passed in is returned.
			if (settings.gpffk)
			{
				provider = jeenq.zrwgy(provider, settings.LogWriter);
			}

			return provider;
		}
	}
}
