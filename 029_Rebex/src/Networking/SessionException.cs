/*
 * An abstract exception base that stores its status, description and details in the inherited Data
 * dictionary under keys looked up from StringResources. Derived classes set these through
 * protected setters.
 */
using System;

namespace Networking
{
    public abstract class SessionException : Exception
    {
        public SessionException(string message) : this(message, null)
        {
        }

        public SessionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ExceptionStatus Status
        {
            get
            {
                // Returns Unknown when the entry is missing or holds a value of another type.
                if (Data[StringResources.Get(2132)] is ExceptionStatus n)
                {
                    return n;
                }

                return ExceptionStatus.Unknown;
            }

            protected set => Data[StringResources.Get(2132)] = value;
        }

        public string Description
        {
            // Yields null if the entry is missing or is not a string.
            get => Data[StringResources.Get(2131)] as string;
            protected set => Data[StringResources.Get(2131)] = value;
        }

        public string Details
        {
            get => Data[StringResources.Get(2976)] as string;
            protected set => Data[StringResources.Get(2976)] = value;
        }
    }
}
