/*
 * Has three bool methods, each taking two gsahg or two yzbpn values plus an fqurv or a yffcq.
 */
namespace cyveno
{
    internal interface xdglx
    {
        #region Dependencies

        bool bvmdx(gsahg p0, gsahg p1, fqurv p2);
        bool nrxrs(yzbpn p0, yzbpn p1, fqurv p2);
        bool gqgmz(yzbpn p0, yzbpn p1, yffcq p2);
        #endregion

    }
}
