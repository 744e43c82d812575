using System;

namespace rpolm
{
    /// <summary>
    /// Flags in which qokqx and gastj are multi-bit masks.
    /// </summary>
    [Flags]
    internal enum zvsgx
    {
        lmatb = 1,
        mcgfx = 2,
        vadaw = 16,
        /// <summary>
        /// 48 is 16 plus 32, so HasFlag(qokqx) needs both bits and vadaw alone fails.
        /// </summary>
        qokqx = 48,
        gepke = 256,
        /// <summary>
        /// 768 is 256 plus 512, so it contains gepke.
        /// </summary>
        gastj = 768
    }
}
