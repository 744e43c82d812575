/*
 * Contract with a method taking a boolean, plus ssvih(omftc), which gnzek also declares.
 */
namespace xaaom;

internal interface ljcep
{
    void vbnpr(bool p0);

    void ssvih(omftc p0);
}
