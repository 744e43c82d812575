/*
 * Reads bytes, byte-sized enums and 16-bit values from a pehzp<byte> buffer that is refilled from
 * an eqafg source. The async methods first await FillAsync, which keeps pulling from the source
 * until enough bytes are buffered, and then run the matching synchronous reader in a continuation.
 * The synchronous readers assume the bytes are already buffered. They look at the data, check or
 * convert it, and only then release it with efbbc, so a failed check leaves the byte in the
 * buffer.
 */
using System;
using Rebex;

namespace przdo
{
    internal class BufferedByteReader
    {
        private readonly eqafg source;
        private pehzp<byte> inputBuffer;
        public BufferedByteReader(pehzp<byte> buffer, eqafg source)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(bg.ck(22345));
            }

            InputBuffer = buffer;
            if (source == null)
            {
                throw new ArgumentNullException(bg.ck(23015));
            }

            this.source = source;
        }
        public pehzp<byte> InputBuffer
        {
            get
            {
                return inputBuffer;
            }
            private set
            {
                inputBuffer = value;
            }
        }
        public async System.Threading.Tasks.Task FillAsync(int count)
        {
            // A request larger than InputBuffer.rgevi is rejected before any reading.
            if (count > InputBuffer.rgevi)
            {
                throw new ArgumentOutOfRangeException(bg.ck(20737), bg.ck(18014));
            }

            // Each pass awaits one sotlo call fed from source.eizmr, and the loop ends once xscod
            // reaches count; if enough is already buffered, nothing is read. ConfigureAwait(false)
            // keeps the continuation off the caller's synchronization context.
            while (InputBuffer.xscod < count)
            {
                await InputBuffer.sotlo(new ounyi<byte>(source.eizmr)).ConfigureAwait(continueOnCapturedContext: false);
            }
        }
        public byte ReadExpected(byte expected, string message = null)
        {
            byte b = InputBuffer.hdkdh(1)[0];
            if (expected != b)
            {
                // The default message holds both the expected and the actual byte, each formatted
                // with the same format string; a message from the caller replaces it entirely.
                throw new jrnic(message ?? (bg.ck(23023) + expected.ToString(bg.ck(22967)) + bg.ck(22970) + b.ToString(bg.ck(22967)) + bg.ck(22393)));
            }

            InputBuffer.efbbc(1);
            return expected;
        }
        public byte ReadMatching(Predicate<byte> predicate, string message = null)
        {
            byte b = InputBuffer.hdkdh(1)[0];
            if (!predicate(b))
            {
                throw new jrnic(message ?? bg.ck(22947));
            }

            InputBuffer.efbbc(1);
            return b;
        }
        public System.Threading.Tasks.Task<T> ReadAsync<T>(int count, Func<ArrayView<byte>, T> reader)
        {
            // The continuation is started through ContinueWith once FillAsync finishes, and its
            // return value becomes the task's result.
            return FillAsync(count).ContinueWith(delegate
            {
                return Read(count, reader);
            });
        }
        public T Read<T>(int count, Func<ArrayView<byte>, T> reader)
        {
            T result = default(T);
            // The callback gets the buffered data as an ArrayView, stores the reader's result in
            // the captured local and returns count to emrlp.
            InputBuffer.emrlp((System.ArraySegment<byte> segment) =>
            {
                result = reader((ArrayView<byte>)segment);
                return count;
            });
            return result;
        }
        public System.Threading.Tasks.Task<byte[]> ReadBytesAsync(int count)
        {
            return FillAsync(count).ContinueWith(delegate
            {
                return ReadBytes(count);
            });
        }
        public byte[] ReadBytes(int count)
        {
            System.ArraySegment<byte> s = InputBuffer.yuqjz(count);
            // The returned array is a copy and does not share storage with the buffer.
            byte[] array = new byte[count];
            System.Array.Copy(s.Array, s.Offset, array, 0, count);
            InputBuffer.efbbc(count);
            return array;
        }
        public T ReadEnum<T>()
        {
            // Only enums backed by byte are accepted, since exactly one byte is read;
            // Enum.ToObject does not check that the value is a defined member.
            if (Enum.GetUnderlyingType(typeof(T)) != typeof(byte))
            {
                throw new NotSupportedException();
            }

            ArrayView<byte> data = InputBuffer.hdkdh(1);
            T result = (T)Enum.ToObject(typeof(T), data[0]);
            InputBuffer.efbbc(1);
            return result;
        }
        public System.Threading.Tasks.Task<T> ReadEnumAsync<T>()
        {
            // The underlying-type check runs before any filling, so an unsupported T throws at
            // once rather than giving a faulted task.
            if (!(Enum.GetUnderlyingType(typeof(T)) != typeof(byte)))
            {
                return FillAsync(1).ContinueWith((System.Threading.Tasks.Task task) => ReadEnum<T>());
            }

            throw new NotSupportedException();
        }
        public System.Threading.Tasks.Task<ushort> ReadUInt16Async()
        {
            return FillAsync(2).ContinueWith((System.Threading.Tasks.Task task) => ReadUInt16());
        }
        public ushort ReadUInt16()
        {
            System.ArraySegment<byte> segment = InputBuffer.yuqjz(2);
            // mzwzo.fprub builds the value from the two bytes at segment.Offset in the segment's
            // backing array; both bytes are released only after it returns.
            ushort result = mzwzo.fprub(segment.Array, segment.Offset);
            InputBuffer.efbbc(2);
            return result;
        }
        public System.Threading.Tasks.Task<byte> ReadByteAsync()
        {
            return FillAsync(1).ContinueWith((System.Threading.Tasks.Task task) => ReadByte());
        }
        public byte ReadByte()
        {
            byte result = InputBuffer.hdkdh(1)[0];
            InputBuffer.efbbc(1);
            return result;
        }
    }

}
