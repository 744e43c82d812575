/*
 * Bundles the inputs of one receive request: the caller's destination buffer, a completion source
 * with an int result, a cancellation token and a timeout, all fixed at construction and readable
 * through properties with private setters.
 */
using System.Threading;
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class DataRequestParams
    {
        public DataRequestParams(
            ArrayView<byte> userBuffer,
            PreventInliningTaskCompletionSource<int> tcs,
            CancellationToken cancellationToken,
            TimeSpan receiveTimeout)
        {
            // The arguments are stored as given, without any validation.
            UserBuffer = userBuffer;
            Tcs = tcs;
            CancellationToken = cancellationToken;
            ReceiveTimeout = receiveTimeout;
        }

        public ArrayView<byte> UserBuffer { get; private set; }

        public PreventInliningTaskCompletionSource<int> Tcs { get; private set; }

        public CancellationToken CancellationToken { get; private set; }

        public TimeSpan ReceiveTimeout { get; private set; }
    }
}
