/*
 * Extension methods on the lkhtd reader that pull values out of it: a three-part fenzl, fixed-size
 * byte blocks, counted or length-bounded item sequences, and text. Methods that consume input move
 * through douit, naoop, nkhnp or the item delegates. vetyk, lwvvr and bvrri instead return slices
 * of the eduxf buffer positioned relative to lmsgk, without calling nkhnp.
 */
using System;
using Rebex.Net.Tls13;

namespace przdo {

    internal static class bxosv {
        public static fenzl qcysh(
            this lkhtd rp)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            // The three douit calls run in order: the first goes to hi, the second to low, and the
            // third is read inside the constructor call, so fenzl receives them as (third, second,
            // first).
            byte hi  = rp.douit ();
            var  low = rp.douit ();

            return new fenzl (rp.douit (), low, hi);
        }

        public static grzng<byte> ctyay(
            this lkhtd rp,
            int        cb)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));

            // A zero count returns the shared uhjzh.tsafh array without touching the reader, and
            // any other count is handed to naoop.
            byte[] data = (cb == 0) ? uhjzh.tsafh : rp.naoop (cb);
            return data;
        }

        public static TItem[] wbqqn<TItem>(
            this lkhtd                 rp,
            System.Func <lkhtd, TItem> generateItem,
            int                        itemCount)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            if (itemCount < 0)
                throw new ArgumentOutOfRangeException (global::gp.he(62918));

            // Each item comes from calling generateItem on the same reader, so items are read in
            // order, and an itemCount of 0 yields an empty array.
            var items = new TItem[itemCount];
            for (var n = 0; n < itemCount; n++) {
                items[n] = generateItem (rp);
            }
            return items;
        }

        public static bool dleed(
            this lkhtd rp)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            return rp.lmsgk == rp.graen;
        }

        public static string xwesg(
            this lkhtd rp,
            int        cb)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            if (cb < 0)
                throw new ArgumentOutOfRangeException (global::gp.he(62935));
            // graen - lmsgk is the span left. For example, with lmsgk 4 and graen 10, a cb of 7
            // throws while a cb of 6 reads to the end.
            if (cb > rp.graen - rp.lmsgk)
                throw new yrszp (global::gp.he(62766));

            // Decoding uses the position from before nkhnp advances it: with bakor 10, lmsgk 4 and
            // cb 3, it decodes buffer bytes 14 to 16.
            var buffer = rp.eduxf ().ceglz ();
            var result = qhzro.evpra.GetString (buffer.rnckr, buffer.bakor + rp.lmsgk, cb);
            rp.nkhnp (cb);

            return result;
        }

        public static grzng<byte> vetyk(
            this lkhtd rp)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            return rp.eduxf ().ayhoj 
                (rp.lmsgk);
        }

        public static grzng<byte> lwvvr(
            this lkhtd rp,
            int        offset,
            int        count)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            return rp.eduxf ().lysbn 
                (rp.lmsgk + offset, count);
        }

        public static grzng<byte> bvrri(
            this lkhtd rp,
            int        offset)
        {
            if (rp is null)
                throw new ArgumentNullException (global::gp.he(62927));
            return rp.eduxf ().ayhoj 
                (rp.lmsgk + offset);
        }

        public static grzng<TItem> nfial<TItem>(
            this       lkhtd rp,
            System.Func <lkhtd, TItem> generateItem,
            int                               totalLength)
        {
            // maxLength sums the bytes each item consumed, measured as the change in lmsgk around
            // generateItem, and a totalLength of 0 or less skips the loop and gives an empty
            // result.
            var maxLength = 0;
            var ownedBytes = iqqoe.pjaue <TItem>(8);
            while (maxLength < totalLength) {
                var startPosition = rp.lmsgk;
                var item = generateItem.Invoke (rp);
                ownedBytes.tokew (item);

                var bytesConsumed = rp.lmsgk - startPosition;
                maxLength += bytesConsumed;
            }
            // Overshooting means an item crossed the boundary: for a totalLength of 6, items of 4
            // and 4 bytes sum to 8 and throw, while items of 2 and 4 stop exactly at 6.
            if (maxLength > totalLength)
                throw new Tls13SyntaxException (global::gp.he(62769));

            return (grzng<TItem>)
                (ovcec.nyrfv ? ownedBytes.gogzz () : ownedBytes.sufcd ());
        }
    }
}
