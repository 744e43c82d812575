/*
 * Converts SocketSelectMode to System.Net.Sockets.SelectMode; every input yields SelectRead.
 */
using Rebex.Net;
using System.Net.Sockets;

namespace idwzl
{
    internal static class SocketSelectModeExtensions
    {
        public static SelectMode ToSelectMode(this SocketSelectMode mode)
        {   
            return SelectMode.SelectRead;
        }
    }
}
