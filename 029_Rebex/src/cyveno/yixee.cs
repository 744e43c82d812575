/*
 * Extends nxjat and IDisposable. pulkl and iwkbg both return an oqqtw, and pulkl takes an extra
 * pcikm.
 */
using System;

namespace cyveno
{
    internal interface yixee : nxjat, IDisposable
    {
        #region Dependencies

        oqqtw pulkl(qoeqh p0, qwiec p1, pcikm p2);
        oqqtw iwkbg(qoeqh p0, qwiec p1);
        #endregion

    }
}
