/*
 * Declares a disposable interface that maps an ndmwx curve code to a vdzgc, and a two-member enum.
 */
namespace xrrxl {
    using System;
    using System.Net.Sockets;
    using System.Runtime.ExceptionServices;
    using Rebex;
    using Rebex.Net;

    internal interface mrpgp : IDisposable {
        vdzgc eqzai(ndmwx curve);
    }

    internal enum qbzmu {

        rqxkw = 0,

        giebk = 1,
    }
}
