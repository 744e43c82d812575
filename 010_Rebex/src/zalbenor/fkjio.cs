namespace zalbenor
{
    /// <summary>
    /// Mounted directory holds information about mounted directories.
    /// </summary>
    internal interface fkjio
    {
        /// <summary>
        /// Gets the path of mounted directory.
        /// </summary>
        xtsqy iuaih();

        /// <summary>
        /// Gets the data container, which holds the contents of this virtual directory.
        /// </summary>
        ygclz dqcsy { get; }

        /// <summary>
        /// The mounted directory itself.
        /// </summary>
        bswza vwfuz();

        /// <summary>
        /// Parent of the mounted directory.
        /// </summary>
        bswza pkltd();
    }
}
