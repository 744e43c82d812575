/*
 * Adapts a uhewi socket to the ggats contract by forwarding timeout, close, poll, receive and send
 * calls directly to the wrapped instance, adding no buffering or state of its own.
 */
using System.Net.Sockets;


namespace soewi
{
    internal class bnkdk : ggats
    {
        readonly uhewi innerSocket;

        public bnkdk(uhewi socket)
        {
            innerSocket = socket;
        }

        public int Timeout
        {
            get => innerSocket.Timeout;
            set => innerSocket.Timeout = value;
        }

        public void Close()
        {
            innerSocket.Close();
        }

        public bool xisvo(int microseconds)
        {
            // Waits up to the given number of microseconds, passing the mode iondv.wcwcr through
            // unchanged.
            return innerSocket.Poll(microseconds, iondv.wcwcr);
        }

        public int fmqor(byte[] buffer, int offset, int size)
        {
            return innerSocket.Receive(buffer, offset, size, SocketFlags.None);
        }

        public int pouqd(byte[] buffer, int offset, int size)
        {
            return innerSocket.Send(buffer, offset, size, SocketFlags.None);
        }

        public uhewi vnemm()
        {
            // Returns the same socket that was passed to the constructor.
            return innerSocket;
        }
    }
}
