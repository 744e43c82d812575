/*
 * Disposable buffer that writes through a cxgal writer and creates cxgal readers over bytes.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IMessageBuffer : IDisposable
{
    void Write(cxgal writer);
    cxgal CreateReader(ecugd<byte> data);
}
