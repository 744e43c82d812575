/*
 * Holds a name and a bswza. The jkvmh form of the bswza is kept read-only as kklio, and callers
 * assign a replacement through zynro. iaolm pairs the name with mcrzq.ylljs of that replacement.
 */
using System;
using System.IO;
namespace zalbenor
{
    public class fiocv : hwchh
    {
        internal fiocv(Tuple<string, bswza> original)
        {
            if (original == null)
            {
                throw new ArgumentNullException(nameof(original));
            }
            this.original = original;
            jojmn = original.Item1;
            kklio = abzuf.jkvmh<otmvj>(original.Item2);
            newItem = null;
        }
        /// <summary>
        /// Takes the name from the item's own oqusw, so both constructors end in the same state.
        /// </summary>
        internal fiocv(bswza item) : this(Tuple.Create(item.oqusw, item))
        {
        }
        public otmvj kklio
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
        public otmvj zynro
        {
            get
            {
                return newItem;
            }
            // Every assignment, null included, calls moxvh after storing the value.
            set
            {
                newItem = value;
                moxvh();
            }
        }
        public string jojmn
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }
        /// <summary>
        /// Reads zynro, not kklio, so until a replacement is assigned, the null set in the
        /// constructor is what reaches mcrzq.ylljs.
        /// </summary>
        internal override hwchh.yqmeu iaolm()
        {
            return hwchh.yqmeu.qcapc(Tuple.Create(jojmn, mcrzq.ylljs(zynro)));
        }
        private readonly Tuple<string, bswza> original;
        private otmvj newItem;
        private otmvj item;
        private string name;
    }
}
