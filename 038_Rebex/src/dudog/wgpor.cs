/*
 * Declares a socket-like contract: a settable timeout, a bool check given microseconds, receive
 * and send calls that return counts, and Close.
 */
namespace dudog {

    internal interface wgpor {
        int Timeout { get; set; }
        bool vdthy(int microSeconds);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }
}
