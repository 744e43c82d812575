/*
 * An ifpft that also takes a jlyrv reader; gaoty returns it.
 */
using Rebex.Net;
using System;

namespace ityul
{
    internal interface qmpyd : ifpft, aalkf, IDisposable
    {
        void feasj(jlyrv reader);
    }
}
