/*
 * Exposes an llyyz State and an availability flag, plus Attach to an aysbp target.
 */
namespace cwyxj
{
    internal interface IStateSource
  {
    bool IsAvailable
    {
      get;
    }

    void Attach(aysbp target);

    llyyz State
    {
      get;
    }
  }
}
