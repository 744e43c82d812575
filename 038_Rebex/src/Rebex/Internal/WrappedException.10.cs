/*
 * Wraps another exception in an Exception subclass, keeping it as InnerException and reusing its
 * message unless one is given.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Internal;

#pragma warning disable CA1711
internal class WrappedException : Exception
{
    /// <summary>
    /// Reads innerException.Message, so passing null throws NullReferenceException.
    /// </summary>
    public WrappedException(Exception innerException)
      : this(innerException.Message, innerException)
    {
    }

    public WrappedException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
}
