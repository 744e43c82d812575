/*
 * Operation lifecycle running from pending to completed or failed.
 */
namespace swhhl {
internal enum OperationState : int {
	None =	0,
	Pending =	1,
	Running =	2,
	Completed =	3,
	Failed =	4,
}
}
