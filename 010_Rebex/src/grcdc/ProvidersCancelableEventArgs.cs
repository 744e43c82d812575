/*
 * Passes a set of providers to a cancelable handler as macns values, which it can read before
 * deciding whether to call Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace grcdc;

public class ProvidersCancelableEventArgs : CancelableEventArgs
{
    private IEnumerable<macns> _providers;

    internal ProvidersCancelableEventArgs(IEnumerable<figwy> providers)
    {
        if (providers == null)
            throw new ArgumentNullException(nameof(providers));

        // Select is lazy, so mfihd runs for each provider every time Providers is enumerated, and
        // changes to the source sequence show through.
        Providers = providers.Select<figwy, macns>(x => x.mfihd());
    }

    public IEnumerable<macns> Providers { get => _providers; private set => _providers = value; }
}
