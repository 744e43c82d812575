namespace gnyis
{
    /// <summary>
    /// GetByte and Length give random access without building the whole array.
    /// </summary>
    internal interface IContainerBuilder
    {
        byte[] ToArray();

        // fills the incoming stream by the generated resulting container
        void WriteTo(System.IO.Stream output);

        byte GetByte(long index);

        long Length { get; }
    }
}
