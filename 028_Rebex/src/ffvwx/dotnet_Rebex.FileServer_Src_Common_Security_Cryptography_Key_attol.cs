/*
 * Abstract contract: a name, a klifz list, and three protocol hooks.
 */
namespace ffvwx
{
	internal abstract class attol
	{
		public abstract string wukhj { get; }

		public abstract klifz[] gkmht();

		protected internal abstract void mwnyn(otjyi p0);

		protected internal abstract void dgojn(jkyuw p0, ersxa p1, int p2);

		protected internal abstract void kpzjs();
	}
}
