/*
 * One member for each 4-bit value from 0 to 15, each named after its number.
 */
namespace ojdnq;

internal enum NibbleValue
{
	Value0 = 0,
	Value1 = 1,
	Value2 = 2,
	Value3 = 3,
	Value4 = 4,
	Value5 = 5,
	Value6 = 6,
	Value7 = 7,
	Value8 = 8,
	Value9 = 9,
	Value10 = 10,
	Value11 = 11,
	Value12 = 12,
	Value13 = 13,
	Value14 = 14,
	Value15 = 15
}
