/*
 * Enum with three members: asoje, pzgij and yyifp.
 */
using System.Runtime.ExceptionServices;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal enum ydebe
	{
		asoje,
		pzgij,
		yyifp
	}
}
