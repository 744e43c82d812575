/*
 * Wraps a stream to add exact reads, moving a byte range to another offset in the same stream, and
 * shrinking that falls back to rewriting the file when the wrapped stream's SetLength throws
 * NotSupportedException. MoveData and the SetLength fallback share one lazily allocated
 * copyBuffer, which FillBuffer fills through ReadExactly. Each move chunk is read from the source
 * offset, written at the target offset, and reported to the optional progress object. In the
 * fallback, the kept prefix is copied to a temporary file, the files are swapped, and the
 * internals of the existing FileStream are exchanged with those of a reopened one.
 */
using System;
using System.IO;
using System.Reflection;

namespace jikdl
{
    internal abstract class RandomAccessStream : nqzeo
    {
        /// <summary>
        /// One MiB is the largest chunk copied per read/write step.
        /// </summary>
        private const int BufferSize = 1048576;

        /// <summary>
        /// Reallocated whenever it is null or shorter than BufferSize, so callers must run that
        /// check before FillBuffer.
        /// </summary>
        protected byte[] copyBuffer;

        protected RandomAccessStream(Stream stream, bool leaveOpen) : base(stream, leaveOpen)
        {
        }

        public virtual long Remaining
        {
            get
            {
                // For example, Length 100 and Position 30 give 70.
                return Length - Position;
            }
        }

        public int ReadBlock(byte[] buffer, int offset, int count)
        {
            return anebi.uqskl(this, buffer, offset, count);
        }

        /// <summary>
        /// Reads into the start of copyBuffer; count must not exceed its length.
        /// </summary>
        protected void FillBuffer(int count)
        {
            ReadExactly(copyBuffer, 0, count);
        }

        public void ReadExactly(byte[] buffer, int offset, int count)
        {
            // A short result from ReadBlock is treated as end of stream, so callers get either all
            // bytes or an exception.
            if (ReadBlock(buffer, offset, count) != count)
            {
                throw new EndOfStreamException("Unable to read beyond the end of the stream.");
            }
        }

        public void MoveData<T>(qogzi<T> progress, T state, long sourceOffset, long targetOffset, long length)
        {
            do
            {
                // A zero length, or equal offsets, leaves the stream and progress untouched.
                if (length == 0L)
                {
                    break;
                }
                if (copyBuffer == null || copyBuffer.Length < BufferSize)
                {
                    copyBuffer = new byte[BufferSize];
                }
                // Source 0, target 10, length 30 overlap, so a forward copy would overwrite bytes
                // 10..29 before reading them; the copy runs from the tail instead. Source 0,
                // target 40, length 30 does not overlap and copies forward.
                if (sourceOffset < targetOffset)
                {
                    if (sourceOffset + length <= targetOffset)
                    {
                        MoveForward(progress, state, sourceOffset, targetOffset, length);
                    }
                    else
                    {
                        MoveBackward(progress, state, sourceOffset, targetOffset, length);
                    }
                }
                else if (sourceOffset > targetOffset)
                {
                    // Writes land before the reads still pending, so a forward copy never clobbers
                    // unread source bytes.
                    MoveForward(progress, state, sourceOffset, targetOffset, length);
                }
            }
            while (false);
        }

        private void MoveBackward<T>(qogzi<T> progress, T state, long sourceOffset, long targetOffset, long length)
        {
            do
            {
                // Chunks are taken from the end: a length of 2.5 MiB copies 1 MiB at 1.5 MiB, then
                // 1 MiB at 0.5 MiB, then 0.5 MiB at 0.
                int num = length > copyBuffer.Length ? copyBuffer.Length : (int)length;
                length -= num;
                Seek(sourceOffset + length, SeekOrigin.Begin);
                FillBuffer(num);
                Seek(targetOffset + length, SeekOrigin.Begin);
                Write(copyBuffer, 0, num);
                // Progress receives the bytes of each chunk, not a running total.
                progress?.xjcmn(state, num);
            }
            while (length > 0L);
        }

