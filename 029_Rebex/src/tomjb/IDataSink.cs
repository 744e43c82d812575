/*
 * Disposable byte sink whose Write and Flush each report success as a bool.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IDataSink : IDisposable
{
    bool Write(ecugd<byte> data);
    bool Flush();
}
