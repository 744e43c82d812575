using System;
using System.IO;

namespace vcglw
{
    internal class qwgkh : MemoryStream
    {
        public qwgkh() { }
        public qwgkh(int capacity) : base(capacity) { }

        public byte this[int n]
        {
            get
            {
                // GetBuffer returns the backing array, which may be longer than Length. Callers
                // must keep n below Length to read real data.
                return this.GetBuffer()[n];
            }
        }

        public void nvgmv(int offset)
        {
            if (offset < 0)
                throw new ArgumentException();
            if (offset > this.Length)
                throw new ArgumentException();

            int num = (int)this.Length - offset;
            if (num == 0)
            {
                // When nothing remains, the copy is skipped. SetLength keeps the capacity, and
                // Position is clamped to the new length.
                this.SetLength(0L);
                return;
            }

            byte[] buf = this.GetBuffer();
            Array.Copy(buf, offset, buf, 0, num);
            this.SetLength((long)num);
        }

        public byte[] zpzfy(int offset, int count)
        {
            // Negative offset or count are not rejected here; Array.Copy throws for them instead.
            if (offset + count > this.Length)
                throw new ArgumentException();
            var buffer = this.GetBuffer();
            var res = new byte[count];
            Array.Copy(buffer, offset, res, 0, count);
            return res;
        }

        /// <summary>
        /// The length is reset but the allocated capacity is kept, so the buffer can be reused
        /// without reallocating.
        /// </summary>
        public void ibvle()
        {
            this.SetLength(0L);
        }
    }
}
