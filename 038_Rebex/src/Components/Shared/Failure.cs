/*
 * An exception type with no members of its own; each constructor forwards to the matching
 * Exception constructor.
 */
namespace Components.Shared
{
    using System;

    class Failure : Exception
    {
        public Failure()
        {
        }

        public Failure(string message)
        : base(message)
        {
        }

        /// <summary>
        /// The base constructor keeps the causing exception as InnerException.
        /// </summary>
        public Failure(string message, Exception innerException)
        : base(message, innerException)
        {
        }
    }
}
