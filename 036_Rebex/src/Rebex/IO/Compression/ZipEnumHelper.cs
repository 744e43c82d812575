/*
 * Validates option values for archive operations and translates the traversal mode into the
 * general IO enum. Each CheckDefined overload returns quietly for an accepted value and otherwise
 * throws the exception Messages builds from the parameter name and value, which catches integers
 * cast to an enum that name no accepted member. ArchiveItemTypes is checked as a set of flags by
 * mask, and IsItemType tests membership in such a set; every other enum is checked against an
 * explicit list of members.
 */
using System;
using Rebex.IO;

namespace Rebex.IO.Compression
{
	internal static class ZipEnumHelper
	{
		#region TraversalMode

		/// <summary>
		/// Translates member by member; any other value, such as one cast from an unnamed integer,
		/// throws rather than being passed on.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			switch (mode)
			{
				case ArchiveTraversalMode.Recursive: return TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive: return TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch: return TraversalMode.DeepMatch;

				default:
					throw Messages.CreateArgumentOutOfRangeException("mode", mode);
			}
		}

		#endregion

		#region ArchiveItemTypes

		/// <summary>
		/// Flags check: clearing every bit that belongs to All must leave nothing, so any
		/// combination of defined type bits passes and a single stray bit outside All throws.
		/// </summary>
		public static void CheckDefined(ArchiveItemTypes value, string paramName)
		{
			if ((value & ~(ArchiveItemTypes.All)) != ArchiveItemTypes.None)
				throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveTraversalMode

		/// <summary>
		/// Accepts exactly the three modes that ToTraversalMode translates, so a value passing here
		/// maps there without throwing.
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

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveSaveAction

		/// <summary>
		/// Unlike the mask check for item types, these switch-based checks accept only listed
		/// values, so a bitwise OR of two members throws unless it happens to equal a listed
		/// member.
		/// </summary>
		public static void CheckDefined(ArchiveSaveAction value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveAction.UpdateExistingItemsAndIncludeMatchingNewItems:
				case ArchiveSaveAction.UpdateExistingItemsOnly:
				case ArchiveSaveAction.UpdateExistingItemsAndRemoveMissing:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveSaveMode

		public static void CheckDefined(ArchiveSaveMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveMode.UpdateOrCreate:
				case ArchiveSaveMode.FullSave:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveLinkMode

		/// <summary>
		/// Ignore, Add and AddWithContent pass; anything else falls out of the switch to the throw.
		/// </summary>
		public static void CheckDefined(ArchiveLinkMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveLinkMode.Ignore:
				case ArchiveLinkMode.Add:
				case ArchiveLinkMode.AddWithContent:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveUnsupportedFeatureExtractMode

		/// <summary>
		/// Only two extract modes are listed, so any other value is rejected.
		/// </summary>
		public static void CheckDefined(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveUnsupportedFeatureExtractMode.Ignore:
				case ArchiveUnsupportedFeatureExtractMode.SkipWithException:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region Zip64Mode

		/// <summary>
		/// IfNeeded, Always and Disabled pass; any other value throws.
		/// </summary>
		public static void CheckDefined(Zip64Mode value, string paramName)
		{
			switch (value)
			{
				case Zip64Mode.IfNeeded:
				case Zip64Mode.Always:
				case Zip64Mode.Disabled:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveProblemActions

		/// <summary>
		/// Checked as a single value: each listed action passes alone, and a combination passes
		/// only if its value equals one listed member.
		/// </summary>
		public static void CheckDefined(ArchiveProblemActions value, string paramName)
		{
			switch (value)
			{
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

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveActionOnExistingFile

		/// <summary>
		/// This list is separate from the one for ActionOnExistingFiles below, and the two accept
		/// different sets of actions.
		/// </summary>
		public static void CheckDefined(ArchiveActionOnExistingFile value, string paramName)
		{
			switch (value)
			{
				case ArchiveActionOnExistingFile.Update:
				case ArchiveActionOnExistingFile.Overwrite:
				case ArchiveActionOnExistingFile.Skip:
				case ArchiveActionOnExistingFile.Error:
				case ArchiveActionOnExistingFile.Sync:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveOpenMode

		public static void CheckDefined(ArchiveOpenMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.CreateOrOpen:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveAccessMode

		public static void CheckDefined(ArchiveAccessMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
				case ArchiveAccessMode.Write:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region CompressionMethod

		/// <summary>
		/// Only None, Deflated and LzmaDeflated pass; any other method value throws here.
		/// </summary>
		public static void CheckDefined(CompressionMethod value, string paramName)
		{
			switch (value)
			{
				case CompressionMethod.None:
				case CompressionMethod.Deflated:
				case CompressionMethod.LzmaDeflated:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region EncryptionAlgorithm

		/// <summary>
		/// Unknown is among the accepted values, so this check lets it through just like the
		/// concrete algorithms.
		/// </summary>
		public static void CheckDefined(EncryptionAlgorithm value, string paramName)
		{
			switch (value)
			{
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Rijndael128:
				case EncryptionAlgorithm.Rijndael192:
				case EncryptionAlgorithm.Rijndael256:
				case EncryptionAlgorithm.ZipCrypto:
				case EncryptionAlgorithm.Unknown:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchivePasswordActions

		/// <summary>
		/// The two retry actions and Cancel pass; any other value throws.
		/// </summary>
		public static void CheckDefined(ArchivePasswordActions value, string paramName)
		{
			switch (value)
			{
				case ArchivePasswordActions.RetryCurrentFile:
				case ArchivePasswordActions.RetryCurrentArchive:
				case ArchivePasswordActions.Cancel:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveStreamCloseMode

		/// <summary>
		/// RemainOpen and CloseArchiveStream pass; any other value throws.
		/// </summary>
		public static void CheckDefined(ArchiveStreamCloseMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveStreamCloseMode.RemainOpen:
				case ArchiveStreamCloseMode.CloseArchiveStream:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ItemDateTimes

		/// <summary>
		/// Every union of the three flags is listed, so only a value equal to none of those unions
		/// reaches the throw.
		/// </summary>
		public static void CheckDefined(ItemDateTimes value, string paramName)
		{
			switch (value)
			{
				// None, single flags, pairs and the full combination are accepted.
				case ItemDateTimes.None:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:

				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
					return;
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ActionOnExistingFiles

		public static void CheckDefined(ActionOnExistingFiles value, string paramName)
		{
			switch (value)
			{
				case ActionOnExistingFiles.Skip:
				case ActionOnExistingFiles.Error:
				case ActionOnExistingFiles.Sync:
				case ActionOnExistingFiles.ThrowException:

				case ActionOnExistingFiles.Overwrite:
				case ActionOnExistingFiles.OverwriteIfDifferentSize:
				case ActionOnExistingFiles.OverwriteIfOlder:
					return;

				// Ask is a defined member but is refused with an ArgumentException naming it
				// unsupported, while values that name no member get the out-of-range exception
				// below.
				case ActionOnExistingFiles.Ask:
					throw new ArgumentException(StringUtil.Format("Enum value '{0}' is not supported.", value), paramName);
			}

			throw Messages.CreateArgumentOutOfRangeException(paramName, value);
		}

		#endregion

		#region ArchiveItemType

		/// <summary>
		/// True when the two values share at least one bit, so a type made of several bits matches
		/// if any one of them is in the set.
		/// </summary>
		public static bool IsItemType(ArchiveItemTypes types, ArchiveItemType archiveItemType)
		{
			return (((int)types & (int)archiveItemType) != 0);
		}

		#endregion
	}
}
