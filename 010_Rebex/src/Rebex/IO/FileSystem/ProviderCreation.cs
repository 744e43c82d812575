/*
 * Wraps a provider according to settings. Strict checks drop the safe stack first.
 */
using System;

namespace Rebex.IO.FileSystem
{
    internal static class ProviderCreation
    {
        internal static IVfsProvider WrapSequencerDisabledIfNeeded(this FileSystemProviderSettings settings, IVfsProvider vfsProvider)
        {
            if (vfsProvider == null)
            {
                throw new ArgumentNullException(nameof(vfsProvider));
            }

            var vfsProvider1 = vfsProvider;
            var result = vfsProvider1;
            if (settings.EnableStrictChecks)
            {
                result = result.WithoutSafeStack();
            }

            // Metadata wrapping comes second, so when both settings are on it wraps the stripped
            // provider.
            if (settings.EnableMetadata)
            {
                result = result.FinalizeWithMetadataFeature(settings.LogWriter);
            }

            return result;
        }
    }
}
