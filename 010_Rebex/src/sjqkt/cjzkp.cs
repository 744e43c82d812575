/*
 * Extension that wraps a provider as the settings ask: with an ajxuz.drokj wrapper when
 * EnableStrictChecks is set, then with an ajxuz.ruolh wrapper that takes the LogWriter when aciwj
 * is set, so the second wrapper ends up outermost; a null provider throws.
 */
using System;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal static class cjzkp
	{
		internal static wwtzl driro(this FileSystemProviderSettings settings, wwtzl vfsProvider)
		{
			if (vfsProvider == null)
				throw new ArgumentNullException("vfsProvider");
			wwtzl provider = vfsProvider;
			if (settings.EnableStrictChecks)
				provider = ajxuz.drokj(provider);
			if (settings.aciwj)
				provider = ajxuz.ruolh(provider, settings.LogWriter);
			return provider;
		}
	}
}
