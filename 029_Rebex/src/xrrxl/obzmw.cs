/*
 * Declares one method producing a umpjp from a request, size, settings and handler.
 */
namespace xrrxl {
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;

    internal interface obzmw : jmdzk {
        umpjp vhsqu(ytnwe request, int size, xfvhh settings, exkev handler);
    }
}
