/*
 * Pairs two bswza values: the first becomes the editable kzukv of the ppzjo base, and the second
 * is kept read-only as njlmy, in the form abzuf.jkvmh returns.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class drkbe : ppzjo
    {
        internal drkbe(Tuple<bswza, bswza> original) : base(original.Item1)
        {
            if (original == null)
            {
                throw new ArgumentNullException(nameof(original));
            }
            this.original = original;
            njlmy = abzuf.jkvmh<otmvj>(original.Item2);
        }
        public otmvj njlmy
        {
            get
            {
                return targetItem;
            }
            private set
            {
                targetItem = value;
            }
        }
        /// <summary>
        /// The second element comes from original.Item2 rather than njlmy, so it always reflects
        /// the value given at construction, while the first tracks any later assignment to kzukv.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(Tuple.Create(mcrzq.ylljs(kzukv), original.Item2));
        }
        private readonly Tuple<bswza, bswza> original;
        private otmvj targetItem;
    }
}
