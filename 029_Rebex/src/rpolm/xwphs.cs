/*
 * Extends ncsuw, adding tycsb taking eiyth.
 */
using System;

namespace rpolm
{
    internal interface xwphs : ncsuw, fayms, IDisposable
    {
        void tycsb(eiyth p0);
    }
}
