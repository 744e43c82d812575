/*
 * Declares a disposable interface that accepts settings and processes five byte buffers, returning
 * an Int32.
 */
namespace sqjia
{
    using System;

    interface IBufferProcessor : wgizh, IDisposable
    {
        void Configure(fyhfc settings);

        Int32 Process(mgcxh<Byte> first, mgcxh<Byte> second, mgcxh<Byte> third, mgcxh<Byte> fourth,
            mgcxh<Byte> fifth);
    }
}
