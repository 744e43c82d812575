/*
 * afoea declares a transport with a settable Timeout, a numji(timeout) check that returns a bool,
 * Receive and Send over a buffer range that return an int, and Close.
 */
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Threading;

namespace idwzl {
internal interface afoea {
    int Timeout { get; set; }
    bool numji(int timeout);
    int Receive(byte[] buffer, int offset, int count);
    int Send(byte[] buffer, int offset, int count);
    void Close();
}
}
