/*
 * Declares an internal Exception subclass whose three constructors pass their message and inner
 * exception unchanged to Exception.
 */
using System;

namespace MailInternal
{
	internal class MailComponentException : Exception
	{
		public MailComponentException() : base()
		{
		}

		public MailComponentException(string message) : base(message)
		{
		}

		public MailComponentException(string message, Exception exception) : base(message, exception)
		{
		}
	}
}
