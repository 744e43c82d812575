/*
 * Declares mnfmc, which adds four task-returning operations to the noczm socket contract, and a
 * three-member enum oksbj numbered 0 to 2.
 */
namespace xrrxl {
    using System;
    using System.Net.Sockets;
    using System.Runtime.ExceptionServices;
    using System.Threading.Tasks;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;

    internal interface mnfmc : noczm, IDisposable, jmdzk {
        Task ekmea();
        Task<int> oinnl(ArraySegment<byte> buffer);
        Task<int> cgqfv(ArraySegment<byte> buffer);
        Task cplte();
    }

    internal enum oksbj {

        mxezg = 0,

        shzam = 1,

        uyotq = 2,
    }
}
