/*
 * Stream direction state; Closed equals ReadClosed OR WriteClosed.
 */
namespace swhhl {
internal enum StreamState : int {
	Open =	0,
	ReadClosed =	1,
	WriteClosed =	2,
	Closed =	3,
}
}
