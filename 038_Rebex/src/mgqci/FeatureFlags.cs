/*
 * Bit flags with one bit per feature, so features combine with bitwise OR.
 */
using System;

namespace mgqci
{
    [Flags]
    internal enum FeatureFlags
    {
        Feature1 = 0x01,
        Feature2 = 0x02,
        Feature3 = 0x04,
        Feature4 = 0x08,
        Feature5 = 0x10,
        Feature6 = 0x20,
        Feature7 = 0x40,
        /// <summary>
        /// Defaults sets every listed feature bit except Feature5 (0x10):
        /// 0x01+0x02+0x04+0x08+0x20+0x40 gives 0x6F.
        /// </summary>
        Defaults = Feature1 | Feature2 | Feature3 | Feature4 | Feature6 | Feature7
    }
}
