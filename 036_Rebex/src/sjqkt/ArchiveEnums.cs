/*
 * Validates values of the archive option enums, and converts the traversal mode to the general
 * file-system TraversalMode. Each Check method accepts a fixed set of values and otherwise throws
 * the exception built by pljdr.ynlkj with the parameter name, the value and "Invalid enum value.".
 * Most of them also accept zero, the enum's default value, without naming it. Matches tests an
 * item type against a set of type flags.
 */
using System;
using Rebex.IO;
using Rebex.IO.Compression;

namespace sjqkt
{
	internal static class ArchiveEnums
	{
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			// Only the three named modes map. DeepMatch becomes MatchFilesDeep, and any other
			// value throws.
			return mode switch
			{
				ArchiveTraversalMode.Recursive => TraversalMode.Recursive, 
				ArchiveTraversalMode.NonRecursive => TraversalMode.NonRecursive, 
				ArchiveTraversalMode.DeepMatch => TraversalMode.MatchFilesDeep, 
				_ => throw pljdr.ynlkj("mode", mode, "Invalid enum value."), 
			};
		}

		public static void CheckItemTypes(ArchiveItemTypes value, string paramName)
		{
			// OR-ing with All changes the result only when value has a bit that All lacks. So
			// zero, or any mix of All's own bits, passes.
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckTraversalMode(ArchiveTraversalMode value, string paramName)
		{
			// Zero is accepted next to the two named modes. The same pattern of zero plus named
			// members is used by the checks that follow.
			if (value != 0 && value != ArchiveTraversalMode.NonRecursive && value != ArchiveTraversalMode.DeepMatch)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveAction(ArchiveSaveAction value, string paramName)
		{
			if (value != 0 && value != ArchiveSaveAction.Update && value != ArchiveSaveAction.Synchronize)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveMode(ArchiveSaveMode value, string paramName)
		{
			if (value != 0 && value != ArchiveSaveMode.OverwriteExisting)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckLinkMode(ArchiveLinkMode value, string paramName)
		{
			if (value != 0 && value != ArchiveLinkMode.Ignore && value != ArchiveLinkMode.Store)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckUnsupportedFeatureMode(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			if (value != 0 && value != ArchiveUnsupportedFeatureExtractMode.Extract)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckZip64Mode(Zip64Mode value, string paramName)
		{
			if (value != 0 && value != Zip64Mode.NoNeed && value != Zip64Mode.UseAlways)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckProblemActions(ArchiveProblemActions value, string paramName)
		{
			// The value must equal one listed member exactly. A value that matches none of them
			// throws.
			switch (value)
			{
			case ArchiveProblemActions.Cancel:
			case ArchiveProblemActions.FollowLink:
			case ArchiveProblemActions.Overwrite:
			case ArchiveProblemActions.OverwriteIfDifferentChecksum:
			case ArchiveProblemActions.OverwriteIfDifferentSize:
			case ArchiveProblemActions.OverwriteIfOlder:
			case ArchiveProblemActions.Rename:
			case ArchiveProblemActions.Retry:
			case ArchiveProblemActions.Skip:
			case ArchiveProblemActions.ThrowException:
				break;
			default:
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFile(ArchiveActionOnExistingFile value, string paramName)
		{
			// Accepts the range 0 to 4 inclusive.
			if (value < 0 || value > (ArchiveActionOnExistingFile)4)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckOpenMode(ArchiveOpenMode value, string paramName)
		{
			if (value != 0 && value != ArchiveOpenMode.CreateIfNotExists && value != ArchiveOpenMode.CreateNew && value != ArchiveOpenMode.Open && value != ArchiveOpenMode.Truncate)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckAccessMode(ArchiveAccessMode value, string paramName)
		{
			if (value != 0 && value != ArchiveAccessMode.Read && value != ArchiveAccessMode.ReadWrite)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckCompressionMethod(CompressionMethod value, string paramName)
		{
			if (value != 0 && value != CompressionMethod.Deflated && value != CompressionMethod.Deflate64)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckEncryptionAlgorithm(EncryptionAlgorithm value, string paramName)
		{
			// Accepts the range 0 to 5 inclusive.
			if (value < 0 || value > (EncryptionAlgorithm)5)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckPasswordActions(ArchivePasswordActions value, string paramName)
		{
			// Zero is not accepted here unless it equals one of the three listed actions.
			if (value != ArchivePasswordActions.Skip && value != ArchivePasswordActions.SkipAll && value != ArchivePasswordActions.Cancel)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckCloseMode(ArchiveStreamCloseMode value, string paramName)
		{
			if (value != 0 && value != ArchiveStreamCloseMode.Abort)
			{
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckItemDateTimes(ItemDateTimes value, string paramName)
		{
			// Accepts none or any combination of the three flags.
			switch (value)
			{
			case ItemDateTimes.All:
			case (ItemDateTimes)0:
			case (ItemDateTimes)1:
			case (ItemDateTimes)2:
			case (ItemDateTimes)3:
			case (ItemDateTimes)4:
			case (ItemDateTimes)5:
			case (ItemDateTimes)6:
				break;
			default:
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFiles(ActionOnExistingFiles value, string paramName)
		{
			// Values 0 to 7 are known. Value 5 is recognised but rejected with its own "not
			// supported" ArgumentException, while anything outside 0 to 7 gets the generic
			// invalid-value error.
			switch (value)
			{
			case (ActionOnExistingFiles)0:
			case (ActionOnExistingFiles)1:
			case (ActionOnExistingFiles)2:
			case (ActionOnExistingFiles)3:
			case (ActionOnExistingFiles)4:
			case (ActionOnExistingFiles)6:
			case (ActionOnExistingFiles)7:
				break;
			case (ActionOnExistingFiles)5:
				throw new ArgumentException(okgsh.hbwtj("Enum value '{0}' is not supported.", value), paramName);
			default:
				throw pljdr.ynlkj(paramName, value, "Invalid enum value.");
			}
		}

		public static bool Matches(ArchiveItemTypes types, ArchiveItemType itemType)
		{
			// True if the item's type shares any bit with the flag set. So a set of several types
			// matches an item of any one of them.
			return ((int)types & (int)itemType) != 0;
		}
	}
}
