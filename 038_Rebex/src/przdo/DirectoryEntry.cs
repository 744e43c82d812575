namespace przdo
{
    using System;

    /// <summary>
    /// Base for entries listed by any file system; subclasses supply size, dates, type flags, name
    /// and path.
    /// </summary>
    public abstract class DirectoryEntry
    {
        public abstract long Length
        {
            get;
        }

        /// <summary>
        /// Gets the date and time of creation.
        /// </summary>
        public DateTime? CreationTime
        {
            get { return this.GetCreationTime(); }
        }

        /// <summary>
        /// Gets the date and time of the last access.
        /// </summary>
        public DateTime? LastAccessTime
        {
            get { return this.GetLastAccessTime(); }
        }

        /// <summary>
        /// Gets the date and time of the last modification.
        /// </summary>
        public DateTime? LastWriteTime
        {
            get { return this.GetLastWriteTime(); }
        }

        /// <summary>
        /// A null return means the date is unknown; comparers and time copying treat null apart
        /// from real values.
        /// </summary>
        protected abstract DateTime? GetCreationTime();
        protected abstract DateTime? GetLastAccessTime();
        protected abstract DateTime? GetLastWriteTime();

        /// <summary>
        /// The three type flags are separate, so an entry may report more than one or none.
        /// </summary>
        public abstract bool IsFile
        {
            get;
        }

        public abstract bool IsDirectory
        {
            get;
        }

        public abstract bool IsSymlink
        {
            get;
        }

        public abstract string Name
        {
            get;
        }

        public abstract string Path
        {
            get;
        }
    }
}
