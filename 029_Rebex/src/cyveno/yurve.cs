/*
 * Single-method interface in which fwkqz returns a byte vscng for a yffcq.
 */
namespace cyveno
{
    internal interface yurve
    {
        #region Dependencies

        vscng<byte> fwkqz(yffcq p0);
        #endregion

    }
}
