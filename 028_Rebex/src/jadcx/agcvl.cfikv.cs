/*
 * Declares an abstract contract: a string property, an array-returning method, and three hooks
 * that subclasses must implement.
 */
namespace jadcx
{
	internal abstract class cfikv
	{
		public abstract string mxjyh
		{
			get;
		}

		public abstract zfkoi[] gjqmu();

		protected internal abstract void kebxj(wuznz p0);

		protected internal abstract void ztkke(amews p0, qijsn p1, int p2);

		protected internal abstract void saprn();
	}
}
