/*
 * Async-disposable. It exposes two EndPoint values, an int, a string, two DateTime values, a Task,
 * an Exception and a settable bapbg. It offers two parameterless async operations and an areay
 * event whose argument is rqugq<Exception>.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;

namespace belreno
{
    interface pxzde : IAsyncDisposable
    {
        int eznsn { get; }

        /// <summary>
        /// graik is a settable object, while lmhut can only be read.
        /// </summary>
        object graik { get; set; }

        object lmhut { get; }

        EndPoint obmzk { get; }

        string cygwx { get; }

        EndPoint yqwst { get; }

        zyyjc[] ayhch();

        Task qolpr();

        Task prwuk();

        event EventHandler<rqugq<Exception>> areay;

        csuln fppfy { get; }

        DateTime wtpkr { get; }

        DateTime gtnps { get; }

        bapbg osuoe { get; set; }

        Task phwck { get; }

        Exception dpvww { get; }
    }
}
