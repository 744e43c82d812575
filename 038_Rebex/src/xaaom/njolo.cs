using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace xaaom;

/// <summary>
/// The members come in bool and void pairs, the same split as TaskCompletionSource's TrySet and Set
/// methods, with the bool telling whether the call took effect.
/// </summary>
interface njolo<T0>
{
    bool guvkj(T0 p0, TaskCompletionSource<T0> p1);

    void fgskk(T0 p0, TaskCompletionSource<T0> p1);

    bool egzan(IEnumerable<Exception> p0, TaskCompletionSource<T0> p1);

    bool gosis(Exception p0, TaskCompletionSource<T0> p1);

    void pmujq(IEnumerable<Exception> p0, TaskCompletionSource<T0> p1);

    void ckbhj(Exception p0, TaskCompletionSource<T0> p1);

    bool ugcwf(TaskCompletionSource<T0> p0);

    void izgdv(TaskCompletionSource<T0> p0);
}
