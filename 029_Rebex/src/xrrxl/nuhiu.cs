/*
 * Extends nclte with five read-only properties, including a bool flag and a vighd<byte>.
 */
namespace xrrxl {
    using Rebex.Net;

    internal interface nuhiu : nclte {
        ccbjd gzayj { get; }
        llzla wpyjh { get; }
        pneky nqttk { get; }
        bool kvddg { get; }
        vighd<byte> musdx { get; }
    }
}
