using Networking;
using System;
using System.Net.Security;
using System.Net.Sockets;

namespace Networking
{
	/// <summary>Represents a network related error.</summary>
    public abstract class NetworkException : Exception
    {
		/// <summary>
		/// The cast selects the two-argument constructor, leaving no inner exception.
		/// </summary>
		public NetworkException(string message) : this(message, (Exception)null)
		{
		}

		public NetworkException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
		
        /// <summary>Gets or sets the type of the connection error.</summary>
        public NetworkErrorStatus Status
        {
            get
            {
                // A missing key reads as null here, so the type check below also covers an unset
                // status; a stored value of any other type is reported as Unknown too.
                object obj = Data[global::StringTable.Get(29752)];
                if (obj is NetworkErrorStatus)
                {
                    return (NetworkErrorStatus)obj;
                }
                return NetworkErrorStatus.Unknown;
            }
            protected set
			{
				Data[global::StringTable.Get(29752)] = value;
            }
        }

        /// <summary>Gets or sets the last response status code as reported by peer or proxy.</summary>
        public string StatusCode
        {
            get
            {
                // Yields null when nothing was stored under this key or the stored value is not a
                // string.
                return Data[global::StringTable.Get(29697)] as string;
            }
            protected set
			{
				Data[global::StringTable.Get(29697)] = value;
            }
        }

        /// <summary>Gets or sets the last response status description, as reported by peer or proxy.</summary>
        public string StatusDescription
        {
            get
            {
                return Data[global::StringTable.Get(29708)] as string;
            }
            protected set
			{
				Data[global::StringTable.Get(29708)] = value;
            }
        }
    }
}
