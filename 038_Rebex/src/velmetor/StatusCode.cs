/*
 * Status codes: Minus4 to Minus1 are -4 to -1, and later codes continue from their last explicit
 * value, so Code23 to Code28 are 23 to 28.
 */
namespace velmetor
{
	internal enum StatusCode
	{
		Minus4 = -4,
		Minus3,
		Minus2,
		Minus1,
		Code1 = 1,
		Code2,
		Code3,
		Code4,
		Code5,
		Code6,
		Code10 = 10,
		Code12 = 12,
		Code16 = 16,
		Code17,
		Code19 = 19,
		Code20,
		Code22 = 22,
		Code23,
		Code24,
		Code25,
		Code26,
		Code27,
		Code28,
		Code30 = 30
	}
}
