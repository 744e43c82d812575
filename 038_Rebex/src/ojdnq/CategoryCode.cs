/*
 * Codes 1 to 19 numbered implicitly, so default(CategoryCode), which is 0, is unnamed.
 */
namespace ojdnq;

public enum CategoryCode
{
	Code1 = 1,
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
	Code19
}
