/*
 * Disposable interface in which two methods map a utljc to a wbxcz and one maps a dkcyc to a
 * gijii.
 */
using System;

namespace cyveno
{
    internal interface sgngc : IDisposable
    {
        #region Dependencies

        wbxcz nuiev(utljc p0);
        wbxcz ljyhz(utljc p0);
        gijii cneye(dkcyc p0);

        #endregion
    }
}
