/*
 * Wraps a bswza together with a udxbu setting. The jkvmh form of the bswza is kept read-only as
 * lgqgh, and opune holds a replacement that callers assign. iaolm pairs ylljs of that replacement
 * with the original setting.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class gijnc : hwchh
    {
        internal gijnc(Tuple<bswza, udxbu> original)
        {
            this.original = original;
            wnemo = this.original.Item2;
            lgqgh = abzuf.jkvmh<otmvj>(original.Item1);
            newItem = null;
        }
        public otmvj lgqgh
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
        public udxbu wnemo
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
        public otmvj opune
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
        /// wnemo and original.Item2 are the same reference, because only the constructor sets
        /// wnemo. The result carries opune, not lgqgh, so it is null until a replacement is
        /// assigned.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(Tuple.Create(mcrzq.ylljs(opune), original.Item2));
        }
        private readonly Tuple<bswza, udxbu> original;
        private otmvj newItem;
        private otmvj item;
        private udxbu setting;
    }
}
