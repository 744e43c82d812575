/*
 * Wraps a bswza together with a betnd setting. sosbj keeps the jkvmh form of the bswza read-only,
 * and gnrny holds a replacement that callers assign. iaolm reports ylljs of that replacement with
 * the original setting.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class vnahl : hwchh
    {
        internal vnahl(Tuple<bswza, betnd> original)
        {
            this.original = original;
            dugki = this.original.Item2;
            sosbj = abzuf.jkvmh<otmvj>(original.Item1);
            newItem = null;
        }
        public otmvj sosbj
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
        public betnd dugki
        {
            get
            {
                return setting;
            }
            private set
            {
                setting = value;
            }
        }
        public otmvj gnrny
        {
            get
            {
                return newItem;
            }
            // Every assignment, null included, stores the value and then calls moxvh.
            set
            {
                newItem = value;
                moxvh();
            }
        }
        /// <summary>
        /// Builds an hwchh.zyqis directly instead of calling qcapc. Because bxfcr is typed
        /// Tuple&lt;bswza, betnd&gt;, mcrzq.ylljs must return exactly bswza for this tuple to fit.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return new hwchh.zyqis<Tuple<bswza, betnd>>
            {
                bxfcr = Tuple.Create(mcrzq.ylljs(gnrny), original.Item2)
            };
        }
        private readonly Tuple<bswza, betnd> original;
        private otmvj newItem;
        private otmvj item;
        private betnd setting;
    }
}
