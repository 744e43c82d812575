/*
 * Validates enum arguments for the archive API and converts the archive traversal mode to the
 * general one. Each Check method compares the value with an explicit set of named members. When
 * the value matches none of them, the method throws the exception that lkstr.xmrtr builds from the
 * argument name, the value and a message; otherwise it just returns. So a number cast to one of
 * these enums that names no member is rejected. Matches tests whether an item kind overlaps a set
 * of flags.
 */
namespace kdbmv {
	using System;
	using Rebex.IO;
	using Rebex.IO.Compression;

	internal static class EnumValidator {
		/// <summary>
		/// Maps each of the three archive traversal modes to its counterpart, with DeepMatch
		/// becoming MatchFilesDeep. Any other value, such as an out-of-range cast, throws instead
		/// of falling back to a default.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode) {
			switch(mode) {
				case ArchiveTraversalMode.Recursive: return TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive: return TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch: return TraversalMode.MatchFilesDeep;
				default: throw lkstr.xmrtr("mode", mode, "Invalid enum value.");
			}
		}

		/// <summary>
		/// ORing with All leaves All unchanged only when every bit of value already lies inside
		/// All. So any subset passes, including zero, while a value carrying a bit outside All
		/// makes the result differ and throws.
		/// </summary>
		public static void CheckItemTypes(ArchiveItemTypes value, string argument) {
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// Accepts the same set as ToTraversalMode, but reports the caller's argument name instead
		/// of "mode".
		/// </summary>
		public static void CheckTraversalMode(ArchiveTraversalMode value, string argument) {
			if (value != ArchiveTraversalMode.NonRecursive && value != ArchiveTraversalMode.Recursive && value != ArchiveTraversalMode.DeepMatch)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckSaveAction(ArchiveSaveAction value, string argument) {
			if (value != ArchiveSaveAction.Create && value != ArchiveSaveAction.Update && value != ArchiveSaveAction.Fresh)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}
		public static void CheckSaveMode(ArchiveSaveMode value, string argument) {
			if (value != ArchiveSaveMode.Preserve && value != ArchiveSaveMode.Full)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}
		public static void CheckLinkMode(ArchiveLinkMode value, string argument) {
			if (value != ArchiveLinkMode.Link && value != ArchiveLinkMode.Stub && value != ArchiveLinkMode.Skip)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}
		public static void CheckUnsupportedFeatureExtractMode(ArchiveUnsupportedFeatureExtractMode value, string argument) {
			if (value != ArchiveUnsupportedFeatureExtractMode.Skip && value != ArchiveUnsupportedFeatureExtractMode.Fail)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}
		/// <summary>
		/// Only the three listed Zip64 strategies pass, and the argument name goes into the
		/// exception.
		/// </summary>
		public static void CheckZip64Mode(Zip64Mode value, string argument) {
			if (value != Zip64Mode.IgnoreLongerThan4Gb && value != Zip64Mode.UseWhenRequired && value != Zip64Mode.Always)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// Only an exact match with one of the ten listed members returns. Anything else, including
		/// a bitwise combination of them, falls through to the throw after the switch.
		/// </summary>
		public static void CheckProblemActions(ArchiveProblemActions value, string argument) {
			switch(value) {
				case ArchiveProblemActions.Skip:
				case ArchiveProblemActions.Overwrite:
				case ArchiveProblemActions.OverwriteIfOlder:
				case ArchiveProblemActions.OverwriteIfDifferentSize:
				case ArchiveProblemActions.OverwriteIfDifferentChecksum:
				case ArchiveProblemActions.Rename:
				case ArchiveProblemActions.Retry:
				case ArchiveProblemActions.FollowLink:
				case ArchiveProblemActions.Cancel:
				case ArchiveProblemActions.ThrowException:
					return;
			}
			throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// Accepts the five skip and overwrite choices. Rename, which CheckProblemActions allows,
		/// is not accepted here.
		/// </summary>
		public static void CheckActionOnExistingFile(ArchiveActionOnExistingFile value, string argument) {
			if (value != ArchiveActionOnExistingFile.Skip && value != ArchiveActionOnExistingFile.Overwrite && value != ArchiveActionOnExistingFile.OverwriteIfOlder && value != ArchiveActionOnExistingFile.OverwriteIfDifferentSize && value != ArchiveActionOnExistingFile.OverwriteIfDifferentChecksum)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckOpenMode(ArchiveOpenMode value, string argument) {
			if (value != ArchiveOpenMode.Open && value != ArchiveOpenMode.OpenOrCreate && value != ArchiveOpenMode.Create && value != ArchiveOpenMode.CreateNew && value != ArchiveOpenMode.Truncate)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckAccessMode(ArchiveAccessMode value, string argument) {
			if (value != ArchiveAccessMode.Read && value != ArchiveAccessMode.Write && value != ArchiveAccessMode.ReadWrite)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// Only Stored, Deflate and Deflate64 pass.
		/// </summary>
		public static void CheckCompressionMethod(CompressionMethod value, string argument) {
			if (value != CompressionMethod.Stored && value != CompressionMethod.Deflate && value != CompressionMethod.Deflate64)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// None and Unknown both count as valid here, alongside traditional PKWARE and the three
		/// AES key sizes.
		/// </summary>
		public static void CheckEncryptionAlgorithm(EncryptionAlgorithm value, string argument) {
			if (value != EncryptionAlgorithm.None && value != EncryptionAlgorithm.Unknown && value != EncryptionAlgorithm.TraditionalPkware && value != EncryptionAlgorithm.Aes128 && value != EncryptionAlgorithm.Aes192 && value != EncryptionAlgorithm.Aes256)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckPasswordActions(ArchivePasswordActions value, string argument) {
			if (value != ArchivePasswordActions.RetryAnotherWay && value != ArchivePasswordActions.SkipFile && value != ArchivePasswordActions.Cancel)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckStreamCloseMode(ArchiveStreamCloseMode value, string argument) {
			if (value != ArchiveStreamCloseMode.FinishAndClose && value != ArchiveStreamCloseMode.CancelAndClose)
				throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// None and each single flag also pass. A value with any bit outside the three flags
		/// matches no case and throws.
		/// </summary>
		public static void CheckItemDateTimes(ItemDateTimes value, string argument) {
			switch (value) {
				case ItemDateTimes.None:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastAccessTime:
				// Combined flags are accepted as pairs or as all three together.
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
					return;
			}
			throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		public static void CheckActionOnExistingFiles(ActionOnExistingFiles value, string argument) {
			switch (value) {
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.OverwriteAll:
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.OverwriteDifferentChecksum:
				case ActionOnExistingFiles.RenameAll:
					return;
				// A known member that is refused with an ArgumentException naming it as
				// unsupported. It therefore reports differently from an unrecognised number, which
				// reaches the throw below.
				case ActionOnExistingFiles.ResumeIfPossibleElseOverwrite:
					throw new ArgumentException(svqax.pgisr("Enum value '{0}' is not supported.", value), argument);
			}
			throw lkstr.xmrtr(argument, value, "Invalid enum value.");
		}

		/// <summary>
		/// Casts the single item type to the flags type and tests for a shared bit. The result is
		/// true only when the item type's numeric value overlaps a flag in types, and an empty
		/// types value never matches.
		/// </summary>
		public static bool Matches(ArchiveItemTypes types, ArchiveItemType itemType) {
			return (types & (ArchiveItemTypes)itemType) != 0;
		}
	}
}
