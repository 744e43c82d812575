/*
 * Combines four interfaces and adds two int tasks over a kobhj context, one with a TimeSpan
 * timeout.
 */
namespace xrrxl {
    using System;
    using System.Threading.Tasks;

    internal interface ozstw : nxebk, ewnfm, IDisposable, jmdzk {
        Task<int> wmkek(kobhj context);
        Task<int> ossmq(kobhj context, TimeSpan timeout);
    }
}
