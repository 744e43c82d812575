/*
 * Declares ssvih(omftc), which ljcep also declares, plus a Task-returning call that takes a
 * boolean.
 */
using System.Threading.Tasks;

namespace xaaom;

internal interface gnzek
{
    void ssvih(omftc p0);

    Task prrbm(bool p0);
}
