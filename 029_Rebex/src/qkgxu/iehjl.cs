/*
 * Public five-member int enum with consecutive values from zero through four.
 */
namespace qkgxu;

public enum iehjl : int
{
	argdm = 0,
	cdhde = 1,
	cwxfe = 2,
	eoexs = 3,
	qsone = 4,
}
