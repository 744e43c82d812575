/*
 * A disposable contract over wotat items, exposing them as a sequence and as an fkkwp, with
 * integer queries, selector-based lookup and checks, adding one item, and a parameterless action.
 */
using System;
using System.Collections.Generic;

namespace kqsdr
{
    internal interface zbzzj : IDisposable
    {
        System.Collections.Generic.IEnumerable<wotat> nyhwi { get; }

        fkkwp<wotat> ggagl { get; }

        int pdhrj { get; }

        kqsdr.fkkwp<kqsdr.wotat> kcsxs(
            kqsdr.fmknf selector);

        int xjkwk();

        bool qvgzk(
            kqsdr.fmknf selector);

        void fomuq(
            kqsdr.wotat item);

        void kkljp();
    }
}
