/*
 * Internal enum of nine dispositions numbered 0 to 8, with Unspecified as zero.
 */
namespace Ews
{
	internal enum MessageDisposition
	{
		Unspecified,
		SaveOnly,
		SendOnly,
		SendAndSaveCopy,
		SendToNone,
		SendOnlyToAll,
		SendOnlyToChanged,
		SendToAllAndSaveCopy,
		SendToChangedAndSaveCopy
	}
}
