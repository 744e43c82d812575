/*
 * An exception type derived from Rebex's FileSystemException, whose message, inner-exception and
 * serialization constructors pass their arguments straight to the base class.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace vfowy
{
    using System;

    /// <summary>
    /// Together with the protected constructor, this lets instances be serialized along with their
    /// base data.
    /// </summary>
    [Serializable]
    internal class hqwov : FileSystemException
    {
        public hqwov()
        {
        }

        public hqwov(string message)
            : base(message)
        {
        }

        public hqwov(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected hqwov(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
