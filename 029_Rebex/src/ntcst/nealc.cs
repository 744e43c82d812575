/*
 * Wraps a stream as a connection-like object that reports fixed local and remote endpoints, an int
 * property and a constant true flag. On the iohti interface only glthn does work, closing the
 * stream through Dispose. The other iohti members and both buffer methods taking SocketFlags throw
 * NotSupportedException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ntcst
{
    internal class nealc
        : kvcul
        , iohti
    {
        private readonly EndPoint localEP;
        private readonly EndPoint remoteEP;
        private int storedValue;

        public nealc(Stream stream, EndPoint localEndPoint, EndPoint remoteEndPoint)
            : base(stream)
        {
            // Both endpoints are required; the null check on the stream already ran in the base
            // constructor.
            if (localEndPoint == null)
            {
                throw new ArgumentNullException(nameof(localEndPoint));
            }

            if (remoteEndPoint == null)
            {
                throw new ArgumentNullException(nameof(remoteEndPoint));
            }

            localEP = localEndPoint;
            remoteEP = remoteEndPoint;
        }


        /// <summary>
        /// Plain stored value with no validation; it starts at 0 and nothing in this class reads
        /// it.
        /// </summary>
        public int qymsc
        {
            get => storedValue;
            set => storedValue = value;
        }

        public bool btpab
            => true;

        public EndPoint slhqq
            => localEP;

        public EndPoint ikpyl
            => remoteEP;


        void iohti.glthn()
            => Dispose();

        void iohti.nzooj(EndPoint endPoint)
            => throw new NotSupportedException();

        void iohti.oreps(string host, int port)
            => throw new NotSupportedException();

        bool iohti.vglht(int value, qnrvu mode)
            => throw new NotSupportedException();

        public int pkevc(byte[] buffer, int offset, int count, SocketFlags flags)
            => throw new NotSupportedException();

        public int ymwag(byte[] buffer, int offset, int count, SocketFlags flags)
            => throw new NotSupportedException();

        void iohti.xxdms(SocketShutdown how)
            => throw new NotSupportedException();
    }
}
