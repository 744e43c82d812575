/*
 * Wraps a bswza together with a udxbu setting. The jkvmh form of the bswza is kept read-only as
 * yadwp, and xjxfe holds a replacement that callers assign. iaolm pairs ylljs of that replacement
 * with the original setting.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class ugmsh : hwchh
    {
        internal ugmsh(Tuple<bswza, udxbu> original)
        {
            this.original = original;
            nbzcg = this.original.Item2;
            yadwp = abzuf.jkvmh<otmvj>(original.Item1);
            newItem = null;
        }
        public otmvj yadwp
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
        public udxbu nbzcg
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
        public otmvj xjxfe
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
        /// nbzcg and original.Item2 are the same reference, because only the constructor sets
        /// nbzcg. The result carries xjxfe, not yadwp, so it is null until a replacement is
        /// assigned.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(Tuple.Create(mcrzq.ylljs(xjxfe), original.Item2));
        }
        private readonly Tuple<bswza, udxbu> original;
        private otmvj newItem;
        private otmvj item;
        private udxbu setting;
    }
}
