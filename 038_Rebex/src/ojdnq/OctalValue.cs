/*
 * Members 0 to 7, one for each octal digit, numbered implicitly.
 */
namespace ojdnq;
public enum OctalValue
{
	Value0 = 0,
	Value1,
	Value2,
	Value3,
	Value4,
	Value5,
	Value6,
	Value7
}
