/*
 * Copies spans into an xkkea buffer. zyabb asks datzf for a segment, copies as much as fits and
 * releases the segment through wqjbm in every case. zbxbi checks fkvcq first, then writes in up to
 * two pieces, because one segment can be shorter than requested.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.Contracts;

namespace selmeza
{
    public static class niaei
    {

        public static int zyabb(
            this xkkea buffer, Span<byte> data)
        {
            var segment = buffer.datzf(data.Length);
            try
            {
                // With a zero-length segment nothing is written, but the finally block still
                // releases it.
                if (segment.Length == 0) { return 0; }
                if (segment.Length < data.Length) { data = data.Slice(0, segment.Length); }
                data.CopyTo(segment);
                return segment.Length;
            }
            finally { buffer.wqjbm(segment); }
        }

        public static void zbxbi(this xkkea buffer, Span<byte> data)
        {
            if (buffer.fkvcq < data.Length) throw new ArgumentOutOfRangeException();

            int written = buffer.zyabb(data);
            if (written < data.Length)
            {
                var rest = data.Slice(written, data.Length - written);

                // For example, with 10 bytes where the first segment holds 6, the second call must
                // take the remaining 4 or this throws InvalidOperationException.
                if ((written = buffer.zyabb(rest)) != rest.Length) throw new InvalidOperationException();
            }
        }

    }
}
