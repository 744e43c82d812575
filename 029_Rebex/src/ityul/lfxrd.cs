/*
 * A delegate that returns a bool for a jkapw log, an int session object id and an Exception.
 */
namespace ityul
{
    internal delegate bool lfxrd(jkapw log, int sessionObjectId, System.Exception error);
}
