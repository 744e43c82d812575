/*
 * cjbnu declares a logger with a Level property, a call for a text message and a call that also
 * takes a byte range as buffer, offset and length. gwoun<T0> groups calls that act on a
 * TaskCompletionSource<T0> using a value, one exception, several exceptions or nothing besides the
 * source.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace idwzl {
internal interface cjbnu
{
    LogLevel Level { get; }
    void tbmai(LogLevel level, string area, string message);
    void pgxsy(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
}

internal interface gwoun<T0>
{
    /// <summary>
    /// Each bool-returning call here has a void partner with the same parameters: tmiwu and hgeia,
    /// ogyyo and jbrju, ajjaf and dgthj, lirnr and wksxb.
    /// </summary>
    bool tmiwu(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source);
    void hgeia(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source);
    bool ogyyo(IEnumerable<Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source);
    bool ajjaf(Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source);
    void jbrju(IEnumerable<Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source);
    void dgthj(Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source);
    bool lirnr(System.Threading.Tasks.TaskCompletionSource<T0> source);
    void wksxb(System.Threading.Tasks.TaskCompletionSource<T0> source);
}
}
