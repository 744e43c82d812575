/*
 * Extends vwbyg, whose sqwoh receives a yncqq, and adds read-only state.
 */
using System.Collections.Generic;

namespace rpolm
{
    internal interface lxgwy : vwbyg
    {
        uuung qhoqk { get; }
        jzzml ktsub { get; }
        stjwp zuuyo { get; }
        bool udagy { get; }
        iqizc<byte> aqoyd { get; }
        /// <summary>
        /// Returns a mutable List, so callers can change the contents in place.
        /// </summary>
        List<cbrqz> basrn { get; }
    }
}
