/*
 * Extends tsiod, inheriting nsrcx and odpch, and adds lngxn taking udsps.
 */
using System;

namespace rpolm
{
    internal interface nlocb : tsiod, fayms, IDisposable
    {
        void lngxn(udsps p0);
    }
}
