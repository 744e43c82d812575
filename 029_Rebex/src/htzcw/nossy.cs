/*
 * Declares an interface that joins sxgvm and dwjky with both synchronous and asynchronous
 * disposal, plus two awaitable members that take a neiih and yield an int.
 */
namespace htzcw
{
    using Rebex;
    using Rebex.Net;
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Compression;
    using System.IO.Pipes;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Security.Authentication;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;
    using System.Xml.Schema;

    internal interface nossy : sxgvm, dwjky, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> ymgrj(neiih p0);
        /// <summary>
        /// Takes the same neiih as ymgrj, together with a TimeSpan.
        /// </summary>
        System.Threading.Tasks.Task<int> bwrcq(neiih p0, System.TimeSpan p1);
    }
}
