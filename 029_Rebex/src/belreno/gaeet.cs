/*
 * Exposes bvdmk wrappers around a tgbex and around a Socket.
 */
using System.Net.Sockets;

namespace belreno
{
    interface gaeet
    {
        bvdmk<tgbex> kmuqp
        {
            get;
        }

        bvdmk<Socket> ivtab
        {
            get;
        }
    }
}
