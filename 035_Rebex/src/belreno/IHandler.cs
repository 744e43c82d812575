/*
 * Handler contract exposing a readiness flag, a Handle method taking kadjs, and a zztlt Kind.
 */
namespace belreno
{
  internal interface IHandler
  {
    #region IsReady - state
    bool IsReady { get; }
    #endregion
    #region Handle - method
    void Handle(kadjs p0);
    #endregion
    #region Kind - name
    zztlt Kind { get; }
    #endregion
  }
}
