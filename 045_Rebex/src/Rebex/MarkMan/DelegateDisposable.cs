/*
 * Runs a given action on Dispose, letting a using block undo a change such as a counter increment;
 * it runs again on every call.
 */
using System;

namespace Rebex.MarkMan;

internal class DelegateDisposable : IDisposable
{
    private readonly Action _disposeAction;

    public DelegateDisposable(Action disposeAction)
    {
        _disposeAction = disposeAction ?? throw new ArgumentNullException(nameof(disposeAction));
    }

    public void Dispose() => _disposeAction();
}
