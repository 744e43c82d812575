/*
 * Contract in which pxhve and mmput take the same side, conclusive and status arguments, and mmput
 * returns a kumrk; the other calls take a buffer slice, nothing, or a qutij module.
 */
namespace huxpi
{
    using System.Diagnostics.CodeAnalysis;
    using huxpi;
    using Rebex;
    using Rebex.Net;

    internal interface kumrk
    {
        void pxhve(uqjud side, bool conclusive, int conclusiveStatus);
        kumrk mmput(uqjud side, bool conclusive, int conclusiveStatus);
        void vzeyv(byte[] buffer, int offset, int count);
        void oseln();
        void mjlef(qutij module);
    }
}
