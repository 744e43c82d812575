/*
 * Combined stream contract that asynchronously takes mayqq, vqgyi and gicym objects; poexs and
 * euadr take an azibg and two amlje<innde> and yield an int, with euadr adding a flag.
 */
namespace ipksn
{
	internal interface nvmpe : naxln, fiuuh, dzeel, System.IDisposable, hgeop, owsky, ihght
	{
		System.Threading.Tasks.Task lydxq(mayqq p0);
		System.Threading.Tasks.Task wprps(vqgyi p0);
		System.Threading.Tasks.Task quqxk(gicym p0);
		System.Threading.Tasks.Task<int> poexs(azibg p0, amlje<innde> p1, amlje<innde> p2);
		System.Threading.Tasks.Task<int> euadr(azibg p0, amlje<innde> p1, amlje<innde> p2, bool p3);
		System.Threading.Tasks.Task<qfjtk> widlr();
		System.Threading.Tasks.Task puwzd(amlje<innde> p0);
	}
}
