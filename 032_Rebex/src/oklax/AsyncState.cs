/*
 * Gives each instance an id, taken from a shared counter that is incremented atomically, and pairs
 * it with the caller's state object. It also carries a settable gljfb handle.
 */
using System.Threading;

namespace oklax
{
  internal class AsyncState
  {
    private gljfb handle;
    private readonly object state;
    private int id;
    private static int lastId;

    public int Id
    {
      get => this.id;
      set => this.id = value;
    }

    public object State => this.state;

    public gljfb Handle
    {
      get => this.handle;
      set => this.handle = value;
    }

    public AsyncState(object state)
    {
      this.id = Interlocked.Increment(ref AsyncState.lastId);
      this.state = state;
    }
  }
}
