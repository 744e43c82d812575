/*
 * Combines hjvsj and pcabk, adding registration of an hseno handler.
 */
using System;

namespace fenronix
{
    internal interface oynsr : hjvsj, pcabk, IDisposable
    {
        void axies(hseno handler);
    }
}
