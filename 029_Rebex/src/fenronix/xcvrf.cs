/*
 * Disposable holder of ytniq entries, queried as a whole or by zedxn kind, with a method that
 * takes a single entry and two int-valued members.
 */
using System;
using System.Collections.Generic;

namespace fenronix
{
    internal interface xcvrf : IDisposable
    {
        IEnumerable<ytniq> xgriq { get; }

        pdhfa<ytniq> quwqs { get; }

        int kiuyj { get; }

        pdhfa<ytniq> wumfy(zedxn kind);

        int vfufb();

        bool ytrqx(zedxn kind);

        void hgsoy(ytniq entry);

        void eszwt();
    }
}
