/*
 * Extends hdbmm and IDisposable with gqwsy, which takes a zvlmd, and iwmgp, which takes an lritl.
 */
using System;

namespace cyveno
{
    internal interface wxbag : hdbmm, System.IDisposable
    {
        #region Dependencies

        void gqwsy(zvlmd p0);
        void iwmgp(lritl p0);
        #endregion

    }
}