        private void MoveForward<T>(qogzi<T> progress, T state, long sourceOffset, long targetOffset, long length)
        {
            long num = 0L;
            while (true)
            {
                // Chunk size is the smaller of the bytes left and the buffer size.
                int num2 = ((length - num >= copyBuffer.Length) ? copyBuffer.Length : ((int)(length - num)));
                Seek(sourceOffset + num, SeekOrigin.Begin);
                FillBuffer(num2);
                Seek(targetOffset + num, SeekOrigin.Begin);
                Write(copyBuffer, 0, num2);
                num += num2;
                progress?.xjcmn(state, num2);
                if (num >= length)
                {
                    break;
                }
            }
        }

        public override void SetLength(long value)
        {
            try
            {
                // Calls the base only when the length actually changes; Flush still runs.
                if (value != Length)
                {
                    base.SetLength(value);
                }
            }
            catch (NotSupportedException)
            {
                FileStream fileStream = szmth as FileStream;
                // The fallback handles only a FileStream being shortened; any other case rethrows.
                if ((object)fileStream != null && value < Length)
                {
                    // The saved position is clamped to the new length.
                    long num = ((fileStream.Position <= value) ? fileStream.Position : value);
                    string name = fileStream.Name;
                    string text = wzqcp.bgyir("{0}.{1}.tmp", name, Guid.NewGuid());
                    string text2 = wzqcp.bgyir("{0}.{1}.tmp", name, Guid.NewGuid());
                    try
                    {
                        // Each probe open succeeds only if the existing handle allows that
                        // sharing, so fileShare reproduces the current share mode for the reopened
                        // file.
                        FileShare fileShare = FileShare.None;
                        try
                        {
                            using (File.Open(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                fileShare |= FileShare.Read;
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        catch (IOException)
                        {
                        }
                        try
                        {
                            using (File.Open(name, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                            {
                                fileShare |= FileShare.Write;
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        catch (IOException)
                        {
                        }
                        using (FileStream destination = File.Open(text, FileMode.Create))
                        {
                            if (copyBuffer == null || copyBuffer.Length < BufferSize)
                            {
                                copyBuffer = new byte[BufferSize];
                            }
                            // Flushes so buffered writes reach the file before the prefix is
                            // copied.
                            fileStream.Position = 0L;
                            fileStream.Flush();
                            while (value > 0)
                            {
                                int num2 = ((value >= copyBuffer.Length) ? copyBuffer.Length : ((int)value));
                                num2 = fileStream.Read(copyBuffer, 0, num2);
                                destination.Write(copyBuffer, 0, num2);
                                value -= num2;
                            }
                        }
                        // Closes the handle through FileStream's non-public Dispose(bool) so the
                        // file can be renamed.
                        typeof(FileStream).GetMethod("Dispose", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fileStream, new object[1] { true });
                        // The original is moved aside first, so it can be restored if placing the
                        // new file fails.
                        File.Move(name, text2);
                        File.Move(text, name);
                        File.Delete(text2);
                        using (FileStream fileStream2 = File.Open(name, FileMode.Open, FileAccess.ReadWrite, fileShare))
                        {
                            // Swapping every instance field makes the caller's FileStream own the
                            // new handle, while the using block disposes the closed state it gave
                            // up.
                            FieldInfo[] fields = typeof(FileStream).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            foreach (FieldInfo fieldInfo in fields)
                            {
                                object value2 = fieldInfo.GetValue(fileStream);
                                fieldInfo.SetValue(fileStream, fieldInfo.GetValue(fileStream2));
                                fieldInfo.SetValue(fileStream2, value2);
                            }
                        }
                        fileStream.Position = num;
                        fileStream.Flush();
                        return;
                    }
                    catch
                    {
                        // Cleanup restores the original file if it was moved but not replaced,
                        // then removes temporary files.
                        if (File.Exists(text2))
                        {
                            if (!File.Exists(name))
                            {
                                File.Move(text2, name);
                            }
                            File.Delete(text2);
                        }
                        if (File.Exists(text))
                        {
                            File.Delete(text);
                        }
                    }
                }
                // Failure of the fallback surfaces as the original NotSupportedException.
                throw;
            }
            Flush();
        }
    }
}
