/*
 * Defines an internal exception whose three constructors pass the message and inner exception
 * unchanged to Exception.
 */
using System;

namespace Rebex.Utils
{
	internal class UtilityException : Exception
	{
		public UtilityException() : base()
		{
		}
		public UtilityException(string msg) : base(msg)
		{
		}
		public UtilityException(string msg, Exception inner) : base(msg, inner)
		{
		}
	}
}
