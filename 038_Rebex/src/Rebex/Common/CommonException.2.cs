/*
 * Exception type whose constructors pass a message and an optional inner exception straight to
 * Exception.
 */
namespace Rebex.Common;

using System;

class CommonException : Exception
{
    public CommonException(String? message) : base(message) { }
    public CommonException(String? message, Exception? innerException) : base(message, innerException) { }
}
