/*
 * Wraps an action as an IDisposable that runs it on the first Dispose only; the atomic swap to
 * null makes later or concurrent calls do nothing.
 */
using System;

namespace idwzl {
  internal class DisposeAction : IDisposable {
    private Action action;

    public DisposeAction(Action disposeAction) {
      if(null == disposeAction) {
        throw new ArgumentNullException("disposeAction");
      }

      action = disposeAction;
    }

    public void Dispose() {
      Action current = System.Threading.Interlocked.Exchange<Action>(ref action, null);
      if(null == current) {
        return;
      }

      current();
    }
  }
}
