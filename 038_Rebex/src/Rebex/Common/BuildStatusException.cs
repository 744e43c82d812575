namespace Rebex.Common
{
    using System;

    /// <summary>
    /// Both constructors keep the wrapped failure as InnerException; the one-argument form throws
    /// NullReferenceException on null, since it reads inner.Message.
    /// </summary>
    internal class BuildStatusException : Exception
    {
        /// <summary>
        /// Initializes a new <see cref="BuildStatusException"/>.
        /// </summary>
        public BuildStatusException(Exception inner) : this(inner.Message, inner)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="BuildStatusException"/>.
        /// </summary>
        public BuildStatusException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
