/*
 * Validates archive option enums before they are stored or used, and converts the archive
 * traversal mode into the general one. Each Check method accepts only the values it names.
 * Anything else makes it throw the exception returned by przdo.khwxb.sirmd, which is given the
 * parameter name and the rejected value. For flags types the test is on bit patterns rather than
 * single names. The methods keep no state, so they can be called in any order.
 */
using ArchiveTraversalMode = Rebex.IO.Compression.ArchiveTraversalMode;
using ArchiveItemTypes = Rebex.IO.Compression.ArchiveItemTypes;
using ArchiveSaveMode = Rebex.IO.Compression.ArchiveSaveMode;
using ArchiveLinkMode = Rebex.IO.Compression.ArchiveLinkMode;
using ArchiveUnsupportedFeatureExtractMode = Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode;
using Zip64Mode = Rebex.IO.Compression.Zip64Mode;
using ArchiveProblemActions = Rebex.IO.Compression.ArchiveProblemActions;
using ArchiveActionOnExistingFile = Rebex.IO.Compression.ArchiveActionOnExistingFile;
using ArchiveOpenMode = Rebex.IO.Compression.ArchiveOpenMode;
using ArchiveAccessMode = Rebex.IO.Compression.ArchiveAccessMode;
using ArchivePasswordActions = Rebex.IO.Compression.ArchivePasswordActions;
using ArchiveStreamCloseMode = Rebex.IO.Compression.ArchiveStreamCloseMode;
using ItemDateTimes = Rebex.IO.ItemDateTimes;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using TraversalMode = Rebex.IO.TraversalMode;
using ActionOnExistingFiles = Rebex.IO.ActionOnExistingFiles;
using ArchiveSaveAction = Rebex.IO.Compression.ArchiveSaveAction;
using System;

using Rebex;

namespace gxmkg
{
	internal static class eroee
	{
		/// <summary>
		/// DeepMatch is the only value whose name changes on the way, becoming MatchFilesDeep. Any
		/// value outside the three, such as an arbitrary number cast to the enum, throws instead of
		/// falling through.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			switch (mode)
			{
				case ArchiveTraversalMode.Recursive:
					return TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive:
					return TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch:
					return TraversalMode.MatchFilesDeep;
				default:
					throw przdo.khwxb.sirmd("mode", mode, "Invalid enum value.");
			}
		}

		public static void CheckItemTypes(ArchiveItemTypes value, string paramName)
		{
			// Flags check: OR-ing with All leaves All unchanged only when every set bit already
			// belongs to All. Zero passes, and so does any mix of known types. A value carrying
			// even one unknown bit makes the result differ from All and throws.
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All)
				throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
		}

		public static void CheckTraversalMode(ArchiveTraversalMode value, string paramName)
		{
			// Accepts exactly the three values that ToTraversalMode converts, so a value that
			// passes here will not throw there.
			switch (value)
			{
				case ArchiveTraversalMode.Recursive:
				case ArchiveTraversalMode.NonRecursive:
				case ArchiveTraversalMode.DeepMatch: // technically not valid, but works well on load
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveAction(ArchiveSaveAction value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
				case ArchiveSaveAction.Auto:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveMode(ArchiveSaveMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckLinkMode(ArchiveLinkMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveLinkMode.FollowLinks:
				case ArchiveLinkMode.SkipLinks:
				case ArchiveLinkMode.ThrowExceptionOnLinks:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Only two values pass: throw, or skip all; no other behaviour is accepted for unsupported
		/// features.
		/// </summary>
		public static void CheckUnsupportedFeatureExtractMode(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckZip64Mode(Zip64Mode value, string paramName)
		{
			switch (value)
			{
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckProblemActions(ArchiveProblemActions value, string paramName)
		{
			// Each case matches one exact value, so a value formed by OR-ing two of these names
			// falls to default and throws.
			switch (value)
			{
				case ArchiveProblemActions.Skip:
				case ArchiveProblemActions.Overwrite:
				case ArchiveProblemActions.OverwriteIfOlder:
				case ArchiveProblemActions.OverwriteIfDifferentSize:
				case ArchiveProblemActions.Rename:
				case ArchiveProblemActions.Retry:
				case ArchiveProblemActions.FollowLink:
				case ArchiveProblemActions.Cancel:
				case ArchiveProblemActions.OverwriteIfDifferentChecksum:
				case ArchiveProblemActions.ThrowException:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFile(ArchiveActionOnExistingFile value, string paramName)
		{
			// Accepts five values; unlike CheckActionOnExistingFiles below, it has no Rename,
			// checksum or resume case.
			switch (value)
			{
				case ArchiveActionOnExistingFile.ThrowException:
				case ArchiveActionOnExistingFile.SkipAll:
				case ArchiveActionOnExistingFile.OverwriteAll:
				case ArchiveActionOnExistingFile.OverwriteOlder:
				case ArchiveActionOnExistingFile.OverwriteDifferentSize:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckOpenMode(ArchiveOpenMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckAccessMode(ArchiveAccessMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckCompressionMethod(CompressionMethod value, string paramName)
		{
			switch (value)
			{
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckEncryptionAlgorithm(EncryptionAlgorithm value, string paramName)
		{
			// Unknown passes just as None and the four named algorithms do, so this check does not
			// require a usable algorithm.
			switch (value)
			{
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckPasswordActions(ArchivePasswordActions value, string paramName)
		{
			switch (value)
			{
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckStreamCloseMode(ArchiveStreamCloseMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckItemDateTimes(ItemDateTimes value, string paramName)
		{
			// Treated as flags of three times, written out case by case: None, each single time,
			// each pair, and All. Any other bit pattern, including a mix with an unknown bit,
			// reaches default and throws.
			switch (value)
			{
				case ItemDateTimes.None:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.All:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFiles(ActionOnExistingFiles value, string paramName)
		{
			// ResumeIfPossible is a defined member but is refused with its own ArgumentException
			// saying it is not supported. This differs from the invalid-value exception that every
			// other rejected value gets.
			switch (value)
			{
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.OverwriteAll:
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.Rename:
				case ActionOnExistingFiles.OverwriteDifferentChecksum:
					return;
				case ActionOnExistingFiles.ResumeIfPossible:
					throw new ArgumentException(StringUtil.Format("Enum value '{0}' is not supported.", value), paramName);
				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		// vpmhv and qyldp: written from their caller (bovsh.qqxew's setters), as the checks above.
		public static void vpmhv(bovsh.acjsf value, string paramName)
		{
			switch (value)
			{
				case bovsh.acjsf.qawpv:
				case bovsh.acjsf.nqbkx:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qyldp(bovsh.npdqo value, string paramName)
		{
			switch (value)
			{
				case bovsh.npdqo.tytbq:
				case bovsh.npdqo.xwpjn:
				case bovsh.npdqo.ricul:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static bool IncludesType(ArchiveItemTypes sourceMode, ArchiveItemType entryType)
		{
			// Casts the single item type to the flags type and tests for a shared bit. The result
			// is true only when the type's numeric value overlaps sourceMode, so a type whose
			// value is zero never matches.
			return (sourceMode & (ArchiveItemTypes)entryType) != 0;
		}
	}
}
