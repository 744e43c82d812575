/*
 * Shutdown direction used by IReceiveBuffer. Both is 3, the same bits as Receive OR Send.
 */
namespace pndmn {
    using Rebex.Net;
    internal enum ShutdownMode {
        None=0,Receive=1,Send=2,Both=3
    }
}
