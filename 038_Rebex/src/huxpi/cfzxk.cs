/*
 * Subscription contract in which tvzug registers a vjmsr<T0> observer and returns an IDisposable.
 */
using System.Diagnostics.CodeAnalysis;

namespace huxpi
{
    internal interface cfzxk<T0>
    {
        System.IDisposable tvzug(vjmsr<T0> observer);
    }
}
