/*
 * Mutable value type that holds four ints, all zero by default.
 */
namespace huxpi;
internal struct FourValues
{
public int First;
public int Second;
public int Third;
public int Fourth;
}
