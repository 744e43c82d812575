/*
 * Checks and converts the public archive option enums. ToTraversalMode maps the archive traversal
 * setting onto the general TraversalMode. Each CheckDefined overload lets a listed value return
 * and rejects anything else, such as an integer cast to the enum type. Rejected values throw an
 * ArgumentOutOfRangeException from Messages that names the parameter and carries the value; the
 * one exception is RenameNewFile, which throws an ArgumentException instead. The methods only read
 * their arguments and keep no state, so callers can run them at any point before a value is stored
 * or used. IsItemType tests whether an item type overlaps a filter.
 */
using System;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	internal static class EnumHelper
	{
		/// <summary>
		/// The names differ on one branch only: DeepMatch becomes MatchFilesDeep, while Recursive
		/// and NonRecursive keep their names.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			switch (mode)
			{
				case ArchiveTraversalMode.Recursive: return TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive: return TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch: return TraversalMode.MatchFilesDeep;
				// An integer cast to the enum that matches none of the three cases lands here and
				// throws instead of being mapped to some default mode.
				default: throw Messages.CreateArgumentOutOfRangeException("mode", mode, "Invalid enum value.");
			}
		}

		#region Defined checks

		public static void CheckDefined(ArchiveItemTypes value, string paramName)
		{
			// This is a flags check rather than a member list. OR-ing with All leaves All
			// unchanged only when every set bit of value is already a bit of All, so zero and any
			// mix of All's bits pass, while a single bit outside All makes the result differ and
			// throws.
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All)
				throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		/// <summary>
		/// Only exact named members return. A value that matches no case, including a combination
		/// of members or an arbitrary cast integer, falls through to the throw after the switch.
		/// </summary>
		public static void CheckDefined(ArchiveTraversalMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveTraversalMode.Recursive:
				case ArchiveTraversalMode.NonRecursive:
				case ArchiveTraversalMode.DeepMatch:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveSaveAction value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveAction.Auto:
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveSaveMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveLinkMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveLinkMode.FollowLinks:
				case ArchiveLinkMode.SkipLinks:
				case ArchiveLinkMode.ThrowExceptionOnLinks:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(Zip64Mode value, string paramName)
		{
			switch (value)
			{
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveProblemActions value, string paramName)
		{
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
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveActionOnExistingFile value, string paramName)
		{
			switch (value)
			{
				case ArchiveActionOnExistingFile.ThrowException:
				case ArchiveActionOnExistingFile.SkipAll:
				case ArchiveActionOnExistingFile.OverwriteAll:
				case ArchiveActionOnExistingFile.OverwriteOlder:
				case ArchiveActionOnExistingFile.OverwriteDifferentSize:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveOpenMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveAccessMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(CompressionMethod value, string paramName)
		{
			switch (value)
			{
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(EncryptionAlgorithm value, string paramName)
		{
			// Unknown is one of the accepted cases, so it passes as a valid argument alongside
			// None and the concrete algorithms.
			switch (value)
			{
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchivePasswordActions value, string paramName)
		{
			switch (value)
			{
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ArchiveStreamCloseMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		/// <summary>
		/// None, the single flags, any pair of them and All pass.
		/// </summary>
		public static void CheckDefined(ItemDateTimes value, string paramName)
		{
			// Matching is on exact values, so any bit combination not written out as a case falls
			// through to the throw below.
			switch (value)
			{
				case ItemDateTimes.None:
				case ItemDateTimes.Modification:
				case ItemDateTimes.Creation:
				case ItemDateTimes.LastAccess:
				case ItemDateTimes.Modification | ItemDateTimes.Creation:
				case ItemDateTimes.Modification | ItemDateTimes.LastAccess:
				case ItemDateTimes.Creation | ItemDateTimes.LastAccess:
				case ItemDateTimes.All:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		public static void CheckDefined(ActionOnExistingFiles value, string paramName)
		{
			switch (value)
			{
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.OverwriteAll:
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.OverwriteDifferentContents:
				case ActionOnExistingFiles.Ask:
					return;

				// RenameNewFile is a defined member but is refused with an ArgumentException that
				// names it. This keeps the "not supported" error separate from the out-of-range
				// error thrown below for undefined values.
				case ActionOnExistingFiles.RenameNewFile:
					throw new ArgumentException(StringUtil.Format("Enum value '{0}' is not supported.", value), paramName);
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value, "Invalid enum value.");
		}

		#endregion

		#region Utility methods

		/// <summary>
		/// Returns true when the two arguments share at least one bit. A multi-bit archiveItemType
		/// therefore matches if any part of it is in types, and an archiveItemType of zero always
		/// yields false.
		/// </summary>
		public static bool IsItemType(ArchiveItemTypes types, ArchiveItemType archiveItemType)
		{
			// Both values are cast to int because the two arguments are different enum types and
			// cannot be AND-ed directly.
			return ((int) types & (int) archiveItemType) != 0;
		}

		#endregion
	}
}
