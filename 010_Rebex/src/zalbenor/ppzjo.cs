/*
 * Base for entries that carry one editable otmvj. The constructor fills kzukv from abzuf.jkvmh of
 * the given bswza, and iaolm wraps mcrzq.ylljs of the current value.
 */
using System;
namespace zalbenor
{
    public class ppzjo : hwchh
    {
        internal ppzjo(bswza original)
        {
            if (original == null)
            {
                throw new ArgumentNullException(nameof(original));
            }
            this.original = original;
            item = abzuf.jkvmh<otmvj>(original);
        }
        public otmvj kzukv
        {
            get
            {
                return item;
            }
            // Each assignment calls moxvh, even when the same value is stored again; the
            // constructor writes the field directly and skips it.
            set
            {
                item = value;
                moxvh();
            }
        }
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(mcrzq.ylljs(kzukv));
        }
        private readonly bswza original;
        private otmvj item;
    }
}
