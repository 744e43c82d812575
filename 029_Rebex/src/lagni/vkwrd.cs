/*
 * Int-backed enum with the even values 0, 2 and 4.
 */
namespace lagni
{
	internal enum vkwrd : int
	{
		zaldy = 0,

		rrnei = 2,

		onkxi = 4,
	}
}
