/*
 * Writes TLS wire values to a PacketStream: a 24-bit integer as three single bytes, and a byte
 * view as raw data.
 */
using System;
using Rebex.IO;
using Rebex.Net.Misc;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
    /// <summary>
    ///     <see cref="PacketStream"/> extensions methods.
    /// </summary>
    internal static class PacketStreamExtensions
    {
        public static void WriteUint24(this PacketStream packetStream, UInt24 value)
        {
            // big-endian format
            packetStream.Write(value.Byte2);
            // Byte2 is written first to give the big-endian order stated above.
            packetStream.Write(value.Byte1);
            packetStream.Write(value.Byte0);
        }

        public static void WriteArrayView(this PacketStream packetStream, ArrayView<byte> arrayView)
        {
            if (arrayView.IsEmpty)
            {
                return;   // nothing to write
            }

            // A non-contiguous view is written by recursing into each subview in order, so the
            // bytes come out in view order without first being copied into one array.
            if (arrayView.IsContiguous)
            {
                packetStream.WriteData(arrayView.Array, arrayView.Offset, arrayView.Count);
            }
            else
            {
                foreach (var subview in arrayView.SubViews)
                {
                    WriteArrayView(packetStream, subview);
                }
            }
        }
    }
}
