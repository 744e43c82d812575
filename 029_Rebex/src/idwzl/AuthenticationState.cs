/*
 * Names the life-cycle states of an authentication attempt, from not started through cancelled to
 * disposed.
 */
namespace idwzl
{

	internal enum AuthenticationState
	{

		NotStarted,

		InProgress,

		PartialSuccess,

		Succeeded,

		Failed,

		Cancelled,

		Disposed,
	}
}
