/*
 * Completion state in which Pending is zero and the default.
 */
namespace ojdnq;

internal enum CompletionStatus
{
	Pending = 0,
	Succeeded = 1,
	Failed = 2
}
