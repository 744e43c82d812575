/*
 * Three importance levels that ArgumentConverter maps to and from MailPriority.
 */
namespace gnyis
{
	internal enum ImportanceChoice
	{
		High = 0,
		Normal = 1,
		Low = 2,
	}
}
