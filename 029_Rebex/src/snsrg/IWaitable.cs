/*
 * Waits on a read or write WaitKind, with or without a timeout.
 */
namespace snsrg
{
using System;

internal interface IWaitable : bbnvw, kwagn, IDisposable, calgq
{
isnhw<int> Wait(WaitKind kind);

isnhw<int> Wait(WaitKind kind, TimeSpan timeout);
}
}
