/*
 * A worker whose Handle turns a T0 request into a gvgzp<T1>.
 */
#nullable disable

using System;

namespace euyfk;

internal interface IRequestHandler<T0, T1> : IWorker, IDisposable
{
    gvgzp<T1> Handle(T0 request);
}
