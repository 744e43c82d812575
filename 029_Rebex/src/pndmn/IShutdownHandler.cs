/*
 * Stops one item identified by an object state, or stops all of them. Each call returns a
 * pndmn.ghamn.
 */
namespace pndmn {
    internal interface IShutdownHandler {
        pndmn.ghamn Stop(object state);
        pndmn.ghamn StopAll();
    }
}
