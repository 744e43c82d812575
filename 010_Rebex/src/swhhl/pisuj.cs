/*
 * Wraps a lynia provider as settings ask: bunxv.uuoxc when EnableStrictChecks is set, then
 * bunxv.gyxwe with LogWriter when tycbq is set. When both apply, the logging wrapper sits outside
 * the strict-check one.
 */
using Rebex.IO.FileSystem;
namespace swhhl {
	[nrxir]
	internal static class pisuj {
		[nrxir]
		internal static lynia aopbt(FileSystemProviderSettings settings, lynia vfsProvider) {
			if (vfsProvider == null) throw new System.ArgumentNullException("vfsProvider");
			var provider = vfsProvider;
			if (settings.EnableStrictChecks) provider = bunxv.uuoxc(provider);
			if (settings.tycbq) provider = bunxv.gyxwe(provider, settings.LogWriter);
			return provider;
		}
	}
}
