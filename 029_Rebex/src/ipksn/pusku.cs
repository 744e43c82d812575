/*
 * Six sequential values from 0 to 5; bxkhh exposes one of them through kbqzy.
 */
namespace ipksn
{
	internal enum pusku
	{
		ipdax,
		zvgiv,
		ascdl,
		cacwl,
		pksdp,
		rmclb
	}
}
