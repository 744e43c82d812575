/*
 * Extends tsiod, adding mkitx taking eiyth.
 */
using System;

namespace rpolm
{
    internal interface ulven : tsiod, fayms, IDisposable
    {
        void mkitx(eiyth p0);
    }
}
