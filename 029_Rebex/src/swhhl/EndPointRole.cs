/*
 * Which side an endpoint plays: Client is 0 and Server is 1.
 */
namespace swhhl {
internal enum EndPointRole : int {
	Client =	0,
	Server =	1,
}
}
