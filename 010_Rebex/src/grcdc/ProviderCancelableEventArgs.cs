/*
 * Passes a provider to a cancelable handler, converting the figwy once through mfihd into a macns
 * exposed read-only.
 */
using System;

namespace grcdc;

public class ProviderCancelableEventArgs : CancelableEventArgs
{
    private macns _provider;

    internal ProviderCancelableEventArgs(figwy provider)
    {
        if (provider == null)
            throw new ArgumentNullException(nameof(provider));

        Provider = provider.mfihd();
    }

    public macns Provider { get => _provider; private set => _provider = value; }
}
