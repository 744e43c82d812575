/*
 * Contract for completing a TaskCompletionSource<T0> with a result, a set of exceptions, one
 * exception, or no argument. Each of these four comes in a bool-returning form and a void form,
 * matching the shape of the TrySet and Set method pairs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace xaaom;

interface njolo<T0>
{
    bool guvkj(T0 value, TaskCompletionSource<T0> source);

    void fgskk(T0 value, TaskCompletionSource<T0> source);

    bool egzan(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);

    bool gosis(Exception exception, TaskCompletionSource<T0> source);

    void pmujq(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);

    void ckbhj(Exception exception, TaskCompletionSource<T0> source);

    bool ugcwf(TaskCompletionSource<T0> source);

    void izgdv(TaskCompletionSource<T0> source);
}
