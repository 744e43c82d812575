/*
 * State and control for a receive buffer. It reports length, capacity and the total received,
 * closed and shutdown status, the timeout and any errors. It offers methods to complete, fail,
 * abort, advance, consume and clear.
 */
namespace pndmn {
    using Rebex.Net;
    using System;
    using System.Collections.Generic;
    internal interface IReceiveBuffer {
        pndmn.cyqgu<int> DataAvailable { get;}
        pndmn.atwaw<byte> Buffer { get;}
        long TotalReceived { get;}
        pndmn.ujbuh Token { get;}
        bool IsClosed { get;}
        int Length { get;}
        int Capacity { get;}
        pndmn.ShutdownMode Shutdown { get;}
        TimeSpan Timeout { get;}
        IEnumerable<Exception>Errors { get;}
        pndmn.etdyi<Exception>LastError { get;}
        /// <summary>
        /// Complete takes a pndmn.oxqyr that pairs an Exception with an int.
        /// </summary>
        void Complete(pndmn.oxqyr<Exception ,int> result);
        void Fail(Exception error);
        void Advance(int count);
        void Reset();
        void Abort(Exception error);
        bool TryComplete();
        int Consume(int count);
        int GetAvailable();
        void Clear();
    }
}
