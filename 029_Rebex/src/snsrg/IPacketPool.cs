/*
 * Creates zmsyz packets from bytes and takes them back through Release.
 */
namespace snsrg
{
    using System;

    internal interface IPacketPool : IDisposable
    {
        void Release(zmsyz packet);

        zmsyz Create(ookce<byte> data);
    }
}
