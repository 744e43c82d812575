/*
 * Keeps the parameters for opening a file through swpot.rgovb and opens it either at construction
 * or on first request, or it wraps a stream that is already open. GetStream caches the opened
 * stream so later calls return the same instance, and Close closes it only if one was opened.
 */
using System.IO;

namespace idwzl
{
    internal class FileStreamSource
    {
        readonly FileMode mode;
        readonly FileAccess access;
        readonly FileShare share;
        readonly string path;
        readonly long offset;
        Stream stream;
        swpot.argap options;

        Stream OpenStream()
        {
            Stream fileStream = swpot.rgovb(path, mode, access, share, options);
            try
            {
                if (offset > 0L)
                {
                    // The seek is relative to the position the newly opened stream reports, and it
                    // is skipped when offset is zero or negative.
                    fileStream.Seek(offset, SeekOrigin.Current);
                }

            }
            catch
            {
                // If the seek fails, the freshly opened stream is closed before the exception is
                // rethrown.
                fileStream.Close();
                throw;
            }

            return fileStream;
        }

        public FileStreamSource(string path, FileMode mode, FileAccess access, FileShare share, long offset, bool lazy, swpot.argap options)
        {
            this.options = options;
            this.mode = mode;
            this.access = access;
            this.share = share;
            this.path = path;
            this.offset = offset;
            if (!lazy)
            {
                stream = OpenStream();
            }
        }

        public FileStreamSource(Stream stream)
        {
            this.stream = stream;
        }

        public Stream GetStream()
        {
            if (stream == null)
            {
                stream = OpenStream();
            }
            return stream;
        }

        public void Close()
        {
            if (stream != null)
            {
                stream.Close();
            }
        }
    }
}
