/*
 * Extends vkuzl with a generic ynoae that takes a node, a name and a T value and returns a yomvp.
 */
namespace egurq;

internal interface hbqfu : vkuzl
{
	yomvp ynoae<T>(yomvp node, string name, T value);
}
