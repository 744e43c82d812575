/*
 * Ushort-backed codes with pgxfr = 0 and sparse values; jbnuu (4588) is declared before biybr
 * (4587), so declaration order differs from numeric order.
 */
namespace ipksn
{
	internal enum emnrh : ushort
	{
		pgxfr = 0,
		ohwiv = 23,
		quhbf = 24,
		yxfqz = 25,
		wdyqq = 29,
		ffhdr = 30,
		fzlax = 31,
		dgzwq = 32,
		ftwek = 33,
		uvowf = 256,
		dqujq = 257,
		durnw = 258,
		pnxwe = 259,
		ahzqq = 260,
		jbnuu = 4588,
		biybr = 4587,
		aniek = 4589
	}
}
