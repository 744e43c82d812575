/*
 * Wraps a bswza together with an mrmha setting. The jkvmh form of the bswza is kept read-only as
 * ebdgl, and zdmfd holds a replacement that callers assign. iaolm pairs ylljs of that replacement
 * with the original setting.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class flwln : hwchh
    {
        internal flwln(Tuple<bswza, mrmha> original)
        {
            this.original = original;
            sxugk = this.original.Item2;
            ebdgl = abzuf.jkvmh<otmvj>(original.Item1);
            newItem = null;
        }
        public otmvj ebdgl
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
        public mrmha sxugk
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
        public otmvj zdmfd
        {
            get
            {
                return newItem;
            }
            // Every assignment, null included, stores the value and then calls moxvh; the getter
            // has no side effect.
            set
            {
                newItem = value;
                moxvh();
            }
        }
        /// <summary>
        /// sxugk and original.Item2 are the same reference, because only the constructor sets
        /// sxugk. The result carries the replacement zdmfd, not ebdgl, so it is null until one is
        /// assigned.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(Tuple.Create(mcrzq.ylljs(zdmfd), original.Item2));
        }
        private readonly Tuple<bswza, mrmha> original;
        private otmvj newItem;
        private otmvj item;
        private mrmha setting;
    }
}
