/*
 * Exception type deriving from FileSystemException whose three constructors only forward their
 * arguments to the base class.
 */
using System;
using Rebex.IO.FileSystem;

namespace oqyno
{
	internal class pzvft : FileSystemException
	{
		public pzvft()
				: base ()
		{
		}

		public pzvft(string message)
				: base(message)
		{
		}

		public pzvft(string message, Exception exception)
				: base(message, exception)
		{
		}
	}
}
