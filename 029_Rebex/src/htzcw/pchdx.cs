/*
 * Combines rfflv, bfuna, amale and IDisposable, and exposes a ConcurrentDictionary that maps Guid
 * keys to otbwv values.
 */
namespace htzcw
{
    using System;
    using System.Collections.Concurrent;

    internal interface pchdx : rfflv, bfuna, System.IDisposable, amale
    {
        System.Collections.Concurrent.ConcurrentDictionary<System.Guid, otbwv> gwdrb
        {
            get;
        }
    }
}
