/*
 * Write takes a bqcdb message; Read builds one from a byte span.
 */
using System;

namespace xaaom;

internal interface IMessageCodec : IDisposable
{
    void Write(bqcdb message);

    bqcdb Read(pwmph<byte> data);
}
