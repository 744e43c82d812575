using System.IO;

namespace qqlck
{
    /// <summary>
    /// Specifies the directive to use when opening a file.
    /// </summary>
    internal enum FileCreationMode
    {
        /// <summary>
        /// Specifies that the operating system should create a new file. If the file already exists, an <see cref="IOException" /> exception is thrown.
        /// </summary>
        CreateNew,

        /// <summary>
        /// Specifies that the operating system should create a new file. If the file already exists, it is overwritten (truncated).
        /// </summary>
        Create,
    }
}
