/*
 * Keys naming the values carried by transfer progress and problem events: items and paths, byte
 * and file counters, transfer rate, percentage, exception, problem type, reactions, new name and
 * checksum details.
 */
namespace Rebex.IO
{
	internal enum EventArgKey
	{
		Action = 1,
		State = 2,
		Item = 3,
		Path = 4,
		CurrentFileBytesTotal = 5,
		CurrentFileBytesTransferred = 6,
		FilesTotal = 7,
		FilesProcessed = 8,
		FilesTransferred = 9,
		BytesTotal = 10,
		BytesTransferred = 11,
		BytesSinceLastEvent = 12,
		BytesPerSecond = 13,
		UserState = 14,
		Exception = 15,
		ProblemType = 16,
		LocalItem = 17,
		RemoteItem = 18,
		LocalPath = 19,
		RemotePath = 20,
		DefaultReaction = 21,
		PossibleReactions = 22,
		InvalidNameChars = 23,
		ProgressPercentage = 24,
		NewName = 25,
		OverwriteCondition = 26,
		ChecksumType = 27,
	}
}
