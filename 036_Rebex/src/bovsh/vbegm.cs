// Written from its callers (ZipArchive in Rebex/IO/Compression/ZipArchive.cs, its options bovsh/qqxew.cs): the checks of the Rebex.IO enum arguments, as gxmkg.eroee checks the archive's own enums.
using System;

namespace bovsh
{
	internal static class vbegm
	{
		public static void CheckTraversalMode(Rebex.IO.TraversalMode value, string paramName)
		{
			switch (value)
			{
				case Rebex.IO.TraversalMode.Recursive:
				case Rebex.IO.TraversalMode.NonRecursive:
				case Rebex.IO.TraversalMode.MatchFilesShallow:
				case Rebex.IO.TraversalMode.MatchFilesDeep:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckTransferMethod(Rebex.IO.TransferMethod value, string paramName)
		{
			switch (value)
			{
				case Rebex.IO.TransferMethod.Copy:
				case Rebex.IO.TransferMethod.Move:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckLinkProcessingMode(Rebex.IO.LinkProcessingMode value, string paramName)
		{
			switch (value)
			{
				case Rebex.IO.LinkProcessingMode.FollowLinks:
				case Rebex.IO.LinkProcessingMode.SkipLinks:
				case Rebex.IO.LinkProcessingMode.ThrowExceptionOnLinks:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckMoveMode(Rebex.IO.MoveMode value, string paramName)
		{
			switch (value)
			{
				case Rebex.IO.MoveMode.All:
				case Rebex.IO.MoveMode.FilesOnly:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}
	}
}
