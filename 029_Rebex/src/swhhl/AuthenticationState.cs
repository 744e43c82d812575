/*
 * Authentication progress: not started, running, then succeeded or failed.
 */
namespace swhhl {
internal enum AuthenticationState : int {
	None = 0,
	InProgress = 1,
	Succeeded = 2,
	Failed = 3,
}
}
