/*
 * Atomic two-state flag: TrySet succeeds for only one caller until TryClear resets it.
 */
namespace tzguv
{
  internal sealed class BusyFlag
  {
    private const int Busy = 1;
    private const int Idle = 0;
    private const int NoMatch = -1;
    private int state;

    public BusyFlag()
    {
      this.state = Idle;
    }

    /// <summary>
    /// State only ever holds 0 or 1, so comparing with -1 never swaps and acts as an atomic read.
    /// </summary>
    public bool IsSet => System.Threading.Interlocked.CompareExchange(ref this.state, NoMatch, NoMatch) == Busy;

    public bool IsClear => !this.IsSet;

    public bool TrySet() => System.Threading.Interlocked.CompareExchange(ref this.state, Busy, Idle) == Idle;

    public bool TryClear() => System.Threading.Interlocked.CompareExchange(ref this.state, Idle, Busy) == Busy;
  }
}
