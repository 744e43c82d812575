/*
 * Abstract exception base that keeps a status, a code and details in the exception's Data
 * dictionary under keys from go.hd, not in fields; derived classes fill them through the protected
 * setters.
 */
using System;

namespace cnfbi
{
    public abstract class StatusException : Exception
    {
        public StatusException(string message) : this(message, null)
        {
        }

        public StatusException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public gwsmm Status
        {
            get
            {
                // Falls back to gwsmm.xbgrb when the entry is missing or is not a gwsmm.
                return Data[go.hd(576)] is gwsmm status ? status : gwsmm.xbgrb;
            }
            protected set
            {
                Data[go.hd(576)] = value;
            }
        }

        public string Code
        {
            get
            {
                // Gives null when the entry is missing or not a string.
                return Data[go.hd(591)] as string;
            }
            protected set
            {
                Data[go.hd(591)] = value;
            }
        }

        public string Details
        {
            get
            {
                return Data[go.hd(636)] as string;
            }
            protected set
            {
                Data[go.hd(636)] = value;
            }
        }
    }
}
