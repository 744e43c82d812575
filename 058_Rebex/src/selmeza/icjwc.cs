/*
 * Holds an xkkea buffer of fixed capacity. lzpth appends data through niaei.zbxbi, which throws
 * when the data exceeds fkvcq.
 */
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.IO.Pipes;
using System.Runtime.Versioning;

namespace selmeza
{
    public class icjwc
    {
        private readonly xkkea buffer;

        public icjwc(int capacity)
        {
            buffer = new xkkea(capacity);
        }

        public void lzpth(Span<byte> data)
        {
            buffer.zbxbi(data);
        }
    }
}
