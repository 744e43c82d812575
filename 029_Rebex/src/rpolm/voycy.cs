/*
 * A disposable set of hizgf items, queried and changed through gfioe and hizgf.
 */
using System;
using System.Collections.Generic;

namespace rpolm
{
    internal interface voycy : IDisposable
    {
        /// <summary>
        /// Exposed both as IEnumerable and as paukb, plus an int count-like property.
        /// </summary>
        IEnumerable<hizgf> yuedu { get; }
        paukb<hizgf> bztpy { get; }
        int lsxwe { get; }

        paukb<hizgf> huhxn(gfioe p0);
        int yojds();
        bool tptnj(gfioe p0);
        void rrfnz(hizgf p0);
        /// <summary>
        /// vturv takes no arguments, unlike the other mutators.
        /// </summary>
        void vturv();
    }
}
