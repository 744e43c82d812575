/*
 * Declares an exception type that derives from the aliased file-system exception and only forwards
 * the three standard constructors to it.
 */
using FileSystemExceptionImpl = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace Rebex.FileSystem
{
	public class AclExceptionImpl : FileSystemExceptionImpl
	{
		public AclExceptionImpl()
		{
		}

		public AclExceptionImpl(string message)
			: base(message)
		{
		}

		public AclExceptionImpl(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
