/*
 * Async-disposable object exposing two endpoints, a string, a settable object and a settable
 * mtthn, the timestamps dgzdn and snfup, a task rkyrt alongside an exception nizwe, and an fsypq
 * event that carries an rduna<Exception>. pdobt returns an array of vehze, and nnkwx and nkgwm are
 * awaitable.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace juqbu
{
    interface ffsge :
        IAsyncDisposable
    {
        int icomy { get; }
        object xvtdf { get; set; }

        object bgfms { get; }
        EndPoint srstz { get; }

        string bqgbh { get; }

        EndPoint jakfu { get; }

        mtthn jjnok { get; set; }
        vehze[] pdobt();
        Task nnkwx();
        Task nkgwm();
        event EventHandler<rduna<Exception>> fsypq;

        ovizf zabxz { get; }

        DateTime dgzdn { get; }

        DateTime snfup { get; }

        Task rkyrt { get; }
        Exception nizwe { get; }
    }
}
