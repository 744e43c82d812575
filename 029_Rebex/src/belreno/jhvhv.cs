/*
 * Disposable; ijlvc returns a bxdji built from data and jsqqu parameters, with optional bytes
 * returned through a nullable out value.
 */
using System;

namespace belreno
{
    interface jhvhv: IDisposable
    {
        bxdji ijlvc(mtyfy<byte> data, jsqqu parameters, out System.Nullable<mtyfy<byte>> output);
    }
}
