namespace gnyis
{
    /// <summary>
    ///     Stream representation on the underlying implementation side.
    /// </summary>
    internal interface IFileHandle : upsed
    {
        /// <summary>
        /// Seek returns the new position. It takes the origin first and the offset second, which is
        /// the reverse of Stream.Seek.
        /// </summary>
        long Length { get; }

        int Read(byte[] buffer, int offset, int count);

        void Write(byte[] buffer, int offset, int count);

        long Seek(StreamSeekOrigin origin, long offset);

        void Flush();
    }
}
