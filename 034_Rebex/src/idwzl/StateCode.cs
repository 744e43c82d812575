/*
 * Twenty-five values, Code0 through Code24, each numbered by its suffix starting at zero.
 */
namespace idwzl
{
	internal enum StateCode
	{
		Code0,
		Code1,
		Code2,
		Code3,
		Code4,
		Code5,
		Code6,
		Code7,
		Code8,
		Code9,
		Code10,
		Code11,
		Code12,
		Code13,
		Code14,
		Code15,
		Code16,
		Code17,
		Code18,
		Code19,
		Code20,
		Code21,
		Code22,
		Code23,
		Code24
	}
}
