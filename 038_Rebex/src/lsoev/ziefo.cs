/*
 * ziefo has three members numbered from 1, so its default zero matches none of them.
 */
namespace lsoev
{
	enum ziefo
	{
		xojdg = 1,
		llxgo = 2,
		nfxfk = 3,
	}
}
