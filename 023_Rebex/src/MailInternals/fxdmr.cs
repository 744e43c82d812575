/*
 * Internal exception type that passes its optional message and inner exception unchanged to
 * Exception.
 */
using System;
namespace MailInternals{internal class InternalMailException:Exception{public InternalMailException(){}
public InternalMailException(string message):base(message){}
public InternalMailException(string message,Exception innerException):base(message,innerException){}
}}
