/*
 * Extends gnzek with a long-returning call keyed by jkvzg, a ValueTask<int> call over a buffer
 * range, and Task-returning buffer-range and parameterless calls.
 */
using System.Threading.Tasks;

namespace xaaom;

internal interface fccng : gnzek
{
    long kbgho(jkvzg p0, long p1);

    ValueTask<int> uqezr(byte[] p0, int p1, int p2);

    Task gubki(byte[] p0, int p1, int p2);

    Task ezurp();
}
