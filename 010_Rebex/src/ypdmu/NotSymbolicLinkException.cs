using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;
using Rebex.IO.FileSystem;

namespace ypdmu
{
    /// <summary>
    ///  <see cref="NotSymbolicLinkException" />  is thrown on attempt to process as symlink a file, directory or a link (reparse point) that is not a symlink.
    /// </summary>
    /// <seealso cref="T:Rebex.IO.FileSystem.FileSystemException" />
    /// <seealso cref="T:System.Runtime.Serialization.ISerializable" />
    [Serializable]
    internal class NotSymbolicLinkException : FileSystemException
    {
        /// <summary>Initializes a new instance of the <see cref="NotSymbolicLinkException"></see> class.</summary>
        /// <remarks>
        ///   <para>This constructor initializes the <see cref="P:System.Exception.Message"></see> property of the new instance to a system-supplied message that describes the error.</para>
        ///   <para>See the <a href="http://msdn.microsoft.com/en-us/library/ms229064.aspx">Design Guidelines for Developing Class Libraries</a> for more information.</para>
        /// </remarks>
        public NotSymbolicLinkException()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NotSymbolicLinkException"></see> class with a specified error message.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <remarks>
        ///   <para>See the <a href="http://msdn.microsoft.com/en-us/library/ms229064.aspx">Design Guidelines for Developing Class Libraries</a> for more information.</para>
        /// </remarks>
        public NotSymbolicLinkException(string message)
            : base(message)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="NotSymbolicLinkException"></see> class with a specified error message and a reference to the inner exception that is the cause of this exception.</summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        /// <remarks>
        ///   <para>See the <a href="http://msdn.microsoft.com/en-us/library/ms229064.aspx">Design Guidelines for Developing Class Libraries</a> for more information.</para>
        /// </remarks>
        public NotSymbolicLinkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>        Initializes a new instance of the <see cref="NotSymbolicLinkException"></see> class with serialized data.      </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
        protected NotSymbolicLinkException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
