/*
 * Fills an lqldb from settings: first exjzh receives irrac, then settings.vgint.qjwik processes
 * the same object.
 */
using Rebex;
namespace przdo
{
	internal class ipouu : wopbb
	{
		private readonly pkoeo settings;

		public ipouu(pkoeo p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(57586));
			}
			settings = p0;
		}

		public override void qjwik(lqldb p0)
		{
			p0.exjzh((ArrayView<oclel>)settings.irrac);
			settings.vgint.qjwik(p0);
		}
	}
}
