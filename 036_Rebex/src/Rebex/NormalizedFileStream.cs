using System.IO ;

namespace Rebex
{
    /// <summary>
    /// <see cref="FileStream"/> that flushes its buffers whenever the position changes.
    /// </summary>
    internal class NormalizedFileStream : FileStream
    {
        #region Construction

        public NormalizedFileStream(string path, FileMode fileMode, FileAccess fileAccess, FileShare shareMode) 
            : base (path, fileMode, fileAccess, shareMode)
        {}

        #endregion

        #region Public members

        /// <summary>
        /// Gets or sets the position of the current stream.
        /// </summary>
        public override long Position
        {
            get { return base.Position; }
            set
            {
                // Every position change flushes the buffers, so buffered reads or writes never
                // carry over to the new offset.
                base.Position = value;
                base.Flush ();
            }
        }

        /// <summary>
        /// Sets the position in the current stream to the specified value.
        /// </summary>
        /// <remarks>
        /// Positions relative to the end of the stream are converted to absolute positions,
        /// and the stream buffers are flushed after seeking.
        /// </remarks>
        public override long Seek(long offset, SeekOrigin origin)
        {
            if (origin == SeekOrigin.End)
            {
                // An offset from the end is turned into an absolute one using the current Length;
                // for example -4 on a 100-byte file seeks to 96.
                offset += this.Length;
                origin = SeekOrigin.Begin;
            }

            offset = base.Seek (offset, origin);
            base.Flush (); // flush the stream buffers
            return offset;
        }

        #endregion
    }
}
