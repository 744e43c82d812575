/*
 * Combines coyux, hdbmm and IDisposable, and adds vsqfu, which takes a jzjea.
 */
using Rebex.Security.Certificates;

namespace cyveno
{
    internal interface vwlbm : coyux, hdbmm, System.IDisposable
    {
        #region Dependencies

        void vsqfu(jzjea p0);
        #endregion

    }
}
