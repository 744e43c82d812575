/*
 * Generic contract that returns an fmgcf<T> by int index and accepts one through zqkwo.
 */
namespace lsoev
{
	interface zyofb<T>
	{
		fmgcf<T> syjbh(int index);
		void zqkwo(fmgcf<T> item);
	}
}
