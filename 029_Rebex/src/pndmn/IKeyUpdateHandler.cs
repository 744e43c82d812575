/*
 * An IMessageSink that exposes a pndmn.qyobc context and the number of updates as an int.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IKeyUpdateHandler : pndmn.IMessageSink {
        pndmn.qyobc Context { get;}
        int UpdateCount { get;}
    }
}
