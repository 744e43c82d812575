/*
 * A Rebex FileSystemException subtype whose three constructors only forward to the base
 * constructors and add no state.
 */
namespace pgdhn
{
    internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {

        public InternalFileSystemException()
        {
        }

        public InternalFileSystemException(
            string message)

            : base(message)
        {
        }

        /// <summary>
        /// innerException may be null.
        /// </summary>
        public InternalFileSystemException(
            string message,
            System.Exception? innerException)

            : base(message, innerException)
        {
        }
    }
}
