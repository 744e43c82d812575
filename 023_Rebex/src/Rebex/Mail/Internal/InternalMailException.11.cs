/*
 * Declares an internal mail exception that adds no members of its own; each constructor passes its
 * message and inner exception straight to the base Exception constructors.
 */
using System;
using System.Security;
using System.Timers;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Mail.Internal;
namespace Rebex.Mail.Internal
{
    internal class InternalMailException : Exception
    {
        public InternalMailException() { }
        public InternalMailException(string message) : base(message) { }
        public InternalMailException(string message, Exception innerException) : base(message, innerException) { }
    }
}
