/*
 * Disposable byte writer; TryWrite and TryComplete each report success as bool.
 */
using Rebex;
using System;

namespace cwyxj
{
    internal interface IDataWriter : IDisposable
  {
    bool TryWrite(hqvqx<byte> data);

    bool TryComplete();
  }
}
