/*
 * Close modes with values 0, 2 and 4: none, graceful or abort.
 */
namespace swhhl {
internal enum CloseMode {
	None = 0,
	Graceful = 2,
	Abort = 4,
}
}
