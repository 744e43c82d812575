/*
 * Six consecutive values, 0 to 5; xrzsh is the default.
 */
namespace rumfr
{
	internal enum mcowr : int
	{
		xrzsh = 0, xnqyj = 1, yttfr = 2, pmugi = 3, oylyy = 4, hnzto = 5
	}
}
