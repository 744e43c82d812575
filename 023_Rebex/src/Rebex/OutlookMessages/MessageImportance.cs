/*
 * Three importance levels with implicit values Low 0, Normal 1 and High 2, so the default is Low.
 */
namespace Rebex.OutlookMessages
{
	internal enum MessageImportance
	{
		Low,
		Normal,
		High
	}
}
