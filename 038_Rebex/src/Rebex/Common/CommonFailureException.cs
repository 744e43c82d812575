/*
 * Exception type whose two constructors only forward their arguments to the matching Exception
 * constructors.
 */
namespace Rebex.Common;

using System;

class CommonFailureException : Exception
{
    public CommonFailureException(String? message) : base(message) { }
    public CommonFailureException(String? message, Exception? innerException) : base(message, innerException) { }
}
