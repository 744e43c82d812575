/*
 * Public contract exposing a zxbmo through the read-only ksimn.
 */
namespace egurq;

public interface tcpwu
{
	zxbmo ksimn { get; }
}
