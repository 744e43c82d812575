/*
 * Adapts a synchronous IFile to the asynchronous ICoreFile and ICoreItem interfaces. Each call
 * runs right away on the wrapped file, and the returned task is already completed or carries the
 * read count.
 */
namespace Forge.Interceptor
{
    /// <summary>
    /// A wrapper for <see cref="IFile"/> to <see cref="ICoreFile"/> interface.
    /// </summary>
    internal class CoreFile : ICoreFile, ICoreItem
    {
        private readonly IFile file;

        private CoreFile(IFile file)
        {
            this.file = file;
        }

        /// <summary>
        /// An object that already implements ICoreFile is returned as it is, so a core file is
        /// never wrapped twice. Only other files get a new wrapper.
        /// </summary>
        public static ICoreFile FromFile(IFile file)
        {
            var coreFile = file as ICoreFile;
            return coreFile ?? new CoreFile(file);
        }

        /// <summary>
        /// The cast needs the wrapped file to also implement IFilesystemItem; otherwise it throws
        /// InvalidCastException before any flush.
        /// </summary>
        AsyncTask ICoreItem.FlushAsync(bool force)
        {
            ((IFilesystemItem)this.file).Flush(force);
            return AsyncTaskHelper.Completed;
        }

        void ICoreItem.SetItemInfo(FileEntry item)
        {
            ((IFilesystemItem)this.file).SetItemInfo(item);
        }

        AsyncTask ICoreFile.CloseAsync()
        {
            this.file.Close();
            return AsyncTaskHelper.Completed;
        }

        long ICoreFile.Seek(FileSeekOrigin origin, long offset)
        {
            return this.file.Seek(origin, offset);
        }

        /// <summary>
        /// An exception from Read is thrown directly to the caller rather than being stored in the
        /// returned task.
        /// </summary>
        AsyncTask<int> ICoreFile.ReadAsync(byte[] buffer, int offset, int count)
        {
            int num = this.file.Read(buffer, offset, count);
            return AsyncTaskHelper.FromResult<int>(num);
        }

        AsyncTask ICoreFile.WriteAsync(byte[] buffer, int offset, int count)
        {
            this.file.Write(buffer, offset, count);
            return AsyncTaskHelper.Completed;
        }
    }
}
